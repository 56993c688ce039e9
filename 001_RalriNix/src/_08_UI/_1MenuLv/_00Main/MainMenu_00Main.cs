/*
 * Runs the main menu's seven items each frame: it draws the title and items, shows a description
 * for the item under the mouse or the keyboard selection, and turns a chosen item into a level
 * change. Choosing sets that item's isBg flag, by mouse through Draw_List_Sub or by J/Enter in
 * Draw_KeyBoardChk. Draw_Delay then flashes the item while delay grows by elapsed time up to
 * delayLmt, after which it writes Cfg.eLv, sometimes Cfg.ePlayType, and clears the flags. Each
 * item is gated by an enable flag read from Game1.logMgr.MyGet.
 */
using AldeRen;
using RalriNix._00_Hlp;

namespace RalriNix._08_UI._1MenuLv._00Main
{
    public class MainMenu_00Main : MainMenuBase
    {
        /// <summary>
        /// Keyboard selection state; its SelNum picks the item, and isFirstRun suppresses keyboard
        /// descriptions and selection.
        /// </summary>
        public MainMenu_00Main_Keyboard key = new MainMenu_00Main_Keyboard();
        /// <summary>
        /// Source of the title, item labels and descriptions drawn here.
        /// </summary>
        private MainMenu_00Main_Lang lang = new MainMenu_00Main_Lang();

