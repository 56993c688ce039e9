
/*
 * Supplies the localized text for the options menu: a title pair and seven item entries, each
 * offered as an Up string, a Down string and, for items, the whole MMenuItm. Every property
 * re-reads the current language from Game1.logMgr.MyGet.GetStr_6_3_Language_Enum on each access
 * and switches over the six ELang cases to pick the matching entry from the Ctrl instance in lang.
 * Nothing is cached, so a language change stored in the log manager shows up on the next read with
 * no call needed here.
 */
using AldeRen;
using AldeRen.MenuStr;
using AldeRen.MenuStr._1MenuLv._05Options;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    internal class Options_Lang
    {
        /// <summary>
        /// Evaluated on every property read, so a frame that reads several properties does one
        /// settings lookup per read; the value is never kept in this class.
        /// </summary>
        private ELang eLang { get { return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum; } }
        /// <summary>
        /// Entries are named by row and language: the digit after the language prefix is the row (0
        /// for the title, 1 to 7 for items), and the suffix 000 to 005 follows the ELang order Ch,
        /// En, Fr, Jp, Ru, Es. An ELang value outside the six cases falls back to the Ch entry.
        /// </summary>
        public string Title_Up { get { switch (eLang) {case ELang._1Ch: return lang.Ch0_000.Up; case ELang._2En: return lang.En0_001.Up; case ELang._3Fr: return lang.Fr0_002.Up; case ELang._4Jp: return lang.Jp0_003.Up; case ELang._5Ru: return lang.Ru0_004.Up; case ELang._6Es: return lang.Es0_005.Up; default: return lang.Ch0_000.Up; } } }
        /// <summary>
        /// Same language choice as Title_Up, but it returns the Down string of the row 0 entry.
        /// </summary>
        public string Title_Down { get { switch (eLang) { case ELang._1Ch: return lang.Ch0_000.Down; case ELang._2En: return lang.En0_001.Down; case ELang._3Fr: return lang.Fr0_002.Down; case ELang._4Jp: return lang.Jp0_003.Down; case ELang._5Ru: return lang.Ru0_004.Down; case ELang._6Es: return lang.Es0_005.Down; default: return lang.Ch0_000.Down; } } }

        /// <summary>
        /// Item rows follow the title's pattern with their own row digit; for example, with the
        /// language set to ELang._3Fr, Itm1_Up returns lang.Fr1_002.Up and Itm1_Down returns
        /// lang.Fr1_002.Down.
        /// </summary>
        public string Itm1_Up { get { switch (eLang) { case ELang._1Ch: return lang.Ch1_000.Up; case ELang._2En: return lang.En1_001.Up; case ELang._3Fr: return lang.Fr1_002.Up; case ELang._4Jp: return lang.Jp1_003.Up; case ELang._5Ru: return lang.Ru1_004.Up; case ELang._6Es: return lang.Es1_005.Up; default: return lang.Ch1_000.Down; } } }
        public string Itm1_Down { get { switch (eLang) {case ELang._1Ch: return lang.Ch1_000.Down; case ELang._2En: return lang.En1_001.Down; case ELang._3Fr: return lang.Fr1_002.Down; case ELang._4Jp: return lang.Jp1_003.Down; case ELang._5Ru: return lang.Ru1_004.Down; case ELang._6Es: return lang.Es1_005.Down; default: return lang.Ch1_000.Down; } } }
        /// <summary>
        /// Returns the whole MMenuItm for the current language, so a caller can take Up and Down
        /// from one object chosen by a single language read instead of two reads that could fall on
        /// either side of a language change.
        /// </summary>
        public MMenuItm Itm1_Des { get { switch (eLang) {case ELang._1Ch: return lang.Ch1_000; case ELang._2En: return lang.En1_001; case ELang._3Fr: return lang.Fr1_002; case ELang._4Jp: return lang.Jp1_003; case ELang._5Ru: return lang.Ru1_004; case ELang._6Es: return lang.Es1_005; default: return lang.Ch1_000; } } }
        /// <summary>
        /// Items 2 to 7 repeat item 1's trio of properties with their own row digit; adding a
        /// language means adding a case to all 23 switches in this class.
        /// </summary>
        public string Itm2_Up { get { switch (eLang) { case ELang._1Ch: return lang.Ch2_000.Up; case ELang._2En: return lang.En2_001.Up; case ELang._3Fr: return lang.Fr2_002.Up; case ELang._4Jp: return lang.Jp2_003.Up; case ELang._5Ru: return lang.Ru2_004.Up; case ELang._6Es: return lang.Es2_005.Up; default: return lang.Ch2_000.Down; } } }
        public string Itm2_Down { get { switch (eLang) { case ELang._1Ch: return lang.Ch2_000.Down; case ELang._2En: return lang.En2_001.Down; case ELang._3Fr: return lang.Fr2_002.Down; case ELang._4Jp: return lang.Jp2_003.Down; case ELang._5Ru: return lang.Ru2_004.Down; case ELang._6Es: return lang.Es2_005.Down; default: return lang.Ch2_000.Down; } } }
        public MMenuItm Itm2_Des { get { switch (eLang) { case ELang._1Ch: return lang.Ch2_000; case ELang._2En: return lang.En2_001; case ELang._3Fr: return lang.Fr2_002; case ELang._4Jp: return lang.Jp2_003; case ELang._5Ru: return lang.Ru2_004; case ELang._6Es: return lang.Es2_005; default: return lang.Ch2_000; } } }
        public string Itm3_Up { get { switch (eLang) { case ELang._1Ch: return lang.Ch3_000.Up; case ELang._2En: return lang.En3_001.Up; case ELang._3Fr: return lang.Fr3_002.Up; case ELang._4Jp: return lang.Jp3_003.Up; case ELang._5Ru: return lang.Ru3_004.Up; case ELang._6Es: return lang.Es3_005.Up; default: return lang.Ch3_000.Down; } } }
        public string Itm3_Down { get { switch (eLang) { case ELang._1Ch: return lang.Ch3_000.Down; case ELang._2En: return lang.En3_001.Down; case ELang._3Fr: return lang.Fr3_002.Down; case ELang._4Jp: return lang.Jp3_003.Down; case ELang._5Ru: return lang.Ru3_004.Down; case ELang._6Es: return lang.Es3_005.Down; default: return lang.Ch3_000.Down; } } }
        public MMenuItm Itm3_Des { get { switch (eLang) { case ELang._1Ch: return lang.Ch3_000; case ELang._2En: return lang.En3_001; case ELang._3Fr: return lang.Fr3_002; case ELang._4Jp: return lang.Jp3_003; case ELang._5Ru: return lang.Ru3_004; case ELang._6Es: return lang.Es3_005; default: return lang.Ch3_000; } } }
        public string Itm4_Up { get { switch (eLang) { case ELang._1Ch: return lang.Ch4_000.Up; case ELang._2En: return lang.En4_001.Up; case ELang._3Fr: return lang.Fr4_002.Up; case ELang._4Jp: return lang.Jp4_003.Up; case ELang._5Ru: return lang.Ru4_004.Up; case ELang._6Es: return lang.Es4_005.Up; default: return lang.Ch4_000.Down; } } }
        public string Itm4_Down { get { switch (eLang) { case ELang._1Ch: return lang.Ch4_000.Down; case ELang._2En: return lang.En4_001.Down; case ELang._3Fr: return lang.Fr4_002.Down; case ELang._4Jp: return lang.Jp4_003.Down; case ELang._5Ru: return lang.Ru4_004.Down; case ELang._6Es: return lang.Es4_005.Down; default: return lang.Ch4_000.Down; } } }
        public MMenuItm Itm4_Des { get { switch (eLang) { case ELang._1Ch: return lang.Ch4_000; case ELang._2En: return lang.En4_001; case ELang._3Fr: return lang.Fr4_002; case ELang._4Jp: return lang.Jp4_003; case ELang._5Ru: return lang.Ru4_004; case ELang._6Es: return lang.Es4_005; default: return lang.Ch4_000; } } }
        public string Itm5_Up { get { switch (eLang) { case ELang._1Ch: return lang.Ch5_000.Up; case ELang._2En: return lang.En5_001.Up; case ELang._3Fr: return lang.Fr5_002.Up; case ELang._4Jp: return lang.Jp5_003.Up; case ELang._5Ru: return lang.Ru5_004.Up; case ELang._6Es: return lang.Es5_005.Up; default: return lang.Ch5_000.Down; } } }
        public string Itm5_Down { get { switch (eLang) { case ELang._1Ch: return lang.Ch5_000.Down; case ELang._2En: return lang.En5_001.Down; case ELang._3Fr: return lang.Fr5_002.Down; case ELang._4Jp: return lang.Jp5_003.Down; case ELang._5Ru: return lang.Ru5_004.Down; case ELang._6Es: return lang.Es5_005.Down; default: return lang.Ch5_000.Down; } } }
        public MMenuItm Itm5_Des { get { switch (eLang) { case ELang._1Ch: return lang.Ch5_000; case ELang._2En: return lang.En5_001; case ELang._3Fr: return lang.Fr5_002; case ELang._4Jp: return lang.Jp5_003; case ELang._5Ru: return lang.Ru5_004; case ELang._6Es: return lang.Es5_005; default: return lang.Ch5_000; } } }
        public string Itm6_Up { get { switch (eLang) { case ELang._1Ch: return lang.Ch6_000.Up; case ELang._2En: return lang.En6_001.Up; case ELang._3Fr: return lang.Fr6_002.Up; case ELang._4Jp: return lang.Jp6_003.Up; case ELang._5Ru: return lang.Ru6_004.Up; case ELang._6Es: return lang.Es6_005.Up; default: return lang.Ch6_000.Down; } } }
        public string Itm6_Down { get { switch (eLang) { case ELang._1Ch: return lang.Ch6_000.Down; case ELang._2En: return lang.En6_001.Down; case ELang._3Fr: return lang.Fr6_002.Down; case ELang._4Jp: return lang.Jp6_003.Down; case ELang._5Ru: return lang.Ru6_004.Down; case ELang._6Es: return lang.Es6_005.Down; default: return lang.Ch6_000.Down; } } }
        public MMenuItm Itm6_Des { get { switch (eLang) { case ELang._1Ch: return lang.Ch6_000; case ELang._2En: return lang.En6_001; case ELang._3Fr: return lang.Fr6_002; case ELang._4Jp: return lang.Jp6_003; case ELang._5Ru: return lang.Ru6_004; case ELang._6Es: return lang.Es6_005; default: return lang.Ch6_000; } } }
        public string Itm7_Up { get { switch (eLang) { case ELang._1Ch: return lang.Ch7_000.Up; case ELang._2En: return lang.En7_001.Up; case ELang._3Fr: return lang.Fr7_002.Up; case ELang._4Jp: return lang.Jp7_003.Up; case ELang._5Ru: return lang.Ru7_004.Up; case ELang._6Es: return lang.Es7_005.Up; default: return lang.Ch7_000.Down; } } }
        public string Itm7_Down { get { switch (eLang) { case ELang._1Ch: return lang.Ch7_000.Down; case ELang._2En: return lang.En7_001.Down; case ELang._3Fr: return lang.Fr7_002.Down; case ELang._4Jp: return lang.Jp7_003.Down; case ELang._5Ru: return lang.Ru7_004.Down; case ELang._6Es: return lang.Es7_005.Down; default: return lang.Ch7_000.Down; } } }
        public MMenuItm Itm7_Des { get { switch (eLang) { case ELang._1Ch: return lang.Ch7_000; case ELang._2En: return lang.En7_001; case ELang._3Fr: return lang.Fr7_002; case ELang._4Jp: return lang.Jp7_003; case ELang._5Ru: return lang.Ru7_004; case ELang._6Es: return lang.Es7_005; default: return lang.Ch7_000; } } }

    /// <summary>
    /// Created with each Options_Lang and shared by every property, which only read from it.
    /// </summary>
    private AldeRen.MenuStr._1MenuLv._05Options.Ctrl lang = new Ctrl();
    }
}
