/*
 * Builds the main menu's items for every language. The constructor runs one builder per language,
 * and each builder turns the eight numbered text groups of that language's static class into eight
 * MMenuItm objects. It stores them in members inherited from BaseLangCtrl. Group 0 carries the
 * menu's own title, and groups 1 to 7 run from the arcade entry to exit. The strings are read
 * once, when the object is constructed; because static field initialisers run before first access,
 * the text classes are always filled by then.
 */
using AldeRen.MenuStr._1MenuLv._00Main;

namespace AldeRen.MenuStr._1MenuLv._00Main
{
    /// <summary>
    /// Members such as Ch0_000 are not declared here, so they come from BaseLangCtrl. The digit
    /// after the language code is the group index, and the _000 to _005 suffix follows the ELang
    /// order.
    /// </summary>
    public class Ctrl:BaseLangCtrl
    {
        /// <summary>
        /// Each builder writes only its own language's members, so the call order has no effect. A
        /// language left out here keeps whatever BaseLangCtrl gives those members.
        /// </summary>
        public Ctrl()
        {
            Ctrl_Ch();
            Ctrl_En();
            Ctrl_Fr();
            Ctrl_Jp();
            Ctrl_Ru();
            Ctrl_Es();
        }
        void Ctrl_Ch()
        {
            // The arguments always go in this order: the three label strings la?_1 to la?_3, then
            // the six-slot description array dc?. Chinese items take the _000 suffix.
            Ch0_000 = new MMenuItm(MainCh.la0_1, MainCh.la0_2, MainCh.la0_3, MainCh.dc0);
            Ch1_000 = new MMenuItm(MainCh.la1_1, MainCh.la1_2, MainCh.la1_3, MainCh.dc1);
            Ch2_000 = new MMenuItm(MainCh.la2_1, MainCh.la2_2, MainCh.la2_3, MainCh.dc2);
            Ch3_000 = new MMenuItm(MainCh.la3_1, MainCh.la3_2, MainCh.la3_3, MainCh.dc3);
            Ch4_000 = new MMenuItm(MainCh.la4_1, MainCh.la4_2, MainCh.la4_3, MainCh.dc4);

            Ch5_000 = new MMenuItm(MainCh.la5_1, MainCh.la5_2, MainCh.la5_3, MainCh.dc5);
            Ch6_000 = new MMenuItm(MainCh.la6_1, MainCh.la6_2, MainCh.la6_3, MainCh.dc6);
            Ch7_000 = new MMenuItm(MainCh.la7_1, MainCh.la7_2, MainCh.la7_3, MainCh.dc7);
        }

