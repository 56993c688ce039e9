/*
 * Owns the bullet-pattern objects, grouped g1 to g4. Each field is its own instance, even where
 * two fields share a type, so each keeps separate state. Init resets every group in order, so
 * calling Init again reuses the same objects.
 */
using RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P1_Blt3;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl
{
    public class Init_P1Blt
    {
        /// <summary>
        /// Every P1_Blt1 here is built with the argument 3.
        /// </summary>
        public P1_Blt1 g1_1 = new P1_Blt1(3);
        public P1_Blt2 g1_2 = new P1_Blt2();
        public Blt1_1 g1_3_1 = new Blt1_1();
        public Blt1_2 g1_3_2 = new Blt1_2();
        public Blt2 g1_4 = new Blt2();
        public Blt3_1 g1_5 = new Blt3_1();
        public Blt3_2 g1_6 = new Blt3_2();
        public Blt2 g1_7 = new Blt2();
        public Blt3_1 g1_8 = new Blt3_1();
        public Blt3_2 g1_9 = new Blt3_2();

        public P1_Blt2 g2_1 = new P1_Blt2();
        public Blt1_1 g2_2 = new Blt1_1();
        public Blt1_2 g2_3 = new Blt1_2();
        public P1_Blt1 g2_4 = new P1_Blt1(3);

        /// <summary>
        /// Ctrl_Path1 draws the g3 fields and g4_1 in its own order, not field order.
        /// </summary>
        public Blt1_1 g3_1 = new Blt1_1();
        public Blt1_2 g3_2 = new Blt1_2();
        public P1_Blt1 g3_3 = new P1_Blt1(3);
        public P1_Blt2 g3_4 = new P1_Blt2();
        public Blt2 g3_5 = new Blt2();
        public Blt3_1 g3_6 = new Blt3_1();
        public Blt3_2 g3_7 = new Blt3_2();

        public P1_Blt1 g4_1 = new P1_Blt1(3);

        /// <summary>
        /// Called from Init.InitPrm, and resets the groups in the order g1, g2, g3, g4.
        /// </summary>
        public void Init()
        {
            InitPrm_P1_Blt1();
            InitPrm_P1_Blt2();
            InitPrm_P1_Blt3();
            InitPrm_P1_Blt4();
        }

        private void InitPrm_P1_Blt1()
        {
            g1_1.Init(); g1_2.Init();
            g1_3_1.Init(); g1_3_2.Init();
            g1_4.Init();
            g1_5.Init(); g1_6.Init(); g1_7.Init(); g1_8.Init(); g1_9.Init();
        }

        private void InitPrm_P1_Blt2()
        {
            g2_1.Init(); g2_2.Init(); g2_3.Init(); g2_4.Init();
        }

        private void InitPrm_P1_Blt3()
        {
            g3_1.Init(); g3_2.Init(); g3_3.Init(); g3_4.Init(); g3_5.Init(); g3_6.Init(); g3_7.Init();
        }

        private void InitPrm_P1_Blt4()
        {
            g4_1.Init();
        }
    }
}
