/*
 * Runs one frame of a menu screen that offers three difficulty entries and a back entry, which can
 * be picked by mouse or by keyboard. Draw waits for the fade-in, draws the items and their
 * descriptions, then lets the key helper move the highlight and read a confirm press. Picking an
 * entry sets one of the isBg flags. Draw_Delay then flashes that entry for delayLmt of elapsed
 * time before it switches screens and re-inits everything.
 */
using RalriNix._00_Hlp;
using Microsoft.Xna.Framework;

namespace RalriNix._08_UI._1MenuLv._03ChapterSel
{
	public class ChptSel01 : MainMenuBase
	{
		/// <summary>
		/// Keeps its own selection state; its SelNum drives the keyboard description and the
		/// confirm switch below.
		/// </summary>
		public ChptSel01_Key key = new ChptSel01_Key();
		private ChptSel01_Lang lang = new ChptSel01_Lang();



		public ChptSel01()
		{
			BaseInit();
		}

		public void Init()
		{
			BaseInit();
			key.Init();
		}



		public void Draw(Vector2 _touchPos)
		{
			// The base checks and the first-run check run every frame, even while the fade-in is
			// still going.
			BaseCtrlChk();
			Do_IsFirstRunCheck();


			// Nothing is drawn or handled until DarkToLightChk reports the fade-in done.
			if (!DarkToLightChk()) return;

			Draw标题(Cfg.p0_1, Cfg.p0_2, lang.Title_Up, lang.Title_Down);
			Draw_Items();
			Draw_Items_KeyDes();
			Draw_Delay();


			// The keyboard highlight and confirm are only processed while IsEnOperate allows
			// input.
			if (IsEnOperate())
			{
				key.Draw();
				Draw_KeyBoardChk();
			}
		}







		private void Draw_Items()
		{
			// This is cleared every frame, so it is true only while the pointer is over an item in
			// this frame.
			IsMouseOnItem = false;

			// Each difficulty item's enabled state comes from its own flag in logMgr, and that
			// same flag is passed to Draw_List_Sub. MenuItem_Rect is read right after each Draw项
			// call, so each check refers to the item just drawn.
			Draw项(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up, lang.Itm1_Down, _isEnabled: Game1.logMgr.MyGet.GetIsEn_1_Difficulty_N);
			if (MenuItem_Rect && Game1.GetIsMouseEn)
			{
				Draw_Des(lang.Itm1_Des);
				// The flag is passed by ref so the helper can set it, which starts that item's
				// delay sequence.
				Draw_List_Sub(ref isBg1, Game1.logMgr.MyGet.GetIsEn_1_Difficulty_N);
				IsMouseOnItem = true;
			}

			Draw项(Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up, lang.Itm2_Down, _isEnabled: Game1.logMgr.MyGet.GetIsEn_1_Difficulty_H);
			if (MenuItem_Rect && Game1.GetIsMouseEn)
			{
				Draw_Des(lang.Itm2_Des);
				Draw_List_Sub(ref isBg2, Game1.logMgr.MyGet.GetIsEn_1_Difficulty_H);
				IsMouseOnItem = true;
			}

			Draw项(Cfg.p3_1, Cfg.p3_2, CttPlay, lang.Itm3_Up, lang.Itm3_Down, _isEnabled: Game1.logMgr.MyGet.GetIsEn_1_Difficulty_L);
			if (MenuItem_Rect && Game1.GetIsMouseEn)
			{
				Draw_Des(lang.Itm3_Des);
				Draw_List_Sub(ref isBg3, Game1.logMgr.MyGet.GetIsEn_1_Difficulty_L);
				IsMouseOnItem = true;
			}

			// The back entry has no enabled flag and always passes true.
			Draw项(Cfg.p7_1, Cfg.p7_2, CttClose, lang.Itm7_Up, lang.Itm7_Down);
			if (MenuItem_Rect && Game1.GetIsMouseEn)
			{
				Draw_Des(lang.Itm7_Des);
				Draw_List_Sub(ref isBg7, true);
				IsMouseOnItem = true;
			}
		}

