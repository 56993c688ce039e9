/*
 * Preallocates a fixed pool of 30 slots of bullet-pattern objects, grouped into five numbered
 * groups, and lets the same pool be reset for reuse. The constructor fills every array slot once,
 * and Init later walks the same 30 indices and calls Init on each stored object, so Init depends
 * on the constructor having filled every element first. Every array shares the length ct, and both
 * loops handle index i identically across all arrays. The only state the class owns is these
 * public arrays plus the IsLastBlt flags, which outside code reads and writes directly.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl
{
    /// <summary>
    /// Holds one timer object per group and per slot, plus the bullet objects that belong to that
    /// group, all in parallel arrays indexed 0 to ct-1.
    /// </summary>
    public class Init_P2Blt
    {
        #region 设置属性值

        /// <summary>
        /// Shared length for every array and bound for both loops; changing it resizes the whole
        /// pool, and each slot costs 51 allocated objects in the constructor (30 slots give 1530).
        /// </summary>
        private const int ct = 30;

        /// <summary>
        /// The constructor never writes these flags, so they start false by C# array defaults; Init
        /// sets them back to false explicitly on every reset.
        /// </summary>
        public bool[] IsLastBlt = new bool[ct];    //当前子弹描述结束没，默认为假,true     
        public AldeRen.OTT[] _1发散停止发散三向螺旋OTT = new AldeRen.OTT[ct];//默认0.5f, _1发散停止发散三向螺旋
        /// <summary>
        /// Groups 1, 2 and 5 each pair one OTT array with two bullet arrays of the same type, so
        /// slot i of both arrays is built and reset together.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt01.Blt2[] _1发散停止发散三向螺旋1 = new P2_Blt01.Blt2[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt01.Blt2[] _1发散停止发散三向螺旋2 = new P2_Blt01.Blt2[ct];

        public AldeRen.OTT[] _2发散停止发散圆OTT = new AldeRen.OTT[ct];//默认0.5f, _2发散停止发散圆
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt00.Blt[] _2发散停止发散圆1 = new P2_Blt00.Blt[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt00.Blt[] _2发散停止发散圆2 = new P2_Blt00.Blt[ct];

        public AldeRen.OTT[] _3绕圈4颗OTT = new AldeRen.OTT[ct];//默认0.5f, _3绕圈4颗
        /// <summary>
        /// Group 3 holds ten Blt1_LToRs arrays; the digits in each name match the two integers
        /// passed to its constructor, with 负 marking the negative value.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_200_200 = new P2_Blt02_1.Blt1_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_300_000 = new P2_Blt02_1.Blt1_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_负300_000 = new P2_Blt02_1.Blt1_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_300_100 = new P2_Blt02_1.Blt1_LToRs[ct];

        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_300_200 = new P2_Blt02_1.Blt1_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_300_300 = new P2_Blt02_1.Blt1_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_400_300 = new P2_Blt02_1.Blt1_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_500_200 = new P2_Blt02_1.Blt1_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_500_负200 = new P2_Blt02_1.Blt1_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_000_负200 = new P2_Blt02_1.Blt1_LToRs[ct];


        /// <summary>
        /// Mirror set of group 3 using Blt1_RToLs, built with the same ten coordinate pairs in the
        /// same order as the LToRs arrays.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_200_200 = new P2_Blt02_1.Blt1_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_300_000 = new P2_Blt02_1.Blt1_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_负300_000 = new P2_Blt02_1.Blt1_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_300_100 = new P2_Blt02_1.Blt1_RToLs[ct];

        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_300_200 = new P2_Blt02_1.Blt1_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_300_300 = new P2_Blt02_1.Blt1_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_400_300 = new P2_Blt02_1.Blt1_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_500_200 = new P2_Blt02_1.Blt1_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_500_负200 = new P2_Blt02_1.Blt1_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_000_负200 = new P2_Blt02_1.Blt1_RToLs[ct];
        /// <summary>
        /// Group 4 has the same layout as group 3: one OTT array, then ten Blt2_LToRs and ten
        /// Blt2_RToLs arrays with matching coordinate pairs.
        /// </summary>
        public AldeRen.OTT[] _4绕圈8颗OTT = new AldeRen.OTT[ct];//默认0.5f, _4绕圈8颗
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_200_200 = new P2_Blt02_1.Blt2_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_300_000 = new P2_Blt02_1.Blt2_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_负300_000 = new P2_Blt02_1.Blt2_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_300_100 = new P2_Blt02_1.Blt2_LToRs[ct];

        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_300_200 = new P2_Blt02_1.Blt2_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_300_300 = new P2_Blt02_1.Blt2_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_400_300 = new P2_Blt02_1.Blt2_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_500_200 = new P2_Blt02_1.Blt2_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_500_负200 = new P2_Blt02_1.Blt2_LToRs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_000_负200 = new P2_Blt02_1.Blt2_LToRs[ct];


        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_200_200 = new P2_Blt02_1.Blt2_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_300_000 = new P2_Blt02_1.Blt2_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_负300_000 = new P2_Blt02_1.Blt2_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_300_100 = new P2_Blt02_1.Blt2_RToLs[ct];

        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_300_200 = new P2_Blt02_1.Blt2_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_300_300 = new P2_Blt02_1.Blt2_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_400_300 = new P2_Blt02_1.Blt2_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_500_200 = new P2_Blt02_1.Blt2_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_500_负200 = new P2_Blt02_1.Blt2_RToLs[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_000_负200 = new P2_Blt02_1.Blt2_RToLs[ct];

        /// <summary>
        /// The L and R arrays both hold P2_Blt1.Blt3 built with no arguments, so their construction
        /// is identical and nothing here sets them apart.
        /// </summary>
        public AldeRen.OTT[] _5旋转椭圆大小弹OTT = new AldeRen.OTT[ct];//默认0.5f, _5旋转椭圆大小弹
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt1.Blt3[] _5旋转椭圆大小弹L = new P2_Blt1.Blt3[ct];
        public RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt1.Blt3[] _5旋转椭圆大小弹R = new P2_Blt1.Blt3[ct];



        #endregion



        /// <summary>
        /// Every element is created once here, so Init can later call methods on any slot without a
        /// null check.
        /// </summary>
        public Init_P2Blt()
        {
            // One pass fills slot i of all 51 object arrays before moving on to slot i+1.
            for (int i = 0; i < ct; i++)
            {
                // Each OTT gets 0.5f as its constructor argument, and the same value is passed for
                // all five groups.
                _1发散停止发散三向螺旋OTT[i] = new AldeRen.OTT(0.5f);
                _1发散停止发散三向螺旋1[i] = new P2_Blt01.Blt2();
                _1发散停止发散三向螺旋2[i] = new P2_Blt01.Blt2();
                _2发散停止发散圆OTT[i] = new AldeRen.OTT(0.5f);
                _2发散停止发散圆1[i] = new P2_Blt00.Blt();
                _2发散停止发散圆2[i] = new P2_Blt00.Blt();
                _3绕圈4颗OTT[i] = new AldeRen.OTT(0.5f);
                // Arguments come from the field name: _3绕圈4颗1_200_200 receives (200, 200), and
                // _3绕圈4颗1_000_负200 further down receives (0, -200).
                _3绕圈4颗1_200_200[i] = new P2_Blt02_1.Blt1_LToRs(200,200);
                _3绕圈4颗1_300_000[i] = new P2_Blt02_1.Blt1_LToRs(300,0);
                // This is the first pair with a negative first argument; the name's 负300 maps to
                // -300 here.
                _3绕圈4颗1_负300_000[i] = new P2_Blt02_1.Blt1_LToRs(-300, 0);
                _3绕圈4颗1_300_100[i] = new P2_Blt02_1.Blt1_LToRs(300,100);

                _3绕圈4颗1_300_200[i] = new P2_Blt02_1.Blt1_LToRs(300,200);
                _3绕圈4颗1_300_300[i] = new P2_Blt02_1.Blt1_LToRs(300,300);
                _3绕圈4颗1_400_300[i] = new P2_Blt02_1.Blt1_LToRs(400, 300);
                _3绕圈4颗1_500_200[i] = new P2_Blt02_1.Blt1_LToRs(500, 200);
                _3绕圈4颗1_500_负200[i] = new P2_Blt02_1.Blt1_LToRs(500, -200);
                _3绕圈4颗1_000_负200[i] = new P2_Blt02_1.Blt1_LToRs(0, -200);


                // The RToLs objects use the same argument pairs as the LToRs block above, so the
                // two sets differ only in type.
                _3绕圈4颗2_200_200[i] = new P2_Blt02_1.Blt1_RToLs(200, 200);
                _3绕圈4颗2_300_000[i] = new P2_Blt02_1.Blt1_RToLs(300,0);
                _3绕圈4颗2_负300_000[i] = new P2_Blt02_1.Blt1_RToLs(-300, 0);
                _3绕圈4颗2_300_100[i] = new P2_Blt02_1.Blt1_RToLs(300, 100);

                _3绕圈4颗2_300_200[i] = new P2_Blt02_1.Blt1_RToLs(300, 200);
                _3绕圈4颗2_300_300[i] = new P2_Blt02_1.Blt1_RToLs(300, 300);
                _3绕圈4颗2_400_300[i] = new P2_Blt02_1.Blt1_RToLs(400, 300);
                _3绕圈4颗2_500_200[i] = new P2_Blt02_1.Blt1_RToLs(500, 200);
                _3绕圈4颗2_500_负200[i] = new P2_Blt02_1.Blt1_RToLs(500, -200);
                _3绕圈4颗2_000_负200[i] = new P2_Blt02_1.Blt1_RToLs(0, -200);


                // Group 4 repeats group 3's ten pairs, but with Blt2_LToRs and Blt2_RToLs objects.
                _4绕圈8颗OTT[i] = new AldeRen.OTT(0.5f);
                _4绕圈8颗1_200_200[i] = new P2_Blt02_1.Blt2_LToRs(200,200);
                _4绕圈8颗1_300_000[i] = new P2_Blt02_1.Blt2_LToRs(300,0);
                _4绕圈8颗1_负300_000[i] = new P2_Blt02_1.Blt2_LToRs(-300, 0);
                _4绕圈8颗1_300_100[i] = new P2_Blt02_1.Blt2_LToRs(300,100);

                _4绕圈8颗1_300_200[i] = new P2_Blt02_1.Blt2_LToRs(300,200);
                _4绕圈8颗1_300_300[i] = new P2_Blt02_1.Blt2_LToRs(300,300);
                _4绕圈8颗1_400_300[i] = new P2_Blt02_1.Blt2_LToRs(400, 300);
                _4绕圈8颗1_500_200[i] = new P2_Blt02_1.Blt2_LToRs(500, 200);
                _4绕圈8颗1_500_负200[i] = new P2_Blt02_1.Blt2_LToRs(500, -200);
                _4绕圈8颗1_000_负200[i] = new P2_Blt02_1.Blt2_LToRs(0, -200);


                _4绕圈8颗2_200_200[i] = new P2_Blt02_1.Blt2_RToLs(200, 200);
                _4绕圈8颗2_300_000[i] = new P2_Blt02_1.Blt2_RToLs(300, 0);
                _4绕圈8颗2_负300_000[i] = new P2_Blt02_1.Blt2_RToLs(-300, 0);
                _4绕圈8颗2_300_100[i] = new P2_Blt02_1.Blt2_RToLs(300, 100);

                _4绕圈8颗2_300_200[i] = new P2_Blt02_1.Blt2_RToLs(300, 200);
                _4绕圈8颗2_300_300[i] = new P2_Blt02_1.Blt2_RToLs(300, 300);
                _4绕圈8颗2_400_300[i] = new P2_Blt02_1.Blt2_RToLs(400, 300);
                _4绕圈8颗2_500_200[i] = new P2_Blt02_1.Blt2_RToLs(500, 200);
                _4绕圈8颗2_500_负200[i] = new P2_Blt02_1.Blt2_RToLs(500, -200);
                _4绕圈8颗2_000_负200[i] = new P2_Blt02_1.Blt2_RToLs(0, -200);

                // The last group gets its OTT and two argument-free Blt3 objects.
                _5旋转椭圆大小弹OTT[i] = new AldeRen.OTT(0.5f);
                _5旋转椭圆大小弹L[i] = new P2_Blt1.Blt3();
                _5旋转椭圆大小弹R[i] = new P2_Blt1.Blt3();
            }
        }


        /// <summary>
        /// Resets the pool so it can be reused. It visits all ct slots, clears the flag, and calls
        /// Init on every OTT and bullet object. Group 1 bullets are replaced with new instances,
        /// while groups 2 to 5 keep their existing instances and only reset them.
        /// </summary>
        public void Init()
        {
            // Same index range as the constructor, so every element this loop touches was created
            // there.
            for (int i = 0; i < ct; i++)
            {
                // Clears the flag for slot i.
                IsLastBlt[i] = false;
                // The OTT is reset in place rather than rebuilt, so it keeps the 0.5f it was given
                // at construction.
                _1发散停止发散三向螺旋OTT[i].Init();

                // Unlike every other array, the group 1 elements get fresh objects before Init.
                // Any reference to slot i taken before this call still points to the old object,
                // so callers must read the array again after Init.
                _1发散停止发散三向螺旋1[i] = new P2_Blt01.Blt2();
                _1发散停止发散三向螺旋1[i].Init();

                // Second group 1 array, handled the same way: it is replaced with a new instance
                // and then initialized.
                _1发散停止发散三向螺旋2[i] = new P2_Blt01.Blt2();
                _1发散停止发散三向螺旋2[i].Init();
                // From group 2 onward, every object is reset on the instance made in the
                // constructor, so references held elsewhere stay valid.
                _2发散停止发散圆OTT[i].Init();

                // The two group 2 bullets are reset in place, in array order.
                _2发散停止发散圆1[i].Init();

                _2发散停止发散圆2[i].Init();
                _3绕圈4颗OTT[i].Init();

                // The ten group 3 LToRs objects are reset in field order. Their coordinate pairs
                // were set at construction, and Init takes no arguments here to change them.
                _3绕圈4颗1_200_200[i].Init();
                _3绕圈4颗1_300_000[i].Init();
                _3绕圈4颗1_负300_000[i].Init();
                _3绕圈4颗1_300_100[i].Init();

                _3绕圈4颗1_300_200[i].Init();
                _3绕圈4颗1_300_300[i].Init();
                _3绕圈4颗1_400_300[i].Init();
                _3绕圈4颗1_500_200[i].Init();
                _3绕圈4颗1_500_负200[i].Init();
                _3绕圈4颗1_000_负200[i].Init();



                // The matching ten RToLs objects are reset in the same order.
                _3绕圈4颗2_200_200[i].Init();
                _3绕圈4颗2_300_000[i].Init();
                _3绕圈4颗2_负300_000[i].Init();
                _3绕圈4颗2_300_100[i].Init();

                _3绕圈4颗2_300_200[i].Init();
                _3绕圈4颗2_300_300[i].Init();
                _3绕圈4颗2_400_300[i].Init();
                _3绕圈4颗2_500_200[i].Init();
                _3绕圈4颗2_500_负200[i].Init();
                _3绕圈4颗2_000_负200[i].Init();
                _4绕圈8颗OTT[i].Init();

                // Group 4 LToRs objects are reset after their OTT, in the same order as the
                // constructor.
                _4绕圈8颗1_200_200[i].Init();
                _4绕圈8颗1_300_000[i].Init();
                _4绕圈8颗1_负300_000[i].Init();
                _4绕圈8颗1_300_100[i].Init();

                _4绕圈8颗1_300_200[i].Init();
                _4绕圈8颗1_300_300[i].Init();
                _4绕圈8颗1_400_300[i].Init();
                _4绕圈8颗1_500_200[i].Init();
                _4绕圈8颗1_500_负200[i].Init();
                _4绕圈8颗1_000_负200[i].Init();



                // Group 4 RToLs objects are reset last within the group.
                _4绕圈8颗2_200_200[i].Init();
                _4绕圈8颗2_300_000[i].Init();
                _4绕圈8颗2_负300_000[i].Init();
                _4绕圈8颗2_300_100[i].Init();

                _4绕圈8颗2_300_200[i].Init();
                _4绕圈8颗2_300_300[i].Init();
                _4绕圈8颗2_400_300[i].Init();
                _4绕圈8颗2_500_200[i].Init();
                _4绕圈8颗2_500_负200[i].Init();
                _4绕圈8颗2_000_负200[i].Init();
                // Group 5's OTT is reset, then its two Blt3 objects on the next lines, which
                // completes the reset for this slot.
                _5旋转椭圆大小弹OTT[i].Init();
                _5旋转椭圆大小弹L[i].Init();
                // This is the last reset in the slot; with it, all 51 objects of slot i have been
                // handled before the loop moves to the next index.
                _5旋转椭圆大小弹R[i].Init();                
            }

        }
    }
}
