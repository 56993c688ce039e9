/*
 * Builds eight MMenuItm objects for each of six language blocks from the Options holders below, in
 * the same way as the high-score Ctrl, but with the work split into one private helper per
 * language. The constructor calls Ctrl_Ch, Ctrl_En, Ctrl_Fr, Ctrl_Jp, Ctrl_Ru and Ctrl_Es in turn.
 * Each helper reads groups 0 to 7 of one holder and assigns them to the inherited members that
 * carry that block's suffix. For each index n, every holder has strings la{n}_1 to la{n}_3 and a
 * six-element dc{n} array. In every holder except OptionsEn, la{n}_1 holds that holder's own text
 * and la{n}_2 holds English text that is identical across those five holders. In every holder in
 * this file, la{n}_3 and all dc elements are empty strings.
 */
namespace AldeRen.MenuStr._1MenuLv._05Options {
    /// <summary>
    /// Like the high-score Ctrl, this class keeps no fields of its own and fills only members
    /// inherited from BaseLangCtrl. Both classes are named Ctrl and are told apart only by their
    /// namespace, so references to them need the full name or a matching using directive.
    /// </summary>
    public class Ctrl : BaseLangCtrl {
        /// <summary>
        /// Each helper writes its own set of eight members and no two helpers share a member, so
        /// the call order does not change which holder ends up in which member. Adding a language
        /// block requires both a new helper and a call to it here. Without the call, that block's
        /// members keep whatever BaseLangCtrl gives them.
        /// </summary>
        public Ctrl() {
            Ctrl_Ch();
            Ctrl_En();
            Ctrl_Fr();
            Ctrl_Jp();
            Ctrl_Ru();
            Ctrl_Es();
        }

        /// <summary>
        /// Reads OptionsCh into the eight members with suffix 000, taking entry n from group n.
        /// </summary>
        private void Ctrl_Ch() {

            Ch0_000 = new MMenuItm(OptionsCh.la0_1, OptionsCh.la0_2, OptionsCh.la0_3, OptionsCh.dc0);
            Ch1_000 = new MMenuItm(OptionsCh.la1_1, OptionsCh.la1_2, OptionsCh.la1_3, OptionsCh.dc1);
            Ch2_000 = new MMenuItm(OptionsCh.la2_1, OptionsCh.la2_2, OptionsCh.la2_3, OptionsCh.dc2);
            Ch3_000 = new MMenuItm(OptionsCh.la3_1, OptionsCh.la3_2, OptionsCh.la3_3, OptionsCh.dc3);
            Ch4_000 = new MMenuItm(OptionsCh.la4_1, OptionsCh.la4_2, OptionsCh.la4_3, OptionsCh.dc4);
            Ch5_000 = new MMenuItm(OptionsCh.la5_1, OptionsCh.la5_2, OptionsCh.la5_3, OptionsCh.dc5);
            Ch6_000 = new MMenuItm(OptionsCh.la6_1, OptionsCh.la6_2, OptionsCh.la6_3, OptionsCh.dc6);
            Ch7_000 = new MMenuItm(OptionsCh.la7_1, OptionsCh.la7_2, OptionsCh.la7_3, OptionsCh.dc7);
        }

        /// <summary>
        /// Reads OptionsEn into the members with suffix 001. OptionsEn is the one holder whose
        /// la{n}_2 values are all empty, so these entries receive a different second string from
        /// the other blocks.
        /// </summary>
        private void Ctrl_En() {

            En0_001 = new MMenuItm(OptionsEn.la0_1, OptionsEn.la0_2, OptionsEn.la0_3, OptionsEn.dc0);
            En1_001 = new MMenuItm(OptionsEn.la1_1, OptionsEn.la1_2, OptionsEn.la1_3, OptionsEn.dc1);
            En2_001 = new MMenuItm(OptionsEn.la2_1, OptionsEn.la2_2, OptionsEn.la2_3, OptionsEn.dc2);
            En3_001 = new MMenuItm(OptionsEn.la3_1, OptionsEn.la3_2, OptionsEn.la3_3, OptionsEn.dc3);
            En4_001 = new MMenuItm(OptionsEn.la4_1, OptionsEn.la4_2, OptionsEn.la4_3, OptionsEn.dc4);
            En5_001 = new MMenuItm(OptionsEn.la5_1, OptionsEn.la5_2, OptionsEn.la5_3, OptionsEn.dc5);
            En6_001 = new MMenuItm(OptionsEn.la6_1, OptionsEn.la6_2, OptionsEn.la6_3, OptionsEn.dc6);
            En7_001 = new MMenuItm(OptionsEn.la7_1, OptionsEn.la7_2, OptionsEn.la7_3, OptionsEn.dc7);
        }

