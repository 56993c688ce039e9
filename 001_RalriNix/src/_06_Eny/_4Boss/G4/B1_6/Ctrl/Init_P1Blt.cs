/*
 * Owns the bullet groups for this boss, named by group and index. Init resets them all through one
 * helper per group, called in order 1 to 4. Each field is a separate instance even where types
 * repeat, so for example g1_4 and g1_7 keep their own instance state.
 */
using RalriNix._06_Eny._4Boss.G4.B1_6.Path;
using RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl.P1_Blt3;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl
{
    public class Init_P1Blt
    {
        public P1_Blt1 g1_1 = new P1_Blt1(3);
        public P1_Blt2 g1_2 = new P1_Blt2();
        public Blt1_1 g1_3_1 = new Blt1_1();
        public Blt1_2 g1_3_2 = new Blt1_2();
        /// <summary>
        /// Ctrl_Path1 draws g1_4 to g1_7 in turn; g1_7 is a second Blt2 object, not g1_4 drawn
        /// again.
        /// </summary>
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

        public Blt1_1 g3_1 = new Blt1_1();
        public Blt1_2 g3_2 = new Blt1_2();
        public P1_Blt1 g3_3 = new P1_Blt1(3);
        public P1_Blt2 g3_4 = new P1_Blt2();        
        public Blt2 g3_5 = new Blt2();
        public Blt3_1 g3_6 = new Blt3_1();
        public Blt3_2 g3_7 = new Blt3_2();

        public P1_Blt1 g4_1 = new P1_Blt1(3);
        /// <summary>
        /// Init.InitPrm calls this, so every group restarts whenever the boss is reinitialised. A
        /// new field must be added to one of the helpers below, or it is never reset.
        /// </summary>
        public void Init()
        {
            InitPrm_P1_Blt1();
            InitPrm_P1_Blt2();
            InitPrm_P1_Blt3();
            InitPrm_P1_Blt4();
        }

        void InitPrm_P1_Blt1()
        {
            g1_1.Init();

            g1_2.Init();

            g1_3_1.Init();

            g1_3_2.Init();

            g1_4.Init();
            g1_5.Init();
            g1_6.Init();
            g1_7.Init();
            g1_8.Init();
            g1_9.Init();
        }
        void InitPrm_P1_Blt2()
        {
            g2_1.Init();

            g2_2.Init();

            g2_3.Init();

            g2_4.Init();
        }
        void InitPrm_P1_Blt3()
        {
            g3_1.Init();
            g3_2.Init();

            g3_3.Init();

            g3_4.Init();

            g3_5.Init();

            g3_6.Init();

            g3_7.Init();
        }
        void InitPrm_P1_Blt4()
        {
            g4_1.Init();
        }
    }
}
