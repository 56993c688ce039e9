/*
 * Builds eight MMenuItm objects for each of six language blocks and stores them in members that
 * Ctrl inherits from BaseLangCtrl. Each member name carries a language prefix, an entry index from
 * 0 to 7 and a per-language suffix from 000 to 005. For each language, the constructor reads one
 * static holder class. For each index n, every holder provides three strings, la{n}_1, la{n}_2 and
 * la{n}_3, and a six-element array dc{n}, which are passed to MMenuItm in that order. The holders
 * are public static fields whose initializers have run by the time the constructor reads them, and
 * nothing in this file changes them afterwards.
 */
namespace AldeRen.MenuStr._1MenuLv._04HighScore {
  /// <summary>
  /// Keeps no fields of its own, so every assignment below targets an inherited member. The names
  /// it can fill, eight per language block, must therefore exist on BaseLangCtrl.
  /// </summary>
  public  class Ctrl : BaseLangCtrl {
        /// <summary>
        /// Does all of its work at construction time, so a Ctrl is fully populated when this
        /// returns. Each new instance rereads the static fields, so replacing a holder field
        /// affects only instances built after the change. For index n, every line has the form
        /// MMenuItm(X.la{n}_1, X.la{n}_2, X.la{n}_3, X.dc{n}), where X is the holder for that
        /// block. Keeping the same n in the member name and in all four arguments is what ties
        /// entry n to its own texts, so an edit that shifts one index misaligns that entry.
        /// </summary>
        public Ctrl() {
            // The Ch block uses suffix 000 and reads HighScoreCh, mapping groups 0 to 7 onto
            // entries 0 to 7 one for one.
            Ch0_000 = new  MMenuItm(HighScoreCh.la0_1, HighScoreCh.la0_2, HighScoreCh.la0_3, HighScoreCh.dc0);
            Ch1_000 = new  MMenuItm(HighScoreCh.la1_1, HighScoreCh.la1_2, HighScoreCh.la1_3, HighScoreCh.dc1);
            Ch2_000 = new  MMenuItm(HighScoreCh.la2_1, HighScoreCh.la2_2, HighScoreCh.la2_3, HighScoreCh.dc2);
            Ch3_000 = new  MMenuItm(HighScoreCh.la3_1, HighScoreCh.la3_2, HighScoreCh.la3_3, HighScoreCh.dc3);
            Ch4_000 = new  MMenuItm(HighScoreCh.la4_1, HighScoreCh.la4_2, HighScoreCh.la4_3, HighScoreCh.dc4);
            Ch5_000 = new  MMenuItm(HighScoreCh.la5_1, HighScoreCh.la5_2, HighScoreCh.la5_3, HighScoreCh.dc5);
            Ch6_000 = new  MMenuItm(HighScoreCh.la6_1, HighScoreCh.la6_2, HighScoreCh.la6_3, HighScoreCh.dc6);
            Ch7_000 = new  MMenuItm(HighScoreCh.la7_1, HighScoreCh.la7_2, HighScoreCh.la7_3, HighScoreCh.dc7);


            // The En block uses suffix 001 with the same index pattern. The suffix grows by one
            // for each block in the order Ch, En, Fr, Jp, Ru, Es.
            En0_001 = new  MMenuItm(HighScoreEn.la0_1, HighScoreEn.la0_2, HighScoreEn.la0_3, HighScoreEn.dc0);
            En1_001 = new  MMenuItm(HighScoreEn.la1_1, HighScoreEn.la1_2, HighScoreEn.la1_3, HighScoreEn.dc1);
            En2_001 = new  MMenuItm(HighScoreEn.la2_1, HighScoreEn.la2_2, HighScoreEn.la2_3, HighScoreEn.dc2);
            En3_001 = new  MMenuItm(HighScoreEn.la3_1, HighScoreEn.la3_2, HighScoreEn.la3_3, HighScoreEn.dc3);
            En4_001 = new  MMenuItm(HighScoreEn.la4_1, HighScoreEn.la4_2, HighScoreEn.la4_3, HighScoreEn.dc4);
            En5_001 = new  MMenuItm(HighScoreEn.la5_1, HighScoreEn.la5_2, HighScoreEn.la5_3, HighScoreEn.dc5);
            En6_001 = new  MMenuItm(HighScoreEn.la6_1, HighScoreEn.la6_2, HighScoreEn.la6_3, HighScoreEn.dc6);
            En7_001 = new  MMenuItm(HighScoreEn.la7_1, HighScoreEn.la7_2, HighScoreEn.la7_3, HighScoreEn.dc7);


            // The Fr block, suffix 002, reads HighScoreFr.
            Fr0_002 = new  MMenuItm(HighScoreFr.la0_1, HighScoreFr.la0_2, HighScoreFr.la0_3, HighScoreFr.dc0);
            Fr1_002 = new  MMenuItm(HighScoreFr.la1_1, HighScoreFr.la1_2, HighScoreFr.la1_3, HighScoreFr.dc1);
            Fr2_002 = new  MMenuItm(HighScoreFr.la2_1, HighScoreFr.la2_2, HighScoreFr.la2_3, HighScoreFr.dc2);
            Fr3_002 = new  MMenuItm(HighScoreFr.la3_1, HighScoreFr.la3_2, HighScoreFr.la3_3, HighScoreFr.dc3);
            Fr4_002 = new  MMenuItm(HighScoreFr.la4_1, HighScoreFr.la4_2, HighScoreFr.la4_3, HighScoreFr.dc4);
            Fr5_002 = new  MMenuItm(HighScoreFr.la5_1, HighScoreFr.la5_2, HighScoreFr.la5_3, HighScoreFr.dc5);
            Fr6_002 = new  MMenuItm(HighScoreFr.la6_1, HighScoreFr.la6_2, HighScoreFr.la6_3, HighScoreFr.dc6);
            Fr7_002 = new  MMenuItm(HighScoreFr.la7_1, HighScoreFr.la7_2, HighScoreFr.la7_3, HighScoreFr.dc7);


            // The Jp block, suffix 003, reads HighScoreJp.
            Jp0_003 = new  MMenuItm(HighScoreJp.la0_1, HighScoreJp.la0_2, HighScoreJp.la0_3, HighScoreJp.dc0);
            Jp1_003 = new  MMenuItm(HighScoreJp.la1_1, HighScoreJp.la1_2, HighScoreJp.la1_3, HighScoreJp.dc1);
            Jp2_003 = new  MMenuItm(HighScoreJp.la2_1, HighScoreJp.la2_2, HighScoreJp.la2_3, HighScoreJp.dc2);
            Jp3_003 = new  MMenuItm(HighScoreJp.la3_1, HighScoreJp.la3_2, HighScoreJp.la3_3, HighScoreJp.dc3);
            Jp4_003 = new  MMenuItm(HighScoreJp.la4_1, HighScoreJp.la4_2, HighScoreJp.la4_3, HighScoreJp.dc4);
            Jp5_003 = new  MMenuItm(HighScoreJp.la5_1, HighScoreJp.la5_2, HighScoreJp.la5_3, HighScoreJp.dc5);
            Jp6_003 = new  MMenuItm(HighScoreJp.la6_1, HighScoreJp.la6_2, HighScoreJp.la6_3, HighScoreJp.dc6);
            Jp7_003 = new  MMenuItm(HighScoreJp.la7_1, HighScoreJp.la7_2, HighScoreJp.la7_3, HighScoreJp.dc7);


            Ru0_004 = new  MMenuItm(HighScoreRu.la0_1, HighScoreRu.la0_2, HighScoreRu.la0_3, HighScoreRu.dc0);
            Ru1_004 = new  MMenuItm(HighScoreRu.la1_1, HighScoreRu.la1_2, HighScoreRu.la1_3, HighScoreRu.dc1);
            Ru2_004 = new  MMenuItm(HighScoreRu.la2_1, HighScoreRu.la2_2, HighScoreRu.la2_3, HighScoreRu.dc2);
            Ru3_004 = new  MMenuItm(HighScoreRu.la3_1, HighScoreRu.la3_2, HighScoreRu.la3_3, HighScoreRu.dc3);
            Ru4_004 = new  MMenuItm(HighScoreRu.la4_1, HighScoreRu.la4_2, HighScoreRu.la4_3, HighScoreRu.dc4);
            Ru5_004 = new  MMenuItm(HighScoreRu.la5_1, HighScoreRu.la5_2, HighScoreRu.la5_3, HighScoreRu.dc5);
            Ru6_004 = new  MMenuItm(HighScoreRu.la6_1, HighScoreRu.la6_2, HighScoreRu.la6_3, HighScoreRu.dc6);
            Ru7_004 = new  MMenuItm(HighScoreRu.la7_1, HighScoreRu.la7_2, HighScoreRu.la7_3, HighScoreRu.dc7);


            // The Es block, suffix 005, reads HighScoreEs, whose group 7 is laid out differently
            // from HighScoreCh, as noted on that holder.
            Es0_005 = new  MMenuItm(HighScoreEs.la0_1, HighScoreEs.la0_2, HighScoreEs.la0_3, HighScoreEs.dc0);
            Es1_005 = new  MMenuItm(HighScoreEs.la1_1, HighScoreEs.la1_2, HighScoreEs.la1_3, HighScoreEs.dc1);
            Es2_005 = new  MMenuItm(HighScoreEs.la2_1, HighScoreEs.la2_2, HighScoreEs.la2_3, HighScoreEs.dc2);
            Es3_005 = new  MMenuItm(HighScoreEs.la3_1, HighScoreEs.la3_2, HighScoreEs.la3_3, HighScoreEs.dc3);
            Es4_005 = new  MMenuItm(HighScoreEs.la4_1, HighScoreEs.la4_2, HighScoreEs.la4_3, HighScoreEs.dc4);
            Es5_005 = new  MMenuItm(HighScoreEs.la5_1, HighScoreEs.la5_2, HighScoreEs.la5_3, HighScoreEs.dc5);
            Es6_005 = new  MMenuItm(HighScoreEs.la6_1, HighScoreEs.la6_2, HighScoreEs.la6_3, HighScoreEs.dc6);
            Es7_005 = new  MMenuItm(HighScoreEs.la7_1, HighScoreEs.la7_2, HighScoreEs.la7_3, HighScoreEs.dc7);
        }
    }
    /// <summary>
    /// The holder read by the Ch block. In groups 0 to 2 the same word is repeated in all three la
    /// slots. Every dc array has exactly six elements, in this holder and in every other holder in
    /// this file.
    /// </summary>
    public static class HighScoreCh {
        public static string la0_1 = "HighScore";

