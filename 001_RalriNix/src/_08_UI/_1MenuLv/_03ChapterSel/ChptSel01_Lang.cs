/*
 * Gives the menu screen its localized texts, picked by the language setting stored in logMgr. Each
 * property switches on that setting and returns the matching entry from a Ctrl_ChptSel01 instance.
 * Each entry has an Up and a Down string, and the Des properties return the whole MMenuItm. Any
 * language value not listed falls back to the _1Ch entry of the same group. The setting is read
 * fresh on every property access, so a language change shows up on the next frame without
 * rebuilding this object.
 */
using AldeRen.MenuStr;
using AldeRen.MenuStr._1MenuLv._03ChapterSel;

namespace RalriNix._08_UI._1MenuLv._03ChapterSel
{
	public class ChptSel01_Lang
	{
		/// <summary>
		/// This single instance holds every language's entries. The prefix picks the language, the
		/// digit picks the group (0 for the title, 1 to 7 for the items), and the suffix matches
		/// the language's position in the switch.
		/// </summary>
		Ctrl_ChptSel01 lang = new Ctrl_ChptSel01();


		/// <summary>
		/// Not cached, so every property below sees the current language each time it is read.
		/// </summary>
		private AldeRen.ELang eLang
		{
			get => Game1.logMgr.MyGet.GetStr_6_3_Language_Enum;
		}

