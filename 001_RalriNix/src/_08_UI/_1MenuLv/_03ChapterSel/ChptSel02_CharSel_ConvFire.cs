/*
 * Runs the menu screen that picks a cover fire mode before character select: radiation,
 * concentrate and, when enabled, trace. It also offers a way back to chapter select.
 * ChptSel02.Draw is called each frame and draws the localized title and items. Mouse hover or the
 * keyboard cursor in ChptSel02_Key decides which mode the ConverFireExample preview shows. A
 * click, J or Enter sets an isBg flag, and Draw_Delay then flashes that item for a short countdown
 * before switching screens and calling Init. ChptSel02_Lang supplies every label for the current
 * language.
 */
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;

namespace RalriNix._08_UI._1MenuLv._03ChapterSel
{
	public class ChptSel02 : MainMenuBase
	{
		/// <summary>
		/// Keyboard cursor state: Draw and Draw_KeyBoardChk read its SelNum and isFirstRun, and
		/// Init resets it together with the base.
		/// </summary>
		public ChptSel02_Key key = new ChptSel02_Key();
		ChptSel02_Lang lang = new ChptSel02_Lang();
		/// <summary>
		/// Preview shared by keyboard and mouse. ChkSample sets it from the keyboard cursor first,
		/// Draw_Items may overwrite it on hover, and only the last setting of the frame is drawn at
		/// the end of Draw.
		/// </summary>
		ConverFireExample coverFireExample = new ConverFireExample();

		public ChptSel02()
		{
			BaseInit();
		}

		/// <summary>
		/// Called at the end of each finished countdown in Draw_Delay. Besides the base reset, it
		/// puts the keyboard cursor back on item 1 and clears any pending up or down press.
		/// </summary>
		public void Init()
		{
			BaseInit();
			key.Init();
		}

		public void Draw(Vector2 _touchPos)
		{
			// These base checks run before the fade test, so they happen even on frames where
			// nothing else is drawn.
			BaseCtrlChk();
			Do_IsFirstRunCheck();
			// While DarkToLightChk returns false, nothing below runs: no items, input, countdown
			// or preview are handled that frame.
			if (DarkToLightChk() == false) return;

			Draw标题(Cfg.p0_1, Cfg.p0_2, lang.Title_Up, lang.Title_Down);

			// Must run before Draw_Items, because hovering an item replaces this keyboard-chosen
			// preview for the frame.
			key.ChkSample(coverFireExample);

			Draw_Items();
			Draw_Items_KeyDes();
			Draw_Delay();
			// Keyboard navigation and confirms are read only when IsEnOperate allows them; mouse
			// hover and the countdown above still run.
			if (IsEnOperate())
			{
				key.Draw();
				Draw_KeyBoardChk();
			}
			// Drawn last, so it shows whichever mode the keyboard or hover chose this frame.
			coverFireExample.Draw(Game1.sbNM);
		}

