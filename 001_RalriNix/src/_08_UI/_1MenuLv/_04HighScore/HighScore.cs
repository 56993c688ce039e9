/*
 * Runs one frame of the HighScore menu: base checks, a fade-in gate, then the title and items 1, 2
 * and 7, with a description for the hovered item or else the keyboard selection. Hover clicks
 * through Draw_List_Sub, or J/Enter with key.SelNum, set an isBg flag. Draw_Delay then plays a
 * sound, adds elapsed time to delay and flashes the text until delayLmt. After that it resets the
 * menu through Set_All_IsBegin_False and Init; item 7 first switches Cfg.eLv back to MainMenu.
 */
using Microsoft.Xna.Framework;
namespace RalriNix._08_UI._1MenuLv._04HighScore {
    public class HighScore : MainMenuBase {
        public HighScore_Key key = new HighScore_Key();
        private HighScore_Lang lang = new HighScore_Lang();
        public HighScore() { BaseInit(); }
        /// <summary>
        /// Unlike the constructor, this also resets key, so selection state starts over after every
        /// confirmed item.
        /// </summary>
        public void Init() { BaseInit(); key.Init(); }
        public void Draw(Vector2 _touchPos) {
            BaseCtrlChk();
            Do_IsFirstRunCheck();
            // Until the fade reports done, nothing is drawn and no input is taken.
            if (!DarkToLightChk()) return;
            Draw标题(Cfg.p0_1, Cfg.p0_2, lang.Title_Up, lang.Title_Down);
            // Must run before Draw_Items_KeyDes, because it sets IsMouseOnItem for this frame.
            Draw_Items();
            Draw_Items_KeyDes();
            Draw_Delay();/*要依附Mouse触发, 所以放这*/
            // Keyboard drawing and confirmation only run when IsEnOperate allows it.
            if (IsEnOperate()) {
                key.Draw();
                Draw_KeyBoardChk();
            }
        }
        //----------------------------  Items  ----------------------------
        private void Draw_Items() {
            // Cleared each frame so a stale hover can't hide the keyboard description.
            IsMouseOnItem = false;
            /* 1 */
            Draw项(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up, lang.Itm1_Down);
            if (MenuItem_Rect && Game1.GetIsMouseEn) {
                Draw_Des(lang.Itm1_Des);
                // isBg1 goes by ref so the base method can set it.
                Draw_List_Sub(ref isBg1, true);
                IsMouseOnItem = true;
            }
            /* 2 */
            Draw项(Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up, lang.Itm2_Down);
            if (MenuItem_Rect && Game1.GetIsMouseEn) {
                Draw_Des(lang.Itm2_Des);
                Draw_List_Sub(ref isBg2, true);
                IsMouseOnItem = true;
            }
            /* 7 */
            Draw项(Cfg.p7_1, Cfg.p7_2, CttClose, lang.Itm7_Up, lang.Itm7_Down);
            if (MenuItem_Rect && Game1.GetIsMouseEn) {
                Draw_Des(lang.Itm7_Des);
                Draw_List_Sub(ref isBg7, true);
                IsMouseOnItem = true;
            }
        }
        private void Draw_Items_KeyDes() {
            if (IsMouseOnItem) return;/*鼠标在上面就不绘制*/
            // Only SelNum 1, 2 and 7 have descriptions; other values draw nothing.
            if (!key.isFirstRun) switch (key.SelNum) {
                case 1: Draw_Des(lang.Itm1_Des); break;
                case 2: Draw_Des(lang.Itm2_Des); break;
                case 7: Draw_Des(lang.Itm7_Des); break;
                default: break;
            }
        }
        /* 要依附Mouse触发, 所以放这 */
        private void Draw_Delay() {
            // The else-if chain serves one flag per frame, in the order 1, 2, 7.
            if (isBg1) { /* 1 */
                if (delay < delayLmt) {
                    // delay is 0 only before its first increment, so the sound plays when the
                    // countdown starts.
                    if (delay == 0) PlaySE();
                    // For example, if delayLmt equals ten frames of TElps, the text flashes for
                    // ten frames before the reset branch runs.
                    delay += AldeRen.MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up);
                } else { Set_All_IsBegin_False(); Init(); } /*关闭菜单*/
            } else if (isBg2) { /* 2 */
                if (delay < delayLmt) {
                    if (delay == 0) PlaySE();
                    delay += AldeRen.MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up);
                } else { Set_All_IsBegin_False(); Init(); } /*关闭菜单*/
            } else if (isBg7) { /* 7 */
                if (delay < delayLmt) {
                    if (delay == 0) PlaySE();
                    delay += AldeRen.MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p7_1, Cfg.p7_2, CttPlay, lang.Itm7_Up);
                } else { Draw_Delay_Back(); Set_All_IsBegin_False(); Init(); }
            }
        }
        /// <summary>
        /// Re-inits the main menu and its fade before eLv changes, so the main menu starts fresh.
        /// </summary>
        private void Draw_Delay_Back() {
            Game1.UI.menuMain.menu_main.Init();
            Game1.UI.menuMain.blackToWhite.Init();
            Cfg.eLv = AldeRen.ELv.MainMenu;
        }
        private void Draw_KeyBoardChk() {
            if (RalriNix._00_Hlp.InputChk.IsMouseLPressed) return;/*有鼠标按下, 放弃键盘操作*/
            // Draw_Delay runs earlier in Draw, so a keyboard confirm starts its countdown on the
            // next frame.
            if (RalriNix._00_Hlp.InputChk.IsJ || RalriNix._00_Hlp.InputChk.IsEnter) if (!key.isFirstRun) switch (key.SelNum) {
                        case 1: isBg1 = true; break;
                        case 2: isBg2 = true; break;
                        case 7: isBg7 = true; break;
                    }
        }
    }
}
