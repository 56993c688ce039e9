/*
 * Maps the current game language to the game-over menu's text. Every property reads eLang afresh
 * and switches over six languages, returning the matching entry of the lang field, with the
 * Chinese entry as the default for any other value. Entry group 0 holds the title and groups 1 to
 * 7 hold menu items. Each group has Up and Down lines plus a Des property that returns the whole
 * entry. GameOverMenu reads Title_Up and Title_Down for its heading. Nothing is cached, so a
 * language change shows on the next read.
 */
namespace RalriNix._08_UI._6GameOver {
    /// <summary>
    /// 集成所有对 str.xml 的调用
    /// </summary>
    public class GameOverMenu_Lang {

        /// <summary>
        /// The language is looked up through Game1.logMgr on each access rather than stored, so
        /// every getter follows the live setting. Two separate reads can therefore disagree if the
        /// setting changes between them.
        /// </summary>
        AldeRen.ELang eLang { get { return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum; } }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title_Up {
            // Upper line of the title, which GameOverMenu.Draw passes to Draw标题 as its first text
            // line. With eLang _3Fr the result is lang.Fr0_002.Up, and an unlisted enum value
            // falls back to lang.Ch0_000.Up.
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch0_000.Up;
                    case AldeRen.ELang._2En: return lang.En0_001.Up;
                    case AldeRen.ELang._3Fr: return lang.Fr0_002.Up;
                    case AldeRen.ELang._4Jp: return lang.Jp0_003.Up;
                    case AldeRen.ELang._5Ru: return lang.Ru0_004.Up;
                    case AldeRen.ELang._6Es: return lang.Es0_005.Up;
                    default: return lang.Ch0_000.Up;
                }
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title_Down {
            // Lower title line, using the same lookup as Title_Up but reading Down. For _6Es it
            // returns lang.Es0_005.Down, and for any unlisted value lang.Ch0_000.Down.
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch0_000.Down;
                    case AldeRen.ELang._2En: return lang.En0_001.Down;
                    case AldeRen.ELang._3Fr: return lang.Fr0_002.Down;
                    case AldeRen.ELang._4Jp: return lang.Jp0_003.Down;
                    case AldeRen.ELang._5Ru: return lang.Ru0_004.Down;
                    case AldeRen.ELang._6Es: return lang.Es0_005.Down;
                    default: return lang.Ch0_000.Down;
                }
            }
        }

        /// <summary>
        /// Upper line of item 1, taken from the Ch1_000 to Es1_005 entries; for _2En the result is
        /// lang.En1_001.Up.
        /// </summary>
        public string Itm1_Up {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch1_000.Up;
                    case AldeRen.ELang._2En: return lang.En1_001.Up;
                    case AldeRen.ELang._3Fr: return lang.Fr1_002.Up;
                    case AldeRen.ELang._4Jp: return lang.Jp1_003.Up;
                    case AldeRen.ELang._5Ru: return lang.Ru1_004.Up;
                    case AldeRen.ELang._6Es: return lang.Es1_005.Up;
                    default: return lang.Ch1_000.Down;
                }
            }
        }

        /// <summary>
        /// Lower line of item 1; unlisted languages fall back to lang.Ch1_000.Down, the same text
        /// _1Ch gives.
        /// </summary>
        public string Itm1_Down {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch1_000.Down;
                    case AldeRen.ELang._2En: return lang.En1_001.Down;
                    case AldeRen.ELang._3Fr: return lang.Fr1_002.Down;
                    case AldeRen.ELang._4Jp: return lang.Jp1_003.Down;
                    case AldeRen.ELang._5Ru: return lang.Ru1_004.Down;
                    case AldeRen.ELang._6Es: return lang.Es1_005.Down;
                    default: return lang.Ch1_000.Down;
                }
            }
        }


        /// <summary>
        /// Returns the whole item-1 entry instead of a single line, so a caller can read Up and
        /// Down from one language lookup instead of two. For _5Ru that is lang.Ru1_004, and the
        /// default is lang.Ch1_000.
        /// </summary>
        public AldeRen.MenuStr.MMenuItm Itm1_Des {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch1_000;
                    case AldeRen.ELang._2En: return lang.En1_001;
                    case AldeRen.ELang._3Fr: return lang.Fr1_002;
                    case AldeRen.ELang._4Jp: return lang.Jp1_003;
                    case AldeRen.ELang._5Ru: return lang.Ru1_004;
                    case AldeRen.ELang._6Es: return lang.Es1_005;
                    default: return lang.Ch1_000;
                }
            }
        }


        /// <summary>
        /// Item 2 follows the item-1 pattern over the *2_ entries; for _4Jp this returns
        /// lang.Jp2_003.Up.
        /// </summary>
        public string Itm2_Up {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch2_000.Up;
                    case AldeRen.ELang._2En: return lang.En2_001.Up;
                    case AldeRen.ELang._3Fr: return lang.Fr2_002.Up;
                    case AldeRen.ELang._4Jp: return lang.Jp2_003.Up;
                    case AldeRen.ELang._5Ru: return lang.Ru2_004.Up;
                    case AldeRen.ELang._6Es: return lang.Es2_005.Up;
                    default: return lang.Ch2_000.Down;
                }
            }
        }

        /// <summary>
        /// Lower line of item 2, defaulting to lang.Ch2_000.Down; with _3Fr it gives
        /// lang.Fr2_002.Down.
        /// </summary>
        public string Itm2_Down {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch2_000.Down;
                    case AldeRen.ELang._2En: return lang.En2_001.Down;
                    case AldeRen.ELang._3Fr: return lang.Fr2_002.Down;
                    case AldeRen.ELang._4Jp: return lang.Jp2_003.Down;
                    case AldeRen.ELang._5Ru: return lang.Ru2_004.Down;
                    case AldeRen.ELang._6Es: return lang.Es2_005.Down;
                    default: return lang.Ch2_000.Down;
                }
            }
        }

        /// <summary>
        /// Whole item-2 entry. Itm2_Up and Itm2_Down read their lines from these same fields, so
        /// for a given language both match this entry.
        /// </summary>
        public AldeRen.MenuStr.MMenuItm Itm2_Des {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch2_000;
                    case AldeRen.ELang._2En: return lang.En2_001;
                    case AldeRen.ELang._3Fr: return lang.Fr2_002;
                    case AldeRen.ELang._4Jp: return lang.Jp2_003;
                    case AldeRen.ELang._5Ru: return lang.Ru2_004;
                    case AldeRen.ELang._6Es: return lang.Es2_005;
                    default: return lang.Ch2_000;
                }
            }
        }


        /// <summary>
        /// Upper line of item 3 from the *3_ entries; selecting _6Es yields lang.Es3_005.Up.
        /// </summary>
        public string Itm3_Up {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch3_000.Up;
                    case AldeRen.ELang._2En: return lang.En3_001.Up;
                    case AldeRen.ELang._3Fr: return lang.Fr3_002.Up;
                    case AldeRen.ELang._4Jp: return lang.Jp3_003.Up;
                    case AldeRen.ELang._5Ru: return lang.Ru3_004.Up;
                    case AldeRen.ELang._6Es: return lang.Es3_005.Up;
                    default: return lang.Ch3_000.Down;
                }
            }
        }

        /// <summary>
        /// Lower line of item 3; both _1Ch and any unlisted value give lang.Ch3_000.Down.
        /// </summary>
        public string Itm3_Down {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch3_000.Down;
                    case AldeRen.ELang._2En: return lang.En3_001.Down;
                    case AldeRen.ELang._3Fr: return lang.Fr3_002.Down;
                    case AldeRen.ELang._4Jp: return lang.Jp3_003.Down;
                    case AldeRen.ELang._5Ru: return lang.Ru3_004.Down;
                    case AldeRen.ELang._6Es: return lang.Es3_005.Down;
                    default: return lang.Ch3_000.Down;
                }
            }
        }

        /// <summary>
        /// Whole item-3 entry, so one eLang read covers both lines; _2En returns lang.En3_001.
        /// </summary>
        public AldeRen.MenuStr.MMenuItm Itm3_Des {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch3_000;
                    case AldeRen.ELang._2En: return lang.En3_001;
                    case AldeRen.ELang._3Fr: return lang.Fr3_002;
                    case AldeRen.ELang._4Jp: return lang.Jp3_003;
                    case AldeRen.ELang._5Ru: return lang.Ru3_004;
                    case AldeRen.ELang._6Es: return lang.Es3_005;
                    default: return lang.Ch3_000;
                }
            }
        }


        /// <summary>
        /// Upper line of item 4. Adding a seventh language would need a new case here and in every
        /// other getter, because each switch lists the six languages itself.
        /// </summary>
        public string Itm4_Up {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch4_000.Up;
                    case AldeRen.ELang._2En: return lang.En4_001.Up;
                    case AldeRen.ELang._3Fr: return lang.Fr4_002.Up;
                    case AldeRen.ELang._4Jp: return lang.Jp4_003.Up;
                    case AldeRen.ELang._5Ru: return lang.Ru4_004.Up;
                    case AldeRen.ELang._6Es: return lang.Es4_005.Up;
                    default: return lang.Ch4_000.Down;
                }
            }
        }

        /// <summary>
        /// Lower line of item 4. For _3Fr the switch lands on lang.Fr4_002.Down, and any value
        /// outside the six cases gives lang.Ch4_000.Down.
        /// </summary>
        public string Itm4_Down {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch4_000.Down;
                    case AldeRen.ELang._2En: return lang.En4_001.Down;
                    case AldeRen.ELang._3Fr: return lang.Fr4_002.Down;
                    case AldeRen.ELang._4Jp: return lang.Jp4_003.Down;
                    case AldeRen.ELang._5Ru: return lang.Ru4_004.Down;
                    case AldeRen.ELang._6Es: return lang.Es4_005.Down;
                    default: return lang.Ch4_000.Down;
                }
            }
        }

        /// <summary>
        /// Whole item-4 entry, for when both lines must come from a single language read; _4Jp
        /// gives lang.Jp4_003.
        /// </summary>
        public AldeRen.MenuStr.MMenuItm Itm4_Des {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch4_000;
                    case AldeRen.ELang._2En: return lang.En4_001;
                    case AldeRen.ELang._3Fr: return lang.Fr4_002;
                    case AldeRen.ELang._4Jp: return lang.Jp4_003;
                    case AldeRen.ELang._5Ru: return lang.Ru4_004;
                    case AldeRen.ELang._6Es: return lang.Es4_005;
                    default: return lang.Ch4_000;
                }
            }
        }


        /// <summary>
        /// Upper line of item 5, read from the *5_ entries; for _1Ch the result is lang.Ch5_000.Up.
        /// </summary>
        public string Itm5_Up {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch5_000.Up;
                    case AldeRen.ELang._2En: return lang.En5_001.Up;
                    case AldeRen.ELang._3Fr: return lang.Fr5_002.Up;
                    case AldeRen.ELang._4Jp: return lang.Jp5_003.Up;
                    case AldeRen.ELang._5Ru: return lang.Ru5_004.Up;
                    case AldeRen.ELang._6Es: return lang.Es5_005.Up;
                    default: return lang.Ch5_000.Down;
                }
            }
        }

        /// <summary>
        /// Lower line of item 5. Renaming an entry in the lang type means editing the matching case
        /// here, in Itm5_Up and in Itm5_Des.
        /// </summary>
        public string Itm5_Down {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch5_000.Down;
                    case AldeRen.ELang._2En: return lang.En5_001.Down;
                    case AldeRen.ELang._3Fr: return lang.Fr5_002.Down;
                    case AldeRen.ELang._4Jp: return lang.Jp5_003.Down;
                    case AldeRen.ELang._5Ru: return lang.Ru5_004.Down;
                    case AldeRen.ELang._6Es: return lang.Es5_005.Down;
                    default: return lang.Ch5_000.Down;
                }
            }
        }

        /// <summary>
        /// Whole item-5 entry; for _6Es it returns lang.Es5_005, and the default is lang.Ch5_000.
        /// </summary>
        public AldeRen.MenuStr.MMenuItm Itm5_Des {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch5_000;
                    case AldeRen.ELang._2En: return lang.En5_001;
                    case AldeRen.ELang._3Fr: return lang.Fr5_002;
                    case AldeRen.ELang._4Jp: return lang.Jp5_003;
                    case AldeRen.ELang._5Ru: return lang.Ru5_004;
                    case AldeRen.ELang._6Es: return lang.Es5_005;
                    default: return lang.Ch5_000;
                }
            }
        }


        /// <summary>
        /// Upper line of item 6. Each call re-reads eLang, so a caller that reads it repeatedly
        /// picks up a language switch on its next read.
        /// </summary>
        public string Itm6_Up {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch6_000.Up;
                    case AldeRen.ELang._2En: return lang.En6_001.Up;
                    case AldeRen.ELang._3Fr: return lang.Fr6_002.Up;
                    case AldeRen.ELang._4Jp: return lang.Jp6_003.Up;
                    case AldeRen.ELang._5Ru: return lang.Ru6_004.Up;
                    case AldeRen.ELang._6Es: return lang.Es6_005.Up;
                    default: return lang.Ch6_000.Down;
                }
            }
        }

        /// <summary>
        /// Lower line of item 6; _2En resolves to lang.En6_001.Down and unlisted values to
        /// lang.Ch6_000.Down.
        /// </summary>
        public string Itm6_Down {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch6_000.Down;
                    case AldeRen.ELang._2En: return lang.En6_001.Down;
                    case AldeRen.ELang._3Fr: return lang.Fr6_002.Down;
                    case AldeRen.ELang._4Jp: return lang.Jp6_003.Down;
                    case AldeRen.ELang._5Ru: return lang.Ru6_004.Down;
                    case AldeRen.ELang._6Es: return lang.Es6_005.Down;
                    default: return lang.Ch6_000.Down;
                }
            }
        }

        /// <summary>
        /// Whole item-6 entry. _5Ru gives lang.Ru6_004, so its Up and Down equal Itm6_Up and
        /// Itm6_Down read under the same language.
        /// </summary>
        public AldeRen.MenuStr.MMenuItm Itm6_Des {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch6_000;
                    case AldeRen.ELang._2En: return lang.En6_001;
                    case AldeRen.ELang._3Fr: return lang.Fr6_002;
                    case AldeRen.ELang._4Jp: return lang.Jp6_003;
                    case AldeRen.ELang._5Ru: return lang.Ru6_004;
                    case AldeRen.ELang._6Es: return lang.Es6_005;
                    default: return lang.Ch6_000;
                }
            }
        }


        /// <summary>
        /// Upper line of item 7, the last group; for _3Fr it returns lang.Fr7_002.Up.
        /// </summary>
        public string Itm7_Up {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch7_000.Up;
                    case AldeRen.ELang._2En: return lang.En7_001.Up;
                    case AldeRen.ELang._3Fr: return lang.Fr7_002.Up;
                    case AldeRen.ELang._4Jp: return lang.Jp7_003.Up;
                    case AldeRen.ELang._5Ru: return lang.Ru7_004.Up;
                    case AldeRen.ELang._6Es: return lang.Es7_005.Up;
                    default: return lang.Ch7_000.Down;
                }
            }
        }

        /// <summary>
        /// Lower line of item 7; _4Jp gives lang.Jp7_003.Down and the fallback is
        /// lang.Ch7_000.Down.
        /// </summary>
        public string Itm7_Down {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch7_000.Down;
                    case AldeRen.ELang._2En: return lang.En7_001.Down;
                    case AldeRen.ELang._3Fr: return lang.Fr7_002.Down;
                    case AldeRen.ELang._4Jp: return lang.Jp7_003.Down;
                    case AldeRen.ELang._5Ru: return lang.Ru7_004.Down;
                    case AldeRen.ELang._6Es: return lang.Es7_005.Down;
                    default: return lang.Ch7_000.Down;
                }
            }
        }

        /// <summary>
        /// Whole item-7 entry. The default case returns lang.Ch7_000 like _1Ch does, so an unknown
        /// language shows the Chinese item.
        /// </summary>
        public AldeRen.MenuStr.MMenuItm Itm7_Des {
            get {
                switch (eLang) {
                    case AldeRen.ELang._1Ch: return lang.Ch7_000;
                    case AldeRen.ELang._2En: return lang.En7_001;
                    case AldeRen.ELang._3Fr: return lang.Fr7_002;
                    case AldeRen.ELang._4Jp: return lang.Jp7_003;
                    case AldeRen.ELang._5Ru: return lang.Ru7_004;
                    case AldeRen.ELang._6Es: return lang.Es7_005;
                    default: return lang.Ch7_000;
                }
            }
        }

        /// <summary>
        /// Holds every localized entry the getters read. Although it is declared last, as a field
        /// initializer it runs when the object is constructed, before any getter can be called.
        /// </summary>
        AldeRen.MenuStr._6GameOver.Ctrl lang = new AldeRen.MenuStr._6GameOver.Ctrl();

    }
}