        public static string la0_2 = "HighScore";

        public static string la0_3 = "HighScore";

        /// <summary>
        /// Each dc{n} is a single array created once by the type initializer. The constructor
        /// passes that same array object to MMenuItm every time a Ctrl is built, so writing into
        /// its elements is not limited to one instance unless MMenuItm makes its own copy.
        /// </summary>
        public static string[] dc0 = new[] {"", "", "", "", "", ""};

        public static string la1_1 = "Up";

        public static string la1_2 = "Up";

        public static string la1_3 = "Up";

        public static string[] dc1 = new[] { "", "", "", "", "", "" };

        public static string la2_1 = "Down";

        public static string la2_2 = "Down";

        public static string la2_3 = "Down";

        public static string[] dc2 = new[] { "", "", "", "", "", "" };

        public static string la3_1 = "";

        public static string la3_2 = "";

        public static string la3_3 = "";

        public static string[] dc3 = new[] { "", "", "", "", "", "" };

        public static string la4_1 = "";

        public static string la4_2 = "";

        public static string la4_3 = "";

        public static string[] dc4 = new[] { "", "", "", "", "", "" };

        public static string la5_1 = "";

        public static string la5_2 = "";

        public static string la5_3 = "";

        public static string[] dc5 = new[] { "", "", "", "", "", "" };