		void Draw_Items()
		{
			// Cleared every frame and set by any hovered item, so Draw_Items_KeyDes knows whether
			// to show the keyboard item's text instead.
			IsMouseOnItem = false;

			Draw项(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up, lang.Itm1_Down,
				Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_1_Radiation);
			if (MenuItem_Rect && Game1.GetIsMouseEn)
			{
				Draw_Des(lang.Itm1_Des);
				// The isBg flag is passed by reference, so Draw_List_Sub can set it and start that
				// item's countdown in Draw_Delay.
				Draw_List_Sub(ref isBg1, Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_1_Radiation);
				IsMouseOnItem = true;
				coverFireExample.Set_1_Radiation();
			}

			Draw项(Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up, lang.Itm2_Down,
				Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_2_Concentrate);
			if (MenuItem_Rect && Game1.GetIsMouseEn)
			{
				Draw_Des(lang.Itm2_Des);
				Draw_List_Sub(ref isBg2, Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_2_Concentrate);
				IsMouseOnItem = true;
				coverFireExample.Set_2_Concentrate();
			}

			// The trace item is drawn and can be hovered only when Cfg.IsEn_Trace is on, matching
			// the cursor in ChptSel02_Key, which skips item 3 otherwise.
			if (Cfg.IsEn_Trace)
			{
				Draw项(Cfg.p3_1, Cfg.p3_2, CttPlay, lang.Itm3_Up, lang.Itm3_Down,
					Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_3_Trace);
				if (MenuItem_Rect && Game1.GetIsMouseEn)
				{
					Draw_Des(lang.Itm3_Des);
					Draw_List_Sub(ref isBg3, Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_3_Trace);
					IsMouseOnItem = true;
					coverFireExample.Set_3_Trace();
				}
			}

			// The back item is drawn with CttClose, and hovering it clears the preview.
			Draw项(Cfg.p7_1, Cfg.p7_2, CttClose, lang.Itm7_Up, lang.Itm7_Down);
			if (MenuItem_Rect && Game1.GetIsMouseEn)
			{
				Draw_Des(lang.Itm7_Des);
				Draw_List_Sub(ref isBg7, true);
				IsMouseOnItem = true;
				coverFireExample.Set_99_AllFalse();
			}
		}

		void Draw_Items_KeyDes()
		{
			// Mouse hover takes priority, since Draw_Items has already drawn the hovered item's
			// description.
			if (IsMouseOnItem) return;

			// Nothing is shown until the cursor leaves its first-run state. Selection numbers
			// other than 1, 2, 3 and 7 draw no description.
			if (key.isFirstRun == false)
			{
				switch (key.SelNum)
				{
					case 1: Draw_Des(lang.Itm1_Des); break;
					case 2: Draw_Des(lang.Itm2_Des); break;
					case 3: Draw_Des(lang.Itm3_Des); break;
					case 7: Draw_Des(lang.Itm7_Des); break;
				}
			}
		}

		/// <summary>
		/// Flags are checked in the order 1, 2, 3, 7, so if more than one is set only the first
		/// runs. While delay is below delayLmt, the item text flashes and elapsed time is added.
		/// The sound plays only on the frame where delay is still exactly 0, which makes it once
		/// per countdown provided delay starts at 0. The first frame that finds delay at or past
		/// delayLmt performs the action, clears the begin flags and calls Init.
		/// </summary>
		void Draw_Delay()
		{
			if (isBg1)
			{
				if (delay < delayLmt)
				{
					if (delay == 0f) PlaySE();
					// Delay is compared before it is added to. For example, with delayLmt 0.5 and
					// 0.2 per frame, delay reads 0, 0.2, 0.4 and then 0.6, so the switch happens
					// on the fourth frame after the flag is set.
					delay += MovTimeHlp.TElps;
					DrawFlashTxt(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up);
				}
				else
				{
					Game1.ToCharSel_CoverFireType_Radiation();
					Set_All_IsBegin_False();
					Init();
				}
			}
			else if (isBg2)
			{
				if (delay < delayLmt)
				{
					if (delay == 0f) PlaySE();
					delay += MovTimeHlp.TElps;
					DrawFlashTxt(Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up);
				}
				else
				{
					Game1.ToCharSel_CoverFireType_Concentrate();
					Set_All_IsBegin_False();
					Init();
				}
			}
			else if (isBg3)
			{
				if (delay < delayLmt)
				{
					if (delay == 0f) PlaySE();
					delay += MovTimeHlp.TElps;
					DrawFlashTxt(Cfg.p3_1, Cfg.p3_2, CttPlay, lang.Itm3_Up);
				}
				else
				{
					Game1.ToCharSel_CoverFireType_Trace();
					Set_All_IsBegin_False();
					Init();
				}
			}
			else if (isBg7)
			{
				if (delay < delayLmt)
				{
					if (delay == 0f) PlaySE();
					delay += MovTimeHlp.TElps;
					DrawFlashTxt(Cfg.p7_1, Cfg.p7_2, CttPlay, lang.Itm7_Up);
				}
				else
				{
					Do_Delay_Back();
					Set_All_IsBegin_False();
					Init();
				}
			}

		}

