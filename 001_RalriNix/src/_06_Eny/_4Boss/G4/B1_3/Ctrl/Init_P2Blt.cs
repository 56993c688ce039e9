/*
 * Pre-allocates and resets the per-slot objects for five bullet patterns, each kept in parallel
 * arrays of thirty entries so that one index refers to the same slot in every array. Each pattern
 * has one OTT array, every entry built with 0.5f, plus one or more arrays of bullet objects from
 * the four imported namespaces. The constructor creates every object once. Init walks all thirty
 * slots again and calls Init on each object, so the arrays can be reused rather than reallocated.
 * Init assumes the constructor has already filled every slot, since it dereferences each entry
 * without a null check.
 */
using RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P2_Blt1;
using RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P2_Blt2;
using RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P2_Blt3;
using RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P2_Blt4;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl {
    using Blt = RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P2_Blt1.Blt;
    public class Init_P2Blt {
        /// <summary>
        /// Sets the length of every array in the class and the bound of both loops; changing it
        /// resizes all patterns together.
        /// </summary>
        const int ct = 30;
        /// <summary>
        /// One flag per slot, false after construction by the bool default and set back to false by
        /// Init; nothing in this class sets it to true.
        /// </summary>
        public bool[] IsLastBlt = new bool[ct];

        #region __1发散--停止--发散--三向螺旋--OTT定时判断 and bltID
        /// <summary>
        /// First pattern: the timer array and two Blt2 arrays share slot index i, so slot i's timer
        /// goes with the two bullets at index i.
        /// </summary>
        public OTT[] _1发散停止发散三向螺旋OTT = new OTT[ct];
        public Blt2[] _1发散停止发散三向螺旋1 = new Blt2[ct];
        public Blt2[] _1发散停止发散三向螺旋2 = new Blt2[ct];
        #endregion

        #region ###2发散--停止--发散--圆--OTT定时判断 and bltID
        /// <summary>
        /// Second pattern, laid out like the first but with the aliased Blt type.
        /// </summary>
        public OTT[] _2发散停止发散圆OTT = new OTT[ct];
        public Blt[] _2发散停止发散圆1 = new Blt[ct];
        public Blt[] _2发散停止发散圆2 = new Blt[ct];
        #endregion

        #region -3/4绕圈-OTT定时判断 and bltID
        /// <summary>
        /// Third pattern has a single timer array shared by twenty bullet arrays, ten of type
        /// Blt1_LToRs and ten of type Blt1_RToLs.
        /// </summary>
        public OTT[] _3绕圈4颗OTT = new OTT[ct];

        /// <summary>
        /// The suffix of each field name repeats its two constructor arguments, with 负 marking a
        /// negative value; for example _3绕圈4颗1_500_负200 is built with (500f, -200f) and
        /// _3绕圈4颗1_负300_000 with (-300f, 0f).
        /// </summary>
        public Blt1_LToRs[] _3绕圈4颗1_200_200 = new Blt1_LToRs[ct];
        public Blt1_LToRs[] _3绕圈4颗1_300_000 = new Blt1_LToRs[ct];
        public Blt1_LToRs[] _3绕圈4颗1_负300_000 = new Blt1_LToRs[ct];
        public Blt1_LToRs[] _3绕圈4颗1_300_100 = new Blt1_LToRs[ct];
        public Blt1_LToRs[] _3绕圈4颗1_300_200 = new Blt1_LToRs[ct];
        public Blt1_LToRs[] _3绕圈4颗1_300_300 = new Blt1_LToRs[ct];
        public Blt1_LToRs[] _3绕圈4颗1_400_300 = new Blt1_LToRs[ct];
        public Blt1_LToRs[] _3绕圈4颗1_500_200 = new Blt1_LToRs[ct];
        public Blt1_LToRs[] _3绕圈4颗1_500_负200 = new Blt1_LToRs[ct];
        public Blt1_LToRs[] _3绕圈4颗1_000_负200 = new Blt1_LToRs[ct];


        /// <summary>
        /// These ten arrays mirror the ten above: same names and the same argument pairs, but using
        /// Blt1_RToLs.
        /// </summary>
        public Blt1_RToLs[] _3绕圈4颗2_200_200 = new Blt1_RToLs[ct];
        public Blt1_RToLs[] _3绕圈4颗2_300_000 = new Blt1_RToLs[ct];
        public Blt1_RToLs[] _3绕圈4颗2_负300_000 = new Blt1_RToLs[ct];
        public Blt1_RToLs[] _3绕圈4颗2_300_100 = new Blt1_RToLs[ct];
        public Blt1_RToLs[] _3绕圈4颗2_300_200 = new Blt1_RToLs[ct];
        public Blt1_RToLs[] _3绕圈4颗2_300_300 = new Blt1_RToLs[ct];
        public Blt1_RToLs[] _3绕圈4颗2_400_300 = new Blt1_RToLs[ct];
        public Blt1_RToLs[] _3绕圈4颗2_500_200 = new Blt1_RToLs[ct];
        public Blt1_RToLs[] _3绕圈4颗2_500_负200 = new Blt1_RToLs[ct];
        public Blt1_RToLs[] _3绕圈4颗2_000_负200 = new Blt1_RToLs[ct];
        #endregion

        #region ^4绕圈/8颗-OTT定时判断 and bltID
        /// <summary>
        /// Fourth pattern repeats the third pattern's twenty-array layout and the same ten argument
        /// pairs, built from Blt2_LToRs and Blt2_RToLs.
        /// </summary>
        public OTT[] _4绕圈8颗OTT = new OTT[ct];

        public Blt2_LToRs[] _4绕圈8颗1_200_200 = new Blt2_LToRs[ct];
        public Blt2_LToRs[] _4绕圈8颗1_300_000 = new Blt2_LToRs[ct];
        public Blt2_LToRs[] _4绕圈8颗1_负300_000 = new Blt2_LToRs[ct];
        public Blt2_LToRs[] _4绕圈8颗1_300_100 = new Blt2_LToRs[ct];
        public Blt2_LToRs[] _4绕圈8颗1_300_200 = new Blt2_LToRs[ct];
        public Blt2_LToRs[] _4绕圈8颗1_300_300 = new Blt2_LToRs[ct];
        public Blt2_LToRs[] _4绕圈8颗1_400_300 = new Blt2_LToRs[ct];
        public Blt2_LToRs[] _4绕圈8颗1_500_200 = new Blt2_LToRs[ct];
        public Blt2_LToRs[] _4绕圈8颗1_500_负200 = new Blt2_LToRs[ct];
        public Blt2_LToRs[] _4绕圈8颗1_000_负200 = new Blt2_LToRs[ct];

        public Blt2_RToLs[] _4绕圈8颗2_200_200 = new Blt2_RToLs[ct];
        public Blt2_RToLs[] _4绕圈8颗2_300_000 = new Blt2_RToLs[ct];
        public Blt2_RToLs[] _4绕圈8颗2_负300_000 = new Blt2_RToLs[ct];
        public Blt2_RToLs[] _4绕圈8颗2_300_100 = new Blt2_RToLs[ct];
        public Blt2_RToLs[] _4绕圈8颗2_300_200 = new Blt2_RToLs[ct];
        public Blt2_RToLs[] _4绕圈8颗2_300_300 = new Blt2_RToLs[ct];
        public Blt2_RToLs[] _4绕圈8颗2_400_300 = new Blt2_RToLs[ct];
        public Blt2_RToLs[] _4绕圈8颗2_500_200 = new Blt2_RToLs[ct];
        public Blt2_RToLs[] _4绕圈8颗2_500_负200 = new Blt2_RToLs[ct];
        public Blt2_RToLs[] _4绕圈8颗2_000_负200 = new Blt2_RToLs[ct];
        #endregion

        #region *5旋转椭圆大小弹-OTT定时判断 and bltID
        /// <summary>
        /// Fifth pattern pairs one timer array with two Blt3 arrays, one for each name suffix, L
        /// and R.
        /// </summary>
        public OTT[] _5旋转椭圆大小弹OTT = new OTT[ct];

        public Blt3[] _5旋转椭圆大小弹L = new Blt3[ct];
        public Blt3[] _5旋转椭圆大小弹R = new Blt3[ct];
        #endregion

        /// <summary>
        /// Creates every object in one pass over the slots, so after construction no array entry is
        /// null and Init can run safely.
        /// </summary>
        public Init_P2Blt() {
            for (int i = 0; i < ct; i++) {

                #region __1发散--停止--发散--三向螺旋--OTT定时判断 and bltID
                // Every timer in all five patterns is built with the same 0.5f argument; changing
                // one pattern's value here affects only that pattern.
                _1发散停止发散三向螺旋OTT[i] = new OTT(0.5f);

                _1发散停止发散三向螺旋1[i] = new Blt2();
                _1发散停止发散三向螺旋2[i] = new Blt2();
                #endregion


                #region ###2发散--停止--发散--圆--OTT定时判断 and bltID
                _2发散停止发散圆OTT[i] = new OTT(0.5f);

                _2发散停止发散圆1[i] = new Blt();
                _2发散停止发散圆2[i] = new Blt();
                #endregion


                #region -3/4绕圈-OTT定时判断 and bltID
                _3绕圈4颗OTT[i] = new OTT(0.5f);

                // The float pairs are fixed per field and set only here, so Init does not change
                // them; the ten pairs repeat unchanged in the RToLs block and in the fourth
                // pattern.
                _3绕圈4颗1_200_200[i] = new Blt1_LToRs(200f, 200f);
                _3绕圈4颗1_300_000[i] = new Blt1_LToRs(300f, 0f);
                _3绕圈4颗1_负300_000[i] = new Blt1_LToRs(-300f, 0f);
                _3绕圈4颗1_300_100[i] = new Blt1_LToRs(300f, 100f);
                _3绕圈4颗1_300_200[i] = new Blt1_LToRs(300f, 200f);
                _3绕圈4颗1_300_300[i] = new Blt1_LToRs(300f, 300f);
                _3绕圈4颗1_400_300[i] = new Blt1_LToRs(400f, 300f);
                _3绕圈4颗1_500_200[i] = new Blt1_LToRs(500f, 200f);
                _3绕圈4颗1_500_负200[i] = new Blt1_LToRs(500f, -200f);
                _3绕圈4颗1_000_负200[i] = new Blt1_LToRs(0f, -200f);


                _3绕圈4颗2_200_200[i] = new Blt1_RToLs(200f, 200f);
                _3绕圈4颗2_300_000[i] = new Blt1_RToLs(300f, 0f);
                _3绕圈4颗2_负300_000[i] = new Blt1_RToLs(-300f, 0f);
                _3绕圈4颗2_300_100[i] = new Blt1_RToLs(300f, 100f);
                _3绕圈4颗2_300_200[i] = new Blt1_RToLs(300f, 200f);
                _3绕圈4颗2_300_300[i] = new Blt1_RToLs(300f, 300f);
                _3绕圈4颗2_400_300[i] = new Blt1_RToLs(400f, 300f);
                _3绕圈4颗2_500_200[i] = new Blt1_RToLs(500f, 200f);
                _3绕圈4颗2_500_负200[i] = new Blt1_RToLs(500f, -200f);
                _3绕圈4颗2_000_负200[i] = new Blt1_RToLs(0f, -200f);
                #endregion


                #region ^4绕圈/8颗-OTT定时判断 and bltID
                _4绕圈8颗OTT[i] = new OTT(0.5f);

                // Same ten argument pairs as the third pattern, in the same order, so the fields
                // at matching suffixes line up across the two patterns.
                _4绕圈8颗1_200_200[i] = new Blt2_LToRs(200f, 200f);
                _4绕圈8颗1_300_000[i] = new Blt2_LToRs(300f, 0f);
                _4绕圈8颗1_负300_000[i] = new Blt2_LToRs(-300f, 0f);
                _4绕圈8颗1_300_100[i] = new Blt2_LToRs(300f, 100f);
                _4绕圈8颗1_300_200[i] = new Blt2_LToRs(300f, 200f);
                _4绕圈8颗1_300_300[i] = new Blt2_LToRs(300f, 300f);
                _4绕圈8颗1_400_300[i] = new Blt2_LToRs(400f, 300f);
                _4绕圈8颗1_500_200[i] = new Blt2_LToRs(500f, 200f);
                _4绕圈8颗1_500_负200[i] = new Blt2_LToRs(500f, -200f);
                _4绕圈8颗1_000_负200[i] = new Blt2_LToRs(0f, -200f);


                _4绕圈8颗2_200_200[i] = new Blt2_RToLs(200f, 200f);
                _4绕圈8颗2_300_000[i] = new Blt2_RToLs(300f, 0f);
                _4绕圈8颗2_负300_000[i] = new Blt2_RToLs(-300f, 0f);
                _4绕圈8颗2_300_100[i] = new Blt2_RToLs(300f, 100f);
                _4绕圈8颗2_300_200[i] = new Blt2_RToLs(300f, 200f);
                _4绕圈8颗2_300_300[i] = new Blt2_RToLs(300f, 300f);
                _4绕圈8颗2_400_300[i] = new Blt2_RToLs(400f, 300f);
                _4绕圈8颗2_500_200[i] = new Blt2_RToLs(500f, 200f);
                _4绕圈8颗2_500_负200[i] = new Blt2_RToLs(500f, -200f);
                _4绕圈8颗2_000_负200[i] = new Blt2_RToLs(0f, -200f);
                #endregion


                #region *5旋转椭圆大小弹-OTT定时判断 and bltID
                _5旋转椭圆大小弹OTT[i] = new OTT(0.5f);

                _5旋转椭圆大小弹L[i] = new Blt3();
                _5旋转椭圆大小弹R[i] = new Blt3();
                #endregion

            }
        }

        /// <summary>
        /// Resets all slots in place. Apart from the first pattern's bullets, it keeps the objects
        /// the constructor built, so any references held elsewhere stay valid.
        /// </summary>
        public void Init() {
            for (int i = 0; i < ct; i++) {

                // Clears the flag before the pattern objects are reset, so a slot that is reused
                // starts from false.
                IsLastBlt[i] = false;


                #region __1发散--停止--发散--三向螺旋--OTT定时判断 and bltID
                _1发散停止发散三向螺旋OTT[i].Init();

                // Unlike every other pattern, the first pattern's Blt2 objects are replaced with
                // new instances before Init is called. Any reference to the old instance taken
                // from this array elsewhere will not see the reset.
                _1发散停止发散三向螺旋1[i] = new Blt2();
                _1发散停止发散三向螺旋1[i].Init();

                _1发散停止发散三向螺旋2[i] = new Blt2();
                _1发散停止发散三向螺旋2[i].Init();
                #endregion


                #region ###2发散--停止--发散--圆--OTT定时判断 and bltID
                // The second pattern reuses its existing Blt instances and only calls Init, so
                // this relies on the constructor having filled these entries.
                _2发散停止发散圆OTT[i].Init();

                _2发散停止发散圆1[i].Init();
                _2发散停止发散圆2[i].Init();
                #endregion


                #region -3/4绕圈-OTT定时判断 and bltID
                // The third pattern resets its timer and then all twenty bullets in the same order
                // as they are declared. Each object keeps the argument pair it was given at
                // construction.
                _3绕圈4颗OTT[i].Init();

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
                #endregion


                #region ^4绕圈/8颗-OTT定时判断 and bltID
                // The fourth pattern resets in place, in declaration order, just like the third,
                // with no new instances.
                _4绕圈8颗OTT[i].Init();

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
                #endregion


                #region *5旋转椭圆大小弹-OTT定时判断 and bltID
                // The fifth pattern's timer and both Blt3 arrays are reset for this slot, which
                // ends the work for index i before the loop moves on.
                _5旋转椭圆大小弹OTT[i].Init();
                _5旋转椭圆大小弹L[i].Init();
                _5旋转椭圆大小弹R[i].Init();
                #endregion

            }
        }
    }//Cls_over
}
