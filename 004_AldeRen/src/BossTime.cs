/*
 * Holds per-stage boss timing tables as three-int arrays: a base time passed through 延, then the
 * constants 白 and 闪. 延 lengthens each base time by prm1 (21%) and truncates the added part. Static
 * field initializers fill all the arrays when the class is first used.
 */
namespace AldeRen
{
    public static class BossTime
    {
        const float prm1 = 0.21f;        // 每横移一格儿，boss的作业时间需要延长
        
        #region 1-boss -----------
        // 出色v2  1-boss
        const int 白 = 600;
        const int 闪 = 10;
        /// <summary>
        /// Adds the truncated 21% share: 延(117) = 117 + (int)(117 × 0.21f ≈ 24.57) = 117 + 24 =
        /// 141, and 延(33) = 33 + 6 = 39.
        /// </summary>
        private static int 延(int _val)
        {
            return _val + (int)(_val * prm1);
        }
        /// <summary>
        /// The arrays are public and mutable. Index 0 is the lengthened time; indexes 1 and 2 are
        /// 600 and 10 in every array of this class.
        /// </summary>
        public static int[] G1B1P1 = new int[] { 延(117), 白, 闪 };
        public static int[] G1B1P3 = new int[] { 延(33), 白, 闪 };
        public static int[] G1B1P4 = new int[] { 延(27), 白, 闪 };
        public static int[] G1B1P4L = new int[] { 延(53), 白, 闪 };
        #endregion

        #region 2-boss -----------
        // 出色v2  2-boss
        public static int[] G2B1P1 = new int[] { 延(57), 白, 闪 };

        // 出色v2  2-boss
        public static int[] G2B2P1 = new int[] { 延(161), 白, 闪 };
        public static int[] G2B2P2 = new int[] { 延(40), 白, 闪 };
        public static int[] G2B2P3 = new int[] { 延(54), 白, 闪 };
        public static int[] G2B2P4L = new int[] { 延(45), 白, 闪 };
        #endregion

        #region 3-boss -----------
        // 出色v2  3-boss
        public static int[] G3B1P2 = new int[] { 延(35), 白, 闪 };
        public static int[] G3B1P3 = new int[] { 延(41), 白, 闪 };
        #endregion

        #region 4-boss -----------
        // 出色v2  4-boss
        public static int[] G4B1P5 = new int[] { 延(57), 白, 闪 };
        public static int[] G4B2P1 = new int[] { 延(110), 白, 闪 };
        public static int[] G4B2P1L = new int[] { 延(98), 白, 闪 };
        public static int[] G4LB1 = new int[] { 延(165), 白, 闪 };
        #endregion
    }
}