		/// <summary>
		/// The back action sets the level to the first chapter select screen.
		/// </summary>
		void Do_Delay_Back()
		{
			Cfg.eLv = ELv._03ChapterSelect_01;
		}

		void Draw_KeyBoardChk()
		{
			// A held left mouse button blocks keyboard confirms for the frame.
			if (InputChk.IsMouseLPressed) return;

			// J or Enter confirms the cursor's current SelNum by setting its flag, which
			// Draw_Delay picks up. Any value other than 1, 2, 3 or 7 confirms nothing.
			if (InputChk.IsJ || InputChk.IsEnter)
			{
				if (key.isFirstRun == false)
				{
					switch (key.SelNum)
					{
						case 1: isBg1 = true; break;
						case 2: isBg2 = true; break;
						case 3: isBg3 = true; break;
						case 7: isBg7 = true; break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Keyboard cursor for the menu. It uses selNum, isFirstRun, the press flags and DrawBox_选中框
	/// from MainMenuBase.
	/// </summary>
	public class ChptSel02_Key : MainMenuBase
	{
		public ChptSel02_Key()
		{
			BaseInit();
		}

		/// <summary>
		/// Puts the cursor on item 1 and drops any half-finished up or down press, so an old
		/// release cannot move the fresh cursor.
		/// </summary>
		public void Init()
		{
			BaseInit();
			selNum = 1;

			IsWPressed = false;
			IsSPressed = false;
		}

		public void Draw()
		{
			// isFirstRun stays set while J is held and clears on the first frame J is up. Until
			// then neither navigation nor the box runs and Draw_KeyBoardChk ignores confirms, so a
			// J still down on entry does not pick an item.
			if (isFirstRun) if (InputChk.IsJ == false) isFirstRun = false;

			if (isFirstRun == false)
			{
				Draw_Chk();
				DrawBox_选中框(selNum);
			}
		}

		/// <summary>
		/// Moves the cursor one step per press. Pressing a key records its direction, and the move
		/// happens when that key is released. If up and down both register in one frame, up wins.
		/// </summary>
		void Draw_Chk()
		{
			if (InputChk.Is上Down)
			{
				IsWPressed = true;
				IsSPressed = false;
			}
			else if (InputChk.Is下Down)
			{
				IsWPressed = false;
				IsSPressed = true;
			}

			if (IsWPressed && InputChk.Is上Up)
			{
				IsWPressed = false;
				IsSPressed = false;

				// With trace on, the order is 1, 2, 3, 7; without it, 1, 2, 7. Up from 1 leaves
				// selNum unchanged.
				if (Cfg.IsEn_Trace)
					switch (selNum)
					{
						case 7: selNum = 3; break;
						case 3: selNum = 2; break;
						case 2: selNum = 1; break;
					}
				else
					switch (selNum)
					{
						case 7: selNum = 2; break;
						case 2: selNum = 1; break;
					}
			}
			else if (IsSPressed && InputChk.Is下Up)
			{
				IsWPressed = false;
				IsSPressed = false;
				// Down from 7 stays at 7, and 0 steps to 1. For example, with trace off, two down
				// releases from 1 give 2 and then 7.
				if (Cfg.IsEn_Trace)
					switch (selNum)
					{
						case 0: selNum = 1; break;
						case 1: selNum = 2; break;
						case 2: selNum = 3; break;
						case 3: selNum = 7; break;
					}
				else
					switch (selNum)
					{
						case 0: selNum = 1; break;
						case 1: selNum = 2; break;
						case 2: selNum = 7; break;
					}
			}
		}

		/// <summary>
		/// Maps the keyboard selection to a preview mode. The back item 7, and any other value,
		/// show no preview.
		/// </summary>
		public void ChkSample(ConverFireExample _ctrl)
		{
			switch (selNum)
			{
				case 1: _ctrl.Set_1_Radiation(); break;
				case 2: _ctrl.Set_2_Concentrate(); break;
				case 3: _ctrl.Set_3_Trace(); break;

				default: _ctrl.Set_99_AllFalse(); break;
			}
		}
	}

	/// <summary>
	/// Localized labels for the menu. Each property maps the six known languages to their own
	/// entry; any other value falls back to a Chinese entry.
	/// </summary>
	public class ChptSel02_Lang
	{
		/// <summary>
		/// Holds every entry. Up and Down texts feed the two text arguments of Draw标题 and Draw项.
		/// </summary>
		AldeRen.MenuStr._1MenuLv._03ChapterSel.Ctrl_ChptSel02 lang = new AldeRen.MenuStr._1MenuLv._03ChapterSel.Ctrl_ChptSel02();

		/// <summary>
		/// Read from the log manager on every access with no caching, so a language change shows
		/// from the next frame.
		/// </summary>
		AldeRen.ELang eLang
		{
			get { return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum; }
		}

		public string Title_Up
		{
			get
			{
				switch (eLang)
				{
					case ELang._1Ch: return lang.Ch0_000.Up;
					case ELang._2En: return lang.En0_001.Up;
					case ELang._3Fr: return lang.Fr0_002.Up;
					case ELang._4Jp: return lang.Jp0_003.Up;
					case ELang._5Ru: return lang.Ru0_004.Up;
					case ELang._6Es: return lang.Es0_005.Up;
				}
				return lang.Ch0_000.Up;
			}
		}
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
				}
				return lang.Ch0_000.Down;
			}
		}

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
				}
				return lang.Ch1_000.Down;
			}
		}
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
				}
				return lang.Ch1_000.Down;
			}
		}

		/// <summary>
		/// Returns the whole entry rather than one string, since Draw_Des takes the item object as
		/// it is.
		/// </summary>
		public AldeRen.MenuStr.MMenuItm Itm1_Des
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
				}
				return lang.Ch1_000;
			}
		}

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
				}
				return lang.Ch2_000.Down;
			}
		}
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
				}
				return lang.Ch2_000.Down;
			}
		}

		public AldeRen.MenuStr.MMenuItm Itm2_Des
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
				}
				return lang.Ch2_000;
			}
		}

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
				}
				return lang.Ch3_000.Down;
			}
		}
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
				}
				return lang.Ch3_000.Down;
			}
		}

		public AldeRen.MenuStr.MMenuItm Itm3_Des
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
				}
				return lang.Ch3_000;
			}
		}

		/// <summary>
		/// Items 4 to 6 use the same per-language lookup as the other items.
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
				}
				return lang.Ch4_000.Down;
			}
		}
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
				}
				return lang.Ch4_000.Down;
			}
		}

		public AldeRen.MenuStr.MMenuItm Itm4_Des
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
				}
				return lang.Ch4_000;
			}
		}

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
				}
				return lang.Ch5_000.Down;
			}
		}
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
				}
				return lang.Ch5_000.Down;
			}
		}

		public AldeRen.MenuStr.MMenuItm Itm5_Des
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
				}
				return lang.Ch5_000;
			}
		}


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
				}
				return lang.Ch6_000.Down;
			}
		}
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
				}
				return lang.Ch6_000.Down;
			}
		}

		public AldeRen.MenuStr.MMenuItm Itm6_Des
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
				}
				return lang.Ch6_000;
			}
		}


		/// <summary>
		/// Item 7 texts label the back entry that Draw_Items draws with CttClose.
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
				}
				return lang.Ch7_000.Down;
			}
		}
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
				}
				return lang.Ch7_000.Down;
			}
		}

		public AldeRen.MenuStr.MMenuItm Itm7_Des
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
				}
				return lang.Ch7_000;
			}
		}
	}
}