        /// <summary>
        /// Reads OptionsFr into the members with suffix 002, using the same index pattern.
        /// </summary>
        private void Ctrl_Fr() {

            Fr0_002 = new MMenuItm(OptionsFr.la0_1, OptionsFr.la0_2, OptionsFr.la0_3, OptionsFr.dc0);
            Fr1_002 = new MMenuItm(OptionsFr.la1_1, OptionsFr.la1_2, OptionsFr.la1_3, OptionsFr.dc1);
            Fr2_002 = new MMenuItm(OptionsFr.la2_1, OptionsFr.la2_2, OptionsFr.la2_3, OptionsFr.dc2);
            Fr3_002 = new MMenuItm(OptionsFr.la3_1, OptionsFr.la3_2, OptionsFr.la3_3, OptionsFr.dc3);
            Fr4_002 = new MMenuItm(OptionsFr.la4_1, OptionsFr.la4_2, OptionsFr.la4_3, OptionsFr.dc4);
            Fr5_002 = new MMenuItm(OptionsFr.la5_1, OptionsFr.la5_2, OptionsFr.la5_3, OptionsFr.dc5);
            Fr6_002 = new MMenuItm(OptionsFr.la6_1, OptionsFr.la6_2, OptionsFr.la6_3, OptionsFr.dc6);
            Fr7_002 = new MMenuItm(OptionsFr.la7_1, OptionsFr.la7_2, OptionsFr.la7_3, OptionsFr.dc7);
        }

        /// <summary>
        /// Reads OptionsJp into the members with suffix 003.
        /// </summary>
        private void Ctrl_Jp() {

            Jp0_003 = new MMenuItm(OptionsJp.la0_1, OptionsJp.la0_2, OptionsJp.la0_3, OptionsJp.dc0);
            Jp1_003 = new MMenuItm(OptionsJp.la1_1, OptionsJp.la1_2, OptionsJp.la1_3, OptionsJp.dc1);
            Jp2_003 = new MMenuItm(OptionsJp.la2_1, OptionsJp.la2_2, OptionsJp.la2_3, OptionsJp.dc2);
            Jp3_003 = new MMenuItm(OptionsJp.la3_1, OptionsJp.la3_2, OptionsJp.la3_3, OptionsJp.dc3);
            Jp4_003 = new MMenuItm(OptionsJp.la4_1, OptionsJp.la4_2, OptionsJp.la4_3, OptionsJp.dc4);
            Jp5_003 = new MMenuItm(OptionsJp.la5_1, OptionsJp.la5_2, OptionsJp.la5_3, OptionsJp.dc5);
            Jp6_003 = new MMenuItm(OptionsJp.la6_1, OptionsJp.la6_2, OptionsJp.la6_3, OptionsJp.dc6);
            Jp7_003 = new MMenuItm(OptionsJp.la7_1, OptionsJp.la7_2, OptionsJp.la7_3, OptionsJp.dc7);
        }

        /// <summary>
        /// Reads OptionsRu into the members with suffix 004.
        /// </summary>
        private void Ctrl_Ru() {

            Ru0_004 = new MMenuItm(OptionsRu.la0_1, OptionsRu.la0_2, OptionsRu.la0_3, OptionsRu.dc0);
            Ru1_004 = new MMenuItm(OptionsRu.la1_1, OptionsRu.la1_2, OptionsRu.la1_3, OptionsRu.dc1);
            Ru2_004 = new MMenuItm(OptionsRu.la2_1, OptionsRu.la2_2, OptionsRu.la2_3, OptionsRu.dc2);
            Ru3_004 = new MMenuItm(OptionsRu.la3_1, OptionsRu.la3_2, OptionsRu.la3_3, OptionsRu.dc3);
            Ru4_004 = new MMenuItm(OptionsRu.la4_1, OptionsRu.la4_2, OptionsRu.la4_3, OptionsRu.dc4);
            Ru5_004 = new MMenuItm(OptionsRu.la5_1, OptionsRu.la5_2, OptionsRu.la5_3, OptionsRu.dc5);
            Ru6_004 = new MMenuItm(OptionsRu.la6_1, OptionsRu.la6_2, OptionsRu.la6_3, OptionsRu.dc6);
            Ru7_004 = new MMenuItm(OptionsRu.la7_1, OptionsRu.la7_2, OptionsRu.la7_3, OptionsRu.dc7);
        }

