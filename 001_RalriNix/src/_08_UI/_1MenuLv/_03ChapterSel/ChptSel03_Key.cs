/*
 * Tracks the keyboard cursor for the chapter-select page and draws its highlight box. Up and down
 * move selNum through 1, 2, 3, 4 and 7 when the key is released. Init puts the cursor on 1 and
 * clears the pending-press flags. Draw skips all input and drawing while isFirstRun holds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RalriNix._00_Hlp;

namespace RalriNix._08_UI._1MenuLv._03ChapterSel
{
    public class ChptSel03_Key : MainMenuBase
    {
        //----------------------------
        // Init
        //----------------------------

        public ChptSel03_Key()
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

        //----------------------------
        // Draw
        //----------------------------

        public void Draw()
        {

            // isFirstRun stays true for as long as J is held, so a J press carried over from the
            // previous screen is not read here.
            if (isFirstRun)
                if (!InputChk.IsJ)
                    isFirstRun = false;
            

            if (!isFirstRun)
            {
                //----------------------------

                Draw_Chk();
                DrawBox_选中框(selNum);

                //----------------------------
            }
        }

        //----------------------------

        private void Draw_Chk()
        {
            // A press only records its direction, and the move happens on the matching release, so
            // one press moves the cursor one step.
            if (InputChk.Is上Down) { IsWPressed = true; IsSPressed = false; }
            else if (InputChk.Is下Down) { IsWPressed = false; IsSPressed = true; }

            // Going up from 1 or down from 7 leaves selNum unchanged, and down from 0 goes to 1.
            // Example: down from 4 sets 7, skipping 5 and 6.
            if (IsWPressed && InputChk.Is上Up) { IsWPressed = false; IsSPressed = false; switch (selNum) { case 7: selNum = 4; break; case 4: selNum = 3; break; case 3: selNum = 2; break; case 2: selNum = 1; break; } }
            else if (IsSPressed && InputChk.Is下Up) { IsWPressed = false; IsSPressed = false; switch (selNum) { case 0: selNum = 1; break; case 1: selNum = 2; break; case 2: selNum = 3; break; case 3: selNum = 4; break; case 4: selNum = 7; break; } }
        }
    }
}
