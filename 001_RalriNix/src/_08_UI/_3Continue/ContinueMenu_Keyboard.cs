/*
 * Moves a two-item cursor on the continue screen with the up and down keys. A move takes effect
 * when the key is released, not when it is pressed. A J key still held when the menu opens keeps
 * isFirstRun set, and ContinueMenu ignores confirms until that key is released. The cursor clamps
 * at items 1 and 2 and does not wrap.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using RalriNix._08_UI._1MenuLv;
using RalriNix._00_Hlp;

namespace RalriNix._08_UI._3Continue
{
    /// <summary> 暂停菜单的 子菜单 继续菜单 键盘控制
    /// </summary>
    public class ContinueMenu_Keyboard : MainMenuBase
    {
        public ContinueMenu_Keyboard()
        {
            base.BaseInit();
        }
        public void Init()
        {
            base.BaseInit();
            // Item 1 is the default selection each time the menu is reset.
            selNum = 1;

            // Clearing both pending presses stops a key held across a reset from moving the cursor
            // when it is released.
            IsWPressed = false;
            IsSPressed = false;
        }

        #region Draw相关
        /// <summary> 外部类需调用 绘制游戏菜单
        /// </summary>
        public void Draw()
        {
            // No cursor and no input handling at game over.
            if (Game1.IsGameOver) return;

            // isFirstRun clears on the first frame without J, and it never sets again until
            // BaseInit runs.
            if (isFirstRun)
                if (!InputChk.IsJ) isFirstRun = false;

            if (!isFirstRun)
            {
                Draw_Chk();
                DrawBox_选中框(selNum);
            }
        }
        /// <summary> 判断上下键按下并抬起
        /// </summary>
        private void Draw_Chk()
        {
            // A new press replaces any pending press of the other direction, so only the latest
            // direction acts on release.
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
            //引起作用的两个点, UP 抬起按钮之后.
            if (IsWPressed && InputChk.Is上Up)
            {
                IsWPressed = false;
                IsSPressed = false;
                // Up from item 1 stays on 1, so the cursor does not wrap.
                switch (selNum)
                {
                    case 1: break;
                    case 2: selNum = 1; break;
                }
            }
            else if (IsSPressed && InputChk.Is下Up)
            {
                IsWPressed = false;
                IsSPressed = false;
                switch (selNum)
                {
                    // Down from item 1 moves to 2; down from 2 stays on 2.
                    case 1: selNum = 2; break;
                    case 2: break;
                }
            }
        }
        #endregion


    }
}