        /// <summary>
        /// Reads OptionsEs into the members with suffix 005. It is the last helper the constructor
        /// calls, although its place in the order does not affect the result.
        /// </summary>
        private void Ctrl_Es() {

            Es0_005 = new MMenuItm(OptionsEs.la0_1, OptionsEs.la0_2, OptionsEs.la0_3, OptionsEs.dc0);
            Es1_005 = new MMenuItm(OptionsEs.la1_1, OptionsEs.la1_2, OptionsEs.la1_3, OptionsEs.dc1);
            Es2_005 = new MMenuItm(OptionsEs.la2_1, OptionsEs.la2_2, OptionsEs.la2_3, OptionsEs.dc2);
            Es3_005 = new MMenuItm(OptionsEs.la3_1, OptionsEs.la3_2, OptionsEs.la3_3, OptionsEs.dc3);
            Es4_005 = new MMenuItm(OptionsEs.la4_1, OptionsEs.la4_2, OptionsEs.la4_3, OptionsEs.dc4);
            Es5_005 = new MMenuItm(OptionsEs.la5_1, OptionsEs.la5_2, OptionsEs.la5_3, OptionsEs.dc5);
            Es6_005 = new MMenuItm(OptionsEs.la6_1, OptionsEs.la6_2, OptionsEs.la6_3, OptionsEs.dc6);
            Es7_005 = new MMenuItm(OptionsEs.la7_1, OptionsEs.la7_2, OptionsEs.la7_3, OptionsEs.dc7);
        }

    }

    /// <summary>
    /// The holder for the Ch block. For each group, la{n}_1 holds this holder's own text, la{n}_2
    /// holds the English text shared with the Es, Fr, Jp and Ru holders, and la{n}_3 and every dc
    /// element are empty.
    /// </summary>
    public static class OptionsCh {
        public static string la0_1 = "设置";

        public static string la0_2 = "Options";

        public static string la0_3 = "";

        public static string[] dc0 = new[] { "", "", "", "", "", "" };

        public static string la1_1 = "音效";

        /// <summary>
        /// Words inside these strings are separated by runs of four spaces, for example "SE
        /// Volume". Nothing in this file trims or collapses that spacing, so it reaches MMenuItm
        /// exactly as written.
        /// </summary>
        public static string la1_2 = "SE    Volume";

        public static string la1_3 = "";

        public static string[] dc1 = new[] { "", "", "", "", "", "" };

        public static string la2_1 = "音乐";

        public static string la2_2 = "Sound    Volume";

        public static string la2_3 = "";

        public static string[] dc2 = new[] { "", "", "", "", "", "" };

        public static string la3_1 = "语言";

        public static string la3_2 = "Language";

        public static string la3_3 = "";

        public static string[] dc3 = new[] { "", "", "", "", "", "" };

        public static string la4_1 = "街机特效";

        public static string la4_2 = "Arcade    Effect";

        public static string la4_3 = "";

        public static string[] dc4 = new[] { "", "", "", "", "", "" };

        public static string la5_1 = "分辨率";

        public static string la5_2 = "Resolution";

        public static string la5_3 = "";

        public static string[] dc5 = new[] { "", "", "", "", "", "" };

        public static string la6_1 = "鼠标";

        public static string la6_2 = "Mouse";

        public static string la6_3 = "";

        public static string[] dc6 = new[] { "", "", "", "", "", "" };

        public static string la7_1 = "后退";

        public static string la7_2 = "Back";

        public static string la7_3 = "";

        /// <summary>
        /// Unlike HighScoreCh.dc7, this dc7 is entirely empty, so the two controllers build
        /// different arrays for entry 7 even though both holders use the same la7_1 text.
        /// </summary>
        public static string[] dc7 = new[] { "", "", "", "", "", "" };
    }

    /// <summary>
    /// The holder for the Es block. It has the same layout as OptionsCh, with its own text in
    /// la{n}_1 and the shared English text in la{n}_2.
    /// </summary>
    public static class OptionsEs {
        public static string la0_1 = "Opciones";

        public static string la0_2 = "Options";

        public static string la0_3 = "";

        public static string[] dc0 = new[] { "", "", "", "", "", "" };

        /// <summary>
        /// Multi-word values in la{n}_1 use the same four-space separation as the English strings
        /// in la{n}_2.
        /// </summary>
        public static string la1_1 = "Efectos    de    sonido";

        public static string la1_2 = "SE    Volume";

        public static string la1_3 = "";

