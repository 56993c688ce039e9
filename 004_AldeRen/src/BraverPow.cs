/*
 * Supplies bullet power values and correction factors that depend on screen resolution and on the
 * ratio of body height to screen height. Init picks an adj / adj_CoverFire pair for the resolution
 * and passes adj to Hp.根据分辨率调整Boss. It then rescales the base powers main, pow_Trace and r1–r6 in
 * place. After that, Main, Trace and R1–R6 multiply the scaled bases by a caller's factor. The two
 * BltPowAdj methods map a height ratio onto one of seven bands of tuning coefficients.
 */
namespace AldeRen
{
    public static class BraverPow
    {
        /// <summary>
        /// These are the band edges used by both BltPowAdj methods. Each band is open at its lower
        /// edge and closed at its upper edge, for example (0.8, 0.9].
        /// </summary>
        const float scrY10 = 1.000f;
        const float scrY09 = 0.900f;
        const float scrY08 = 0.800f;
        const float scrY07 = 0.700f;
        const float scrY06 = 0.600f;
        const float scrY05 = 0.500f;
        const float scrY04 = 0.400f;





        /// <summary>
        /// 0.6f的分辨率下需要除
        /// </summary>
        public const float adj_060 = 1.6f;
        /// <summary>
        /// Init divides r1–r6 by the matching adj value and then multiplies them by the CoverFire
        /// value. main and pow_Trace get only the division.
        /// </summary>
        public const float adj_060_CoverFire = 0.9f;

        /// <summary>
        /// 0.75f的分辨率下需要除 
        /// </summary>
        public const float adj_075 = 1.512f;
        public const float adj_075_CoverFire = 0.95f;

        /// <summary>
        /// 1.00f的分辨率下需要除
        /// </summary>
        public const float adj_100 = 1.000f;
        public const float adj_100_CoverFire = 1.0f;

        /// <summary>
        /// 1.25f的分辨率下需要除 
        /// </summary>
        public const float adj_125 = 0.67f;
        public const float adj_125_CoverFire = 1.05f;

        /// <summary>
        /// 1.5f的分辨率下需要除 
        /// </summary>
        public const float adj_150 = 0.49f;

        public const float adj_150_CoverFire = 1.1f;

        #region 散弹计算系数 ---------
        /// <summary>
        /// Base power multipliers. Init rewrites them in place, so afterwards they hold
        /// resolution-scaled values, and a second Init call scales them again.
        /// </summary>
        static float main = 1f;
        static float r1 = 1.50f;
        static float r2 = 1.50f;
        static float r3 = 1.50f;
        static float r4 = 1.50f;
        static float r5 = 1.50f;
        static float r6 = 1.50f;
        #endregion

        #region 调整 -----------------
        /// <summary>
        /// Tuning coefficients returned by the BltPowAdj methods; the two digit pairs give the
        /// band, for example (0.9, 1.0] here. They are public and mutable, so a change affects
        /// every later lookup.
        /// </summary>
        public static float Adj_散弹_10_09 = 0.824f;        // 1.0:0.9
        public static float Adj_集束_10_09 = 0.68f;         // 1.0:0.9
        public static float Adj_散弹_09_08 = 0.8137f;       // 0.9:0.8
        public static float Adj_集束_09_08 = 0.6715f;
        public static float Adj_散弹_08_07 = 0.8548999f;    // 0.8:0.7
        public static float Adj_集束_08_07 = 0.7055f;
        public static float Adj_散弹_07_06 = 0.8755f;       // 0.7:0.6
        public static float Adj_集束_07_06 = 0.7225f;
        public static float Adj_散弹_06_05 = 0.9476f;       // 0.6:0.5
        public static float Adj_集束_06_05 = 0.7735f;
        public static float Adj_散弹_05_04 = 0.9579f;       // 0.5:0.4
        public static float Adj_集束_05_04 = 0.8245f;
        /// <summary>
        /// This fallback is returned for ratios at or below 0.4, and also for any ratio above 1.0
        /// or NaN, because every band test fails for those values.
        /// </summary>
        public static float Adj_散弹_04_00 = 1.0712f;
        public static float Adj_集束_04_00 = 0.8755f;
        #endregion

        /// <summary>取得散弹的威力调整系数 _yRatio = 本体高度 / 屏幕高度</summary>
        public static float BltPowAdj_散弹(float _yRatio)
        {
            // Example: a ratio of 0.85 fails this test, matches (0.8, 0.9] and returns 0.8137. A
            // ratio of exactly 0.9 also lands in that second band, not in this one.
            if (scrY09 < _yRatio && _yRatio <= scrY10) return Adj_散弹_10_09;
            if (scrY08 < _yRatio && _yRatio <= scrY09) return Adj_散弹_09_08;
            else if (scrY07 < _yRatio && _yRatio <= scrY08) return Adj_散弹_08_07;
            else if (scrY06 < _yRatio && _yRatio <= scrY07) return Adj_散弹_07_06;
            else if (scrY05 < _yRatio && _yRatio <= scrY06) return Adj_散弹_06_05;
            else if (scrY04 < _yRatio && _yRatio <= scrY05) return Adj_散弹_05_04;
            else return Adj_散弹_04_00;
        }


