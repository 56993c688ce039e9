/*
 * Moves a selection cursor through the high-score menu entries 0, 1, 2 and 7 using the up and down
 * keys, and draws the selection box on the current entry. Draw does nothing until the J input has
 * been released once. After that, each frame it reads the keys and then draws the box.
 */
using AldeRen;

namespace RalriNix._08_UI._1MenuLv._04HighScore
{
    public class HighScore_Key : MainMenuBase
    {
        public HighScore_Key() { BaseInit(); }
        public void Init() { BaseInit(); selNum = 1; IsWPressed = false; IsSPressed = false; }

        public void Draw()
        {
            // isFirstRun stays true for as long as J is held, so a J press still held when this
            // screen opens is not read as input here.
            if (isFirstRun) if (!RalriNix._00_Hlp.InputChk.IsJ) isFirstRun = false;
            if (!isFirstRun)
            {
                Draw_Chk();
                DrawBox_选中框(selNum);
            }
        }

        void Draw_Chk()
        {
            // A key press only arms a direction. The move happens on the matching release, so one
            // press and release moves the cursor exactly one step.
            if (RalriNix._00_Hlp.InputChk.Is上Down) { IsWPressed = true; IsSPressed = false; }
            else if (RalriNix._00_Hlp.InputChk.Is下Down) { IsWPressed = false; IsSPressed = true; }

            //w
            if (IsWPressed)
            {
                if (RalriNix._00_Hlp.InputChk.Is上Up)
                {
                    IsWPressed = false;
                    IsSPressed = false;
                    // Moving up goes 7 → 2 → 1 → 0. At 0 no case matches, so the selection stays
                    // at 0.
                    switch (selNum)
                    {
                        case 7: selNum = 2; break;
                        case 2: selNum = 1; break;
                        case 1: selNum = 0; break;
                    }
                }
            }
            //s
            else if (IsSPressed)
            {
                if (RalriNix._00_Hlp.InputChk.Is下Up)
                {
                    IsWPressed = false;
                    IsSPressed = false;
                    // Moving down goes 0 → 1 → 2 → 7. At 7 no case matches, so the selection stays
                    // at 7.
                    switch (selNum)
                    {
                        case 0: selNum = 1; break;
                        case 1: selNum = 2; break;
                        case 2: selNum = 7; break;
                    }
                }
            }
        }
    }
}