        public static string[] dc1 = new[] { "", "", "", "", "", "" };

        public static string la2_1 = "música";

        public static string la2_2 = "Sound    Volume";

        public static string la2_3 = "";

        public static string[] dc2 = new[] { "", "", "", "", "", "" };

        public static string la3_1 = "Idioma";

        public static string la3_2 = "Language";

        public static string la3_3 = "";

        public static string[] dc3 = new[] { "", "", "", "", "", "" };

        public static string la4_1 = "Efecto    Arcade";

        public static string la4_2 = "Arcade    Effect";

        public static string la4_3 = "";

        public static string[] dc4 = new[] { "", "", "", "", "", "" };

        public static string la5_1 = "Resolución";

        public static string la5_2 = "Resolution";

        public static string la5_3 = "";

        public static string[] dc5 = new[] { "", "", "", "", "", "" };

        public static string la6_1 = "Ratón";

        public static string la6_2 = "Mouse";

        public static string la6_3 = "";

        public static string[] dc6 = new[] { "", "", "", "", "", "" };

        /// <summary>
        /// Group 7 again pairs this holder's own text in la7_1 with "Back" in la7_2, as in every
        /// holder except OptionsEn.
        /// </summary>
        public static string la7_1 = "Espalda";

        public static string la7_2 = "Back";

        public static string la7_3 = "";

        public static string[] dc7 = new[] { "", "", "", "", "", "" };
    }

    /// <summary>
    /// The holder for the Fr block. It has the same layout as OptionsCh and OptionsEs, and
    /// multi-word values are spaced with four blanks.
    /// </summary>
    public static class OptionsFr {
        public static string la0_1 = "Les    options";

        public static string la0_2 = "Options";

        public static string la0_3 = "";

        public static string[] dc0 = new[] { "", "", "", "", "", "" };

        public static string la1_1 = "Effets    sonores";

        public static string la1_2 = "SE    Volume";

        public static string la1_3 = "";

        public static string[] dc1 = new[] { "", "", "", "", "", "" };

        public static string la2_1 = "la    musique";

        public static string la2_2 = "Sound    Volume";

        public static string la2_3 = "";

        public static string[] dc2 = new[] { "", "", "", "", "", "" };

        public static string la3_1 = "Langue";

        public static string la3_2 = "Language";

        public static string la3_3 = "";

        public static string[] dc3 = new[] { "", "", "", "", "", "" };

        public static string la4_1 = "Effet    d'arcade";

        public static string la4_2 = "Arcade    Effect";

        public static string la4_3 = "";

        public static string[] dc4 = new[] { "", "", "", "", "", "" };

        public static string la5_1 = "Résolution";

        public static string la5_2 = "Resolution";

        public static string la5_3 = "";

        public static string[] dc5 = new[] { "", "", "", "", "", "" };

        public static string la6_1 = "Souris";

        public static string la6_2 = "Mouse";

        public static string la6_3 = "";

        public static string[] dc6 = new[] { "", "", "", "", "", "" };

        public static string la7_1 = "Arrière";

        public static string la7_2 = "Back";

        public static string la7_3 = "";

        public static string[] dc7 = new[] { "", "", "", "", "", "" };
    }

    /// <summary>
    /// The holder for the Jp block. la{n}_1 holds text in its own script, and la{n}_2 matches the
    /// other non-En holders exactly, including the four-space gaps.
    /// </summary>
    public static class OptionsJp {
        public static string la0_1 = "オプション";

        public static string la0_2 = "Options";

        public static string la0_3 = "";

        public static string[] dc0 = new[] { "", "", "", "", "", "" };

        public static string la1_1 = "効果";

        public static string la1_2 = "SE    Volume";

        public static string la1_3 = "";

        public static string[] dc1 = new[] { "", "", "", "", "", "" };

        public static string la2_1 = "音楽";

        public static string la2_2 = "Sound    Volume";

        public static string la2_3 = "";

        public static string[] dc2 = new[] { "", "", "", "", "", "" };

        public static string la3_1 = "言語";

        public static string la3_2 = "Language";

        public static string la3_3 = "";

        public static string[] dc3 = new[] { "", "", "", "", "", "" };

        public static string la4_1 = "アーケード効果";

        public static string la4_2 = "Arcade    Effect";

        public static string la4_3 = "";

        public static string[] dc4 = new[] { "", "", "", "", "", "" };

        public static string la5_1 = "解像度";

        public static string la5_2 = "Resolution";

        public static string la5_3 = "";

