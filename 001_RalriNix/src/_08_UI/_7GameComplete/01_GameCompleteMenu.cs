/*
 * Shows the game-complete screen for a set delay, then moves on to the next scene. Each
 * GameCompleteMenu.Draw call runs the base input checks, plays the sound, sets Game1.IsGameOver
 * and steps the OTT timer. While the timer runs it draws the title. Once the timer finishes, it
 * calls Game1_ElvJump.跳转_G4LToG5 and clears the IsBegin flags. GameCompleteMenu_Keyboard is a
 * two-entry up/down selector whose Draw does nothing while Game1.IsGameOver is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Effect2D;
using RalriNix._08_UI;
using RalriNix._08_UI._1MenuLv;
using ContentSys;
using AldeRen;

namespace RalriNix._08_UI._7GameComplete
{
    #region GameCompleteMenu

    public class GameCompleteMenu : MainMenuBase
    {
        GameCompleteMenu_Keyboard subMenu = new GameCompleteMenu_Keyboard();
        GameCompleteMenu_Lang lang = new GameCompleteMenu_Lang();
        OTT ott = new OTT(Cfg.GameOverDelayLmt_GameComplete);
        DrawString_Pic_UpToCenter pic = new DrawString_Pic_UpToCenter();
        GameCompleteMenu_Title title = new GameCompleteMenu_Title();
        _3Continue.Play_Sound sound = new _3Continue.Play_Sound();

        public GameCompleteMenu()
        {
            BaseInit();
        }

        /// <summary>
        /// Must run before the screen is shown again. It resets the selector, the delay, the
        /// first-run flags, the timer, and the picture, title and sound helpers.
        /// </summary>
        public void Init()
        {
            BaseInit();
            subMenu.Init();
            delay = 0;
            isFirstRun = true;
            isFirstEscPress = true;
            ott.Init();
            pic.Init();
            title.Init();
            sound.Init();
        }

        public void Draw()
        {
            BaseCtrlChk();
            Do_IsFirstRunCheck(); // 进入游戏J按下的问题
            sound.PlayWave(false);
            // Setting this every frame also keeps GameCompleteMenu_Keyboard.Draw returning early.
            Game1.IsGameOver = true;
            // ott was built with Cfg.GameOverDelayLmt_GameComplete and is stepped by Cfg.ItvPlus.
            // The title shows until Update returns true.
            if (!ott.Update(Cfg.ItvPlus))
            {
                Draw标题(Cfg.p0_1, Cfg.p0_2, lang.Title_Up, lang.Title_Down);
                title.Draw();
            }
            else
            {
                Game1_ElvJump.跳转_G4LToG5();
                Set_All_IsBegin_False();
            }
        }
    }
    #endregion GameCompleteMenu

    #region GameMenu_Keyboard

    public class GameCompleteMenu_Keyboard : MainMenuBase
    {
        public GameCompleteMenu_Keyboard()
        {
            BaseInit();
        }

        /// <summary>
        /// Starts on entry 1 with no direction pending.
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
            if (Game1.IsGameOver)
                return;

            // If J is still held from the previous screen, input stays ignored until J is
            // released, so the held key can't act here.
            if (isFirstRun) // 进入游戏按J，菜单会跳过再按J
                if (!InputChk.IsJ)
                    isFirstRun = false;
            if (!isFirstRun) // 箭头晃动结束是否J了，若进入游戏按J，isFRun不会为false;
            {
                Draw_Chk();
                DrawBox_选中框(selNum);
            }
        }
        void Draw_Chk()
        {
            #region 按键判断

            // A press only records a pending direction. If both are down in the same frame, Up
            // wins.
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
            // The selection moves when the pending key is released: Up moves 2 to 1, and Down
            // moves 1 to 2. A release already at the edge leaves selNum unchanged. Pressing the
            // other direction before release replaces the pending one.
            if (IsWPressed && InputChk.Is上Up) // Up没被松开是否按下Down，电脑键盘能实现判断
            {
                IsWPressed = false;
                IsSPressed = false;
                switch (selNum)
                {
                    case 2:
                        selNum = 1;
                        break;
                    default:
                        break;
                }
            }
            else if (IsSPressed && InputChk.Is下Up)
            {
                IsWPressed = false;
                IsSPressed = false;
                switch (selNum)
                {
                    case 1:
                        selNum = 2;
                        break;
                    default:
                        break;
                }
            }

            #endregion 按键判断
        }
    }

    #endregion 游戏菜单(二级菜单) GameMenu_Keyboard
}
