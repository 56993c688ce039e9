/*
 * Tracks which of seven main-menu entries is highlighted under keyboard input and draws the
 * highlight box each frame. Draw holds back all input handling until the base class's isFirstRun
 * flag clears, then Draw_Chk turns an up or down press followed by its release into a one-step
 * move of selNum, held within 1 through 7.
 */
using RalriNix._00_Hlp;

namespace RalriNix._08_UI._1MenuLv._00Main
{
    public class MainMenu_00Main_Keyboard : MainMenuBase
    {
        public int SelNum { get { return selNum; } }
        /// <summary>
        /// Starts at 1; Init puts it back to 1.
        /// </summary>
        int selNum = 1;


        /// <summary>
        /// These remember the direction pressed, so the selection moves on release, once per press,
        /// not on every frame the key is held.
        /// </summary>
        bool IsWPressed = false;
        bool IsSPressed = false;

        public MainMenu_00Main_Keyboard()
        {
            BaseInit();
        }

        public void Init()
        {
            BaseInit();
            selNum = 1;
            IsWPressed = false;
            IsSPressed = false;
        }

        public void Draw()
        {
            // Nothing is checked or drawn until a frame where InputChk.IsJ is false clears
            // isFirstRun.
            if (isFirstRun) if (!InputChk.IsJ) isFirstRun = false;

            if (!isFirstRun)
            {
                Draw_Chk();
                DrawBox_选中框(selNum);
            }
        }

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
                // At 1 no case matches, so Up stops there; for example, 3 becomes 2.
                switch (selNum)
                {
                    case 7: selNum = 6; break;
                    case 6: selNum = 5; break;
                    case 5: selNum = 4; break;
                    case 4: selNum = 3; break;
                    case 3: selNum = 2; break;
                    case 2: selNum = 1; break;
                }
            }
            else if (IsSPressed && InputChk.Is下Up)
            {
                IsWPressed = false;
                IsSPressed = false;
                // 7 has no case, so Down stops there, and 0 steps up to 1.
                switch (selNum)
                {
                    case 0: selNum = 1; break;
                    case 1: selNum = 2; break;
                    case 2: selNum = 3; break;
                    case 3: selNum = 4; break;
                    case 4: selNum = 5; break;
                    case 5: selNum = 6; break;
                    case 6: selNum = 7; break;
                }
            }
        }
    }
}