        public static string[] dc5 = new[] { "", "", "", "", "", "" };

        public static string la6_1 = "マウス";

        public static string la6_2 = "Mouse";

        public static string la6_3 = "";

        public static string[] dc6 = new[] { "", "", "", "", "", "" };

        public static string la7_1 = "バック";

        public static string la7_2 = "Back";

        public static string la7_3 = "";

        public static string[] dc7 = new[] { "", "", "", "", "", "" };
    }

    /// <summary>
    /// The holder for the Ru block, with the same layout. la{n}_2 matches the other non-En holders
    /// string for string.
    /// </summary>
    public static class OptionsRu {
        public static string la0_1 = "Параметры";

        public static string la0_2 = "Options";

        public static string la0_3 = "";

        public static string[] dc0 = new[] { "", "", "", "", "", "" };

        public static string la1_1 = "Звуковые    эффекты";

        public static string la1_2 = "SE    Volume";

        public static string la1_3 = "";

        public static string[] dc1 = new[] { "", "", "", "", "", "" };

        public static string la2_1 = "Музыка";

        public static string la2_2 = "Sound    Volume";

        public static string la2_3 = "";

        public static string[] dc2 = new[] { "", "", "", "", "", "" };

        public static string la3_1 = "язык";

        public static string la3_2 = "Language";

        public static string la3_3 = "";

        public static string[] dc3 = new[] { "", "", "", "", "", "" };

        public static string la4_1 = "Аркадный    эффект";

        public static string la4_2 = "Arcade    Effect";

        public static string la4_3 = "";

        public static string[] dc4 = new[] { "", "", "", "", "", "" };

        public static string la5_1 = "разрешение";

        public static string la5_2 = "Resolution";

        public static string la5_3 = "";

        public static string[] dc5 = new[] { "", "", "", "", "", "" };

        public static string la6_1 = "мышь";

        public static string la6_2 = "Mouse";

        public static string la6_3 = "";

        public static string[] dc6 = new[] { "", "", "", "", "", "" };

        public static string la7_1 = "назад";

        public static string la7_2 = "Back";

        public static string la7_3 = "";

        public static string[] dc7 = new[] { "", "", "", "", "", "" };
    }

    /// <summary>
    /// The holder for the En block, with a layout different from the other five. Its text sits only
    /// in la{n}_1, and la{n}_2 and la{n}_3 are empty. Two of its labels are also shorter than the
    /// la{n}_2 text elsewhere: "SE" against "SE    Volume", and "Sound" against "Sound    Volume".
    /// </summary>
    public static class OptionsEn
    {
        public static string la0_1 = "Options";

        /// <summary>
        /// la{n}_2 is empty in every group of this holder, whereas in each of the other Options
        /// holders it carries text. Code that compares entries across languages by their second
        /// string will see this difference.
        /// </summary>
        public static string la0_2 = "";

        public static string la0_3 = "";

        public static string[] dc0 = new[] { "", "", "", "", "", "" };

        public static string la1_1 = "SE";

        public static string la1_2 = "";

        public static string la1_3 = "";

        public static string[] dc1 = new[] { "", "", "", "", "", "" };

        public static string la2_1 = "Sound";

        public static string la2_2 = "";

        public static string la2_3 = "";

        public static string[] dc2 = new[] { "", "", "", "", "", "" };

        public static string la3_1 = "Language";

        public static string la3_2 = "";

        public static string la3_3 = "";

        public static string[] dc3 = new[] { "", "", "", "", "", "" };

        /// <summary>
        /// This la{n}_1 uses the same four-space separation as "Arcade    Effect" in the other
        /// holders' la{n}_2.
        /// </summary>
        public static string la4_1 = "Arcade    Effect";

        public static string la4_2 = "";

        public static string la4_3 = "";

        public static string[] dc4 = new[] { "", "", "", "", "", "" };

        public static string la5_1 = "Resolution";

        public static string la5_2 = "";

        public static string la5_3 = "";

        public static string[] dc5 = new[] { "", "", "", "", "", "" };

        public static string la6_1 = "Mouse";

        public static string la6_2 = "";

        public static string la6_3 = "";

        public static string[] dc6 = new[] { "", "", "", "", "", "" };

        /// <summary>
        /// Group 7 holds the same text that every other Options holder keeps in la7_2, but here it
        /// is placed in la7_1.
        /// </summary>
        public static string la7_1 = "Back";

        public static string la7_2 = "";

        public static string la7_3 = "";

        public static string[] dc7 = new[] { "", "", "", "", "", "" };
    }
}