        public static string la6_1 = "";

        public static string la6_2 = "";

        public static string la6_3 = "";

        public static string[] dc6 = new[] { "", "", "", "", "", "" };

        /// <summary>
        /// Unlike groups 0 to 2, group 7 fills only la7_1 and leaves la7_2 and la7_3 empty.
        /// </summary>
        public static string la7_1 = "后退";

        public static string la7_2 = "";

        public static string la7_3 = "";

        /// <summary>
        /// This is the only dc array in this holder with a non-empty first element, and that
        /// element holds the same text as la7_1.
        /// </summary>
        public static string[] dc7 = new[] { "后退", "", "", "", "", "" };
    }


    /// <summary>
    /// The holder read by the Es block. Groups 0 to 6 match HighScoreCh value for value, and in
    /// group 7 only la7_1 and la7_2 differ.
    /// </summary>
    public static class HighScoreEs {
        public static string la0_1 = "HighScore";

        public static string la0_2 = "HighScore";

        public static string la0_3 = "HighScore";

        public static string[] dc0 = new[] {"", "", "", "", "", ""};

        public static string la1_1 = "Up";

        public static string la1_2 = "Up";

        public static string la1_3 = "Up";

        public static string[] dc1 = new[] { "", "", "", "", "", "" };

        public static string la2_1 = "Down";

        public static string la2_2 = "Down";

        public static string la2_3 = "Down";

        public static string[] dc2 = new[] { "", "", "", "", "", "" };

        public static string la3_1 = "";

        public static string la3_2 = "";

        public static string la3_3 = "";

        public static string[] dc3 = new[] { "", "", "", "", "", "" };

        public static string la4_1 = "";

        public static string la4_2 = "";

        public static string la4_3 = "";

