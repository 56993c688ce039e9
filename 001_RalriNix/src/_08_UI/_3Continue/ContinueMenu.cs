/*
 * Runs the continue screen shown when the player may spend a continue. Each call of Draw pauses
 * music, draws the title and two items, and lets the keyboard sub-menu or a mouse hover mark one
 * item through the isBg1 or isBg2 flag. A marked item flashes until delay reaches delayLmt, and
 * only then does its action run. The first item refills lives and bombs and spends one continue.
 * The second item hands control to Game1.Update_ResumeBeforeLevel.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using RalriNix._08_UI._1MenuLv;
using RalriNix._00_Hlp;
using AldeRen;

namespace RalriNix._08_UI._3Continue
{
    /// <summary> 继续菜单
    /// </summary>
    public class ContinueMenu : MainMenuBase
    {
        /// <summary>
        /// Holds the keyboard cursor (SelNum 1 or 2) and the isFirstRun guard that Draw_KeyBoardChk
        /// reads before it accepts a confirm key.
        /// </summary>
        private ContinueMenu_Keyboard subMenu = new ContinueMenu_Keyboard();
        /// <summary>
        /// Language-dependent strings, looked up again on every read, so a language change shows on
        /// the next frame.
        /// </summary>
        private ContinueMenu_Lang lang = new ContinueMenu_Lang();

        #region 初始化
        /// <summary>
        /// Runs only the base setup; the sub-menu is already built by its field initialiser.
        /// </summary>
        public ContinueMenu()
        {
            base.BaseInit();
        }
        /// <summary>
        /// Resets the flash timer and puts the keyboard cursor back on item 1, so the next time the
        /// menu opens no delay is left over.
        /// </summary>
        public void Init()
        {
            base.BaseInit();
            subMenu.Init();
            delay = 0;
        }
        #endregion

        #region Update相关
        /// <summary> 外部类需调用 绘制游戏菜单
        /// </summary>
        public void Draw()
        {
            // Music stays paused while the menu is up; only the continue path below resumes it.
            BaseCtrlChk();
            if (Microsoft.Xna.Framework.Media.MediaPlayer.State == MediaState.Playing)
                Microsoft.Xna.Framework.Media.MediaPlayer.Pause();

            Do_IsFirstRunCheck();
            Do_IsFirstEscCheck();

            边框_3();
            // The number shown is ContinueCount - 1, e.g. ContinueCount 3 shows 2, which is the
            // count that remains after Do_续关Update decrements it.
            Draw标题(Cfg.p0_1, Cfg.p0_2, lang.Title_Up + (Cfg.ContinueCount - 1).ToString(),lang.Title_Down);


            Draw_Items();
            Draw_Delay();
            // Input is taken only when IsEnOperate allows it; drawing above happens either way.
            if (IsEnOperate())
            {
                // The sub-menu runs first so that isFirstRun and SelNum are current for this
                // frame's confirm check.
                subMenu.Draw();
                if (Cfg.ContinueCount != 0)//续关次数为0时不响应确认键
                Draw_KeyBoardChk();
            }
        }
        /// <summary>
        /// MenuItem_Rect is tested straight after each Draw项, so it belongs to the item just drawn;
        /// Draw_List_Sub may then set that item's isBg flag by ref, the same flag the keyboard path
        /// sets.
        /// </summary>
        private void Draw_Items()
        {
            Draw项(Cfg.p1_1, Cfg.p1_2, this.CttPlay, lang.Itm1_Up, lang.Itm1_Down);
            if (this.MenuItem_Rect && Game1.GetIsMouseEn) Draw_List_Sub(ref this.isBg1, true);
                        
            Draw项(Cfg.p2_1, Cfg.p2_2, this.CttClose, lang.Itm2_Up, lang.Itm2_Down);
            if (this.MenuItem_Rect && Game1.GetIsMouseEn) Draw_List_Sub(ref this.isBg2, true);
        }
        /// <summary>玩家选中选项之后 闪烁延时再执行动作
        /// </summary>
        private void Draw_Delay()
        {
            // Once isBg1 is set, each frame adds the elapsed time, e.g. with delayLmt 500 and 16
            // ms frames the flash lasts about 32 frames before the continue runs.
            if (isBg1)
            {
                if (this.delay < delayLmt)
                {
                    this.delay += AldeRen.MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up);
                    // Leaving here means the isBg2 branch is not checked while item 1 is still
                    // flashing.
                    return;
                }
                else
                {
                    // The continue state is applied before the IsBegin flags are cleared and the
                    // menu is reset.
                    Do_续关Update();
                    Set_All_IsBegin_False();
                    Init();
                }
            }
            if (isBg2)
            {
                if (this.delay < delayLmt)
                {
                    this.delay += AldeRen.MovTimeHlp.TElps;
                    DrawFlashTxt(Cfg.p2_1, Cfg.p2_2, CttClose,lang.Itm2_Up);
                }
                else
                {
                    Do_ReturnMainMenu();
                    Set_All_IsBegin_False();
                }
            }
        }
        private void Do_ReturnMainMenu()
        {
            Game1.Update_ResumeBeforeLevel();
            
        }
        /// <summary>
        /// Spends one continue. For example, ContinueCount 3 becomes 2, and LifeCount and BombCount
        /// go back to their maxima.
        /// </summary>
        private void Do_续关Update()
        {
            // Clearing this flag is what ends the continue state for the rest of the game.
            Cfg.IsStatus_Continue = false;

            Cfg.LifeCount = Cfg.LifeCount_Max;
            Cfg.BombCount = Cfg.BombCount_Max;

            Cfg.ContinueCount--;
            // Resumes only music that Draw paused; music that was stopped stays stopped.
            if (Microsoft.Xna.Framework.Media.MediaPlayer.State == MediaState.Paused) Microsoft.Xna.Framework.Media.MediaPlayer.Resume();

            Init();
        }
        /// <summary> 检查键盘回车输入
        /// </summary>
        private void Draw_KeyBoardChk()
        {
            if (InputChk.IsMouseLPressed)//按键先于鼠标 进入鼠标分支的话..
                return;
            // The confirm key counts only after the sub-menu has left its first run, so a J still
            // held from before the menu opened cannot pick an item at once.
            if (InputChk.IsJ || InputChk.IsEnter)
                if (!subMenu.isFirstRun)
                    switch (subMenu.SelNum)
                    {
                        // The item is only marked here; Draw_Delay runs the action after the
                        // flash.
                        case 1: isBg1 = true; break;
                        case 2: isBg2 = true; break;
                    }//回车动画结束后 再进行动作.
        }
        #endregion

    }
}
