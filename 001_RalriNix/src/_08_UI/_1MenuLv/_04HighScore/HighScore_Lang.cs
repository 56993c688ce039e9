/*
 * Picks the HighScore menu's text for the current language. Every property reads eLang again,
 * switches over six ELang cases and returns the matching entry of one shared Ctrl instance, so a
 * language change shows on the next read without rebuilding anything. Entry names follow one
 * pattern: a language prefix, a digit for the title (0) or item, and a suffix _000 to _005 in the
 * same order as the ELang cases. Up and Down are the two text lines, and the Des properties return
 * the whole MMenuItm. Any ELang value outside the six cases falls back to the Ch entry for that
 * digit.
 */
using AldeRen;
using AldeRen.MenuStr;
namespace RalriNix._08_UI._1MenuLv._04HighScore {
    class HighScore_Lang {
        /// <summary>
        /// This value isn't cached. Each property access goes through Game1.logMgr, so one
        /// HighScore.Draw frame queries it several times. All reads match unless the language
        /// changes in the middle of a frame.
        /// </summary>
        private ELang eLang { get { return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum; } }
        /// <summary>
        /// This is the single source of every string here. It is created once per HighScore_Lang
        /// and never reassigned in this class.
        /// </summary>
        private AldeRen.MenuStr._1MenuLv._04HighScore.Ctrl lang = new AldeRen.MenuStr._1MenuLv._04HighScore.Ctrl();
        /// <summary>
        /// HighScore passes this and Title_Down to Draw标题 as the two title lines. For example, with
        /// eLang _4Jp the result is lang.Jp0_003.Up.
        /// </summary>
        public string Title_Up {
            get {
                // Adding a language to ELang needs a case in every property of this class. Without
                // it, that language quietly gets the Ch text.
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch0_000.Up;
                    case ELang._2En: return lang.En0_001.Up;
                    case ELang._3Fr: return lang.Fr0_002.Up;
                    case ELang._4Jp: return lang.Jp0_003.Up;
                    case ELang._5Ru: return lang.Ru0_004.Up;
                    case ELang._6Es: return lang.Es0_005.Up;
                    default: return lang.Ch0_000.Up;
                }
            }
        }
        /// <summary>
        /// This mirrors Title_Up for the Down line, using the digit-0 entries that belong to the
        /// title.
        /// </summary>
        public string Title_Down {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch0_000.Down;
                    case ELang._2En: return lang.En0_001.Down;
                    case ELang._3Fr: return lang.Fr0_002.Down;
                    case ELang._4Jp: return lang.Jp0_003.Down;
                    case ELang._5Ru: return lang.Ru0_004.Down;
                    case ELang._6Es: return lang.Es0_005.Down;
                    default: return lang.Ch0_000.Down;
                }
            }
        }
        /// <summary>
        /// This is the upper label of item 1, drawn by Draw项. DrawFlashTxt also draws it while item
        /// 1's confirm countdown runs in Draw_Delay.
        /// </summary>
        public string Itm1_Up {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch1_000.Up;
                    case ELang._2En: return lang.En1_001.Up;
                    case ELang._3Fr: return lang.Fr1_002.Up;
                    case ELang._4Jp: return lang.Jp1_003.Up;
                    case ELang._5Ru: return lang.Ru1_004.Up;
                    case ELang._6Es: return lang.Es1_005.Up;
                    // An unlisted ELang value still resolves to the Ch1_000 entry, as in Itm1_Down
                    // and Itm1_Des.
                    default: return lang.Ch1_000.Down;
                }
            }
        }
        /// <summary>
        /// This lower label goes only to Draw项. For example, _6Es returns lang.Es1_005.Down.
        /// </summary>
        public string Itm1_Down {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch1_000.Down;
                    case ELang._2En: return lang.En1_001.Down;
                    case ELang._3Fr: return lang.Fr1_002.Down;
                    case ELang._4Jp: return lang.Jp1_003.Down;
                    case ELang._5Ru: return lang.Ru1_004.Down;
                    case ELang._6Es: return lang.Es1_005.Down;
                    default: return lang.Ch1_000.Down;
                }
            }
        }
        /// <summary>
        /// This returns the entry object rather than a string, so Draw_Des gets the full MMenuItm.
        /// HighScore shows it when the mouse is over item 1, and when the keyboard SelNum is 1 with
        /// isFirstRun false.
        /// </summary>
        public MMenuItm Itm1_Des {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch1_000;
                    case ELang._2En: return lang.En1_001;
                    case ELang._3Fr: return lang.Fr1_002;
                    case ELang._4Jp: return lang.Jp1_003;
                    case ELang._5Ru: return lang.Ru1_004;
                    case ELang._6Es: return lang.Es1_005;
                    default: return lang.Ch1_000;
                }
            }
        }
        /// <summary>
        /// Item 2 has the same layout as item 1, with digit 2 in each entry name. With _3Fr this
        /// returns lang.Fr2_002.Up, which is also the text flashed during item 2's countdown.
        /// </summary>
        public string Itm2_Up {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch2_000.Up;
                    case ELang._2En: return lang.En2_001.Up;
                    case ELang._3Fr: return lang.Fr2_002.Up;
                    case ELang._4Jp: return lang.Jp2_003.Up;
                    case ELang._5Ru: return lang.Ru2_004.Up;
                    case ELang._6Es: return lang.Es2_005.Up;
                    default: return lang.Ch2_000.Down;
                }
            }
        }
        /// <summary>
        /// This is the lower label for item 2, used by Draw项. The ELang order is the same as in
        /// every other property, so _5Ru returns lang.Ru2_004.Down.
        /// </summary>
        public string Itm2_Down {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch2_000.Down;
                    case ELang._2En: return lang.En2_001.Down;
                    case ELang._3Fr: return lang.Fr2_002.Down;
                    case ELang._4Jp: return lang.Jp2_003.Down;
                    case ELang._5Ru: return lang.Ru2_004.Down;
                    case ELang._6Es: return lang.Es2_005.Down;
                    default: return lang.Ch2_000.Down;
                }
            }
        }
        /// <summary>
        /// This is item 2's description. It is shown on hover, or for keyboard SelNum 2 when no
        /// item is hovered.
        /// </summary>
        public MMenuItm Itm2_Des {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch2_000;
                    case ELang._2En: return lang.En2_001;
                    case ELang._3Fr: return lang.Fr2_002;
                    case ELang._4Jp: return lang.Jp2_003;
                    case ELang._5Ru: return lang.Ru2_004;
                    case ELang._6Es: return lang.Es2_005;
                    default: return lang.Ch2_000;
                }
            }
        }
        /// <summary>
        /// Items 3 to 6 repeat the same three-property shape with their own digit. For example,
        /// _2En here returns lang.En3_001.Up.
        /// </summary>
        public string Itm3_Up {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch3_000.Up;
                    case ELang._2En: return lang.En3_001.Up;
                    case ELang._3Fr: return lang.Fr3_002.Up;
                    case ELang._4Jp: return lang.Jp3_003.Up;
                    case ELang._5Ru: return lang.Ru3_004.Up;
                    case ELang._6Es: return lang.Es3_005.Up;
                    default: return lang.Ch3_000.Down;
                }
            }
        }
        /// <summary>
        /// This is the Down line for item 3. It falls back to lang.Ch3_000.Down like the other Down
        /// properties.
        /// </summary>
        public string Itm3_Down {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch3_000.Down;
                    case ELang._2En: return lang.En3_001.Down;
                    case ELang._3Fr: return lang.Fr3_002.Down;
                    case ELang._4Jp: return lang.Jp3_003.Down;
                    case ELang._5Ru: return lang.Ru3_004.Down;
                    case ELang._6Es: return lang.Es3_005.Down;
                    default: return lang.Ch3_000.Down;
                }
            }
        }
        /// <summary>
        /// This returns the whole item-3 entry for the current language, or Ch3_000 for an unlisted
        /// value.
        /// </summary>
        public MMenuItm Itm3_Des {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch3_000;
                    case ELang._2En: return lang.En3_001;
                    case ELang._3Fr: return lang.Fr3_002;
                    case ELang._4Jp: return lang.Jp3_003;
                    case ELang._5Ru: return lang.Ru3_004;
                    case ELang._6Es: return lang.Es3_005;
                    default: return lang.Ch3_000;
                }
            }
        }
        /// <summary>
        /// This is the item-4 Up line. With _1Ch it returns lang.Ch4_000.Up.
        /// </summary>
        public string Itm4_Up {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch4_000.Up;
                    case ELang._2En: return lang.En4_001.Up;
                    case ELang._3Fr: return lang.Fr4_002.Up;
                    case ELang._4Jp: return lang.Jp4_003.Up;
                    case ELang._5Ru: return lang.Ru4_004.Up;
                    case ELang._6Es: return lang.Es4_005.Up;
                    default: return lang.Ch4_000.Down;
                }
            }
        }
        public string Itm4_Down {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch4_000.Down;
                    case ELang._2En: return lang.En4_001.Down;
                    case ELang._3Fr: return lang.Fr4_002.Down;
                    case ELang._4Jp: return lang.Jp4_003.Down;
                    case ELang._5Ru: return lang.Ru4_004.Down;
                    case ELang._6Es: return lang.Es4_005.Down;
                    default: return lang.Ch4_000.Down;
                }
            }
        }
        /// <summary>
        /// This is the item-4 description entry. The _000 to _005 suffix grows with the ELang case
        /// order, so _4Jp returns Jp4_003.
        /// </summary>
        public MMenuItm Itm4_Des {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch4_000;
                    case ELang._2En: return lang.En4_001;
                    case ELang._3Fr: return lang.Fr4_002;
                    case ELang._4Jp: return lang.Jp4_003;
                    case ELang._5Ru: return lang.Ru4_004;
                    case ELang._6Es: return lang.Es4_005;
                    default: return lang.Ch4_000;
                }
            }
        }
        /// <summary>
        /// The item-5 Up line follows the same rule. For example, _6Es yields lang.Es5_005.Up.
        /// </summary>
        public string Itm5_Up {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch5_000.Up;
                    case ELang._2En: return lang.En5_001.Up;
                    case ELang._3Fr: return lang.Fr5_002.Up;
                    case ELang._4Jp: return lang.Jp5_003.Up;
                    case ELang._5Ru: return lang.Ru5_004.Up;
                    case ELang._6Es: return lang.Es5_005.Up;
                    default: return lang.Ch5_000.Down;
                }
            }
        }
        public string Itm5_Down {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch5_000.Down;
                    case ELang._2En: return lang.En5_001.Down;
                    case ELang._3Fr: return lang.Fr5_002.Down;
                    case ELang._4Jp: return lang.Jp5_003.Down;
                    case ELang._5Ru: return lang.Ru5_004.Down;
                    case ELang._6Es: return lang.Es5_005.Down;
                    default: return lang.Ch5_000.Down;
                }
            }
        }
        /// <summary>
        /// This returns the whole item-5 entry. The Ch5_000 default covers any ELang value beyond
        /// the six listed.
        /// </summary>
        public MMenuItm Itm5_Des {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch5_000;
                    case ELang._2En: return lang.En5_001;
                    case ELang._3Fr: return lang.Fr5_002;
                    case ELang._4Jp: return lang.Jp5_003;
                    case ELang._5Ru: return lang.Ru5_004;
                    case ELang._6Es: return lang.Es5_005;
                    default: return lang.Ch5_000;
                }
            }
        }
        /// <summary>
        /// The item-6 Up line works the same way. For example, _5Ru yields lang.Ru6_004.Up.
        /// </summary>
        public string Itm6_Up {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch6_000.Up;
                    case ELang._2En: return lang.En6_001.Up;
                    case ELang._3Fr: return lang.Fr6_002.Up;
                    case ELang._4Jp: return lang.Jp6_003.Up;
                    case ELang._5Ru: return lang.Ru6_004.Up;
                    case ELang._6Es: return lang.Es6_005.Up;
                    default: return lang.Ch6_000.Down;
                }
            }
        }
        public string Itm6_Down {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch6_000.Down;
                    case ELang._2En: return lang.En6_001.Down;
                    case ELang._3Fr: return lang.Fr6_002.Down;
                    case ELang._4Jp: return lang.Jp6_003.Down;
                    case ELang._5Ru: return lang.Ru6_004.Down;
                    case ELang._6Es: return lang.Es6_005.Down;
                    default: return lang.Ch6_000.Down;
                }
            }
        }
        /// <summary>
        /// This returns the whole item-6 entry, with the same language order and Ch6_000 fallback.
        /// </summary>
        public MMenuItm Itm6_Des {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch6_000;
                    case ELang._2En: return lang.En6_001;
                    case ELang._3Fr: return lang.Fr6_002;
                    case ELang._4Jp: return lang.Jp6_003;
                    case ELang._5Ru: return lang.Ru6_004;
                    case ELang._6Es: return lang.Es6_005;
                    default: return lang.Ch6_000;
                }
            }
        }
        /// <summary>
        /// This is item 7's upper label, drawn with CttClose by Draw项. Draw_Delay also flashes it
        /// while the countdown before returning to the main menu runs.
        /// </summary>
        public string Itm7_Up {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch7_000.Up;
                    case ELang._2En: return lang.En7_001.Up;
                    case ELang._3Fr: return lang.Fr7_002.Up;
                    case ELang._4Jp: return lang.Jp7_003.Up;
                    case ELang._5Ru: return lang.Ru7_004.Up;
                    case ELang._6Es: return lang.Es7_005.Up;
                    default: return lang.Ch7_000.Down;
                }
            }
        }
        /// <summary>
        /// This is item 7's lower label, passed only to Draw项. For example, _2En returns
        /// lang.En7_001.Down.
        /// </summary>
        public string Itm7_Down {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch7_000.Down;
                    case ELang._2En: return lang.En7_001.Down;
                    case ELang._3Fr: return lang.Fr7_002.Down;
                    case ELang._4Jp: return lang.Jp7_003.Down;
                    case ELang._5Ru: return lang.Ru7_004.Down;
                    case ELang._6Es: return lang.Es7_005.Down;
                    default: return lang.Ch7_000.Down;
                }
            }
        }
        /// <summary>
        /// This is item 7's description, used on hover or for keyboard SelNum 7. Like every Des
        /// property, it returns the entry itself, not one of its strings.
        /// </summary>
        public MMenuItm Itm7_Des {
            get {
                switch (eLang) {
                    case ELang._1Ch: return lang.Ch7_000;
                    case ELang._2En: return lang.En7_001;
                    case ELang._3Fr: return lang.Fr7_002;
                    case ELang._4Jp: return lang.Jp7_003;
                    case ELang._5Ru: return lang.Ru7_004;
                    case ELang._6Es: return lang.Es7_005;
                    default: return lang.Ch7_000;
                }
            }
        }
    }
}
