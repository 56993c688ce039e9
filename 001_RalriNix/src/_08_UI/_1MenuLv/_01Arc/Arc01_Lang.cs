/*
 * Serves achievement-menu text in the player's chosen language from one Ctrl_Arc01 instance. Every
 * property reads eLang afresh from Game1.logMgr.MyGet, then switches over the six ELang values to
 * pick the matching entry of a group: 0 for the list heading, then 1, 2, 3 and 7 for the items.
 * The Up and Down properties return one string of that entry. The Des properties return the whole
 * MMenuItm, so a caller can read both strings from it. Nothing is cached, so a language change
 * shows on the next read.
 */
using AldeRen;
using AldeRen.MenuStr;

namespace RalriNix._08_UI._1MenuLv._01Arc
{
    /// <summary>
    /// 実績データ（多言語）
    /// </summary>
    public class Arc01_Lang
    {

        //=========================================================
        //引数取得
        AldeRen.ELang eLang { get { return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum; } }



        //=========================================================
        //宣言
        private AldeRen.MenuStr._1MenuLv._01Arc.Ctrl_Arc01 lang = new AldeRen.MenuStr._1MenuLv._01Arc.Ctrl_Arc01();


        //---------------------------------------------------------
        /// <summary>
        /// 一覧
        /// </summary>       
        public string Title_Up
        {
            // Picks the Up string of group 0 by language. The suffix on each entry name (_000 to
            // _005) runs in step with the ELang order _1Ch to _6Es. A new language therefore needs
            // a new case in every switch of this class and a matching entry in Ctrl_Arc01.
            get
            {
                // eLang is a property, not a stored field, so each call to this getter goes back
                // to Game1.logMgr.MyGet for the current setting.
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch0_000.Up;
                    case ELang._2En: return lang.En0_001.Up;
                    case ELang._3Fr: return lang.Fr0_002.Up;
                    case ELang._4Jp: return lang.Jp0_003.Up;
                    case ELang._5Ru: return lang.Ru0_004.Up;
                    case ELang._6Es: return lang.Es0_005.Up;

                    // An ELang value outside the six listed cases, such as an integer cast to
                    // ELang, gets the _1Ch heading instead of throwing.
                    default: return lang.Ch0_000.Up;
                }
            }
        }
        /// <summary>
        /// Same lookup as Title_Up, but it returns the Down string of the group 0 entry. Keep the
        /// two switches in step when adding a language.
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

                    // Unlisted ELang values fall back to the _1Ch Down string here as well.
                    default: return lang.Ch0_000.Down;
                }
            }
        }


        //---------------------------------------------------------
        /// <summary>
        /// タイトル1
        /// </summary>       
        public string Itm1_Up
        {
            // Up string of group 1 for the current language. Its cases read the same six entries
            // that Itm1_Des returns.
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
        /// Down string of group 1. The six cases mirror Itm1_Up entry for entry.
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
        /// Returns the whole group 1 entry rather than one string, so a caller can take both Up and
        /// Down from a single language lookup.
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

                    // Unlisted ELang values get the _1Ch group 1 entry.
                    default: return lang.Ch1_000;
                }
            }
        }


        //---------------------------------------------------------
        /// <summary>
        /// タイトル2
        /// </summary>       
        public string Itm2_Up
        {
            // Group 2 follows the same per-language pattern as group 1, reading entries Ch2_000 to
            // Es2_005.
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
        /// Down string of group 2, picked with the same six cases as Itm2_Up.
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
        /// Whole group 2 entry for the current language, for callers that need both strings from
        /// one lookup.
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


        //---------------------------------------------------------
        /// <summary>
        /// タイトル3
        /// </summary>       
        public string Itm3_Up
        {
            // Group 3 uses entries Ch3_000 to Es3_005 in the same language order.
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
        /// Down string of group 3, with the same case order as Itm3_Up.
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
        /// Whole group 3 entry for the current language.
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


        //---------------------------------------------------------
        /// <summary>
        /// エキストラ
        /// </summary>       
        public string Itm7_Up
        {
            // Group 7 follows straight after group 3. The group index lives only in the entry
            // names Ch7_000 to Es7_005, so this class reads no groups 4 to 6.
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
        /// Down string of group 7, with the same six cases as Itm7_Up.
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
        /// Whole group 7 entry for the current language, with the same fallback as the other Des
        /// properties.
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

                    // Unlisted ELang values get the _1Ch group 7 entry.
                    default: return lang.Ch7_000;
                }
            }
        }
    }
}