        //constructor
        public MainMenu_00Main()
        {
            // The constructor resets only the base state; key is reset in Init.
            BaseInit();
        }
        public void Init()
        {
            // Init also resets key, so keyboard selection starts over whenever Init is called.
            BaseInit();
            key.Init();
        }
        public void Draw(Microsoft.Xna.Framework.Vector2 _touchPos)
        {
            BaseCtrlChk();

            Do_IsFirstRunCheck();

            //标题
            Draw标题(Cfg.p0_1, Cfg.p0_2, lang.Title_Up, lang.Title_Down);
            
            // Draw_Items must run before Draw_Items_KeyDes: it recomputes IsMouseOnItem, which the
            // keyboard description reads to yield to the mouse.
            Draw_Items();

            Draw_Items_KeyDes();

            // Runs before Draw_KeyBoardChk, so a flag set by J or Enter is acted on from the next
            // frame.
            Draw_Delay();

            //键盘选择功能
            if (IsEnOperate())
            {
                // Keyboard navigation and J/Enter selection happen only while IsEnOperate() is
                // true.
                key.Draw();
                Draw_KeyBoardChk();
            }
        }
        private void Draw_Items()
        {
            // Cleared each frame and set again by any hovered item, so it reflects only the
            // current mouse position.
            IsMouseOnItem = false;

            //+
            Draw项(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up, lang.Itm1_Down, Game1.logMgr.MyGet.GetIsEnMainMenu_1_Arc);
            // MenuItem_Rect is tested right after each Draw项 call and only when Game1.GetIsMouseEn
            // is true; a hit shows the item's description and hands isBg1 by reference to
            // Draw_List_Sub along with the item's enable flag.
            if (MenuItem_Rect && Game1.GetIsMouseEn)
            {
                Draw_Des(lang.Itm1_Des);
                Draw_List_Sub(ref isBg1, Game1.logMgr.MyGet.GetIsEnMainMenu_1_Arc);
                IsMouseOnItem = true;
            }

            //+
            Draw项(Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up, lang.Itm2_Down, Game1.logMgr.MyGet.GetIsEnMainMenu_2_BossRush);
            if (MenuItem_Rect && Game1.GetIsMouseEn)
            {
                Draw_Des(lang.Itm2_Des);
                Draw_List_Sub(ref isBg2, Game1.logMgr.MyGet.GetIsEnMainMenu_2_BossRush);
                IsMouseOnItem = true;
            }

            //+
            Draw项(Cfg.p3_1, Cfg.p3_2, CttPlay, lang.Itm3_Up, lang.Itm3_Down, Game1.logMgr.MyGet.GetIsEnMainMenu_3_ChapterSel);
            if (MenuItem_Rect && Game1.GetIsMouseEn)
            {
                Draw_Des(lang.Itm3_Des);
                Draw_List_Sub(ref isBg3, Game1.logMgr.MyGet.GetIsEnMainMenu_3_ChapterSel);
                IsMouseOnItem = true;
            }

            //+
            Draw项(Cfg.p4_1, Cfg.p4_2, CttPlay, lang.Itm4_Up, lang.Itm4_Down, Game1.logMgr.MyGet.GetIsEnMainMenu_4_HighScores);
            if (MenuItem_Rect && Game1.GetIsMouseEn)
            {
                Draw_Des(lang.Itm4_Des);
                Draw_List_Sub(ref isBg4, Game1.logMgr.MyGet.GetIsEnMainMenu_4_HighScores);
                IsMouseOnItem = true;
            }

            //+
            Draw项(Cfg.p5_1, Cfg.p5_2, CttPlay, lang.Itm5_Up, lang.Itm5_Down, Game1.logMgr.MyGet.GetIsEnMainMenu_5_Options);
            if (MenuItem_Rect && Game1.GetIsMouseEn)
            {
                Draw_Des(lang.Itm5_Des);
                Draw_List_Sub(ref isBg5, Game1.logMgr.MyGet.GetIsEnMainMenu_5_Options);
                IsMouseOnItem = true;
            }

            //+
            Draw项(Cfg.p6_1, Cfg.p6_2, CttPlay, lang.Itm6_Up, lang.Itm6_Down, Game1.logMgr.MyGet.GetIsEnMainMenu_6_Cridits);
            if (MenuItem_Rect && Game1.GetIsMouseEn)
            {
                Draw_Des(lang.Itm6_Des);
                Draw_List_Sub(ref isBg6, Game1.logMgr.MyGet.GetIsEnMainMenu_6_Cridits);
                IsMouseOnItem = true;
            }

            //-
            Draw项(Cfg.p7_1, Cfg.p7_2, CttClose, lang.Itm7_Up, lang.Itm7_Down, Game1.logMgr.MyGet.GetIsEnMainMenu_7_Exit);
            // The exit item uses CttClose instead of CttPlay; otherwise its hover handling matches
            // the other six.
            if (MenuItem_Rect && Game1.GetIsMouseEn)
            {
                Draw_Des(lang.Itm7_Des);
                Draw_List_Sub(ref isBg7, Game1.logMgr.MyGet.GetIsEnMainMenu_7_Exit);
                IsMouseOnItem = true;
            }

            
        }
        private void Draw_Items_KeyDes()
        {
            // A hovered item's description wins, so the keyboard one is skipped while the mouse is
            // over any item.
            if (IsMouseOnItem) return;
            if (!key.isFirstRun)
            {
                // SelNum 1 to 7 maps to the matching item's description; any other value draws
                // nothing.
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
                    case 4:
                        Draw_Des(lang.Itm4_Des);
                        break;
                    case 5:
                        Draw_Des(lang.Itm5_Des);
                        break;
                    case 6:
                        Draw_Des(lang.Itm6_Des);
                        break;
                    case 7:
                        Draw_Des(lang.Itm7_Des);
                        break;
                    default:
                        break;
                }
            }
        }