        public static string[] dc4 = new[] { "", "", "", "", "", "" };

        public static string la5_1 = "";

        public static string la5_2 = "";

        public static string la5_3 = "";

        public static string[] dc5 = new[] { "", "", "", "", "", "" };

        public static string la6_1 = "";

        public static string la6_2 = "";

        public static string la6_3 = "";

        public static string[] dc6 = new[] { "", "", "", "", "", "" };

        /// <summary>
        /// Group 7 puts "Back" in la7_1 and moves into la7_2 the text that HighScoreCh keeps in
        /// la7_1. la7_3 stays empty.
        /// </summary>
        public static string la7_1 = "Back";

        public static string la7_2 = "后退";

        public static string la7_3 = "";

        /// <summary>
        /// Its contents equal HighScoreCh.dc7, but it is a separate array object, so changing the
        /// elements of one leaves the other as it was.
        /// </summary>
        public static string[] dc7 = new[] { "后退", "", "", "", "", "" };
    }

    /// <summary>
    /// The holder read by the Fr block. Its fields equal those of HighScoreEs field for field, yet
    /// each is declared separately, so a text change meant for several languages must be repeated
    /// in every holder.
    /// </summary>
    public static class HighScoreFr {
        public static string la0_1 = "HighScore";

        public static string la0_2 = "HighScore";

        public static string la0_3 = "HighScore";

        public static string[] dc0 = new[] {"", "", "", "", "", ""};

        public static string la1_1 = "Up";

        public static string la1_2 = "Up";

        public static string la1_3 = "Up";

        public static string[] dc1 = new[] { "", "", "", "", "", "" };

        public static string la2_1 = "Down";

        public static string la2_2 = "Down";

        public static string la2_3 = "Down";

        public static string[] dc2 = new[] { "", "", "", "", "", "" };

        public static string la3_1 = "";

        public static string la3_2 = "";

        public static string la3_3 = "";

        public static string[] dc3 = new[] { "", "", "", "", "", "" };

        public static string la4_1 = "";

        public static string la4_2 = "";

        public static string la4_3 = "";

        public static string[] dc4 = new[] { "", "", "", "", "", "" };

        public static string la5_1 = "";

        public static string la5_2 = "";

        public static string la5_3 = "";

        public static string[] dc5 = new[] { "", "", "", "", "", "" };

        public static string la6_1 = "";

        public static string la6_2 = "";

        public static string la6_3 = "";

        public static string[] dc6 = new[] { "", "", "", "", "", "" };

        /// <summary>
        /// Group 7 has the same layout as in HighScoreEs: "Back" first and the HighScoreCh text
        /// second.
        /// </summary>
        public static string la7_1 = "Back";

        public static string la7_2 = "后退";

        public static string la7_3 = "";

        public static string[] dc7 = new[] { "后退", "", "", "", "", "" };
    }
    /// <summary>
    /// The holder read by the Jp block. It is again equal field for field to HighScoreEs and
    /// HighScoreFr.
    /// </summary>
    public static class HighScoreJp {
        public static string la0_1 = "HighScore";

        public static string la0_2 = "HighScore";

        public static string la0_3 = "HighScore";

        public static string[] dc0 = new[] {"", "", "", "", "", ""};

        public static string la1_1 = "Up";

        public static string la1_2 = "Up";

        public static string la1_3 = "Up";

        public static string[] dc1 = new[] { "", "", "", "", "", "" };

        public static string la2_1 = "Down";

        public static string la2_2 = "Down";

        public static string la2_3 = "Down";

        public static string[] dc2 = new[] { "", "", "", "", "", "" };

        public static string la3_1 = "";

        public static string la3_2 = "";

        public static string la3_3 = "";

        public static string[] dc3 = new[] { "", "", "", "", "", "" };

        public static string la4_1 = "";

        public static string la4_2 = "";

        public static string la4_3 = "";

        public static string[] dc4 = new[] { "", "", "", "", "", "" };

        public static string la5_1 = "";

        public static string la5_2 = "";

        public static string la5_3 = "";

        public static string[] dc5 = new[] { "", "", "", "", "", "" };

        public static string la6_1 = "";

        public static string la6_2 = "";

        public static string la6_3 = "";

        public static string[] dc6 = new[] { "", "", "", "", "", "" };

        /// <summary>
        /// Group 7 follows the same layout as HighScoreEs and HighScoreFr rather than the layout of
        /// HighScoreCh.
        /// </summary>
        public static string la7_1 = "Back";

        public static string la7_2 = "后退";

        public static string la7_3 = "";

        public static string[] dc7 = new[] { "后退", "", "", "", "", "" };
    }
}
