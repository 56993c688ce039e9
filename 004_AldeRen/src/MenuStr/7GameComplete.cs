/*
 * Builds menu entries for one screen, one set for each of six languages; each entry is an MMenuItm
 * holding three strings and a string array. BaseLangCtrl declares 48 entry fields: eight slots,
 * numbered 0 to 7, for each of six language prefixes. Ctrl inherits those fields and fills every
 * one of them in its constructor. For each field it reads the static la?_1, la?_2, la?_3 and dc?
 * members of the class whose name ends in the matching language, so slot n always takes the
 * members numbered n. The text classes keep their data only in static fields, and the language
 * initializes those before Ctrl reads them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace AldeRen.MenuStr
{
    /// <summary>
    /// Holder for one menu entry. Its fields are public and writable, so any code holding the
    /// object can change them after construction.
    /// </summary>
    public class MMenuItm
    {
        /// <summary>
        /// Receives the first constructor argument, which Ctrl takes from la{n}_1 of the language
        /// class.
        /// </summary>
        public string Up;
        public string Down;
        public string desTitle;
        /// <summary>
        /// Holds the caller's array reference as it is. Arrays are reference types, so changing an
        /// element of the source array, for example GameCompleteCh.dc0[0], also changes what des
        /// shows.
        /// </summary>
        public string[] des;
        /// <summary>
        /// Parameters map in order: _Up to Up, _Down to Down, _desTitle to desTitle and _dcSub to
        /// des. No argument is checked, so a null string or null array is stored as given.
        /// </summary>
        public MMenuItm(string _Up, string _Down, string _desTitle, string[] _dcSub)
        {
            Up = _Up;
            Down = _Down;
            desTitle = _desTitle;
            des = _dcSub;
        }
    }
    /// <summary>
    /// Base for screens that need one entry per slot and language. It only declares the fields, and
    /// each one stays null until a derived constructor assigns it.
    /// </summary>
    public class BaseLangCtrl
    {
        /// <summary>
        /// Each field is named with a language prefix, a slot digit from 0 to 7 and a three-digit
        /// group number shared by the whole block. This block and the five below each hold eight
        /// slots.
        /// </summary>
        public MMenuItm Ch0_000;
        public MMenuItm Ch1_000;
        public MMenuItm Ch2_000;
        public MMenuItm Ch3_000;
        public MMenuItm Ch4_000;
        public MMenuItm Ch5_000;
        public MMenuItm Ch6_000;
        public MMenuItm Ch7_000;

        /// <summary>
        /// English block. Ctrl_En assigns all eight of its fields.
        /// </summary>
        public MMenuItm En0_001;
        public MMenuItm En1_001;
        public MMenuItm En2_001;
        public MMenuItm En3_001;
        public MMenuItm En4_001;
        public MMenuItm En5_001;
        public MMenuItm En6_001;
        public MMenuItm En7_001;

        public MMenuItm Fr0_002;
        public MMenuItm Fr1_002;
        public MMenuItm Fr2_002;
        public MMenuItm Fr3_002;
        public MMenuItm Fr4_002;
        public MMenuItm Fr5_002;
        public MMenuItm Fr6_002;
        public MMenuItm Fr7_002;

        public MMenuItm Jp0_003;
        public MMenuItm Jp1_003;
        public MMenuItm Jp2_003;
        public MMenuItm Jp3_003;
        public MMenuItm Jp4_003;
        public MMenuItm Jp5_003;
        public MMenuItm Jp6_003;
        public MMenuItm Jp7_003;

        public MMenuItm Ru0_004;
        public MMenuItm Ru1_004;
        public MMenuItm Ru2_004;
        public MMenuItm Ru3_004;
        public MMenuItm Ru4_004;
        public MMenuItm Ru5_004;
        public MMenuItm Ru6_004;
        public MMenuItm Ru7_004;

        public MMenuItm Es0_005;
        public MMenuItm Es1_005;
        public MMenuItm Es2_005;
        public MMenuItm Es3_005;
        public MMenuItm Es4_005;
        public MMenuItm Es5_005;
        public MMenuItm Es6_005;
        public MMenuItm Es7_005;
    }
    /// <summary>
    /// Static table in the shape that the Ctrl methods read. For each slot n it has three labels,
    /// la{n}_1 to la{n}_3, and a six-entry array dc{n}, matching the four MMenuItm constructor
    /// arguments.
    /// </summary>
    public static class CreditsEn
    {
        public static string la0_1 = "Credits";
        public static string la0_2 = "Credits";
        public static string la0_3 = "Credits";
        /// <summary>
        /// The array has six entries, the same length as the dc arrays of the other tables.
        /// </summary>
        public static string[] dc0 = new string[] {"","","","","","", };
        public static string la1_1 = "Up";
        public static string la1_2 = "Up";
        public static string la1_3 = "Up";
        public static string[] dc1 = new string[] { "", "", "", "", "", "" };
        public static string la2_1 = "Down";
        public static string la2_2 = "Down";
        public static string la2_3 = "Down"; 
        public static string[] dc2 = new string[] { "", "", "", "", "", "" };
        public static string la3_1 = "";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = new string[] { "", "", "", "", "", "" };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = new string[] { "", "", "", "", "", "" };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = new string[] { "", "", "", "", "", "" };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = new string[] { "", "", "", "", "", "" };
        /// <summary>
        /// Slot 7 mixes languages. la7_1 holds the English word, la7_2 and dc7[0] hold the Chinese
        /// for it, and la7_3 is empty.
        /// </summary>
        public static string la7_1 = "Back";
        public static string la7_2 = "后退";
        public static string la7_3 = "";
        public static string[] dc7 = new string[] { "后退", "", "", "", "", "" };
    }
    namespace _7GameComplete
    {
        /// <summary>
        /// Menu data for this screen. Constructing it is the only step needed, because by the end
        /// of the constructor every field of BaseLangCtrl has been assigned.
        /// </summary>
        public class Ctrl : BaseLangCtrl
        {
            
            /// <summary>
            /// Runs six fill methods, one per block of BaseLangCtrl.
            /// </summary>
            public Ctrl()
            {

                // Each call writes its own block of eight fields and reads only static data, so
                // the calls do not depend on their order. A new block added to BaseLangCtrl stays
                // null unless a matching call is added here.
                Ctrl_Ch();
                Ctrl_En();
                Ctrl_Fr();
                Ctrl_Jp();
                Ctrl_Ru();
                Ctrl_Es();
            }

            /// <summary>
            /// Copies slot n of GameCompleteCh into Ch{n}_000 for n = 0 to 7. For example,
            /// Ch7_000.Up becomes GameCompleteCh.la7_1, Down becomes la7_2, desTitle becomes la7_3,
            /// and des becomes the dc7 array itself, not a copy of it.
            /// </summary>
            private void Ctrl_Ch()
            {
                Ch0_000 = new MMenuItm(GameCompleteCh.la0_1, GameCompleteCh.la0_2,GameCompleteCh.la0_3,GameCompleteCh.dc0);
                Ch1_000 = new MMenuItm(GameCompleteCh.la1_1, GameCompleteCh.la1_2, GameCompleteCh.la1_3, GameCompleteCh.dc1);
                Ch2_000 = new MMenuItm(GameCompleteCh.la2_1, GameCompleteCh.la2_2, GameCompleteCh.la2_3, GameCompleteCh.dc2);
                Ch3_000 = new MMenuItm(GameCompleteCh.la3_1, GameCompleteCh.la3_2, GameCompleteCh.la3_3, GameCompleteCh.dc3);
                Ch4_000 = new MMenuItm(GameCompleteCh.la4_1, GameCompleteCh.la4_2, GameCompleteCh.la4_3, GameCompleteCh.dc4);
                Ch5_000 = new MMenuItm(GameCompleteCh.la5_1, GameCompleteCh.la5_2, GameCompleteCh.la5_3, GameCompleteCh.dc5);
                Ch6_000 = new MMenuItm(GameCompleteCh.la6_1, GameCompleteCh.la6_2, GameCompleteCh.la6_3, GameCompleteCh.dc6);
                // Slot 7 is the last one; no eighth member exists in any of these tables.
                Ch7_000 = new MMenuItm(GameCompleteCh.la7_1, GameCompleteCh.la7_2, GameCompleteCh.la7_3, GameCompleteCh.dc7);
            }
            /// <summary>
            /// Same mapping as Ctrl_Ch, reading GameCompleteEn into En0_001 to En7_001.
            /// </summary>
            private void Ctrl_En()
            {
                En0_001 = new MMenuItm(GameCompleteEn.la0_1, GameCompleteEn.la0_2, GameCompleteEn.la0_3, GameCompleteEn.dc0);
                En1_001 = new MMenuItm(GameCompleteEn.la1_1, GameCompleteEn.la1_2, GameCompleteEn.la1_3, GameCompleteEn.dc1);
                En2_001 = new MMenuItm(GameCompleteEn.la2_1, GameCompleteEn.la2_2, GameCompleteEn.la2_3, GameCompleteEn.dc2);
                En3_001 = new MMenuItm(GameCompleteEn.la3_1, GameCompleteEn.la3_2, GameCompleteEn.la3_3, GameCompleteEn.dc3);
                En4_001 = new MMenuItm(GameCompleteEn.la4_1, GameCompleteEn.la4_2, GameCompleteEn.la4_3, GameCompleteEn.dc4);
                En5_001 = new MMenuItm(GameCompleteEn.la5_1, GameCompleteEn.la5_2, GameCompleteEn.la5_3, GameCompleteEn.dc5);
                En6_001 = new MMenuItm(GameCompleteEn.la6_1, GameCompleteEn.la6_2, GameCompleteEn.la6_3, GameCompleteEn.dc6);
                En7_001 = new MMenuItm(GameCompleteEn.la7_1, GameCompleteEn.la7_2, GameCompleteEn.la7_3, GameCompleteEn.dc7);
            }
            /// <summary>
            /// Same mapping, reading GameCompleteFr into Fr0_002 to Fr7_002.
            /// </summary>
            private void Ctrl_Fr()
            {
                Fr0_002 = new MMenuItm(GameCompleteFr.la0_1, GameCompleteFr.la0_2, GameCompleteFr.la0_3, GameCompleteFr.dc0);
                Fr1_002 = new MMenuItm(GameCompleteFr.la1_1, GameCompleteFr.la1_2, GameCompleteFr.la1_3, GameCompleteFr.dc1);
                Fr2_002 = new MMenuItm(GameCompleteFr.la2_1, GameCompleteFr.la2_2, GameCompleteFr.la2_3, GameCompleteFr.dc2);
                Fr3_002 = new MMenuItm(GameCompleteFr.la3_1, GameCompleteFr.la3_2, GameCompleteFr.la3_3, GameCompleteFr.dc3);
                Fr4_002 = new MMenuItm(GameCompleteFr.la4_1, GameCompleteFr.la4_2, GameCompleteFr.la4_3, GameCompleteFr.dc4);
                Fr5_002 = new MMenuItm(GameCompleteFr.la5_1, GameCompleteFr.la5_2, GameCompleteFr.la5_3, GameCompleteFr.dc5);
                Fr6_002 = new MMenuItm(GameCompleteFr.la6_1, GameCompleteFr.la6_2, GameCompleteFr.la6_3, GameCompleteFr.dc6);
                Fr7_002 = new MMenuItm(GameCompleteFr.la7_1, GameCompleteFr.la7_2, GameCompleteFr.la7_3, GameCompleteFr.dc7);
            }
            /// <summary>
            /// Same mapping, reading GameCompleteJp into Jp0_003 to Jp7_003.
            /// </summary>
            private void Ctrl_Jp()
            {
                Jp0_003 = new MMenuItm(GameCompleteJp.la0_1, GameCompleteJp.la0_2, GameCompleteJp.la0_3, GameCompleteJp.dc0);
                Jp1_003 = new MMenuItm(GameCompleteJp.la1_1, GameCompleteJp.la1_2, GameCompleteJp.la1_3, GameCompleteJp.dc1);
                Jp2_003 = new MMenuItm(GameCompleteJp.la2_1, GameCompleteJp.la2_2, GameCompleteJp.la2_3, GameCompleteJp.dc2);
                Jp3_003 = new MMenuItm(GameCompleteJp.la3_1, GameCompleteJp.la3_2, GameCompleteJp.la3_3, GameCompleteJp.dc3);
                Jp4_003 = new MMenuItm(GameCompleteJp.la4_1, GameCompleteJp.la4_2, GameCompleteJp.la4_3, GameCompleteJp.dc4);
                Jp5_003 = new MMenuItm(GameCompleteJp.la5_1, GameCompleteJp.la5_2, GameCompleteJp.la5_3, GameCompleteJp.dc5);
                Jp6_003 = new MMenuItm(GameCompleteJp.la6_1, GameCompleteJp.la6_2, GameCompleteJp.la6_3, GameCompleteJp.dc6);
                Jp7_003 = new MMenuItm(GameCompleteJp.la7_1, GameCompleteJp.la7_2, GameCompleteJp.la7_3, GameCompleteJp.dc7);
            }
            /// <summary>
            /// Same mapping, reading GameCompleteRu into Ru0_004 to Ru7_004.
            /// </summary>
            private void Ctrl_Ru()
            {
                Ru0_004 = new MMenuItm(GameCompleteRu.la0_1, GameCompleteRu.la0_2, GameCompleteRu.la0_3, GameCompleteRu.dc0);
                Ru1_004 = new MMenuItm(GameCompleteRu.la1_1, GameCompleteRu.la1_2, GameCompleteRu.la1_3, GameCompleteRu.dc1);
                Ru2_004 = new MMenuItm(GameCompleteRu.la2_1, GameCompleteRu.la2_2, GameCompleteRu.la2_3, GameCompleteRu.dc2);
                Ru3_004 = new MMenuItm(GameCompleteRu.la3_1, GameCompleteRu.la3_2, GameCompleteRu.la3_3, GameCompleteRu.dc3);
                Ru4_004 = new MMenuItm(GameCompleteRu.la4_1, GameCompleteRu.la4_2, GameCompleteRu.la4_3, GameCompleteRu.dc4);
                Ru5_004 = new MMenuItm(GameCompleteRu.la5_1, GameCompleteRu.la5_2, GameCompleteRu.la5_3, GameCompleteRu.dc5);
                Ru6_004 = new MMenuItm(GameCompleteRu.la6_1, GameCompleteRu.la6_2, GameCompleteRu.la6_3, GameCompleteRu.dc6);
                Ru7_004 = new MMenuItm(GameCompleteRu.la7_1, GameCompleteRu.la7_2, GameCompleteRu.la7_3, GameCompleteRu.dc7);
            }
            /// <summary>
            /// Same mapping, reading GameCompleteEs into Es0_005 to Es7_005. Es comes last in the
            /// constructor, but it is the sixth block declared in BaseLangCtrl as well.
            /// </summary>
            private void Ctrl_Es()
            {
                Es0_005 = new MMenuItm(GameCompleteEs.la0_1, GameCompleteEs.la0_2, GameCompleteEs.la0_3, GameCompleteEs.dc0);
                Es1_005 = new MMenuItm(GameCompleteEs.la1_1, GameCompleteEs.la1_2, GameCompleteEs.la1_3, GameCompleteEs.dc1);
                Es2_005 = new MMenuItm(GameCompleteEs.la2_1, GameCompleteEs.la2_2, GameCompleteEs.la2_3, GameCompleteEs.dc2);
                Es3_005 = new MMenuItm(GameCompleteEs.la3_1, GameCompleteEs.la3_2, GameCompleteEs.la3_3, GameCompleteEs.dc3);
                Es4_005 = new MMenuItm(GameCompleteEs.la4_1, GameCompleteEs.la4_2, GameCompleteEs.la4_3, GameCompleteEs.dc4);
                Es5_005 = new MMenuItm(GameCompleteEs.la5_1, GameCompleteEs.la5_2, GameCompleteEs.la5_3, GameCompleteEs.dc5);
                Es6_005 = new MMenuItm(GameCompleteEs.la6_1, GameCompleteEs.la6_2, GameCompleteEs.la6_3, GameCompleteEs.dc6);
                Es7_005 = new MMenuItm(GameCompleteEs.la7_1, GameCompleteEs.la7_2, GameCompleteEs.la7_3, GameCompleteEs.dc7);
            }
        }
        /// <summary>
        /// Static text for the Ch block. Every data member is static and the public constructor
        /// does nothing, so an instance carries no data, and Ctrl reads the members through the
        /// type name.
        /// </summary>
        public class GameCompleteCh
        {
            /// <summary>
            /// Empty constructor. Creating an instance neither sets nor changes any static field.
            /// </summary>
            public GameCompleteCh()
            {


                
            }
            /// <summary>
            /// Each slot n has three label strings and a six-entry dc{n} array. Ctrl_Ch names every
            /// one of these members directly, so removing or renaming one stops the program from
            /// compiling.
            /// </summary>
            public static string la0_1 = "";
        public static string la0_2 = "";
        public static string la0_3 = "";
        /// <summary>
        /// The length of the dc arrays is not checked in this file. Whatever length is written here
        /// reaches MMenuItm.des unchanged.
        /// </summary>
        public static string[] dc0 = new string[] { "", "", "", "", "", "" };
        public static string la1_1 = "";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = new string[] { "", "", "", "", "", "" };
        public static string la2_1 = "";
        public static string la2_2 = "";
        public static string la2_3 = "";
        public static string[] dc2 = new string[] { "", "", "", "", "", "" };
        public static string la3_1 = "";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = new string[] { "", "", "", "", "", "" };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = new string[] { "", "", "", "", "", "" };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = new string[] { "", "", "", "", "", "" };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = new string[] { "", "", "", "", "", "" };
        public static string la7_1 = "";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = new string[] { "", "", "", "", "", "" };
        }
        /// <summary>
        /// Static text for the En block, laid out the same way as GameCompleteCh and read only by
        /// Ctrl_En.
        /// </summary>
        public class GameCompleteEn
        {
            public GameCompleteEn()
            {



            }
            /// <summary>
            /// Slots 0 to 7 feed En0_001 to En7_001 in the same order.
            /// </summary>
            public static string la0_1 = "";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = new string[] { "", "", "", "", "", "" };
        public static string la1_1 = "";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = new string[] { "", "", "", "", "", "" };
        public static string la2_1 = "";
        public static string la2_2 = "";
        public static string la2_3 = "";
        public static string[] dc2 = new string[] { "", "", "", "", "", "" };
        public static string la3_1 = "";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = new string[] { "", "", "", "", "", "" };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = new string[] { "", "", "", "", "", "" };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = new string[] { "", "", "", "", "", "" };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = new string[] { "", "", "", "", "", "" };
        public static string la7_1 = "";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = new string[] { "", "", "", "", "", "" };
        }
        /// <summary>
        /// Static text for the Es block, in the same layout, read only by Ctrl_Es.
        /// </summary>
        public class GameCompleteEs
        {
            public GameCompleteEs()
            {


                
            }
            /// <summary>
            /// Slot n here becomes Es{n}_005. For example, dc3 ends up as Es3_005.des.
            /// </summary>
            public static string la0_1 = "";
        public static string la0_2 = "";
        public static string la0_3 = "";
        public static string[] dc0 = new string[] { "", "", "", "", "", "" };
        public static string la1_1 = "";
        public static string la1_2 = "";
        public static string la1_3 = "";
        public static string[] dc1 = new string[] { "", "", "", "", "", "" };
        public static string la2_1 = "";
        public static string la2_2 = "";
        public static string la2_3 = "";
        public static string[] dc2 = new string[] { "", "", "", "", "", "" };
        public static string la3_1 = "";
        public static string la3_2 = "";
        public static string la3_3 = "";
        public static string[] dc3 = new string[] { "", "", "", "", "", "" };
        public static string la4_1 = "";
        public static string la4_2 = "";
        public static string la4_3 = "";
        public static string[] dc4 = new string[] { "", "", "", "", "", "" };
        public static string la5_1 = "";
        public static string la5_2 = "";
        public static string la5_3 = "";
        public static string[] dc5 = new string[] { "", "", "", "", "", "" };
        public static string la6_1 = "";
        public static string la6_2 = "";
        public static string la6_3 = "";
        public static string[] dc6 = new string[] { "", "", "", "", "", "" };
        public static string la7_1 = "";
        public static string la7_2 = "";
        public static string la7_3 = "";
        public static string[] dc7 = new string[] { "", "", "", "", "", "" };
        }
    }
}