		private void Draw_Items_KeyDes()
		{
			// A hovered item's description takes priority; the keyboard selection's description is
			// shown only when no item is hovered.
			if (!IsMouseOnItem)
			{
				if (!key.isFirstRun)
				{
					switch (key.SelNum)
					{
						case 1:
							Draw_Des(lang.Itm1_Des);
							break;
						case 2:
							Draw_Des(lang.Itm2_Des);
							break;
						case 3:
							Draw_Des(lang.Itm3_Des);
							break;
						case 7:
							Draw_Des(lang.Itm7_Des);
							break;
					}
				}
			}
		}




		private void Draw_Delay()
		{
			// The flags are tested in the order 1, 2, 3, 7, so if several are set, the first one
			// in that order wins.
			if (isBg1)
			{
				if (delay < delayLmt)
				{
					// delay starts at 0, so the sound plays only on the first frame of the
					// sequence. Each later frame adds the elapsed time until delay reaches
					// delayLmt.
					if (delay == 0)
					{
						PlaySE();
					}

					delay += AldeRen.MovTimeHlp.TElps;
					DrawFlashTxt(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up);
				}
				else
				{
					// Once the delay is used up, the screen changes to the matching difficulty.
					// The flags are then cleared and Init is called, so that coming back to this
					// menu starts fresh.
					Game1.ToCharSel_Diff_N();			
					Set_All_IsBegin_False();
					Init();
				}			
			}
			else if (isBg2)
			{
				if (delay < delayLmt)
				{
					if (delay == 0)
					{
						PlaySE();
					}

					delay += AldeRen.MovTimeHlp.TElps;
					DrawFlashTxt(Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up);
				}
				else
				{
					Game1.ToCharSel_Diff_H();
					Set_All_IsBegin_False();
					Init();
				}
			}
			else if (isBg3)
			{
				if (delay < delayLmt)
				{
					if (delay == 0)
					{
						PlaySE();
					}

					delay += AldeRen.MovTimeHlp.TElps;
					DrawFlashTxt(Cfg.p3_1, Cfg.p3_2, CttPlay, lang.Itm3_Up);
				}
				else
				{
					Game1.ToCharSel_Diff_L();
					Set_All_IsBegin_False();
					Init();
				}
			}
			else if (isBg7)
			{
				if (delay < delayLmt)
				{
					if (delay == 0)
					{
						PlaySE();
					}

					delay += AldeRen.MovTimeHlp.TElps;
					DrawFlashTxt(Cfg.p7_1, Cfg.p7_2, CttPlay, lang.Itm7_Up);
				}
				else
				{
					Draw_Delay_Back();

					Set_All_IsBegin_False();
					Init();
				}
			}
		}
		/// <summary>
		/// Returns to the main menu by re-initialising its menu and its fade, and resets Cfg.eLv to
		/// its default value.
		/// </summary>
		private void Draw_Delay_Back()
		{
			Game1.UI.menuMain.menu_main.Init();
			Game1.UI.menuMain.blackToWhite.Init();
			Cfg.eLv = default(AldeRen.ELv);
		}




		private void Draw_KeyBoardChk()
		{
			// A confirm key is ignored while the left mouse button is pressed. Until
			// key.isFirstRun clears, J and Enter do nothing.
			if (InputChk.IsMouseLPressed) return;
			if (InputChk.IsJ || InputChk.IsEnter)
			{
				if (!key.isFirstRun)
				{
					switch (key.SelNum)
					{
						case 1:
							isBg1 = true;
							break;
						case 2:
							isBg2 = true;
							break;
						case 3:
							isBg3 = true;
							break;
						case 7:
							isBg7 = true;
							break;
					}
				}
			}
		}



	}
}
