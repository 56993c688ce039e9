/*
 * Runs the options screen each frame. Base controls and the fade-in check come first, and when the
 * fade check fails the frame stops there. Otherwise it draws the title, then the option widgets in
 * mgr for the row held in key.SelNum, then the seven item labels. Next, Draw_Delay animates any
 * item that has been activated. Keyboard navigation through key, and activation by Enter or J, run
 * only when IsEnOperate allows. Activating an item sets its isBg flag. Draw_Delay then plays a
 * sound once, flashes the label until the delay limit is reached, and re-initialises the screen.
 * Item 7 also returns to the main menu.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    public class Options : MainMenuBase
    {
        /// <summary>
        /// key owns the keyboard selection. mgr reads it to pick the active row, and the
        /// description and activation code read it as well.
        /// </summary>
        public Options_Key key = new Options_Key();
        Options_Lang lang = new Options_Lang();
        Options_Mgr mgr = new Options_Mgr();
        public Options() { BaseInit(); }
        /// <summary>
        /// Draw_Delay calls this after an activation has finished, so the keyboard selection goes
        /// back to its starting state along with the base state.
        /// </summary>
        public void Init() { BaseInit(); key.Init(); }


        public void Draw(Vector2 _touchPos)
        {
            // Nothing below is drawn or handled in any frame where DarkToLightChk returns false.
            BaseCtrlChk(); Do_IsFirstRunCheck(); if (!DarkToLightChk()) return;

            Draw标题(Cfg.p0_1, Cfg.p0_2, lang.Title_Up, lang.Title_Down);

            // The current keyboard row is passed in so mgr can decide which option row gets the
            // input.
            mgr.Draw(key.SelNum);

            Draw_Items();
            Draw_Delay();

            if (IsEnOperate())
            {
                key.Draw();
                Draw_KeyBoardChk();
            }
        }
        void Draw_Items()
        {
            IsMouseOnItem = false;
            Draw项(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up, lang.Itm1_Down); IsMouseOnItem = MenuItem_Rect;
            Draw项(Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up, lang.Itm2_Down); IsMouseOnItem = MenuItem_Rect;
            Draw项(Cfg.p3_1, Cfg.p3_2, CttPlay, lang.Itm3_Up, lang.Itm3_Down); IsMouseOnItem = MenuItem_Rect;
            Draw项(Cfg.p4_1, Cfg.p4_2, CttPlay, lang.Itm4_Up, lang.Itm4_Down); IsMouseOnItem = MenuItem_Rect;
            Draw项(Cfg.p5_1, Cfg.p5_2, CttPlay, lang.Itm5_Up, lang.Itm5_Down); IsMouseOnItem = MenuItem_Rect;
            Draw项(Cfg.p6_1, Cfg.p6_2, CttPlay, lang.Itm6_Up, lang.Itm6_Down); IsMouseOnItem = MenuItem_Rect;
            // Item 7 is drawn with CttClose instead of CttPlay. isBg7 is passed by ref, so
            // Draw_List_Sub can change it using this item's rectangle.
            Draw项(Cfg.p7_1, Cfg.p7_2, CttClose, lang.Itm7_Up, lang.Itm7_Down); Draw_List_Sub(ref isBg7, MenuItem_Rect); IsMouseOnItem = MenuItem_Rect;
        }
        /// <summary>
        /// Shows the description of the keyboard-selected row. It does this only when the mouse is
        /// not over an item and key has left its first-run state. A selection outside 1..7 shows
        /// nothing.
        /// </summary>
        void Draw_Items_KeyDes()
        {
            if (IsMouseOnItem) return;
            if (!key.isFirstRun)
            {
                switch (key.SelNum)
                {
                    case 1: Draw_Des(lang.Itm1_Des); break;
                    case 2: Draw_Des(lang.Itm2_Des); break;
                    case 3: Draw_Des(lang.Itm3_Des); break;
                    case 4: Draw_Des(lang.Itm4_Des); break;
                    case 5: Draw_Des(lang.Itm5_Des); break;
                    case 6: Draw_Des(lang.Itm6_Des); break;
                    case 7: Draw_Des(lang.Itm7_Des); break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// Only the first set flag, checked in order from isBg1 to isBg7, is handled in a frame.
        /// Each branch repeats the same sequence: sound, flash, then reset.
        /// </summary>
        void Draw_Delay()
        {
            if (isBg1)
            {
                if (delay < delayLmt)
                {
                    // The check comes before delay is increased, so the sound plays only on the
                    // first frame of the activation.
                    if (delay == 0)
                    {
                        PlaySE();
                    }
                    // delay grows by the elapsed time of each frame. The label keeps flashing
                    // until delay reaches delayLmt, and the else branch runs after that.
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up);
                }
                else
                {
                    Set_All_IsBegin_False();
                    Init();
                }
            }
            else
            if (isBg2)
            {
                if (delay < delayLmt)
                {
                    if (delay == 0)
                    {
                        PlaySE();
                    }
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up);
                }
                else
                {
                    Set_All_IsBegin_False();
                    Init();
                }
            }
            else
            if (isBg3)
            {
                if (delay < delayLmt)
                {
                    if (delay == 0)
                    {
                        PlaySE();
                    }
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p3_1, Cfg.p3_2, CttPlay, lang.Itm3_Up);
                }
                else
                {
                    Set_All_IsBegin_False();
                    Init();
                }
            }
            else
            if (isBg4)
            {
                if (delay < delayLmt)
                {
                    if (delay == 0)
                    {
                        PlaySE();
                    }
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p4_1, Cfg.p4_2, CttPlay, lang.Itm4_Up);
                }
                else
                {
                    Set_All_IsBegin_False();
                    Init();
                }
            }
            else
            if (isBg5)
            {
                if (delay < delayLmt)
                {
                    if (delay == 0)
                    {
                        PlaySE();
                    }
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p5_1, Cfg.p5_2, CttPlay, lang.Itm5_Up);
                }
                else
                {
                    Set_All_IsBegin_False();
                    Init();
                }
            }
            else
            if (isBg6)
            {
                if (delay < delayLmt)
                {
                    if (delay == 0)
                    {
                        PlaySE();
                    }
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p6_1, Cfg.p6_2, CttPlay, lang.Itm6_Up);
                }
                else
                {
                    Set_All_IsBegin_False();
                    Init();
                }
            }
            else
            if (isBg7)
            {
                if (delay < delayLmt)
                {
                    if (delay == 0)
                    {
                        PlaySE();
                    }
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p7_1, Cfg.p7_2, CttPlay, lang.Itm7_Up);
                }
                else
                {
                    // Only item 7 leaves the screen. It switches to the main menu before the flags
                    // are cleared and Init runs.
                    Draw_Delay_Back();
                    Set_All_IsBegin_False();
                    Init();
                }
            }
        }
        /// <summary>
        /// Re-initialises the main menu and its fade, sets the level to MainMenu, and then lets
        /// Game1 restart if the resolution setting has changed.
        /// </summary>
        void Draw_Delay_Back()
        {

            Game1.UI.menuMain.menu_main.Init();
            Game1.UI.menuMain.blackToWhite.Init();
            Cfg.eLv = ELv.MainMenu;
            Game1.RestartApp_If_ResolutionChange();
        }
        void Draw_KeyBoardChk()
        {
            // Keyboard activation is skipped on any frame in which the left mouse button is
            // pressed.
            if (RalriNix._00_Hlp.InputChk.IsMouseLPressed) return;
            if (RalriNix._00_Hlp.InputChk.IsJ || RalriNix._00_Hlp.InputChk.IsEnter)
                if (!key.isFirstRun)
                {
                    // Only row 7 reacts to Enter or J, by setting isBg7. Row 1 and every other row
                    // do nothing here.
                    switch (key.SelNum)
                    {
                        case 1:
                            break;
                        case 7:
                            isBg7 = true;
                            break;
                        default:
                            break;
                    }
                }
        }
    }
}
