/*
 * Localized text for the game-complete menu. Each property reads the current language from
 * Game1.logMgr on every access and returns the matching entry from one shared Ctrl instance. A
 * language change therefore shows up on the next read without rebuilding anything. Entries are
 * grouped by index: 0 for the title and 1 to 7 for items. Each language has one MMenuItm per index
 * carrying Up and Down strings. The _Des properties return the whole entry; the others return one
 * of its strings.
 */
using AldeRen.MenuStr;
using AldeRen.MenuStr._7GameComplete;

namespace RalriNix._08_UI._7GameComplete{
    /// <summary>
    /// 游戏结算语言管理器
    /// </summary>
    public class GameCompleteMenu_Lang{
        /// <summary>
        /// Read anew on each property access rather than cached, so every switch below sees the
        /// language in effect at that moment.
        /// </summary>
        AldeRen.ELang eLang{
            get { return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum; }
        }
        /// <summary>
        /// Single store of all game-complete strings. Member names join a language prefix, an index
        /// and a code, where codes 000 to 005 line up with _1Ch to _6Es. For example, Jp3_003 is
        /// the Japanese entry for index 3.
        /// </summary>
        AldeRen.MenuStr._7GameComplete.Ctrl lang = new AldeRen.MenuStr._7GameComplete.Ctrl();
        
        /// <summary>
        /// Index 0 is the title. With _3Fr this returns lang.Fr0_002.Up, and any ELang value
        /// outside the six cases gets lang.Ch0_000.Up.
        /// </summary>
        public string Title_Up{
            get{
                switch (eLang)
                {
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
        /// Lower title line, picked by the same language-to-entry mapping as Title_Up but taking
        /// Down from the entry.
        /// </summary>
        public string Title_Down{
            get{
                switch (eLang)
                {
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
        /// Upper string of item 1; with _2En the switch resolves to lang.En1_001.Up. A new ELang
        /// member needs a case here and in each of the other 22 switches in this class, or it lands
        /// in the default branch.
        /// </summary>
        public string Itm1_Up{
            get{
                switch (eLang)
                {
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
        /// Lower string of item 1; Ch1_000.Down serves both the _1Ch case and any unmatched
        /// language.
        /// </summary>
        public string Itm1_Down{
            get{
                switch (eLang)
                {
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
        /// Returns the whole item-1 entry for callers that want Up and Down from a single language
        /// read. Reading Itm1_Up and Itm1_Down separately queries the language twice. It selects
        /// the same entry as those two properties.
        /// </summary>
        public MMenuItm Itm1_Des{
            get{
                switch (eLang)
                {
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
        /// Item 2 upper text; with _5Ru this gives lang.Ru2_004.Up.
        /// </summary>
        public string Itm2_Up{
            get{
                switch (eLang)
                {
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
        /// Item 2 lower text, from the same per-language entries as Itm2_Up; for example, _6Es maps
        /// to lang.Es2_005.Down.
        /// </summary>
        public string Itm2_Down{
            get{
                switch (eLang)
                {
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
        /// Whole item-2 entry; unmatched languages get lang.Ch2_000.
        /// </summary>
        public MMenuItm Itm2_Des{
            get{
                switch (eLang)
                {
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
        /// Item 3 upper text; _4Jp reaches lang.Jp3_003.Up, the code 003 matching the fourth enum
        /// case.
        /// </summary>
        public string Itm3_Up{
            get{
                switch (eLang)
                {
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
        /// Item 3 lower text. Its case order and entry names mirror Itm3_Up, so a change to one
        /// mapping has to be repeated in the other.
        /// </summary>
        public string Itm3_Down{
            get{
                switch (eLang)
                {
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
        /// Item 3 entry as a whole; _1Ch and unmatched languages both return lang.Ch3_000.
        /// </summary>
        public MMenuItm Itm3_Des{
            get{
                switch (eLang)
                {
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
        /// Item 4 upper text; with _1Ch this returns lang.Ch4_000.Up.
        /// </summary>
        public string Itm4_Up{
            get{
                switch (eLang)
                {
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
        /// Item 4 lower text. For _3Fr the result is lang.Fr4_002.Down, the same entry Itm4_Des
        /// hands out for French.
        /// </summary>
        public string Itm4_Down{
            get{
                switch (eLang)
                {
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
        /// Whole item-4 entry. Its fields carry the same strings Itm4_Up and Itm4_Down return for
        /// the six listed languages.
        /// </summary>
        public MMenuItm Itm4_Des{
            get{
                switch (eLang)
                {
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
        /// Item 5 upper text; _2En selects lang.En5_001.Up, keeping the English code 001 used at
        /// every index.
        /// </summary>
        public string Itm5_Up{
            get{
                switch (eLang)
                {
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
        /// Item 5 lower text; with _4Jp the result is lang.Jp5_003.Down.
        /// </summary>
        public string Itm5_Down{
            get{
                switch (eLang)
                {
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
        /// Whole item-5 entry, chosen from the Ch5 to Es5 group by the current language; the
        /// default is lang.Ch5_000.
        /// </summary>
        public MMenuItm Itm5_Des{
            get{
                switch (eLang)
                {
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
        /// Item 6 upper text. For _6Es this reads lang.Es6_005.Up; index 6 is the second-to-last
        /// group the class exposes.
        /// </summary>
        public string Itm6_Up{
            get{
                switch (eLang)
                {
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
        /// Item 6 lower text. With _5Ru it is lang.Ru6_004.Down, and unlisted languages get
        /// lang.Ch6_000.Down.
        /// </summary>
        public string Itm6_Down{
            get{
                switch (eLang)
                {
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
        /// Whole item-6 entry, mapped language by language exactly as in Itm6_Up and Itm6_Down.
        /// </summary>
        public MMenuItm Itm6_Des{
            get{
                switch (eLang)
                {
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
        /// Item 7 upper text, the highest index here. With _3Fr it returns lang.Fr7_002.Up.
        /// </summary>
        public string Itm7_Up{
            get{
                switch (eLang)
                {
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
        /// Item 7 lower text; _1Ch and any unmatched language both get lang.Ch7_000.Down.
        /// </summary>
        public string Itm7_Down{
            get{
                switch (eLang)
                {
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
        /// Whole item-7 entry; with _2En the result is lang.En7_001.
        /// </summary>
        public MMenuItm Itm7_Des{
            get{
                switch (eLang)
                {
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
    }
}