        void Ctrl_En()
        {
            // Builds the English items, suffix _001, from MainEn in the same way.
            En0_001 = new MMenuItm(MainEn.la0_1, MainEn.la0_2, MainEn.la0_3, MainEn.dc0);
            En1_001 = new MMenuItm(MainEn.la1_1, MainEn.la1_2, MainEn.la1_3, MainEn.dc1);
            En2_001 = new MMenuItm(MainEn.la2_1, MainEn.la2_2, MainEn.la2_3, MainEn.dc2);
            En3_001 = new MMenuItm(MainEn.la3_1, MainEn.la3_2, MainEn.la3_3, MainEn.dc3);
            En4_001 = new MMenuItm(MainEn.la4_1, MainEn.la4_2, MainEn.la4_3, MainEn.dc4);

            En5_001 = new MMenuItm(MainEn.la5_1, MainEn.la5_2, MainEn.la5_3, MainEn.dc5);
            En6_001 = new MMenuItm(MainEn.la6_1, MainEn.la6_2, MainEn.la6_3, MainEn.dc6);
            En7_001 = new MMenuItm(MainEn.la7_1, MainEn.la7_2, MainEn.la7_3, MainEn.dc7);
        }
        void Ctrl_Fr()
        {
            // Builds the French items, suffix _002, from MainFr.
            Fr0_002 = new MMenuItm(MainFr.la0_1, MainFr.la0_2, MainFr.la0_3, MainFr.dc0);
            Fr1_002 = new MMenuItm(MainFr.la1_1, MainFr.la1_2, MainFr.la1_3, MainFr.dc1);
            Fr2_002 = new MMenuItm(MainFr.la2_1, MainFr.la2_2, MainFr.la2_3, MainFr.dc2);
            Fr3_002 = new MMenuItm(MainFr.la3_1, MainFr.la3_2, MainFr.la3_3, MainFr.dc3);
            Fr4_002 = new MMenuItm(MainFr.la4_1, MainFr.la4_2, MainFr.la4_3, MainFr.dc4);

            Fr5_002 = new MMenuItm(MainFr.la5_1, MainFr.la5_2, MainFr.la5_3, MainFr.dc5);
            Fr6_002 = new MMenuItm(MainFr.la6_1, MainFr.la6_2, MainFr.la6_3, MainFr.dc6);
            Fr7_002 = new MMenuItm(MainFr.la7_1, MainFr.la7_2, MainFr.la7_3, MainFr.dc7);
        }
        void Ctrl_Jp()
        {
            // Builds the Japanese items, suffix _003, from MainJp.
            Jp0_003 = new MMenuItm(MainJp.la0_1, MainJp.la0_2, MainJp.la0_3, MainJp.dc0);
            Jp1_003 = new MMenuItm(MainJp.la1_1, MainJp.la1_2, MainJp.la1_3, MainJp.dc1);
            Jp2_003 = new MMenuItm(MainJp.la2_1, MainJp.la2_2, MainJp.la2_3, MainJp.dc2);
            Jp3_003 = new MMenuItm(MainJp.la3_1, MainJp.la3_2, MainJp.la3_3, MainJp.dc3);
            Jp4_003 = new MMenuItm(MainJp.la4_1, MainJp.la4_2, MainJp.la4_3, MainJp.dc4);

            Jp5_003 = new MMenuItm(MainJp.la5_1, MainJp.la5_2, MainJp.la5_3, MainJp.dc5);
            Jp6_003 = new MMenuItm(MainJp.la6_1, MainJp.la6_2, MainJp.la6_3, MainJp.dc6);
            Jp7_003 = new MMenuItm(MainJp.la7_1, MainJp.la7_2, MainJp.la7_3, MainJp.dc7);
        }
        void Ctrl_Ru()
        {
            // Builds the Russian items, suffix _004, from MainRu.
            Ru0_004 = new MMenuItm(MainRu.la0_1, MainRu.la0_2, MainRu.la0_3, MainRu.dc0);
            Ru1_004 = new MMenuItm(MainRu.la1_1, MainRu.la1_2, MainRu.la1_3, MainRu.dc1);
            Ru2_004 = new MMenuItm(MainRu.la2_1, MainRu.la2_2, MainRu.la2_3, MainRu.dc2);
            Ru3_004 = new MMenuItm(MainRu.la3_1, MainRu.la3_2, MainRu.la3_3, MainRu.dc3);
            Ru4_004 = new MMenuItm(MainRu.la4_1, MainRu.la4_2, MainRu.la4_3, MainRu.dc4);

            Ru5_004 = new MMenuItm(MainRu.la5_1, MainRu.la5_2, MainRu.la5_3, MainRu.dc5);
            Ru6_004 = new MMenuItm(MainRu.la6_1, MainRu.la6_2, MainRu.la6_3, MainRu.dc6);
            Ru7_004 = new MMenuItm(MainRu.la7_1, MainRu.la7_2, MainRu.la7_3, MainRu.dc7);
        }

        void Ctrl_Es()
        {
            // Builds the Spanish items, suffix _005, from MainEs. Adding a ninth menu item needs a
            // new la/dc group in all six text classes and a new line in each builder.
            Es0_005 = new MMenuItm(MainEs.la0_1, MainEs.la0_2, MainEs.la0_3, MainEs.dc0);
            Es1_005 = new MMenuItm(MainEs.la1_1, MainEs.la1_2, MainEs.la1_3, MainEs.dc1);
            Es2_005 = new MMenuItm(MainEs.la2_1, MainEs.la2_2, MainEs.la2_3, MainEs.dc2);
            Es3_005 = new MMenuItm(MainEs.la3_1, MainEs.la3_2, MainEs.la3_3, MainEs.dc3);
            Es4_005 = new MMenuItm(MainEs.la4_1, MainEs.la4_2, MainEs.la4_3, MainEs.dc4);

            Es5_005 = new MMenuItm(MainEs.la5_1, MainEs.la5_2, MainEs.la5_3, MainEs.dc5);
            Es6_005 = new MMenuItm(MainEs.la6_1, MainEs.la6_2, MainEs.la6_3, MainEs.dc6);
            Es7_005 = new MMenuItm(MainEs.la7_1, MainEs.la7_2, MainEs.la7_3, MainEs.dc7);
        }
    }
}
