/*
 * Maps the game's current language setting to main-menu text, taking every string from one Ctrl
 * instance of localized entries. Each property reads the language afresh through eLang and
 * switches over six ELang values. It picks the field whose name joins that language's prefix to
 * the property's number: the title uses entry 0, and the seven items use entries 1 through 7. The
 * _Up and _Down properties return one string of an entry, and the _Des properties return the whole
 * MMenuItm. ELang values without a case fall back to the _1Ch field for that number.
 */
using AldeRen;
using AldeRen.MenuStr;
using AldeRen.MenuStr._1MenuLv._00Main;

namespace RalriNix._08_UI._1MenuLv._00Main
{
    public class MainMenu_00Main_Lang
    {
        /// <summary>
        /// Every property reads its fields from this one instance and none reassigns it, so all
        /// lookups share the same entries.
        /// </summary>
        Ctrl lang = new Ctrl();
        /// <summary>
        /// Evaluated on every access rather than cached, so if GetStr_6_3_Language_Enum starts
        /// returning another value, the next property read follows it without rebuilding this
        /// object.
        /// </summary>
        ELang eLang { get { return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum; } }

        public string Title_Up
        {
            get
            {
                // Entry 0 holds the title; for example, with eLang equal to ELang._2En this
                // returns lang.En0_001.Up.
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch0_000.Up;
                    case ELang._2En: return lang.En0_001.Up;
                    case ELang._3Fr: return lang.Fr0_002.Up;
                    case ELang._4Jp: return lang.Jp0_003.Up;
                    case ELang._5Ru: return lang.Ru0_004.Up;
                    case ELang._6Es: return lang.Es0_005.Up;

                    // Any ELang value without a listed case gets the Up string of the _1Ch title
                    // entry.
                    default: return lang.Ch0_000.Up;
                }
            }
        }

        /// <summary>
        /// Reads the same entry as Title_Up but takes its Down string, so both title properties
        /// come from one language entry while eLang is unchanged between reads.
        /// </summary>
        public string Title_Down
        {
            get
            {
                switch (eLang)
                {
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
        /// Item numbers start at 1, and the digit after the language prefix in each field name
        /// matches the number in the property name, from Ch1_000 through Ch7_000.
        /// </summary>
        public string Itm1_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch1_000.Up;
                    case ELang._2En: return lang.En1_001.Up;
                    case ELang._3Fr: return lang.Fr1_002.Up;
                    case ELang._4Jp: return lang.Jp1_003.Up;
                    case ELang._5Ru: return lang.Ru1_004.Up;
                    case ELang._6Es: return lang.Es1_005.Up;

                    default: return lang.Ch1_000.Down;
                }
            }
        }
        /// <summary>
        /// With eLang equal to ELang._4Jp this yields lang.Jp1_003.Down.
        /// </summary>
        public string Itm1_Down
        {
            get
            {
                switch (eLang)
                {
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
        /// Returns the entry object instead of one string, so a caller can read both Up and Down of
        /// item 1 from a single lookup tied to the language at that moment.
        /// </summary>
        public MMenuItm Itm1_Des
        {
            get
            {
                switch (eLang)
                {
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
        /// Same lookup as Itm1_Up, moved to entry 2; for example, ELang._5Ru gives lang.Ru2_004.Up.
        /// </summary>
        public string Itm2_Up
        {
            get
            {
                switch (eLang)
                {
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
        /// Languages without a case return lang.Ch2_000.Down, so every eLang value yields the Down
        /// member of some entry-2 field.
        /// </summary>
        public string Itm2_Down
        {
            get
            {
                switch (eLang)
                {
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
        /// eLang is read once per call, so the returned MMenuItm stays the one chosen then even if
        /// the language changes later; read the property again to follow a change.
        /// </summary>
        public MMenuItm Itm2_Des
        {
            get
            {
                switch (eLang)
                {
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
        /// For ELang._6Es this returns lang.Es3_005.Up. The three-digit suffix climbs with the case
        /// order, from _000 for _1Ch to _005 for _6Es.
        /// </summary>
        public string Itm3_Up
        {
            get
            {
                switch (eLang)
                {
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
        /// Adding a language means a new case here and in every other property, each pointing at
        /// that language's field for the same entry number.
        /// </summary>
        public string Itm3_Down
        {
            get
            {
                switch (eLang)
                {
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
        /// ELang._1Ch and every value without a case both resolve to lang.Ch3_000.
        /// </summary>
        public MMenuItm Itm3_Des
        {
            get
            {
                switch (eLang)
                {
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
        /// Worked case: eLang equal to ELang._3Fr picks lang.Fr4_002 and returns its Up string.
        /// </summary>
        public string Itm4_Up
        {
            get
            {
                switch (eLang)
                {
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
        /// <summary>
        /// For each listed language this reads the same entry as Itm4_Up, taking its Down member,
        /// so the two strings stay paired.
        /// </summary>
        public string Itm4_Down
        {
            get
            {
                switch (eLang)
                {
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
        /// Whole entry 4 for the current language; with ELang._2En that is lang.En4_001.
        /// </summary>
        public MMenuItm Itm4_Des
        {
            get
            {
                switch (eLang)
                {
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
        /// Each call runs the language lookup through Game1.logMgr again. When several strings of
        /// item 5 are needed together, one read of Itm5_Des gives them from a single choice.
        /// </summary>
        public string Itm5_Up
        {
            get
            {
                switch (eLang)
                {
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
        /// <summary>
        /// Entry 5, Down string; ELang._4Jp gives lang.Jp5_003.Down.
        /// </summary>
        public string Itm5_Down
        {
            get
            {
                switch (eLang)
                {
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
        /// Whole entry 5; ELang._5Ru gives lang.Ru5_004, and a value without a case gives
        /// lang.Ch5_000.
        /// </summary>
        public MMenuItm Itm5_Des
        {
            get
            {
                switch (eLang)
                {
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
        /// Entry 6, Up string; with ELang._1Ch this is lang.Ch6_000.Up.
        /// </summary>
        public string Itm6_Up
        {
            get
            {
                switch (eLang)
                {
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
        /// <summary>
        /// With ELang._6Es this returns lang.Es6_005.Down.
        /// </summary>
        public string Itm6_Down
        {
            get
            {
                switch (eLang)
                {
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
        /// Whole entry 6 for the current language; ELang._3Fr gives lang.Fr6_002.
        /// </summary>
        public MMenuItm Itm6_Des
        {
            get
            {
                switch (eLang)
                {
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
        /// Entry 7 is the last item entry; ELang._2En gives lang.En7_001.Up.
        /// </summary>
        public string Itm7_Up
        {
            get
            {
                switch (eLang)
                {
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
        /// Down string of entry 7; ELang._5Ru gives lang.Ru7_004.Down, and a value without a case
        /// gives lang.Ch7_000.Down.
        /// </summary>
        public string Itm7_Down
        {
            get
            {
                switch (eLang)
                {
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
        /// Whole entry 7 for the current language; with ELang._4Jp that is lang.Jp7_003.
        /// </summary>
        public MMenuItm Itm7_Des
        {
            get
            {
                switch (eLang)
                {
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
