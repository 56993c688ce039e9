/*
 * Preallocates fixed pools of bullet objects and OTT objects for several bullet groups, 30 slots
 * per pool, so that later code can reuse them instead of creating new ones while the groups fire.
 * The constructor fills every slot of every array. Init then resets each slot, mostly by calling
 * Init on the object already there. All arrays share one slot index, so slot ii of each pool and
 * IsLastBlt[ii] are handled in the same loop pass. The constructor must have run before Init,
 * because Init dereferences each element without a null check.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl
{
    /// <summary>
    /// Every array below is a public field and is created once with length ct, so valid slot
    /// indexes run from 0 to 29 in all of them; changing ct resizes every pool and both loops
    /// together.
    /// </summary>
    public class Init_P2Blt
    {
        /// <summary>
        /// 容量
        /// </summary>
        const int ct = 30;

        /// <summary>
        /// 是方最後一颗弹，这波弹结束
        /// </summary>
        public bool[] IsLastBlt = new bool[ct];

        /// <summary>
        /// One OTT per slot for the _1 group, built with 0.5f in the constructor.
        /// </summary>
        public AldeRen.OTT[] _1发散停止发散三向螺旋OTT = new AldeRen.OTT[ct];

        /// <summary>
        /// The _1 group holds two parallel P2_Blt01.Blt2 pools, 1 and 2. Unlike the other pools,
        /// these are replaced with new objects on every Init call.
        /// </summary>
        public P2_Blt01.Blt2[] _1发散停止发散三向螺旋1 = new P2_Blt01.Blt2[ct];
        public P2_Blt01.Blt2[] _1发散停止发散三向螺旋2 = new P2_Blt01.Blt2[ct];
        /// <summary>
        /// OTT pool for the _2 group; like the other OTT pools, it is reset in place by Init rather
        /// than recreated.
        /// </summary>
        public AldeRen.OTT[] _2发散停止发散圆OTT = new AldeRen.OTT[ct];

        /// <summary>
        /// The _2 group holds two parallel P2_Blt00.Blt pools, created once and then reset with
        /// Init.
        /// </summary>
        public P2_Blt00.Blt[] _2发散停止发散圆1 = new P2_Blt00.Blt[ct];
        public P2_Blt00.Blt[] _2发散停止发散圆2 = new P2_Blt00.Blt[ct];
        /// <summary>
        /// OTT pool for the _3 group, whose bullet pools follow in two sets of ten.
        /// </summary>
        public AldeRen.OTT[] _3绕圈4颗OTT = new AldeRen.OTT[ct];

        /// <summary>
        /// Each _3 bullet pool name ends in the two numbers passed to its constructor, with 负
        /// marking a negative one; for example, _3绕圈4颗1_500_负200 is built with (500, -200).
        /// </summary>
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_200_200 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_300_000 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_负300_000 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_300_100 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_300_200 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_300_300 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_400_300 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_500_200 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_500_负200 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_000_负200 = new P2_Blt02_1.Blt1_LToRs[ct];
        /// <summary>
        /// The second set of ten repeats the same ten number pairs as the first set, but uses
        /// Blt1_RToLs instead of Blt1_LToRs.
        /// </summary>
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_200_200 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_300_000 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_负300_000 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_300_100 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_300_200 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_300_300 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_400_300 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_500_200 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_500_负200 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_000_负200 = new P2_Blt02_1.Blt1_RToLs[ct];
        /// <summary>
        /// OTT pool for the _4 group, laid out like _3 but with Blt2 types instead of Blt1.
        /// </summary>
        public AldeRen.OTT[] _4绕圈8颗OTT = new AldeRen.OTT[ct];

        /// <summary>
        /// The _4 set 1 pools use P2_Blt02_1.Blt2_LToRs with the same ten number pairs as _3; the
        /// suffix again gives the constructor arguments, so _4绕圈8颗1_负300_000 is built with (-300,
        /// 0).
        /// </summary>
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_200_200 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_300_000 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_负300_000 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_300_100 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_300_200 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_300_300 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_400_300 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_500_200 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_500_负200 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_000_负200 = new P2_Blt02_1.Blt2_LToRs[ct];
        /// <summary>
        /// The _4 set 2 pools use Blt2_RToLs with the same ten pairs, keeping the 1/2 split used in
        /// _3.
        /// </summary>
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_200_200 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_300_000 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_负300_000 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_300_100 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_300_200 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_300_300 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_400_300 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_500_200 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_500_负200 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_000_负200 = new P2_Blt02_1.Blt2_RToLs[ct];

        /// <summary>
        /// OTT pool for the _5 group.
        /// </summary>
        public AldeRen.OTT[] _5旋转椭圆大小弹OTT = new AldeRen.OTT[ct];

        /// <summary>
        /// The _5 group holds two parallel P2_Blt1.Blt3 pools, L and R, created once and reset in
        /// place by Init.
        /// </summary>
        public P2_Blt1.Blt3[] _5旋转椭圆大小弹L = new P2_Blt1.Blt3[ct];
        public P2_Blt1.Blt3[] _5旋转椭圆大小弹R = new P2_Blt1.Blt3[ct];

        /// <summary>
        /// Fills all 30 slots of every array, so no element is null once construction finishes.
        /// IsLastBlt is not touched here and starts with all false values, the default for a new
        /// bool array.
        /// </summary>
        public Init_P2Blt()
        {
            // A single loop fills slot ii of every pool, keeping the pools aligned by index.
            for (int ii = 0; ii < ct; ii++)
            {
                // Every OTT pool is built with the same argument, 0.5f. Init later calls OTT.Init
                // without passing this value again.
                _1发散停止发散三向螺旋OTT[ii] = new AldeRen.OTT(0.5f);
                _1发散停止发散三向螺旋1[ii] = new P2_Blt01.Blt2();
                _1发散停止发散三向螺旋2[ii] = new P2_Blt01.Blt2();
                _2发散停止发散圆OTT[ii] = new AldeRen.OTT(0.5f);
                _2发散停止发散圆1[ii] = new P2_Blt00.Blt();
                _2发散停止发散圆2[ii] = new P2_Blt00.Blt();
                _3绕圈4颗OTT[ii] = new AldeRen.OTT(0.5f);
                // The ten _3 set 1 objects receive their number pairs here. Adding a new pair
                // means adding a field above, a line here, and a matching Init call below.
                _3绕圈4颗1_200_200[ii] = new P2_Blt02_1.Blt1_LToRs(200, 200);
                _3绕圈4颗1_300_000[ii] = new P2_Blt02_1.Blt1_LToRs(300, 0);
                _3绕圈4颗1_负300_000[ii] = new P2_Blt02_1.Blt1_LToRs(-300, 0);
                _3绕圈4颗1_300_100[ii] = new P2_Blt02_1.Blt1_LToRs(300, 100);
                _3绕圈4颗1_300_200[ii] = new P2_Blt02_1.Blt1_LToRs(300, 200);
                _3绕圈4颗1_300_300[ii] = new P2_Blt02_1.Blt1_LToRs(300, 300);
                _3绕圈4颗1_400_300[ii] = new P2_Blt02_1.Blt1_LToRs(400, 300);
                _3绕圈4颗1_500_200[ii] = new P2_Blt02_1.Blt1_LToRs(500, 200);
                _3绕圈4颗1_500_负200[ii] = new P2_Blt02_1.Blt1_LToRs(500, -200);
                _3绕圈4颗1_000_负200[ii] = new P2_Blt02_1.Blt1_LToRs(0, -200);
                _3绕圈4颗2_200_200[ii] = new P2_Blt02_1.Blt1_RToLs(200, 200);
                _3绕圈4颗2_300_000[ii] = new P2_Blt02_1.Blt1_RToLs(300, 0);
                _3绕圈4颗2_负300_000[ii] = new P2_Blt02_1.Blt1_RToLs(-300, 0);
                _3绕圈4颗2_300_100[ii] = new P2_Blt02_1.Blt1_RToLs(300, 100);
                _3绕圈4颗2_300_200[ii] = new P2_Blt02_1.Blt1_RToLs(300, 200);
                _3绕圈4颗2_300_300[ii] = new P2_Blt02_1.Blt1_RToLs(300, 300);
                _3绕圈4颗2_400_300[ii] = new P2_Blt02_1.Blt1_RToLs(400, 300);
                _3绕圈4颗2_500_200[ii] = new P2_Blt02_1.Blt1_RToLs(500, 200);
                _3绕圈4颗2_500_负200[ii] = new P2_Blt02_1.Blt1_RToLs(500, -200);
                _3绕圈4颗2_000_负200[ii] = new P2_Blt02_1.Blt1_RToLs(0, -200);

                // This block builds the _4 group's OTT and its twenty Blt2 objects with the same
                // pair order as _3.
                _4绕圈8颗OTT[ii] = new AldeRen.OTT(0.5f);
                _4绕圈8颗1_200_200[ii] = new P2_Blt02_1.Blt2_LToRs(200, 200);
                _4绕圈8颗1_300_000[ii] = new P2_Blt02_1.Blt2_LToRs(300, 0);
                _4绕圈8颗1_负300_000[ii] = new P2_Blt02_1.Blt2_LToRs(-300, 0);
                _4绕圈8颗1_300_100[ii] = new P2_Blt02_1.Blt2_LToRs(300, 100);
                _4绕圈8颗1_300_200[ii] = new P2_Blt02_1.Blt2_LToRs(300, 200);
                _4绕圈8颗1_300_300[ii] = new P2_Blt02_1.Blt2_LToRs(300, 300);
                _4绕圈8颗1_400_300[ii] = new P2_Blt02_1.Blt2_LToRs(400, 300);
                _4绕圈8颗1_500_200[ii] = new P2_Blt02_1.Blt2_LToRs(500, 200);
                _4绕圈8颗1_500_负200[ii] = new P2_Blt02_1.Blt2_LToRs(500, -200);
                _4绕圈8颗1_000_负200[ii] = new P2_Blt02_1.Blt2_LToRs(0, -200);
                _4绕圈8颗2_200_200[ii] = new P2_Blt02_1.Blt2_RToLs(200, 200);
                _4绕圈8颗2_300_000[ii] = new P2_Blt02_1.Blt2_RToLs(300, 0);
                _4绕圈8颗2_负300_000[ii] = new P2_Blt02_1.Blt2_RToLs(-300, 0);
                _4绕圈8颗2_300_100[ii] = new P2_Blt02_1.Blt2_RToLs(300, 100);
                _4绕圈8颗2_300_200[ii] = new P2_Blt02_1.Blt2_RToLs(300, 200);
                _4绕圈8颗2_300_300[ii] = new P2_Blt02_1.Blt2_RToLs(300, 300);
                _4绕圈8颗2_400_300[ii] = new P2_Blt02_1.Blt2_RToLs(400, 300);
                _4绕圈8颗2_500_200[ii] = new P2_Blt02_1.Blt2_RToLs(500, 200);
                _4绕圈8颗2_500_负200[ii] = new P2_Blt02_1.Blt2_RToLs(500, -200);
                _4绕圈8颗2_000_负200[ii] = new P2_Blt02_1.Blt2_RToLs(0, -200);

                // This block builds the _5 group's OTT and its L/R Blt3 pair.
                _5旋转椭圆大小弹OTT[ii] = new AldeRen.OTT(0.5f);
                _5旋转椭圆大小弹L[ii] = new P2_Blt1.Blt3();
                _5旋转椭圆大小弹R[ii] = new P2_Blt1.Blt3();
            }
        }
        /// <summary>
        /// Resets all 30 slots of every pool for reuse. It relies on the constructor having filled
        /// every element; an element set to null from outside would throw when Init is called on
        /// it.
        /// </summary>
        public void Init()
        {
            for (int ii = 0; ii < ct; ii++)
            {
                // Clearing IsLastBlt on every slot marks no slot as holding the last bullet of a
                // wave, so earlier wave ends do not carry over.
                IsLastBlt[ii] = false;

                _1发散停止发散三向螺旋OTT[ii].Init();
                // Here the slot gets a new P2_Blt01.Blt2 before its Init call. Any outside
                // reference to the previous object in this slot stops pointing into the pool after
                // this line.
                _1发散停止发散三向螺旋1[ii] = new P2_Blt01.Blt2();
                _1发散停止发散三向螺旋1[ii].Init();
                _1发散停止发散三向螺旋2[ii] = new P2_Blt01.Blt2();
                _1发散停止发散三向螺旋2[ii].Init();
                _2发散停止发散圆OTT[ii].Init();
                // The _2 pools keep their existing objects and only call Init, unlike the _1 pools
                // above.
                _2发散停止发散圆1[ii].Init();
                _2发散停止发散圆2[ii].Init();
                // Every _3 object is reset in place, so the number pair set in the constructor
                // stays with the same object from one Init call to the next.
                _3绕圈4颗OTT[ii].Init();
                _3绕圈4颗1_200_200[ii].Init();
                _3绕圈4颗1_300_000[ii].Init();
                _3绕圈4颗1_负300_000[ii].Init();
                _3绕圈4颗1_300_100[ii].Init();
                _3绕圈4颗1_300_200[ii].Init();
                _3绕圈4颗1_300_300[ii].Init();
                _3绕圈4颗1_400_300[ii].Init();
                _3绕圈4颗1_500_200[ii].Init();
                _3绕圈4颗1_500_负200[ii].Init();
                _3绕圈4颗1_000_负200[ii].Init();
                _3绕圈4颗2_200_200[ii].Init();
                _3绕圈4颗2_300_000[ii].Init();
                _3绕圈4颗2_负300_000[ii].Init();
                _3绕圈4颗2_300_100[ii].Init();
                _3绕圈4颗2_300_200[ii].Init();
                _3绕圈4颗2_300_300[ii].Init();
                _3绕圈4颗2_400_300[ii].Init();
                _3绕圈4颗2_500_200[ii].Init();
                _3绕圈4颗2_500_负200[ii].Init();
                _3绕圈4颗2_000_负200[ii].Init();

                // The _4 group is reset the same way, in the same field order as the constructor.
                _4绕圈8颗OTT[ii].Init();
                _4绕圈8颗1_200_200[ii].Init();
                _4绕圈8颗1_300_000[ii].Init();
                _4绕圈8颗1_负300_000[ii].Init();
                _4绕圈8颗1_300_100[ii].Init();
                _4绕圈8颗1_300_200[ii].Init();
                _4绕圈8颗1_300_300[ii].Init();
                _4绕圈8颗1_400_300[ii].Init();
                _4绕圈8颗1_500_200[ii].Init();
                _4绕圈8颗1_500_负200[ii].Init();
                _4绕圈8颗1_000_负200[ii].Init();
                _4绕圈8颗2_200_200[ii].Init();
                _4绕圈8颗2_300_000[ii].Init();
                _4绕圈8颗2_负300_000[ii].Init();
                _4绕圈8颗2_300_100[ii].Init();
                _4绕圈8颗2_300_200[ii].Init();
                _4绕圈8颗2_300_300[ii].Init();
                _4绕圈8颗2_400_300[ii].Init();
                _4绕圈8颗2_500_200[ii].Init();
                _4绕圈8颗2_500_负200[ii].Init();
                _4绕圈8颗2_000_负200[ii].Init();

                // The _5 OTT and its L/R pair are reset last, which finishes slot ii before the
                // loop moves to the next slot.
                _5旋转椭圆大小弹OTT[ii].Init();
                _5旋转椭圆大小弹L[ii].Init();
                _5旋转椭圆大小弹R[ii].Init();
            }
        }
    }
}