        /// <summary>取得集束的威力调整系数 _yRatio = 本体高度 / 屏幕高度</summary>
        public static float BltPowAdj_集束(float _yRatio)
        {
            // Uses the same bands as BltPowAdj_散弹: 0.95 returns 0.68 and 0.3 returns 0.8755.
            if (scrY09 < _yRatio && _yRatio <= scrY10) return Adj_集束_10_09;
            else if (scrY08 < _yRatio && _yRatio <= scrY09) return Adj_集束_09_08;
            else if (scrY07 < _yRatio && _yRatio <= scrY08) return Adj_集束_08_07;
            else if (scrY06 < _yRatio && _yRatio <= scrY07) return Adj_集束_07_06;
            else if (scrY05 < _yRatio && _yRatio <= scrY06) return Adj_集束_06_05;
            else if (scrY04 < _yRatio && _yRatio <= scrY05) return Adj_集束_05_04;
            else return Adj_集束_04_00;
        }

        #region 自机弹威力 -----------
        /// <summary>
        /// Base power of the trace shot. Init divides it by adj, and Trace scales it on each call.
        /// </summary>
        static float pow_Trace = 3.60f;

        public static float delay_Trace = 0.45f;

        /// <summary>是否以约一半的威力进行射击</summary>
        public static bool IsTracePowHalf = false;
        /// <summary>
        /// Extra multiplier that Trace applies only while IsTracePowHalf is true.
        /// </summary>
        static float IsTracePowHalf_Vol = 0.5f;
        #endregion

        /// <summary>
        /// Both factors stay at 1.0 until Init runs.
        /// </summary>
        public static float adj = 1.00f;        //　大机械系统，威力调整
        public static float adj_CoverFire = 1.00f;        //　保意弹威力，威力调整

        public static float Main(float _adjH) { return main * _adjH; }
        /// <summary>
        /// After Init(1.0f), Trace(2f) returns 3.6 × 2 = 7.2, or 3.6 when IsTracePowHalf is set.
        /// </summary>
        public static float Trace(float _adjH)
        {
            return IsTracePowHalf 
                ? pow_Trace * _adjH * IsTracePowHalf_Vol
                : pow_Trace * _adjH;
        }
        public static float R1(float _adjH) { return r1 * _adjH; }
        public static float R2(float _adjH) { return r2 * _adjH; }
        public static float R3(float _adjH) { return r3 * _adjH; }
        public static float R4(float _adjH) { return r4 * _adjH; }
        public static float R5(float _adjH) { return r5 * _adjH; }
        public static float R6(float _adjH) { return r6 * _adjH; }

        /// <summary>
        /// Call this once before the power getters are used, because each call divides the current
        /// bases again. Example: Init(0.6f) sets adj to 1.6 and adj_CoverFire to 0.9, giving main
        /// 0.625, pow_Trace 2.25 and each r = 1.5 / 1.6 × 0.9 = 0.84375.
        /// </summary>
        public static void Init(float _resW)
        {
            // Matching uses exact float equality. Only the exact values 0.6f, 0.75f, 1f, 1.25f and
            // 1.5f select their own pair; any other value falls through to the 1.5 pair.
            if (_resW == 0.6f)
            {
                adj = adj_060;
                adj_CoverFire = adj_060_CoverFire;
            }
            else if (_resW == 0.75f)
            {
                adj = adj_075;
                adj_CoverFire = adj_075_CoverFire;
            }
            else if (_resW == 1.00f)
            {
                adj = adj_100;
                adj_CoverFire = adj_100_CoverFire;
            }
            else if (_resW == 1.25f)
            {
                adj = adj_125;
                adj_CoverFire = adj_125_CoverFire;
            }
            else if (_resW == 1.5f)
            {
                adj = adj_150;
                adj_CoverFire = adj_150_CoverFire;
            }
            else
            {
                adj = adj_150;
                adj_CoverFire = adj_150_CoverFire;
            }

            // Hp receives adj before the local bases are rescaled.
            Hp.根据分辨率调整Boss(adj);

            main /= adj;
            pow_Trace /= adj;
            // At resolution 1.5 each r becomes 1.5 / 0.49 × 1.1 ≈ 3.367.
            r1 = r1 / adj * adj_CoverFire;
            r2 = r2 / adj * adj_CoverFire;
            r3 = r3 / adj * adj_CoverFire;
            r4 = r4 / adj * adj_CoverFire;
            r5 = r5 / adj * adj_CoverFire;
            r6 = r6 / adj * adj_CoverFire;

        }
    }
}
