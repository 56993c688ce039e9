/*
 * Maps the current language setting to the chapter-select text for a title and seven items. One
 * Ctrl_ChptSel03 object holds a separate entry per language for the title and for each item. Every
 * public property looks up the language through Game1.logMgr at the moment it is read, then
 * returns the Up or Down string of the matching entry, or, for the Des properties, the entry
 * itself. Nothing is cached, so a language change takes effect on the next read with no reset
 * call. Language values outside the six handled cases fall back to the _1Ch entries.
 */
using AldeRen;
using AldeRen.MenuStr;
using AldeRen.MenuStr._1MenuLv._03ChapterSel;

namespace RalriNix._08_UI._1MenuLv._03ChapterSel
{
    /// <summary>
    /// Each instance builds its own Ctrl_ChptSel03 in the field initializer, and no member here
    /// assigns to it afterwards. The object can therefore be read repeatedly, in any order, with no
    /// setup call.
    /// </summary>
    public class ChptSel03_Lang
    {
        /// <summary>
        /// Holds every language's entries at once. The active language never changes what is stored
        /// here, only which field of it the getters read.
        /// </summary>
        Ctrl_ChptSel03 lang= new Ctrl_ChptSel03();
        /// <summary>
        /// A computed property, not a stored value: each use calls through Game1.logMgr.MyGet. Each
        /// getter below reads it exactly once, in its switch, so a single read never mixes two
        /// languages.
        /// </summary>
        private ELang eLang { get { return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum; } }
        /// <summary>
        /// Worked example: if the setting reads _3Fr, the switch takes the third case and returns
        /// lang.Fr0_002.Up. If it holds a value that is not one of the six listed members, which a
        /// C# enum can carry through a cast, the default case returns lang.Ch0_000.Up instead of
        /// throwing.
        /// </summary>
        public string Title_Up
        {
            get
            {
                // Cases are matched by value, so their order does not matter. Only the six listed
                // members have their own branch, and every other value takes default.
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch0_000.Up;
                    case ELang._2En:
                        return lang.En0_001.Up;
                    case ELang._3Fr:
                        return lang.Fr0_002.Up;
                    case ELang._4Jp:
                        return lang.Jp0_003.Up;
                    case ELang._5Ru:
                        return lang.Ru0_004.Up;
                    case ELang._6Es:
                        return lang.Es0_005.Up;
                    default:
                        return lang.Ch0_000.Up;
                }
            }
        }
        /// <summary>
        /// Mirrors Title_Up case for case but returns Down. Each of the two properties does its own
        /// language lookup, so a caller reading both while the setting changes between the reads
        /// can get halves from different languages.
        /// </summary>
        public string Title_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch0_000.Down;
                    case ELang._2En:
                        return lang.En0_001.Down;
                    case ELang._3Fr:
                        return lang.Fr0_002.Down;
                    case ELang._4Jp:
                        return lang.Jp0_003.Down;
                    case ELang._5Ru:
                        return lang.Ru0_004.Down;
                    case ELang._6Es:
                        return lang.Es0_005.Down;
                    default:
                        return lang.Ch0_000.Down;
                }
            }
        }

        /// <summary>
        /// Returns the Up string of item 1's entry for the active language. It uses the same
        /// six-branch table as the title but points at the item-1 fields of lang, such as
        /// lang.En1_001 for _2En.
        /// </summary>
        public string Itm1_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch1_000.Up;
                    case ELang._2En:
                        return lang.En1_001.Up;
                    case ELang._3Fr:
                        return lang.Fr1_002.Up;
                    case ELang._4Jp:
                        return lang.Jp1_003.Up;
                    case ELang._5Ru:
                        return lang.Ru1_004.Up;
                    case ELang._6Es:
                        return lang.Es1_005.Up;
                    default:
                        return lang.Ch1_000.Down;
                }
            }
        }
        /// <summary>
        /// Down text of item 1. For an unlisted language it falls back to lang.Ch1_000.Down, the
        /// same entry Itm1_Des returns in that case.
        /// </summary>
        public string Itm1_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch1_000.Down;
                    case ELang._2En:
                        return lang.En1_001.Down;
                    case ELang._3Fr:
                        return lang.Fr1_002.Down;
                    case ELang._4Jp:
                        return lang.Jp1_003.Down;
                    case ELang._5Ru:
                        return lang.Ru1_004.Down;
                    case ELang._6Es:
                        return lang.Es1_005.Down;
                    default:
                        return lang.Ch1_000.Down;
                }
            }
        }
        /// <summary>
        /// Returns the whole MMenuItm instead of a single string, so a caller needing several
        /// fields of item 1 does one language lookup rather than one per field. For _4Jp that is
        /// lang.Jp1_003.
        /// </summary>
        public MMenuItm Itm1_Des
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch1_000;
                    case ELang._2En:
                        return lang.En1_001;
                    case ELang._3Fr:
                        return lang.Fr1_002;
                    case ELang._4Jp:
                        return lang.Jp1_003;
                    case ELang._5Ru:
                        return lang.Ru1_004;
                    case ELang._6Es:
                        return lang.Es1_005;
                    default:
                        return lang.Ch1_000;
                }
            }
        }

        /// <summary>
        /// Item 2's Up text, using the same selection rule as Itm1_Up applied to the item-2 fields.
        /// For _6Es it returns lang.Es2_005.Up.
        /// </summary>
        public string Itm2_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch2_000.Up;
                    case ELang._2En:
                        return lang.En2_001.Up;
                    case ELang._3Fr:
                        return lang.Fr2_002.Up;
                    case ELang._4Jp:
                        return lang.Jp2_003.Up;
                    case ELang._5Ru:
                        return lang.Ru2_004.Up;
                    case ELang._6Es:
                        return lang.Es2_005.Up;
                    default:
                        return lang.Ch2_000.Down;
                }
            }
        }
        /// <summary>
        /// Example: with the setting at _5Ru this returns lang.Ru2_004.Down, and at _2En it returns
        /// lang.En2_001.Down.
        /// </summary>
        public string Itm2_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch2_000.Down;
                    case ELang._2En:
                        return lang.En2_001.Down;
                    case ELang._3Fr:
                        return lang.Fr2_002.Down;
                    case ELang._4Jp:
                        return lang.Jp2_003.Down;
                    case ELang._5Ru:
                        return lang.Ru2_004.Down;
                    case ELang._6Es:
                        return lang.Es2_005.Down;
                    default:
                        return lang.Ch2_000.Down;
                }
            }
        }
        /// <summary>
        /// Whole entry for item 2. For each listed language it reads the same lang field as Itm2_Up
        /// and Itm2_Down, so with _1Ch the entry returned here is the lang.Ch2_000 those two read
        /// from.
        /// </summary>
        public MMenuItm Itm2_Des
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch2_000;
                    case ELang._2En:
                        return lang.En2_001;
                    case ELang._3Fr:
                        return lang.Fr2_002;
                    case ELang._4Jp:
                        return lang.Jp2_003;
                    case ELang._5Ru:
                        return lang.Ru2_004;
                    case ELang._6Es:
                        return lang.Es2_005;
                    default:
                        return lang.Ch2_000;
                }
            }
        }

        /// <summary>
        /// Every getter in this class carries its own copy of the language table, so supporting
        /// another ELang value means adding a case to each of them. A getter left without the new
        /// case sends that language to its default branch and shows _1Ch text for that one string.
        /// </summary>
        public string Itm3_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch3_000.Up;
                    case ELang._2En:
                        return lang.En3_001.Up;
                    case ELang._3Fr:
                        return lang.Fr3_002.Up;
                    case ELang._4Jp:
                        return lang.Jp3_003.Up;
                    case ELang._5Ru:
                        return lang.Ru3_004.Up;
                    case ELang._6Es:
                        return lang.Es3_005.Up;
                    default:
                        return lang.Ch3_000.Down;
                }
            }
        }
        /// <summary>
        /// Example: with _4Jp this returns lang.Jp3_003.Down, and with an unlisted value it returns
        /// lang.Ch3_000.Down.
        /// </summary>
        public string Itm3_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch3_000.Down;
                    case ELang._2En:
                        return lang.En3_001.Down;
                    case ELang._3Fr:
                        return lang.Fr3_002.Down;
                    case ELang._4Jp:
                        return lang.Jp3_003.Down;
                    case ELang._5Ru:
                        return lang.Ru3_004.Down;
                    case ELang._6Es:
                        return lang.Es3_005.Down;
                    default:
                        return lang.Ch3_000.Down;
                }
            }
        }
        /// <summary>
        /// Entry for item 3 as a whole. It falls back to lang.Ch3_000 for unlisted values, the same
        /// entry Itm3_Down uses in that case.
        /// </summary>
        public MMenuItm Itm3_Des
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch3_000;
                    case ELang._2En:
                        return lang.En3_001;
                    case ELang._3Fr:
                        return lang.Fr3_002;
                    case ELang._4Jp:
                        return lang.Jp3_003;
                    case ELang._5Ru:
                        return lang.Ru3_004;
                    case ELang._6Es:
                        return lang.Es3_005;
                    default:
                        return lang.Ch3_000;
                }
            }
        }

        /// <summary>
        /// Item 4's Up text. The language lookup happens on each read, so after the setting changes
        /// from _1Ch to _2En the next read returns lang.En4_001.Up rather than the lang.Ch4_000
        /// text.
        /// </summary>
        public string Itm4_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch4_000.Up;
                    case ELang._2En:
                        return lang.En4_001.Up;
                    case ELang._3Fr:
                        return lang.Fr4_002.Up;
                    case ELang._4Jp:
                        return lang.Jp4_003.Up;
                    case ELang._5Ru:
                        return lang.Ru4_004.Up;
                    case ELang._6Es:
                        return lang.Es4_005.Up;
                    default:
                        return lang.Ch4_000.Down;
                }
            }
        }
        /// <summary>
        /// Down text of item 4. For _3Fr this is lang.Fr4_002.Down.
        /// </summary>
        public string Itm4_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch4_000.Down;
                    case ELang._2En:
                        return lang.En4_001.Down;
                    case ELang._3Fr:
                        return lang.Fr4_002.Down;
                    case ELang._4Jp:
                        return lang.Jp4_003.Down;
                    case ELang._5Ru:
                        return lang.Ru4_004.Down;
                    case ELang._6Es:
                        return lang.Es4_005.Down;
                    default:
                        return lang.Ch4_000.Down;
                }
            }
        }
        /// <summary>
        /// Whole item-4 entry for the active language, which lets a caller read its fields after
        /// one switch. For example, _5Ru gives lang.Ru4_004.
        /// </summary>
        public MMenuItm Itm4_Des
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch4_000;
                    case ELang._2En:
                        return lang.En4_001;
                    case ELang._3Fr:
                        return lang.Fr4_002;
                    case ELang._4Jp:
                        return lang.Jp4_003;
                    case ELang._5Ru:
                        return lang.Ru4_004;
                    case ELang._6Es:
                        return lang.Es4_005;
                    default:
                        return lang.Ch4_000;
                }
            }
        }

        /// <summary>
        /// Item 5's Up text, chosen by the same six listed language values as the earlier items.
        /// For example, _2En yields lang.En5_001.Up.
        /// </summary>
        public string Itm5_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch5_000.Up;
                    case ELang._2En:
                        return lang.En5_001.Up;
                    case ELang._3Fr:
                        return lang.Fr5_002.Up;
                    case ELang._4Jp:
                        return lang.Jp5_003.Up;
                    case ELang._5Ru:
                        return lang.Ru5_004.Up;
                    case ELang._6Es:
                        return lang.Es5_005.Up;
                    default:
                        return lang.Ch5_000.Down;
                }
            }
        }
        /// <summary>
        /// Down text of item 5. An unlisted language value gives lang.Ch5_000.Down.
        /// </summary>
        public string Itm5_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch5_000.Down;
                    case ELang._2En:
                        return lang.En5_001.Down;
                    case ELang._3Fr:
                        return lang.Fr5_002.Down;
                    case ELang._4Jp:
                        return lang.Jp5_003.Down;
                    case ELang._5Ru:
                        return lang.Ru5_004.Down;
                    case ELang._6Es:
                        return lang.Es5_005.Down;
                    default:
                        return lang.Ch5_000.Down;
                }
            }
        }
        /// <summary>
        /// Item 5's full entry. For _6Es the switch returns lang.Es5_005.
        /// </summary>
        public MMenuItm Itm5_Des
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch5_000;
                    case ELang._2En:
                        return lang.En5_001;
                    case ELang._3Fr:
                        return lang.Fr5_002;
                    case ELang._4Jp:
                        return lang.Jp5_003;
                    case ELang._5Ru:
                        return lang.Ru5_004;
                    case ELang._6Es:
                        return lang.Es5_005;
                    default:
                        return lang.Ch5_000;
                }
            }
        }

        /// <summary>
        /// Item 6's Up text. Each read goes through Game1.logMgr again, so repeated reads cost one
        /// lookup each. For example, _4Jp yields lang.Jp6_003.Up.
        /// </summary>
        public string Itm6_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch6_000.Up;
                    case ELang._2En:
                        return lang.En6_001.Up;
                    case ELang._3Fr:
                        return lang.Fr6_002.Up;
                    case ELang._4Jp:
                        return lang.Jp6_003.Up;
                    case ELang._5Ru:
                        return lang.Ru6_004.Up;
                    case ELang._6Es:
                        return lang.Es6_005.Up;
                    default:
                        return lang.Ch6_000.Down;
                }
            }
        }
        /// <summary>
        /// Down text of item 6. Both _1Ch and any unlisted value end at lang.Ch6_000.Down.
        /// </summary>
        public string Itm6_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch6_000.Down;
                    case ELang._2En:
                        return lang.En6_001.Down;
                    case ELang._3Fr:
                        return lang.Fr6_002.Down;
                    case ELang._4Jp:
                        return lang.Jp6_003.Down;
                    case ELang._5Ru:
                        return lang.Ru6_004.Down;
                    case ELang._6Es:
                        return lang.Es6_005.Down;
                    default:
                        return lang.Ch6_000.Down;
                }
            }
        }
        /// <summary>
        /// Full item-6 entry. For _3Fr it returns lang.Fr6_002.
        /// </summary>
        public MMenuItm Itm6_Des
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch6_000;
                    case ELang._2En:
                        return lang.En6_001;
                    case ELang._3Fr:
                        return lang.Fr6_002;
                    case ELang._4Jp:
                        return lang.Jp6_003;
                    case ELang._5Ru:
                        return lang.Ru6_004;
                    case ELang._6Es:
                        return lang.Es6_005;
                    default:
                        return lang.Ch6_000;
                }
            }
        }

        /// <summary>
        /// Item 7 is the last item this class exposes, and this property returns its Up text from
        /// the item-7 fields. For example, _5Ru yields lang.Ru7_004.Up.
        /// </summary>
        public string Itm7_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch7_000.Up;
                    case ELang._2En:
                        return lang.En7_001.Up;
                    case ELang._3Fr:
                        return lang.Fr7_002.Up;
                    case ELang._4Jp:
                        return lang.Jp7_003.Up;
                    case ELang._5Ru:
                        return lang.Ru7_004.Up;
                    case ELang._6Es:
                        return lang.Es7_005.Up;
                    default:
                        return lang.Ch7_000.Down;
                }
            }
        }
        /// <summary>
        /// Down text of item 7. With _6Es this is lang.Es7_005.Down, and with an unlisted value it
        /// is lang.Ch7_000.Down.
        /// </summary>
        public string Itm7_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch7_000.Down;
                    case ELang._2En:
                        return lang.En7_001.Down;
                    case ELang._3Fr:
                        return lang.Fr7_002.Down;
                    case ELang._4Jp:
                        return lang.Jp7_003.Down;
                    case ELang._5Ru:
                        return lang.Ru7_004.Down;
                    case ELang._6Es:
                        return lang.Es7_005.Down;
                    default:
                        return lang.Ch7_000.Down;
                }
            }
        }
        /// <summary>
        /// Whole item-7 entry for the active language. Like every Des property, it returns the lang
        /// field for that language, for example lang.En7_001 under _2En.
        /// </summary>
        public MMenuItm Itm7_Des
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch:
                        return lang.Ch7_000;
                    case ELang._2En:
                        return lang.En7_001;
                    case ELang._3Fr:
                        return lang.Fr7_002;
                    case ELang._4Jp:
                        return lang.Jp7_003;
                    case ELang._5Ru:
                        return lang.Ru7_004;
                    case ELang._6Es:
                        return lang.Es7_005;
                    default:
                        return lang.Ch7_000;
                }
            }
        }
    }
}