		/// <summary>
		/// Upper title line, read from the group 0 entry for the current language.
		/// </summary>
		public string Title_Up
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch0_000.Up;
					case AldeRen.ELang._2En:
						return lang.En0_001.Up;
					case AldeRen.ELang._3Fr:
						return lang.Fr0_002.Up;
					case AldeRen.ELang._4Jp:
						return lang.Jp0_003.Up;
					case AldeRen.ELang._5Ru:
						return lang.Ru0_004.Up;
					case AldeRen.ELang._6Es:
						return lang.Es0_005.Up;
					default:
						return lang.Ch0_000.Up;
				}
			}
		}
		/// <summary>
		/// Lower title line, read from the same group 0 entry as Title_Up.
		/// </summary>
		public string Title_Down
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch0_000.Down;
					case AldeRen.ELang._2En:
						return lang.En0_001.Down;
					case AldeRen.ELang._3Fr:
						return lang.Fr0_002.Down;
					case AldeRen.ELang._4Jp:
						return lang.Jp0_003.Down;
					case AldeRen.ELang._5Ru:
						return lang.Ru0_004.Down;
					case AldeRen.ELang._6Es:
						return lang.Es0_005.Down;
					default:
						return lang.Ch0_000.Down;
				}
			}
		}

		/// <summary>
		/// Upper label of the first item, taken from the group 1 entry. An unlisted language uses
		/// the _1Ch group 1 entry.
		/// </summary>
		public string Itm1_Up
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch1_000.Up;
					case AldeRen.ELang._2En:
						return lang.En1_001.Up;
					case AldeRen.ELang._3Fr:
						return lang.Fr1_002.Up;
					case AldeRen.ELang._4Jp:
						return lang.Jp1_003.Up;
					case AldeRen.ELang._5Ru:
						return lang.Ru1_004.Up;
					case AldeRen.ELang._6Es:
						return lang.Es1_005.Up;
					default:
						return lang.Ch1_000.Down;
				}
			}
		}
		/// <summary>
		/// Lower label of the first item, read from the same group 1 entries as Itm1_Up.
		/// </summary>
		public string Itm1_Down
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch1_000.Down;
					case AldeRen.ELang._2En:
						return lang.En1_001.Down;
					case AldeRen.ELang._3Fr:
						return lang.Fr1_002.Down;
					case AldeRen.ELang._4Jp:
						return lang.Jp1_003.Down;
					case AldeRen.ELang._5Ru:
						return lang.Ru1_004.Down;
					case AldeRen.ELang._6Es:
						return lang.Es1_005.Down;
					default:
						return lang.Ch1_000.Down;
				}
			}
		}
		/// <summary>
		/// Returns the whole group 1 entry rather than a single string. Draw_Des receives it and
		/// shows the first item's description.
		/// </summary>
		public MMenuItm Itm1_Des
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch1_000; 
					case AldeRen.ELang._2En:
						return lang.En1_001;
					case AldeRen.ELang._3Fr:
						return lang.Fr1_002;
					case AldeRen.ELang._4Jp:
						return lang.Jp1_003;
					case AldeRen.ELang._5Ru:
						return lang.Ru1_004;
					case AldeRen.ELang._6Es:
						return lang.Es1_005;
					default:
						return lang.Ch1_000;
				}
			}
		}

		/// <summary>
		/// Upper label of the second item, from the group 2 entries. It follows the same mapping
		/// and fallback as the group 1 properties.
		/// </summary>
		public string Itm2_Up
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch2_000.Up;
					case AldeRen.ELang._2En:
						return lang.En2_001.Up;
					case AldeRen.ELang._3Fr:
						return lang.Fr2_002.Up;
					case AldeRen.ELang._4Jp:
						return lang.Jp2_003.Up;
					case AldeRen.ELang._5Ru:
						return lang.Ru2_004.Up;
					case AldeRen.ELang._6Es:
						return lang.Es2_005.Up;
					default:
						return lang.Ch2_000.Down;
				}
			}
		}
		/// <summary>
		/// Lower label of the second item, taken from the group 2 entries.
		/// </summary>
		public string Itm2_Down
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch2_000.Down;
					case AldeRen.ELang._2En:
						return lang.En2_001.Down;
					case AldeRen.ELang._3Fr:
						return lang.Fr2_002.Down;
					case AldeRen.ELang._4Jp:
						return lang.Jp2_003.Down;
					case AldeRen.ELang._5Ru:
						return lang.Ru2_004.Down;
					case AldeRen.ELang._6Es:
						return lang.Es2_005.Down;
					default:
						return lang.Ch2_000.Down;
				}
			}
		}
		/// <summary>
		/// Whole group 2 entry, passed to Draw_Des for the second item's description.
		/// </summary>
		public MMenuItm Itm2_Des
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch2_000;
					case AldeRen.ELang._2En:
						return lang.En2_001;
					case AldeRen.ELang._3Fr:
						return lang.Fr2_002;
					case AldeRen.ELang._4Jp:
						return lang.Jp2_003;
					case AldeRen.ELang._5Ru:
						return lang.Ru2_004;
					case AldeRen.ELang._6Es:
						return lang.Es2_005;
					default:
						return lang.Ch2_000;
				}
			}
		}

		/// <summary>
		/// Upper label of the third item, from the group 3 entries. Any language outside the six
		/// listed uses the _1Ch entry.
		/// </summary>
		public string Itm3_Up
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch3_000.Up;
					case AldeRen.ELang._2En:
						return lang.En3_001.Up;
					case AldeRen.ELang._3Fr:
						return lang.Fr3_002.Up;
					case AldeRen.ELang._4Jp:
						return lang.Jp3_003.Up;
					case AldeRen.ELang._5Ru:
						return lang.Ru3_004.Up;
					case AldeRen.ELang._6Es:
						return lang.Es3_005.Up;
					default:
						return lang.Ch3_000.Down;
				}
			}
		}
		/// <summary>
		/// Lower label of the third item, taken from the group 3 entries.
		/// </summary>
		public string Itm3_Down
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch3_000.Down;
					case AldeRen.ELang._2En:
						return lang.En3_001.Down;
					case AldeRen.ELang._3Fr:
						return lang.Fr3_002.Down;
					case AldeRen.ELang._4Jp:
						return lang.Jp3_003.Down;
					case AldeRen.ELang._5Ru:
						return lang.Ru3_004.Down;
					case AldeRen.ELang._6Es:
						return lang.Es3_005.Down;
					default:
						return lang.Ch3_000.Down;
				}
			}
		}
		/// <summary>
		/// Whole group 3 entry, passed to Draw_Des when the third item is hovered or selected by
		/// keyboard.
		/// </summary>
		public MMenuItm Itm3_Des
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch3_000;
					case AldeRen.ELang._2En:
						return lang.En3_001;
					case AldeRen.ELang._3Fr:
						return lang.Fr3_002;
					case AldeRen.ELang._4Jp:
						return lang.Jp3_003;
					case AldeRen.ELang._5Ru:
						return lang.Ru3_004;
					case AldeRen.ELang._6Es:
						return lang.Es3_005;
					default:
						return lang.Ch3_000;
				}
			}
		}


		/// <summary>
		/// Groups 4, 5 and 6 follow the same six-way mapping and fallback as the other groups. The
		/// ChptSel01 screen does not read them.
		/// </summary>
		public string Itm4_Up
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch4_000.Up;
					case AldeRen.ELang._2En:
						return lang.En4_001.Up;
					case AldeRen.ELang._3Fr:
						return lang.Fr4_002.Up;
					case AldeRen.ELang._4Jp:
						return lang.Jp4_003.Up;
					case AldeRen.ELang._5Ru:
						return lang.Ru4_004.Up;
					case AldeRen.ELang._6Es:
						return lang.Es4_005.Up;
					default:
						return lang.Ch4_000.Down;
				}
			}
		}
		/// <summary>
		/// Lower label of group 4, taken from the group 4 entries.
		/// </summary>
		public string Itm4_Down
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch4_000.Down;
					case AldeRen.ELang._2En:
						return lang.En4_001.Down;
					case AldeRen.ELang._3Fr:
						return lang.Fr4_002.Down;
					case AldeRen.ELang._4Jp:
						return lang.Jp4_003.Down;
					case AldeRen.ELang._5Ru:
						return lang.Ru4_004.Down;
					case AldeRen.ELang._6Es:
						return lang.Es4_005.Down;
					default:
						return lang.Ch4_000.Down;
				}
			}
		}
		/// <summary>
		/// Whole group 4 entry, for use as a description.
		/// </summary>
		public MMenuItm Itm4_Des
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch4_000; 
					case AldeRen.ELang._2En:
						return lang.En4_001;
					case AldeRen.ELang._3Fr:
						return lang.Fr4_002;
					case AldeRen.ELang._4Jp:
						return lang.Jp4_003;
					case AldeRen.ELang._5Ru:
						return lang.Ru4_004;
					case AldeRen.ELang._6Es:
						return lang.Es4_005;
					default:
						return lang.Ch4_000;
				}
			}
		}


		/// <summary>
		/// Upper label of group 5, with the same fallback to the _1Ch entry.
		/// </summary>
		public string Itm5_Up
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch5_000.Up;
					case AldeRen.ELang._2En:
						return lang.En5_001.Up;
					case AldeRen.ELang._3Fr:
						return lang.Fr5_002.Up;
					case AldeRen.ELang._4Jp:
						return lang.Jp5_003.Up;
					case AldeRen.ELang._5Ru:
						return lang.Ru5_004.Up;
					case AldeRen.ELang._6Es:
						return lang.Es5_005.Up;
					default:
						return lang.Ch5_000.Down;
				}
			}
		}
		/// <summary>
		/// Lower label of group 5, taken from the group 5 entries.
		/// </summary>
		public string Itm5_Down
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch5_000.Down;
					case AldeRen.ELang._2En:
						return lang.En5_001.Down;
					case AldeRen.ELang._3Fr:
						return lang.Fr5_002.Down;
					case AldeRen.ELang._4Jp:
						return lang.Jp5_003.Down;
					case AldeRen.ELang._5Ru:
						return lang.Ru5_004.Down;
					case AldeRen.ELang._6Es:
						return lang.Es5_005.Down;
					default:
						return lang.Ch5_000.Down;
				}
			}
		}
		/// <summary>
		/// Whole group 5 entry, for use as a description.
		/// </summary>
		public MMenuItm Itm5_Des
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch5_000;
					case AldeRen.ELang._2En:
						return lang.En5_001;
					case AldeRen.ELang._3Fr:
						return lang.Fr5_002;
					case AldeRen.ELang._4Jp:
						return lang.Jp5_003;
					case AldeRen.ELang._5Ru:
						return lang.Ru5_004;
					case AldeRen.ELang._6Es:
						return lang.Es5_005;
					default:
						return lang.Ch5_000;
				}
			}
		}



		/// <summary>
		/// Upper label of group 6, taken from the group 6 entries.
		/// </summary>
		public string Itm6_Up
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch6_000.Up;
					case AldeRen.ELang._2En:
						return lang.En6_001.Up;
					case AldeRen.ELang._3Fr:
						return lang.Fr6_002.Up;
					case AldeRen.ELang._4Jp:
						return lang.Jp6_003.Up;
					case AldeRen.ELang._5Ru:
						return lang.Ru6_004.Up;
					case AldeRen.ELang._6Es:
						return lang.Es6_005.Up;
					default:
						return lang.Ch6_000.Down;
				}
			}
		}
		/// <summary>
		/// Lower label of group 6, taken from the group 6 entries.
		/// </summary>
		public string Itm6_Down
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch6_000.Down;
					case AldeRen.ELang._2En:
						return lang.En6_001.Down;
					case AldeRen.ELang._3Fr:
						return lang.Fr6_002.Down;
					case AldeRen.ELang._4Jp:
						return lang.Jp6_003.Down;
					case AldeRen.ELang._5Ru:
						return lang.Ru6_004.Down;
					case AldeRen.ELang._6Es:
						return lang.Es6_005.Down;
					default:
						return lang.Ch6_000.Down;
				}
			}
		}
		/// <summary>
		/// Whole group 6 entry, for use as a description.
		/// </summary>
		public MMenuItm Itm6_Des
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch6_000;
					case AldeRen.ELang._2En:
						return lang.En6_001;
					case AldeRen.ELang._3Fr:
						return lang.Fr6_002;
					case AldeRen.ELang._4Jp:
						return lang.Jp6_003;
					case AldeRen.ELang._5Ru:
						return lang.Ru6_004;
					case AldeRen.ELang._6Es:
						return lang.Es6_005;
					default:
						return lang.Ch6_000;
				}
			}
		}


		/// <summary>
		/// Upper label of the back entry. The number 7 matches the selNum value and the isBg7 flag
		/// in the menu code, not a seventh place on screen.
		/// </summary>
		public string Itm7_Up
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch7_000.Up;
					case AldeRen.ELang._2En:
						return lang.En7_001.Up;
					case AldeRen.ELang._3Fr:
						return lang.Fr7_002.Up;
					case AldeRen.ELang._4Jp:
						return lang.Jp7_003.Up;
					case AldeRen.ELang._5Ru:
						return lang.Ru7_004.Up;
					case AldeRen.ELang._6Es:
						return lang.Es7_005.Up;
					default:
						return lang.Ch7_000.Down;
				}
			}
		}
		/// <summary>
		/// Lower label of the back entry, from the group 7 entries.
		/// </summary>
		public string Itm7_Down
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch7_000.Down;
					case AldeRen.ELang._2En:
						return lang.En7_001.Down;
					case AldeRen.ELang._3Fr:
						return lang.Fr7_002.Down;
					case AldeRen.ELang._4Jp:
						return lang.Jp7_003.Down;
					case AldeRen.ELang._5Ru:
						return lang.Ru7_004.Down;
					case AldeRen.ELang._6Es:
						return lang.Es7_005.Down;
					default:
						return lang.Ch7_000.Down;
				}
			}
		}
		/// <summary>
		/// Whole group 7 entry, shown as the description when the back entry is hovered or selected
		/// by keyboard.
		/// </summary>
		public MMenuItm Itm7_Des
		{
			get
			{
				switch (eLang)
				{
					case AldeRen.ELang._1Ch:
						return lang.Ch7_000;
					case AldeRen.ELang._2En:
						return lang.En7_001;
					case AldeRen.ELang._3Fr:
						return lang.Fr7_002;
					case AldeRen.ELang._4Jp:
						return lang.Jp7_003;
					case AldeRen.ELang._5Ru:
						return lang.Ru7_004;
					case AldeRen.ELang._6Es:
						return lang.Es7_005;
					default:
						return lang.Ch7_000;
				}
			}
		}
	}
}
