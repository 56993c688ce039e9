/*
 * Moves a selection index through 1 to 7 with up and down, and draws the selection box at it. A
 * Down event only latches a direction, and the move happens on the matching Up event. So one
 * press-and-release moves one step, and the later of two Down events wins. Init puts the selection
 * back at 1.
 */
using Microsoft.Xna.Framework; //for Color
using Microsoft.Xna.Framework.Content; //for ContentManage
using Microsoft.Xna.Framework.Graphics; //for SpriteBatch
using Microsoft.Xna.Framework.Input; //for Mouse
using Microsoft.Xna.Framework.Input.Touch; //for TouchLocation
using AldeRen;

using ContentSys;
using ContentSys.ContentCtrl.Ctt;

using RalriNix._00_Hlp;
using RalriNix._09_BG.Menu.BlackToWhite;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    public class Options_Key : MainMenuBase
    {
        public Options_Key()
        {
			//初始化
            BaseInit();
        }

        public void Init()
        {
			//初始化
            BaseInit();


            selNum = 1;
        }

        public void Draw()
        {
            // While isFirstRun is set and J is still held, no input is handled and no box is
            // drawn; the first frame without J clears the flag.
            if (isFirstRun) if (!InputChk.IsJ) isFirstRun = false;
            if (!isFirstRun)
            {
                Draw_Chk();
                DrawBox_选中框(selNum);
            }
        }

        private void Draw_Chk()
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


            // Both latches are cleared before moving, so a second Up event without a new Down does
            // nothing.
            if (IsWPressed && InputChk.Is上Up)
            {
                IsWPressed = false;
                IsSPressed = false;

                // 1 has no case, so up stops there. Example: 3, with up pressed and released,
                // becomes 2.
                switch (selNum)
                {
                    case 7:
                        selNum = 6;
                        break;
                    case 6:
                        selNum = 5;
                        break;
                    case 5:
                        selNum = 4;
                        break;
                    case 4:
                        selNum = 3;
                        break;
                    case 3:
                        selNum = 2;
                        break;
                    case 2:
                        selNum = 1;
                        break;
                }
            }
            else if (IsSPressed && InputChk.Is下Up)
            {
                IsWPressed = false;
                IsSPressed = false;

                // 7 has no case, so down stops there; 0 is accepted and moves to 1.
                switch (selNum)
                {
                    case 0:
                        selNum = 1;
                        break;
                    case 1:
                        selNum = 2;
                        break;
                    case 2:
                        selNum = 3;
                        break;
                    case 3:
                        selNum = 4;
                        break;
                    case 4:
                        selNum = 5;
                        break;
                    case 5:
                        selNum = 6;
                        break;
                    case 6:
                        selNum = 7;
                        break;
                }
            }
        }
    }
}
