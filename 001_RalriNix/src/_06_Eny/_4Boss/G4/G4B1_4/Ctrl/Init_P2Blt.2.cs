/*
 * Preallocates a fixed pool of ct (30) slots, each holding one AldeRen.OTT and a set of bullet
 * objects for each of five pattern groups. The groups are stored as parallel public arrays of
 * equal length. The constructor allocates every element once, so no entry starts out null. Init
 * returns every slot to its starting state by clearing IsLastBlt and calling Init on each object,
 * and it can be called again to reuse the pool. Group _1 is the exception: Init builds new Blt2
 * instances before initializing them, while every other group is reset in place.
 */
namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl
{
    public class Init_P2Blt
    {
        /// <summary>
        /// Sets the length of every array in the class and bounds both loops, so changing it
        /// resizes all five groups together. Each slot has 5 OTT objects and 46 bullet objects, 51
        /// in all, so 30 slots mean the constructor allocates 1530 objects.
        /// </summary>
        const int ct = 30;
        /// <summary>
        /// Per-slot flag that the constructor never touches, so it starts false by the bool
        /// default. Init sets it false again for every slot.
        /// </summary>
        public bool[] IsLastBlt = new bool[ct];
        #region 发散停止发散三向螺旋 30
        /// <summary>
        /// Entries with the same index in this OTT array and the two Blt2 arrays below belong to
        /// the same slot a. The same pairing holds in every group.
        /// </summary>
        public AldeRen.OTT[] _1发散停止发散三向螺旋OTT = new AldeRen.OTT[ct];
        public P2_Blt01.Blt2[] _1发散停止发散三向螺旋1 = new P2_Blt01.Blt2[ct];
        public P2_Blt01.Blt2[] _1发散停止发散三向螺旋2 = new P2_Blt01.Blt2[ct];
        #endregion
        #region 发散停止发散圆 30
        public AldeRen.OTT[] _2发散停止发散圆OTT = new AldeRen.OTT[ct];
        public P2_Blt00.Blt[] _2发散停止发散圆1 = new P2_Blt00.Blt[ct];
        public P2_Blt00.Blt[] _2发散停止发散圆2 = new P2_Blt00.Blt[ct];
        #endregion
        #region 绕圈4颗 30
        public AldeRen.OTT[] _3绕圈4颗OTT = new AldeRen.OTT[ct];
        /// <summary>
        /// Ten arrays of Blt1_LToRs, one for each fixed pair of constructor arguments. The field
        /// suffix spells the pair, with 负 where the value is negative, so _3绕圈4颗1_500_负200 holds
        /// objects built with (500, -200).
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
        /// Uses the same ten argument pairs in the same order as the Blt1_LToRs arrays above, here
        /// for Blt1_RToLs.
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
        #endregion
        #region 绕圈8颗一圈4颗 30
        public AldeRen.OTT[] _4绕圈8颗OTT = new AldeRen.OTT[ct];
        /// <summary>
        /// Mirrors group _3 with Blt2_LToRs and Blt2_RToLs, using the identical ten argument pairs
        /// and the same naming scheme.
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
        #endregion
        #region 旋转椭圆大小弹 30
        public AldeRen.OTT[] _5旋转椭圆大小弹OTT = new AldeRen.OTT[ct];
        /// <summary>
        /// Two arrays of the same Blt3 type, distinguished only by the L and R suffix. The
        /// constructor and Init treat them identically.
        /// </summary>
        public P2_Blt1.Blt3[] _5旋转椭圆大小弹L = new P2_Blt1.Blt3[ct];
        public P2_Blt1.Blt3[] _5旋转椭圆大小弹R = new P2_Blt1.Blt3[ct];
        #endregion
        //===========================================================
        public Init_P2Blt()
        {
            // Fills index a of all 51 arrays in one pass, so afterwards every element is non-null.
            // Init depends on this because it calls Init on the existing objects without any null
            // check.
            for (int a = 0; a < ct; a++)
            {
                // Every OTT in all five groups is built with the same 0.5f argument.
                _1发散停止发散三向螺旋OTT[a] = new AldeRen.OTT(0.5f);
                _1发散停止发散三向螺旋1[a] = new P2_Blt01.Blt2();
                _1发散停止发散三向螺旋2[a] = new P2_Blt01.Blt2();

                _2发散停止发散圆OTT[a] = new AldeRen.OTT(0.5f);
                _2发散停止发散圆1[a] = new P2_Blt00.Blt();
                _2发散停止发散圆2[a] = new P2_Blt00.Blt();

                _3绕圈4颗OTT[a] = new AldeRen.OTT(0.5f);
                _3绕圈4颗1_200_200[a] = new P2_Blt02_1.Blt1_LToRs(200, 200);
                // 000 is a plain decimal zero, since C# has no octal literals, so this call
                // receives (300, 0) like its neighbours.
                _3绕圈4颗1_300_000[a] = new P2_Blt02_1.Blt1_LToRs(300, 000);
                _3绕圈4颗1_负300_000[a] = new P2_Blt02_1.Blt1_LToRs(-300, 0);
                _3绕圈4颗1_300_100[a] = new P2_Blt02_1.Blt1_LToRs(300, 100);
                _3绕圈4颗1_300_200[a] = new P2_Blt02_1.Blt1_LToRs(300, 200);
                _3绕圈4颗1_300_300[a] = new P2_Blt02_1.Blt1_LToRs(300, 300);
                _3绕圈4颗1_400_300[a] = new P2_Blt02_1.Blt1_LToRs(400, 300);
                _3绕圈4颗1_500_200[a] = new P2_Blt02_1.Blt1_LToRs(500, 200);
                _3绕圈4颗1_500_负200[a] = new P2_Blt02_1.Blt1_LToRs(500, -200);
                _3绕圈4颗1_000_负200[a] = new P2_Blt02_1.Blt1_LToRs(0, -200);

                _3绕圈4颗2_200_200[a] = new P2_Blt02_1.Blt1_RToLs(200, 200);
                _3绕圈4颗2_300_000[a] = new P2_Blt02_1.Blt1_RToLs(300, 000);
                _3绕圈4颗2_负300_000[a] = new P2_Blt02_1.Blt1_RToLs(-300, 0);
                _3绕圈4颗2_300_100[a] = new P2_Blt02_1.Blt1_RToLs(300, 100);
                _3绕圈4颗2_300_200[a] = new P2_Blt02_1.Blt1_RToLs(300, 200);
                _3绕圈4颗2_300_300[a] = new P2_Blt02_1.Blt1_RToLs(300, 300);
                _3绕圈4颗2_400_300[a] = new P2_Blt02_1.Blt1_RToLs(400, 300);
                _3绕圈4颗2_500_200[a] = new P2_Blt02_1.Blt1_RToLs(500, 200);
                _3绕圈4颗2_500_负200[a] = new P2_Blt02_1.Blt1_RToLs(500, -200);
                _3绕圈4颗2_000_负200[a] = new P2_Blt02_1.Blt1_RToLs(0, -200);

                _4绕圈8颗OTT[a] = new AldeRen.OTT(0.5f);
                _4绕圈8颗1_200_200[a] = new P2_Blt02_1.Blt2_LToRs(200, 200);
                _4绕圈8颗1_300_000[a] = new P2_Blt02_1.Blt2_LToRs(300, 000);
                _4绕圈8颗1_负300_000[a] = new P2_Blt02_1.Blt2_LToRs(-300, 0);
                _4绕圈8颗1_300_100[a] = new P2_Blt02_1.Blt2_LToRs(300, 100);
                _4绕圈8颗1_300_200[a] = new P2_Blt02_1.Blt2_LToRs(300, 200);
                _4绕圈8颗1_300_300[a] = new P2_Blt02_1.Blt2_LToRs(300, 300);
                _4绕圈8颗1_400_300[a] = new P2_Blt02_1.Blt2_LToRs(400, 300);
                _4绕圈8颗1_500_200[a] = new P2_Blt02_1.Blt2_LToRs(500, 200);
                _4绕圈8颗1_500_负200[a] = new P2_Blt02_1.Blt2_LToRs(500, -200);
                _4绕圈8颗1_000_负200[a] = new P2_Blt02_1.Blt2_LToRs(0, -200);

                _4绕圈8颗2_200_200[a] = new P2_Blt02_1.Blt2_RToLs(200, 200);
                _4绕圈8颗2_300_000[a] = new P2_Blt02_1.Blt2_RToLs(300, 000);
                _4绕圈8颗2_负300_000[a] = new P2_Blt02_1.Blt2_RToLs(-300, 0);
                _4绕圈8颗2_300_100[a] = new P2_Blt02_1.Blt2_RToLs(300, 100);
                _4绕圈8颗2_300_200[a] = new P2_Blt02_1.Blt2_RToLs(300, 200);
                _4绕圈8颗2_300_300[a] = new P2_Blt02_1.Blt2_RToLs(300, 300);
                _4绕圈8颗2_400_300[a] = new P2_Blt02_1.Blt2_RToLs(400, 300);
                _4绕圈8颗2_500_200[a] = new P2_Blt02_1.Blt2_RToLs(500, 200);
                _4绕圈8颗2_500_负200[a] = new P2_Blt02_1.Blt2_RToLs(500, -200);
                _4绕圈8颗2_000_负200[a] = new P2_Blt02_1.Blt2_RToLs(0, -200);

                _5旋转椭圆大小弹OTT[a] = new AldeRen.OTT(0.5f);
                _5旋转椭圆大小弹L[a] = new P2_Blt1.Blt3();
                _5旋转椭圆大小弹R[a] = new P2_Blt1.Blt3();
            }
        }
        //===========================================================
        public void Init()
        {
            // Resets all 30 slots and may run any number of times after construction. Outside
            // group _1, if an element has been replaced with null through the public arrays, the
            // Init call on it throws NullReferenceException.
            for (int a = 0; a < ct; a++)
            {
                IsLastBlt[a] = false;
                _1发散停止发散三向螺旋OTT[a].Init();
                // Group _1 gets fresh Blt2 objects before their Init runs. Any reference to an
                // earlier Blt2 taken from these arrays no longer matches what the slot holds.
                _1发散停止发散三向螺旋1[a] = new P2_Blt01.Blt2();
                _1发散停止发散三向螺旋1[a].Init();
                _1发散停止发散三向螺旋2[a] = new P2_Blt01.Blt2();
                _1发散停止发散三向螺旋2[a].Init();

                // From here on, objects made by the constructor are reused, and their constructor
                // arguments, such as the coordinate pairs, are not supplied again. Whatever the
                // constructor stored stays unless the object's own Init changes it.
                _2发散停止发散圆OTT[a].Init();
                _2发散停止发散圆1[a].Init();
                _2发散停止发散圆2[a].Init();

                _3绕圈4颗OTT[a].Init();
                // The twenty group _3 objects are reset in declaration order, left-to-right arrays
                // first. A new argument pair added to the fields and constructor also needs its
                // Init call here, or its objects keep their previous state between runs.
                _3绕圈4颗1_200_200[a].Init();
                _3绕圈4颗1_300_000[a].Init();
                _3绕圈4颗1_负300_000[a].Init();
                _3绕圈4颗1_300_100[a].Init();
                _3绕圈4颗1_300_200[a].Init();
                _3绕圈4颗1_300_300[a].Init();
                _3绕圈4颗1_400_300[a].Init();
                _3绕圈4颗1_500_200[a].Init();
                _3绕圈4颗1_500_负200[a].Init();
                _3绕圈4颗1_000_负200[a].Init();

                _3绕圈4颗2_200_200[a].Init();
                _3绕圈4颗2_300_000[a].Init();
                _3绕圈4颗2_负300_000[a].Init();
                _3绕圈4颗2_300_100[a].Init();
                _3绕圈4颗2_300_200[a].Init();
                _3绕圈4颗2_300_300[a].Init();
                _3绕圈4颗2_400_300[a].Init();
                _3绕圈4颗2_500_200[a].Init();
                _3绕圈4颗2_500_负200[a].Init();
                _3绕圈4颗2_000_负200[a].Init();

                // Group _4 follows the same layout as group _3, with OTT first, then ten
                // Blt2_LToRs and ten Blt2_RToLs arrays.
                _4绕圈8颗OTT[a].Init();
                _4绕圈8颗1_200_200[a].Init();
                _4绕圈8颗1_300_000[a].Init();
                _4绕圈8颗1_负300_000[a].Init();
                _4绕圈8颗1_300_100[a].Init();
                _4绕圈8颗1_300_200[a].Init();
                _4绕圈8颗1_300_300[a].Init();
                _4绕圈8颗1_400_300[a].Init();
                _4绕圈8颗1_500_200[a].Init();
                _4绕圈8颗1_500_负200[a].Init();
                _4绕圈8颗1_000_负200[a].Init();

                _4绕圈8颗2_200_200[a].Init();
                _4绕圈8颗2_300_000[a].Init();
                _4绕圈8颗2_负300_000[a].Init();
                _4绕圈8颗2_300_100[a].Init();
                _4绕圈8颗2_300_200[a].Init();
                _4绕圈8颗2_300_300[a].Init();
                _4绕圈8颗2_400_300[a].Init();
                _4绕圈8颗2_500_200[a].Init();
                _4绕圈8颗2_500_负200[a].Init();
                _4绕圈8颗2_000_负200[a].Init();

                // Last group, reset in the same order the constructor builds it: OTT first, then
                // the L and R Blt3 arrays.
                _5旋转椭圆大小弹OTT[a].Init();
                _5旋转椭圆大小弹L[a].Init();
                _5旋转椭圆大小弹R[a].Init();
            }
        }
        //===========================================================
    }
}
