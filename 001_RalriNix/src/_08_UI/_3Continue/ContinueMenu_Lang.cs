/*
 * Maps the game's current language setting to strings held in one Ctrl object, through a title
 * pair and seven item slots. Each getter rereads the language through eLang and switches over six
 * ELang cases. A change of setting therefore shows on the next read without rebuilding this
 * object. For each slot, _Up and _Down return one text of the matching MMenuItm, and _Des returns
 * the whole MMenuItm. A language value outside the six cases falls back to a Ch entry.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;



namespace RalriNix._08_UI._3Continue
{
    public class ContinueMenu_Lang
    {
        /// <summary>
        /// The member chosen follows a fixed pattern. The digit after the language prefix is the
        /// slot (0 for the title, 1 to 7 for items), and the suffix is the ELang number minus one.
        /// For example, ELang._4Jp with slot 2 gives Jp2_003.
        /// </summary>
        private AldeRen.MenuStr._3Continue.Ctrl lang = new AldeRen.MenuStr._3Continue.Ctrl();

        #region 语言设置
        /// <summary> 当前游戏语言种类
        /// </summary>
        AldeRen.ELang eLang
        {
            get
            {
                return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum;
            }
        }
        /// <summary>
        /// Upper title line; ContinueMenu appends ContinueCount - 1 to it, e.g. this text followed
        /// by 2 when ContinueCount is 3.
        /// </summary>
        public string Title_Up
        {
            get
            {
                // Each of the six cases picks that language's slot-0 entry, as the suffix pattern
                // above gives.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch0_000.Up;
                    case AldeRen.ELang._2En: return this.lang.En0_001.Up;
                    case AldeRen.ELang._3Fr: return this.lang.Fr0_002.Up;
                    case AldeRen.ELang._4Jp: return this.lang.Jp0_003.Up;
                    case AldeRen.ELang._5Ru: return this.lang.Ru0_004.Up;
                    case AldeRen.ELang._6Es: return this.lang.Es0_005.Up;
                    default: return this.lang.Ch0_000.Up;
                }
            }
        }
        /// <summary>
        /// Lower title line, read from the same slot-0 entry as Title_Up, so one entry per language
        /// supplies both title lines.
        /// </summary>
        public string Title_Down
        {
            get
            {
                // Same switch as Title_Up, reading Down instead of Up.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch0_000.Down;
                    case AldeRen.ELang._2En: return this.lang.En0_001.Down;
                    case AldeRen.ELang._3Fr: return this.lang.Fr0_002.Down;
                    case AldeRen.ELang._4Jp: return this.lang.Jp0_003.Down;
                    case AldeRen.ELang._5Ru: return this.lang.Ru0_004.Down;
                    case AldeRen.ELang._6Es: return this.lang.Es0_005.Down;
                    default: return this.lang.Ch0_000.Down;
                }
            }
        }

        /// <summary>
        /// Upper text of the first item, which ContinueMenu draws at p1 and also flashes while the
        /// continue delay runs.
        /// </summary>
        public string Itm1_Up
        {
            get
            {
                // Slot-1 entries; the case order matches Title_Up, so a language added there needs
                // a matching case here.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch1_000.Up;
                    case AldeRen.ELang._2En: return this.lang.En1_001.Up;
                    case AldeRen.ELang._3Fr: return this.lang.Fr1_002.Up;
                    case AldeRen.ELang._4Jp: return this.lang.Jp1_003.Up;
                    case AldeRen.ELang._5Ru: return this.lang.Ru1_004.Up;
                    case AldeRen.ELang._6Es: return this.lang.Es1_005.Up;
                    default: return this.lang.Ch1_000.Down;
                }
            }
        }
        /// <summary>
        /// Lower text of the first item, passed to Draw项 together with Itm1_Up; the flash uses only
        /// the upper text.
        /// </summary>
        public string Itm1_Down
        {
            get
            {
                // The fallback returns the Ch slot-1 Down text, as the listed Ch case does.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch1_000.Down; 
                    case AldeRen.ELang._2En: return this.lang.En1_001.Down;
                    case AldeRen.ELang._3Fr: return this.lang.Fr1_002.Down;
                    case AldeRen.ELang._4Jp: return this.lang.Jp1_003.Down;
                    case AldeRen.ELang._5Ru: return this.lang.Ru1_004.Down;
                    case AldeRen.ELang._6Es: return this.lang.Es1_005.Down;
                    default: return this.lang.Ch1_000.Down;
                }
            }
        }
        /// <summary>
        /// Returns the whole slot-1 entry, giving both texts from a single language lookup instead
        /// of two.
        /// </summary>
        public AldeRen.MenuStr.MMenuItm Itm1_Des
        {
            get
            {
                // Same selection as Itm1_Up and Itm1_Down, without picking a field.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch1_000; 
                    case AldeRen.ELang._2En: return this.lang.En1_001;
                    case AldeRen.ELang._3Fr: return this.lang.Fr1_002;
                    case AldeRen.ELang._4Jp: return this.lang.Jp1_003;
                    case AldeRen.ELang._5Ru: return this.lang.Ru1_004;
                    case AldeRen.ELang._6Es: return this.lang.Es1_005;
                    default: return this.lang.Ch1_000;
                }
            }
        }

        /// <summary>
        /// Upper text of the second item, drawn at p2 and flashed while the delay before
        /// Game1.Update_ResumeBeforeLevel runs.
        /// </summary>
        public string Itm2_Up
        {
            get
            {
                // Slot-2 entries, chosen by the same language-to-suffix pattern.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch2_000.Up; 
                    case AldeRen.ELang._2En: return this.lang.En2_001.Up;
                    case AldeRen.ELang._3Fr: return this.lang.Fr2_002.Up;
                    case AldeRen.ELang._4Jp: return this.lang.Jp2_003.Up;
                    case AldeRen.ELang._5Ru: return this.lang.Ru2_004.Up;
                    case AldeRen.ELang._6Es: return this.lang.Es2_005.Up;
                    default: return this.lang.Ch2_000.Down;
                }
            }
        }
        /// <summary>
        /// Lower text of the second item, drawn beside Itm2_Up by Draw项.
        /// </summary>
        public string Itm2_Down
        {
            get
            {
                // The fallback matches the Ch case, so unknown languages show the Ch slot-2 lower
                // text.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch2_000.Down;
                    case AldeRen.ELang._2En: return this.lang.En2_001.Down;
                    case AldeRen.ELang._3Fr: return this.lang.Fr2_002.Down;
                    case AldeRen.ELang._4Jp: return this.lang.Jp2_003.Down;
                    case AldeRen.ELang._5Ru: return this.lang.Ru2_004.Down;
                    case AldeRen.ELang._6Es: return this.lang.Es2_005.Down;
                    default: return this.lang.Ch2_000.Down;
                }
            }
        }
        /// <summary>
        /// Whole slot-2 entry from one language lookup.
        /// </summary>
        public AldeRen.MenuStr.MMenuItm Itm2_Des
        {
            get
            {
                // Same six cases as the other slot-2 getters.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch2_000; 
                    case AldeRen.ELang._2En: return this.lang.En2_001;
                    case AldeRen.ELang._3Fr: return this.lang.Fr2_002;
                    case AldeRen.ELang._4Jp: return this.lang.Jp2_003;
                    case AldeRen.ELang._5Ru: return this.lang.Ru2_004;
                    case AldeRen.ELang._6Es: return this.lang.Es2_005;
                    default: return this.lang.Ch2_000;
                }
            }
        }

        /// <summary>
        /// Slots 3 to 7 repeat the slot-1 pattern on entries *3_* to *7_*. ContinueMenu reads none
        /// of them, so editing them does not change its two-item screen.
        /// </summary>
        public string Itm3_Up
        {
            get
            {
                // ELang._1Ch to ELang._6Es map to suffixes _000 to _005 of the slot-3 entries.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch3_000.Up;
                    case AldeRen.ELang._2En: return this.lang.En3_001.Up;
                    case AldeRen.ELang._3Fr: return this.lang.Fr3_002.Up;
                    case AldeRen.ELang._4Jp: return this.lang.Jp3_003.Up;
                    case AldeRen.ELang._5Ru: return this.lang.Ru3_004.Up;
                    case AldeRen.ELang._6Es: return this.lang.Es3_005.Up;
                    default: return this.lang.Ch3_000.Down;
                }
            }
        }
        /// <summary>
        /// Lower text of slot 3.
        /// </summary>
        public string Itm3_Down
        {
            get
            {
                // The fallback returns the Ch slot-3 Down text, like the Ch case.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch3_000.Down;
                    case AldeRen.ELang._2En: return this.lang.En3_001.Down;
                    case AldeRen.ELang._3Fr: return this.lang.Fr3_002.Down;
                    case AldeRen.ELang._4Jp: return this.lang.Jp3_003.Down;
                    case AldeRen.ELang._5Ru: return this.lang.Ru3_004.Down;
                    case AldeRen.ELang._6Es: return this.lang.Es3_005.Down;
                    default: return this.lang.Ch3_000.Down;
                }
            }
        }
        /// <summary>
        /// Whole slot-3 entry.
        /// </summary>
        public AldeRen.MenuStr.MMenuItm Itm3_Des
        {
            get
            {
                // Same language cases as the slot-3 text getters.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch3_000; 
                    case AldeRen.ELang._2En: return this.lang.En3_001;
                    case AldeRen.ELang._3Fr: return this.lang.Fr3_002;
                    case AldeRen.ELang._4Jp: return this.lang.Jp3_003;
                    case AldeRen.ELang._5Ru: return this.lang.Ru3_004;
                    case AldeRen.ELang._6Es: return this.lang.Es3_005;
                    default: return this.lang.Ch3_000;
                }
            }
        }

        /// <summary>
        /// Upper text of slot 4, from the *4_* entries.
        /// </summary>
        public string Itm4_Up
        {
            get
            {
                // Suffix pattern as above, e.g. ELang._5Ru gives Ru4_004.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch4_000.Up;
                    case AldeRen.ELang._2En: return this.lang.En4_001.Up;
                    case AldeRen.ELang._3Fr: return this.lang.Fr4_002.Up;
                    case AldeRen.ELang._4Jp: return this.lang.Jp4_003.Up;
                    case AldeRen.ELang._5Ru: return this.lang.Ru4_004.Up;
                    case AldeRen.ELang._6Es: return this.lang.Es4_005.Up;
                    default: return this.lang.Ch4_000.Down;
                }
            }
        }
        /// <summary>
        /// Lower text of slot 4.
        /// </summary>
        public string Itm4_Down
        {
            get
            {
                // The fallback is the Ch slot-4 Down text.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch4_000.Down;
                    case AldeRen.ELang._2En: return this.lang.En4_001.Down;
                    case AldeRen.ELang._3Fr: return this.lang.Fr4_002.Down;
                    case AldeRen.ELang._4Jp: return this.lang.Jp4_003.Down;
                    case AldeRen.ELang._5Ru: return this.lang.Ru4_004.Down;
                    case AldeRen.ELang._6Es: return this.lang.Es4_005.Down;
                    default: return this.lang.Ch4_000.Down;
                }
            }
        }
        /// <summary>
        /// Whole slot-4 entry.
        /// </summary>
        public AldeRen.MenuStr.MMenuItm Itm4_Des
        {
            get
            {
                // Same six cases as the slot-4 text getters.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch4_000; 
                    case AldeRen.ELang._2En: return this.lang.En4_001;
                    case AldeRen.ELang._3Fr: return this.lang.Fr4_002;
                    case AldeRen.ELang._4Jp: return this.lang.Jp4_003;
                    case AldeRen.ELang._5Ru: return this.lang.Ru4_004;
                    case AldeRen.ELang._6Es: return this.lang.Es4_005;
                    default: return this.lang.Ch4_000;
                }
            }
        }

        /// <summary>
        /// Upper text of slot 5, from the *5_* entries.
        /// </summary>
        public string Itm5_Up
        {
            get
            {
                // e.g. ELang._3Fr gives Fr5_002.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch5_000.Up;
                    case AldeRen.ELang._2En: return this.lang.En5_001.Up;
                    case AldeRen.ELang._3Fr: return this.lang.Fr5_002.Up;
                    case AldeRen.ELang._4Jp: return this.lang.Jp5_003.Up;
                    case AldeRen.ELang._5Ru: return this.lang.Ru5_004.Up;
                    case AldeRen.ELang._6Es: return this.lang.Es5_005.Up;
                    default: return this.lang.Ch5_000.Down;
                }
            }
        }
        /// <summary>
        /// Lower text of slot 5.
        /// </summary>
        public string Itm5_Down
        {
            get
            {
                // The fallback is the Ch slot-5 Down text.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch5_000.Down;
                    case AldeRen.ELang._2En: return this.lang.En5_001.Down;
                    case AldeRen.ELang._3Fr: return this.lang.Fr5_002.Down;
                    case AldeRen.ELang._4Jp: return this.lang.Jp5_003.Down;
                    case AldeRen.ELang._5Ru: return this.lang.Ru5_004.Down;
                    case AldeRen.ELang._6Es: return this.lang.Es5_005.Down;
                    default: return this.lang.Ch5_000.Down;
                }
            }
        }
        /// <summary>
        /// Whole slot-5 entry.
        /// </summary>
        public AldeRen.MenuStr.MMenuItm Itm5_Des
        {
            get
            {
                // Same cases as the slot-5 text getters.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch5_000; 
                    case AldeRen.ELang._2En: return this.lang.En5_001;
                    case AldeRen.ELang._3Fr: return this.lang.Fr5_002;
                    case AldeRen.ELang._4Jp: return this.lang.Jp5_003;
                    case AldeRen.ELang._5Ru: return this.lang.Ru5_004;
                    case AldeRen.ELang._6Es: return this.lang.Es5_005;
                    default: return this.lang.Ch5_000;
                }
            }
        }

        /// <summary>
        /// Upper text of slot 6, from the *6_* entries.
        /// </summary>
        public string Itm6_Up
        {
            get
            {
                // e.g. ELang._2En gives En6_001.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch6_000.Up;
                    case AldeRen.ELang._2En: return this.lang.En6_001.Up;
                    case AldeRen.ELang._3Fr: return this.lang.Fr6_002.Up;
                    case AldeRen.ELang._4Jp: return this.lang.Jp6_003.Up;
                    case AldeRen.ELang._5Ru: return this.lang.Ru6_004.Up;
                    case AldeRen.ELang._6Es: return this.lang.Es6_005.Up;
                    default: return this.lang.Ch6_000.Down;
                }
            }
        }
        /// <summary>
        /// Lower text of slot 6.
        /// </summary>
        public string Itm6_Down
        {
            get
            {
                // The fallback is the Ch slot-6 Down text.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch6_000.Down;
                    case AldeRen.ELang._2En: return this.lang.En6_001.Down;
                    case AldeRen.ELang._3Fr: return this.lang.Fr6_002.Down;
                    case AldeRen.ELang._4Jp: return this.lang.Jp6_003.Down;
                    case AldeRen.ELang._5Ru: return this.lang.Ru6_004.Down;
                    case AldeRen.ELang._6Es: return this.lang.Es6_005.Down;
                    default: return this.lang.Ch6_000.Down;
                }
            }
        }
        /// <summary>
        /// Whole slot-6 entry.
        /// </summary>
        public AldeRen.MenuStr.MMenuItm Itm6_Des
        {
            get
            {
                // Same cases as the slot-6 text getters.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch6_000; 
                    case AldeRen.ELang._2En: return this.lang.En6_001;
                    case AldeRen.ELang._3Fr: return this.lang.Fr6_002;
                    case AldeRen.ELang._4Jp: return this.lang.Jp6_003;
                    case AldeRen.ELang._5Ru: return this.lang.Ru6_004;
                    case AldeRen.ELang._6Es: return this.lang.Es6_005;
                    default: return this.lang.Ch6_000;
                }
            }
        }

        /// <summary>
        /// Upper text of slot 7, the last slot, from the *7_* entries.
        /// </summary>
        public string Itm7_Up
        {
            get
            {
                // e.g. ELang._6Es gives Es7_005.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch7_000.Up;
                    case AldeRen.ELang._2En: return this.lang.En7_001.Up;
                    case AldeRen.ELang._3Fr: return this.lang.Fr7_002.Up;
                    case AldeRen.ELang._4Jp: return this.lang.Jp7_003.Up;
                    case AldeRen.ELang._5Ru: return this.lang.Ru7_004.Up;
                    case AldeRen.ELang._6Es: return this.lang.Es7_005.Up;
                    default: return this.lang.Ch7_000.Down;
                }
            }
        }
        /// <summary>
        /// Lower text of slot 7.
        /// </summary>
        public string Itm7_Down
        {
            get
            {
                // The fallback is the Ch slot-7 Down text.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch7_000.Down;
                    case AldeRen.ELang._2En: return this.lang.En7_001.Down;
                    case AldeRen.ELang._3Fr: return this.lang.Fr7_002.Down;
                    case AldeRen.ELang._4Jp: return this.lang.Jp7_003.Down;
                    case AldeRen.ELang._5Ru: return this.lang.Ru7_004.Down;
                    case AldeRen.ELang._6Es: return this.lang.Es7_005.Down;
                    default: return this.lang.Ch7_000.Down;
                }
            }
        }
        /// <summary>
        /// Whole slot-7 entry.
        /// </summary>
        public AldeRen.MenuStr.MMenuItm Itm7_Des
        {
            get
            {
                // Same cases as the slot-7 text getters.
                switch (eLang)
                {
                    case AldeRen.ELang._1Ch: return this.lang.Ch7_000; 
                    case AldeRen.ELang._2En: return this.lang.En7_001;
                    case AldeRen.ELang._3Fr: return this.lang.Fr7_002;
                    case AldeRen.ELang._4Jp: return this.lang.Jp7_003;
                    case AldeRen.ELang._5Ru: return this.lang.Ru7_004;
                    case AldeRen.ELang._6Es: return this.lang.Es7_005;
                    default: return this.lang.Ch7_000;
                }
            }
        }
        #endregion
    }
}
