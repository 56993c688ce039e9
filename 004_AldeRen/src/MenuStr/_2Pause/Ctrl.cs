/*
 * Builds the pause screen's text items for six languages. The constructor runs one private method
 * per language. Each method reads the eight numbered rows of that language's static table and
 * turns each row into an MMenuItm stored in an inherited, language-coded slot. A row is three
 * label strings plus a six-entry dc array. Nothing is returned or read back, so a constructed Ctrl
 * simply holds items built from the static values present at the moment it was created.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

//========================================================================================//

namespace AldeRen.MenuStr._2Pause
{
    /// <summary>
    /// The slots assigned here are not declared in this class, so they come from BaseLangCtrl. Each
    /// slot name is the language prefix, the row digit, and a code suffix: 000 Ch, 001 En, 002 Fr,
    /// 003 Jp, 004 Ru, 005 Es. Every row of one language shares the same suffix.
    /// </summary>
    public class Ctrl : BaseLangCtrl
    {
        //=========================================================================================//

        public Ctrl()
        {
            // Each call writes only its own language's eight slots, so the six calls do not depend
            // on one another and their order does not matter. Removing a call leaves that
            // language's eight slots at whatever value the base class gives them.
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
            // Arguments always go in the order la{n}_1, la{n}_2, la{n}_3, dc{n}. The row digit in
            // the source names must match the digit in the slot name, so Ch3_000 is built from
            // la3_1, la3_2, la3_3 and dc3. In PauseCh every entry of rows 3 to 7 is an empty
            // string, so those four Chinese items carry no text.
            Ch0_000 = new MMenuItm(PauseCh.la0_1, PauseCh.la0_2, PauseCh.la0_3, PauseCh.dc0);
            Ch1_000 = new MMenuItm(PauseCh.la1_1, PauseCh.la1_2, PauseCh.la1_3, PauseCh.dc1);
            Ch2_000 = new MMenuItm(PauseCh.la2_1, PauseCh.la2_2, PauseCh.la2_3, PauseCh.dc2);
            Ch3_000 = new MMenuItm(PauseCh.la3_1, PauseCh.la3_2, PauseCh.la3_3, PauseCh.dc3);
            Ch4_000 = new MMenuItm(PauseCh.la4_1, PauseCh.la4_2, PauseCh.la4_3, PauseCh.dc4);
            Ch5_000 = new MMenuItm(PauseCh.la5_1, PauseCh.la5_2, PauseCh.la5_3, PauseCh.dc5);
            Ch6_000 = new MMenuItm(PauseCh.la6_1, PauseCh.la6_2, PauseCh.la6_3, PauseCh.dc6);
            // Row 7 is the highest row read. Each Pause table must therefore define la0 through
            // la7 and dc0 through dc7, or this class stops compiling.
            Ch7_000 = new MMenuItm(PauseCh.la7_1, PauseCh.la7_2, PauseCh.la7_3, PauseCh.dc7);
        }

        //=========================================================================================//

        private void Ctrl_En()
        {
            // Same row-to-slot mapping as the Chinese set, reading PauseEn into the 001 slots; for
            // example, row 2 goes to En2_001.
            En0_001 = new MMenuItm(PauseEn.la0_1, PauseEn.la0_2, PauseEn.la0_3, PauseEn.dc0);
            En1_001 = new MMenuItm(PauseEn.la1_1, PauseEn.la1_2, PauseEn.la1_3, PauseEn.dc1);
            En2_001 = new MMenuItm(PauseEn.la2_1, PauseEn.la2_2, PauseEn.la2_3, PauseEn.dc2);
            En3_001 = new MMenuItm(PauseEn.la3_1, PauseEn.la3_2, PauseEn.la3_3, PauseEn.dc3);
            En4_001 = new MMenuItm(PauseEn.la4_1, PauseEn.la4_2, PauseEn.la4_3, PauseEn.dc4);
            En5_001 = new MMenuItm(PauseEn.la5_1, PauseEn.la5_2, PauseEn.la5_3, PauseEn.dc5);
            En6_001 = new MMenuItm(PauseEn.la6_1, PauseEn.la6_2, PauseEn.la6_3, PauseEn.dc6);
            En7_001 = new MMenuItm(PauseEn.la7_1, PauseEn.la7_2, PauseEn.la7_3, PauseEn.dc7);
        }

        //=========================================================================================//

        private void Ctrl_Fr()
        {
            // PauseFr rows fill the 002 slots, e.g. PauseFr.la5_1 through dc5 become Fr5_002.
            Fr0_002 = new MMenuItm(PauseFr.la0_1, PauseFr.la0_2, PauseFr.la0_3, PauseFr.dc0);
            Fr1_002 = new MMenuItm(PauseFr.la1_1, PauseFr.la1_2, PauseFr.la1_3, PauseFr.dc1);
            Fr2_002 = new MMenuItm(PauseFr.la2_1, PauseFr.la2_2, PauseFr.la2_3, PauseFr.dc2);
            Fr3_002 = new MMenuItm(PauseFr.la3_1, PauseFr.la3_2, PauseFr.la3_3, PauseFr.dc3);
            Fr4_002 = new MMenuItm(PauseFr.la4_1, PauseFr.la4_2, PauseFr.la4_3, PauseFr.dc4);
            Fr5_002 = new MMenuItm(PauseFr.la5_1, PauseFr.la5_2, PauseFr.la5_3, PauseFr.dc5);
            Fr6_002 = new MMenuItm(PauseFr.la6_1, PauseFr.la6_2, PauseFr.la6_3, PauseFr.dc6);
            Fr7_002 = new MMenuItm(PauseFr.la7_1, PauseFr.la7_2, PauseFr.la7_3, PauseFr.dc7);
        }

        //=========================================================================================//

        private void Ctrl_Jp()
        {
            // PauseJp rows fill the 003 slots in the same row order.
            Jp0_003 = new MMenuItm(PauseJp.la0_1, PauseJp.la0_2, PauseJp.la0_3, PauseJp.dc0);
            Jp1_003 = new MMenuItm(PauseJp.la1_1, PauseJp.la1_2, PauseJp.la1_3, PauseJp.dc1);
            Jp2_003 = new MMenuItm(PauseJp.la2_1, PauseJp.la2_2, PauseJp.la2_3, PauseJp.dc2);
            Jp3_003 = new MMenuItm(PauseJp.la3_1, PauseJp.la3_2, PauseJp.la3_3, PauseJp.dc3);
            Jp4_003 = new MMenuItm(PauseJp.la4_1, PauseJp.la4_2, PauseJp.la4_3, PauseJp.dc4);
            Jp5_003 = new MMenuItm(PauseJp.la5_1, PauseJp.la5_2, PauseJp.la5_3, PauseJp.dc5);
            Jp6_003 = new MMenuItm(PauseJp.la6_1, PauseJp.la6_2, PauseJp.la6_3, PauseJp.dc6);
            Jp7_003 = new MMenuItm(PauseJp.la7_1, PauseJp.la7_2, PauseJp.la7_3, PauseJp.dc7);
        }

        //=========================================================================================//

        private void Ctrl_Ru()
        {
            // PauseRu rows fill the 004 slots in the same row order.
            Ru0_004 = new MMenuItm(PauseRu.la0_1, PauseRu.la0_2, PauseRu.la0_3, PauseRu.dc0);
            Ru1_004 = new MMenuItm(PauseRu.la1_1, PauseRu.la1_2, PauseRu.la1_3, PauseRu.dc1);
            Ru2_004 = new MMenuItm(PauseRu.la2_1, PauseRu.la2_2, PauseRu.la2_3, PauseRu.dc2);
            Ru3_004 = new MMenuItm(PauseRu.la3_1, PauseRu.la3_2, PauseRu.la3_3, PauseRu.dc3);
            Ru4_004 = new MMenuItm(PauseRu.la4_1, PauseRu.la4_2, PauseRu.la4_3, PauseRu.dc4);
            Ru5_004 = new MMenuItm(PauseRu.la5_1, PauseRu.la5_2, PauseRu.la5_3, PauseRu.dc5);
            Ru6_004 = new MMenuItm(PauseRu.la6_1, PauseRu.la6_2, PauseRu.la6_3, PauseRu.dc6);
            Ru7_004 = new MMenuItm(PauseRu.la7_1, PauseRu.la7_2, PauseRu.la7_3, PauseRu.dc7);
        }

        //=========================================================================================//

        private void Ctrl_Es()
        {
            // PauseEs rows fill the 005 slots; the suffix for Es is 005 even though Es is set up
            // last.
            Es0_005 = new MMenuItm(PauseEs.la0_1, PauseEs.la0_2, PauseEs.la0_3, PauseEs.dc0);
            Es1_005 = new MMenuItm(PauseEs.la1_1, PauseEs.la1_2, PauseEs.la1_3, PauseEs.dc1);
            Es2_005 = new MMenuItm(PauseEs.la2_1, PauseEs.la2_2, PauseEs.la2_3, PauseEs.dc2);
            Es3_005 = new MMenuItm(PauseEs.la3_1, PauseEs.la3_2, PauseEs.la3_3, PauseEs.dc3);
            Es4_005 = new MMenuItm(PauseEs.la4_1, PauseEs.la4_2, PauseEs.la4_3, PauseEs.dc4);
            Es5_005 = new MMenuItm(PauseEs.la5_1, PauseEs.la5_2, PauseEs.la5_3, PauseEs.dc5);
            Es6_005 = new MMenuItm(PauseEs.la6_1, PauseEs.la6_2, PauseEs.la6_3, PauseEs.dc6);
            Es7_005 = new MMenuItm(PauseEs.la7_1, PauseEs.la7_2, PauseEs.la7_3, PauseEs.dc7);
        }
    }
}
