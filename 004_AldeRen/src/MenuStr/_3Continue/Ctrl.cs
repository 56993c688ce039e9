/*
 * Builds the continue screen's text items for six languages. The constructor calls one private
 * method per language. Each method copies the eight rows of that language's static Continue table
 * into MMenuItm objects held in inherited, language-coded slots; a row is three label strings and
 * a six-entry dc array. Items are built once at construction from the static values current at
 * that time, and nothing is returned. In the tables read here, only rows 0 to 2 carry text, and
 * the Es, Fr, Jp and Ru tables hold identical English labels.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

//========================================================================================//

namespace AldeRen.MenuStr._3Continue
{
    /// <summary>
    /// The slots come from BaseLangCtrl because they are not declared here. Their suffixes encode
    /// the language: 000 Ch, 001 En, 002 Fr, 003 Jp, 004 Ru, 005 Es. The layout is the same as the
    /// pause Ctrl in the _2Pause namespace.
    /// </summary>
    public class Ctrl : BaseLangCtrl
    {
        //=========================================================================================//

        public Ctrl()
        {
            // The six calls touch disjoint sets of slots, so their order does not matter. Dropping
            // one leaves that language's slots at the base class's value.
            Ctrl_Ch();
            Ctrl_En();
            Ctrl_Fr();
            Ctrl_Jp();
            Ctrl_Ru();
            Ctrl_Es();
        }

        //=========================================================================================//

        private void Ctrl_Ch()
        {
            // Arguments are passed as la{n}_1, la{n}_2, la{n}_3, dc{n}, with the row digit
            // matching the slot digit. For example, Ch1_000 receives ContinueCh.la1_1, two empty
            // strings, and dc1, whose six entries are all empty.
            Ch0_000 = new MMenuItm(ContinueCh.la0_1, ContinueCh.la0_2, ContinueCh.la0_3, ContinueCh.dc0);
            Ch1_000 = new MMenuItm(ContinueCh.la1_1, ContinueCh.la1_2, ContinueCh.la1_3, ContinueCh.dc1);
            Ch2_000 = new MMenuItm(ContinueCh.la2_1, ContinueCh.la2_2, ContinueCh.la2_3, ContinueCh.dc2);
            Ch3_000 = new MMenuItm(ContinueCh.la3_1, ContinueCh.la3_2, ContinueCh.la3_3, ContinueCh.dc3);
            Ch4_000 = new MMenuItm(ContinueCh.la4_1, ContinueCh.la4_2, ContinueCh.la4_3, ContinueCh.dc4);
            Ch5_000 = new MMenuItm(ContinueCh.la5_1, ContinueCh.la5_2, ContinueCh.la5_3, ContinueCh.dc5);
            Ch6_000 = new MMenuItm(ContinueCh.la6_1, ContinueCh.la6_2, ContinueCh.la6_3, ContinueCh.dc6);
            // Row 7 is the last row read. Every Continue table must define rows 0 through 7, or
            // this class does not compile.
            Ch7_000 = new MMenuItm(ContinueCh.la7_1, ContinueCh.la7_2, ContinueCh.la7_3, ContinueCh.dc7);
        }

        //=========================================================================================//

        private void Ctrl_En()
        {
            // English rows fill the 001 slots. Rows 0 and 2 here carry the four-space text from
            // ContinueEn, while every other language reading English text gets single spaces.
            En0_001 = new MMenuItm(ContinueEn.la0_1, ContinueEn.la0_2, ContinueEn.la0_3, ContinueEn.dc0);
            En1_001 = new MMenuItm(ContinueEn.la1_1, ContinueEn.la1_2, ContinueEn.la1_3, ContinueEn.dc1);
            En2_001 = new MMenuItm(ContinueEn.la2_1, ContinueEn.la2_2, ContinueEn.la2_3, ContinueEn.dc2);
            En3_001 = new MMenuItm(ContinueEn.la3_1, ContinueEn.la3_2, ContinueEn.la3_3, ContinueEn.dc3);
            En4_001 = new MMenuItm(ContinueEn.la4_1, ContinueEn.la4_2, ContinueEn.la4_3, ContinueEn.dc4);
            En5_001 = new MMenuItm(ContinueEn.la5_1, ContinueEn.la5_2, ContinueEn.la5_3, ContinueEn.dc5);
            En6_001 = new MMenuItm(ContinueEn.la6_1, ContinueEn.la6_2, ContinueEn.la6_3, ContinueEn.dc6);
            En7_001 = new MMenuItm(ContinueEn.la7_1, ContinueEn.la7_2, ContinueEn.la7_3, ContinueEn.dc7);
        }

        //=========================================================================================//

        private void Ctrl_Fr()
        {
            // ContinueFr rows fill the 002 slots. This table's labels are English, so the Fr items
            // show English text.
            Fr0_002 = new MMenuItm(ContinueFr.la0_1, ContinueFr.la0_2, ContinueFr.la0_3, ContinueFr.dc0);
            Fr1_002 = new MMenuItm(ContinueFr.la1_1, ContinueFr.la1_2, ContinueFr.la1_3, ContinueFr.dc1);
            Fr2_002 = new MMenuItm(ContinueFr.la2_1, ContinueFr.la2_2, ContinueFr.la2_3, ContinueFr.dc2);
            Fr3_002 = new MMenuItm(ContinueFr.la3_1, ContinueFr.la3_2, ContinueFr.la3_3, ContinueFr.dc3);
            Fr4_002 = new MMenuItm(ContinueFr.la4_1, ContinueFr.la4_2, ContinueFr.la4_3, ContinueFr.dc4);
            Fr5_002 = new MMenuItm(ContinueFr.la5_1, ContinueFr.la5_2, ContinueFr.la5_3, ContinueFr.dc5);
            Fr6_002 = new MMenuItm(ContinueFr.la6_1, ContinueFr.la6_2, ContinueFr.la6_3, ContinueFr.dc6);
            Fr7_002 = new MMenuItm(ContinueFr.la7_1, ContinueFr.la7_2, ContinueFr.la7_3, ContinueFr.dc7);
        }

        //=========================================================================================//

        private void Ctrl_Jp()
        {
            // ContinueJp rows fill the 003 slots with the same English text as Fr, Ru and Es.
            Jp0_003 = new MMenuItm(ContinueJp.la0_1, ContinueJp.la0_2, ContinueJp.la0_3, ContinueJp.dc0);
            Jp1_003 = new MMenuItm(ContinueJp.la1_1, ContinueJp.la1_2, ContinueJp.la1_3, ContinueJp.dc1);
            Jp2_003 = new MMenuItm(ContinueJp.la2_1, ContinueJp.la2_2, ContinueJp.la2_3, ContinueJp.dc2);
            Jp3_003 = new MMenuItm(ContinueJp.la3_1, ContinueJp.la3_2, ContinueJp.la3_3, ContinueJp.dc3);
            Jp4_003 = new MMenuItm(ContinueJp.la4_1, ContinueJp.la4_2, ContinueJp.la4_3, ContinueJp.dc4);
            Jp5_003 = new MMenuItm(ContinueJp.la5_1, ContinueJp.la5_2, ContinueJp.la5_3, ContinueJp.dc5);
            Jp6_003 = new MMenuItm(ContinueJp.la6_1, ContinueJp.la6_2, ContinueJp.la6_3, ContinueJp.dc6);
            Jp7_003 = new MMenuItm(ContinueJp.la7_1, ContinueJp.la7_2, ContinueJp.la7_3, ContinueJp.dc7);
        }

        //=========================================================================================//

        private void Ctrl_Ru()
        {
            // ContinueRu rows fill the 004 slots, again with the single-spaced English text.
            Ru0_004 = new MMenuItm(ContinueRu.la0_1, ContinueRu.la0_2, ContinueRu.la0_3, ContinueRu.dc0);
            Ru1_004 = new MMenuItm(ContinueRu.la1_1, ContinueRu.la1_2, ContinueRu.la1_3, ContinueRu.dc1);
            Ru2_004 = new MMenuItm(ContinueRu.la2_1, ContinueRu.la2_2, ContinueRu.la2_3, ContinueRu.dc2);
            Ru3_004 = new MMenuItm(ContinueRu.la3_1, ContinueRu.la3_2, ContinueRu.la3_3, ContinueRu.dc3);
            Ru4_004 = new MMenuItm(ContinueRu.la4_1, ContinueRu.la4_2, ContinueRu.la4_3, ContinueRu.dc4);
            Ru5_004 = new MMenuItm(ContinueRu.la5_1, ContinueRu.la5_2, ContinueRu.la5_3, ContinueRu.dc5);
            Ru6_004 = new MMenuItm(ContinueRu.la6_1, ContinueRu.la6_2, ContinueRu.la6_3, ContinueRu.dc6);
            Ru7_004 = new MMenuItm(ContinueRu.la7_1, ContinueRu.la7_2, ContinueRu.la7_3, ContinueRu.dc7);
        }

        //=========================================================================================//

        private void Ctrl_Es()
        {
            // ContinueEs rows fill the 005 slots. Es is set up last, but its suffix is 005, and
            // the suffix is what links a slot to its language.
            Es0_005 = new MMenuItm(ContinueEs.la0_1, ContinueEs.la0_2, ContinueEs.la0_3, ContinueEs.dc0);
            Es1_005 = new MMenuItm(ContinueEs.la1_1, ContinueEs.la1_2, ContinueEs.la1_3, ContinueEs.dc1);
            Es2_005 = new MMenuItm(ContinueEs.la2_1, ContinueEs.la2_2, ContinueEs.la2_3, ContinueEs.dc2);
            Es3_005 = new MMenuItm(ContinueEs.la3_1, ContinueEs.la3_2, ContinueEs.la3_3, ContinueEs.dc3);
            Es4_005 = new MMenuItm(ContinueEs.la4_1, ContinueEs.la4_2, ContinueEs.la4_3, ContinueEs.dc4);
            Es5_005 = new MMenuItm(ContinueEs.la5_1, ContinueEs.la5_2, ContinueEs.la5_3, ContinueEs.dc5);
            Es6_005 = new MMenuItm(ContinueEs.la6_1, ContinueEs.la6_2, ContinueEs.la6_3, ContinueEs.dc6);
            Es7_005 = new MMenuItm(ContinueEs.la7_1, ContinueEs.la7_2, ContinueEs.la7_3, ContinueEs.dc7);
        }
    }
}

//========================================================================================//