        private void Draw_Delay()
        {
            // Only the first raised flag in order 1 to 7 whose item is enabled is handled per
            // frame; a flag for a disabled item is passed over.
            if (isBg1 && Game1.logMgr.MyGet.GetIsEnMainMenu_1_Arc)
            {
                // delay grows by MovTimeHlp.TElps each frame while the item flashes, and once it
                // reaches delayLmt the action runs. With steps of 16 and a limit of 48, delay goes
                // 0, 16, 32, 48: three flashing frames, then the action on the fourth.
                if (delay < delayLmt)
                {
                    delay += AldeRen.MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up);
                }
                else
                {
                    Do_Delay_1_Arcade();
                    Set_All_IsBegin_False();
                }
            }
            else if (isBg2 && Game1.logMgr.MyGet.GetIsEnMainMenu_2_BossRush)
            {
                if (delay < delayLmt)
                {
                    // delay is exactly 0 only on the first frame of the wait, so the sound plays
                    // on that frame and not after.
                    if (delay == 0) PlaySE();
                    delay += AldeRen.MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up);
                }
                else
                {
                    Do_Delay_2_BossRush();
                    Set_All_IsBegin_False();
                }
            }
            else if (isBg3 && Game1.logMgr.MyGet.GetIsEnMainMenu_3_ChapterSel)
            {
                if (delay < delayLmt)
                {
                    if (delay == 0) PlaySE();
                    delay += AldeRen.MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p3_1, Cfg.p3_2, CttPlay, lang.Itm3_Up);
                }
                else
                {
                    Do_Delay_3_ChapterSelect();
                    Set_All_IsBegin_False();
                }
            }
            else if (isBg4 && Game1.logMgr.MyGet.GetIsEnMainMenu_4_HighScores)
            {
                if (delay < delayLmt)
                {
                    if (delay == 0) PlaySE();
                    delay += AldeRen.MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p4_1, Cfg.p4_2, CttPlay, lang.Itm4_Up);
                }
                else
                {
                    // Passing false leaves Cfg.eLv unchanged, so this branch only clears the
                    // flags.
                    Do_Delay_4_HighScores(false);
                    Set_All_IsBegin_False();
                }
            }
            else if (isBg5 && Game1.logMgr.MyGet.GetIsEnMainMenu_5_Options)
            {
                if (delay < delayLmt)
                {
                    if (delay == 0) PlaySE();
                    delay += AldeRen.MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p5_1, Cfg.p5_2, CttPlay, lang.Itm5_Up);
                }
                else
                {
                    Do_Delay_5_Options();
                    Set_All_IsBegin_False();
                }
            }
            else if (isBg6 && Game1.logMgr.MyGet.GetIsEnMainMenu_6_Cridits)
            {
                if (delay < delayLmt)
                {
                    if (delay == 0) PlaySE();
                    delay += AldeRen.MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p6_1, Cfg.p6_2, CttClose, lang.Itm6_Up);
                }
                else
                {
                    Do_Delay_6_Credits();
                    Set_All_IsBegin_False();
                }
            }
            else if (isBg7 && Game1.logMgr.MyGet.GetIsEnMainMenu_7_Exit)
            {
                if (delay < delayLmt)
                {
                    if (delay == 0) PlaySE();
                    delay += AldeRen.MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p7_1, Cfg.p7_2, CttClose, lang.Itm7_Up);
                }
                else
                {
                    Do_Delay_7_Close();
                    Set_All_IsBegin_False();
                }
            }
        }

        private void Do_Delay_1_Arcade()
        {
            // The arcade sub-menu is initialised before the level switch, then the level and play
            // type are set.
            Game1.UI.menuMain.menu_arc1.Init();
            Cfg.eLv = ELv._01Arc_01;
            Cfg.ePlayType = EPlayType._1Arc;
        }
        private void Do_Delay_2_BossRush()
        {
            // Only eLv changes here; Cfg.ePlayType keeps whatever value it had.
            Cfg.eLv = ELv._02BossRush;
        }
        private void Do_Delay_3_ChapterSelect()
        {
            Cfg.eLv = ELv._03ChapterSelect_01;
            Cfg.ePlayType = EPlayType._2ChapterSel;
        }
        private void Do_Delay_4_HighScores(bool _isEnLogMgr)
        {
            if (_isEnLogMgr) Cfg.eLv = ELv._04HighScore;
        }
        private void Do_Delay_5_Options()
        {
            Cfg.eLv = ELv._05Options;
        }
        private void Do_Delay_6_Credits()
        {
            Cfg.eLv = ELv._06Credits;
        }
        private void Do_Delay_7_Close()
        {
            Cfg.eLv = ELv._07Close;
        }

        private void Draw_KeyBoardChk()
        {
            // A held left mouse button cancels keyboard selection for this frame, so keyboard
            // selection waits while the button is down.
            if (InputChk.IsMouseLPressed) return;
            // J or Enter raises the isBg flag of item SelNum unless key.isFirstRun is set; a
            // SelNum outside 1 to 7 raises nothing, and Draw_Delay then acts on the flag.
            if (InputChk.IsJ || InputChk.IsEnter)
                if (!key.isFirstRun)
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
                        case 4:
                            isBg4 = true;
                            break;
                        case 5:
                            isBg5 = true;
                            break;
                        case 6:
                            isBg6 = true;
                            break;
                        case 7:
                            isBg7 = true;
                            break;
                    }
        }


    }
}
