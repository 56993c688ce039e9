/*
 * Holds every bullet pattern for the boss's first path as fields grouped g1 to g4, most paired
 * with a bool flag and a three-element int array. Init sets the flags to false and calls Init on
 * each pattern object through four private helpers, one per group. The int arrays are set only by
 * their field initializers, and Init leaves them unchanged. Init.InitPrm in Ctrl calls Init each
 * time it runs, and Ctrl_Path1 draws g1_1 from here.
 */
using System;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl {
    public class Init_P1Blt {
        public bool g1_1_Is;
        public Int32[] g1_1_N = { 0, 1, 2 };
        /// <summary>
        /// P1_Blt1 is built with 3 here, the same argument used for g2_4, g3_3 and g4_1.
        /// </summary>
        public P1_Blt1 g1_1 = new P1_Blt1(3);
        public bool g1_2_Is;
        public Int32[] g1_2_N = { 3, 4, 5 };
        public P1_Blt2 g1_2 = new P1_Blt2();
        public bool g1_3_Is;
        /// <summary>
        /// g1_3_N shares the value 5 with g1_2_N; nothing in this class keeps the arrays disjoint
        /// or in order from one to the next.
        /// </summary>
        public Int32[] g1_3_N = { 5, 6, 7 };
        /// <summary>
        /// g1_3 is split into two objects that share the single g1_3_Is flag; InitPrm_P1_Blt1
        /// resets both.
        /// </summary>
        public P1_Blt3.Blt1_1 g1_3_1 = new P1_Blt3.Blt1_1();
        public P1_Blt3.Blt1_2 g1_3_2 = new P1_Blt3.Blt1_2();
        public bool g1_4_Is;
        public Int32[] g1_4_N = { 8, 9, 10 };
        public P1_Blt3.Blt2 g1_4 = new P1_Blt3.Blt2();
        public bool g1_5_Is;
        public Int32[] g1_5_N = { 9, 10, 11 };
        public P1_Blt3.Blt3_1 g1_5 = new P1_Blt3.Blt3_1();


        /// <summary>
        /// g1_6 has no flag or index array of its own; it is reset together with g1_5, and g1_9 is
        /// reset the same way with g1_8.
        /// </summary>
        public P1_Blt3.Blt3_2 g1_6 = new P1_Blt3.Blt3_2();
        public bool g1_7_Is;
        public Int32[] g1_7_N = { 10, 11, 12 };
        public P1_Blt3.Blt2 g1_7 = new P1_Blt3.Blt2();
        public bool g1_8_Is;
        public Int32[] g1_8_N = { 11, 12, 13 };
        public P1_Blt3.Blt3_1 g1_8 = new P1_Blt3.Blt3_1();

        public P1_Blt3.Blt3_2 g1_9 = new P1_Blt3.Blt3_2();
        public bool g2_1_Is;
        public Int32[] g2_1_N = { 13, 14, 15 };
        public P1_Blt2 g2_1 = new P1_Blt2();
        public bool g2_2_Is;
        public Int32[] g2_2_N = { 14, 15, 16 };
        public P1_Blt3.Blt1_1 g2_2 = new P1_Blt3.Blt1_1();
        public bool g2_3_Is;
        public Int32[] g2_3_N = { 16, 17, 18 };
        public P1_Blt3.Blt1_2 g2_3 = new P1_Blt3.Blt1_2();
        public bool g2_4_Is;
        public Int32[] g2_4_N = { 17, 18, 19 };
        public P1_Blt1 g2_4 = new P1_Blt1(3);
        public bool g3_1_Is;
        public Int32[] g3_1_N = { 18, 19, 20 };
        public P1_Blt3.Blt1_1 g3_1 = new P1_Blt3.Blt1_1();


        public bool g3_2_Is;
        public Int32[] g3_2_N = { 21, 22, 23 };
        public P1_Blt3.Blt1_2 g3_2 = new P1_Blt3.Blt1_2();
        public bool g3_3_Is;
        public Int32[] g3_3_N = { 23, 24, 25 };
        public P1_Blt1 g3_3 = new P1_Blt1(3);

        public bool g3_4_Is;
        public Int32[] g3_4_N = { 27, 28, 29 };
        public P1_Blt2 g3_4 = new P1_Blt2();
        public bool g3_5_Is;
        public Int32[] g3_5_N = { 28, 29, 30 };
        public P1_Blt3.Blt2 g3_5 = new P1_Blt3.Blt2();
        public bool g3_6_Is;
        public Int32[] g3_6_N = { 31, 32, 33 };
        public P1_Blt3.Blt3_1 g3_6 = new P1_Blt3.Blt3_1();
        public bool g3_7_Is;
        public Int32[] g3_7_N = { 48, 49, 50 };
        public P1_Blt3.Blt3_2 g3_7 = new P1_Blt3.Blt3_2();
        public bool g4_1_Is;
        public Int32[] g4_1_N = { 50, 51, 52 };
        public P1_Blt1 g4_1 = new P1_Blt1(3);

        /// <summary>
        /// Each helper resets one group; a new pattern field must be added to its group's helper,
        /// or Init will leave it in its previous state.
        /// </summary>
        private void InitPrm_P1_Blt1() {
            g1_1_Is = false;
            g1_1.Init();
            g1_2_Is = false;
            g1_2.Init();
            g1_3_Is = false;
            g1_3_1.Init(); g1_3_2.Init();
            g1_4_Is = false;
            g1_4.Init();
            g1_5_Is = false;
            g1_5.Init(); g1_6.Init();
            g1_7_Is = false;
            g1_7.Init();
            g1_8_Is = false;
            g1_8.Init(); g1_9.Init();
        }
        private void InitPrm_P1_Blt2() {

            g2_1_Is = false;
            g2_1.Init();
            g2_2_Is = false;
            g2_2.Init();
            g2_3_Is = false;
            g2_3.Init();
            g2_4_Is = false;
            g2_4.Init();
        }
        private void InitPrm_P1_Blt3() {
            g3_1_Is = false;
            g3_1.Init();
            g3_2_Is = false;
            g3_2.Init();
            g3_3_Is = false;
            g3_3.Init();
            g3_4_Is = false;
            g3_4.Init();
            g3_5_Is = false; g3_5.Init();
            g3_6_Is = false; g3_6.Init();
            g3_7_Is = false; g3_7.Init();
        }
        private void InitPrm_P1_Blt4() {
            g4_1_Is = false;
            g4_1.Init();
        }

        /// <summary>
        /// Each call clears all 19 flags and calls Init once on each of the 22 pattern objects.
        /// </summary>
        public void Init() {
            InitPrm_P1_Blt1();
            InitPrm_P1_Blt2();
            InitPrm_P1_Blt3();
            InitPrm_P1_Blt4();
        }


    }

}
