/*
 * Routes each frame to the screen that belongs to the current Cfg.eLv: Draw_ChkElv calls the
 * matching Draw and Update_ChkElv the matching Update. MainMenu_Title goes to menuTitle, the
 * gameplay levels to playG1 through playG5 or playG4L, and every other handled menu state to
 * menuMain. Update_ChkElv also sets Cfg.IsStatus_MouseVisible, showing the cursor on most menu
 * states and hiding it during play. _07Close sets Cfg.IsStatus_Exit in both methods, _02BossRush
 * draws and updates nothing, and an eLv value without a case does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;


using AldeRen;

namespace RalriNix
{
    public static class Game1_ELvChk
    {
        public static void Draw_ChkElv()
        {
            switch (Cfg.eLv)
            {
                // Closing sets only the exit flag; no screen is drawn for it.
                case ELv._07Close:
                    Cfg.IsStatus_Exit = true;
                    break;

                case ELv._06Credits:
                    Game1.UI.menuMain.Draw();
                    break;

                case ELv.MainMenu_Title:
                    Game1.UI.menuTitle.Draw_ArcTitle();
                    break;

                case ELv.MainMenu:
                    Game1.UI.menuMain.Draw();
                    break;

                case ELv._05Options:
                    Game1.UI.menuMain.Draw();
                    break;

                // Boss rush has no screen of its own here, so nothing is drawn.
                case ELv._02BossRush:
                    break;

                case ELv._01Arc_01:
                    Game1.UI.menuMain.Draw();
                    break;

                case ELv._03ChapterSelect_01:
                    Game1.UI.menuMain.Draw();
                    break;

                case ELv._01Arc_02:
                    Game1.UI.menuMain.Draw();
                    break;

                case ELv.G1:
                    Game1.UI.playG1.Draw();
                    break;

                case ELv.G2:
                    Game1.UI.playG2.Draw();
                    break;

                case ELv.G3:
                    Game1.UI.playG3.Draw();
                    break;

                case ELv.G4:
                    Game1.UI.playG4.Draw();
                    break;

                case ELv.G4L:
                    Game1.UI.playG4L.Draw();
                    break;

                case ELv.G5:
                    Game1.UI.playG5.Draw();
                    break;

                case ELv._04HighScore:
                    Game1.UI.menuMain.Draw();
                    break;

                case ELv._03ChapterSelect_02:
                    Game1.UI.menuMain.Draw();
                    break;

                case ELv._03ChapterSelect_03:
                    Game1.UI.menuMain.Draw();
                    break;
            }
        }

        /// <summary>
        /// Game1_ElvJump's ToG1 to ToG5 change eLv, which redirects this switch and Draw_ChkElv
        /// from their next call.
        /// </summary>
        public static void Update_ChkElv()
        {
            switch (Cfg.eLv)
            {
                case ELv._07Close:
                    Cfg.IsStatus_MouseVisible = true;
                    Cfg.IsStatus_Exit = true;
                    break;

                case ELv._06Credits:
                    Cfg.IsStatus_MouseVisible = true;
                    Game1.UI.menuMain.Update();
                    break;

                // MainMenu_Title, MainMenu and _05Options leave IsStatus_MouseVisible as it was,
                // keeping whatever the previous state set.
                case ELv.MainMenu_Title:
                    Game1.UI.menuTitle.Update();
                    break;

                case ELv.MainMenu:
                    Game1.UI.menuMain.Update();
                    break;

                case ELv._05Options:
                    Game1.UI.menuMain.Update();
                    break;

                // Shows the cursor but runs no screen Update.
                case ELv._02BossRush:
                    Cfg.IsStatus_MouseVisible = true;
                    break;

                case ELv._01Arc_01:
                    Cfg.IsStatus_MouseVisible = true;
                    Game1.UI.menuMain.Update();
                    break;

                case ELv._03ChapterSelect_01:
                    Cfg.IsStatus_MouseVisible = true;
                    Game1.UI.menuMain.Update();
                    break;

                case ELv._01Arc_02:
                    Cfg.IsStatus_MouseVisible = true;
                    Game1.UI.menuMain.Update();
                    break;

                // Every gameplay level hides the cursor before its Update runs.
                case ELv.G1:
                    Cfg.IsStatus_MouseVisible = false;
                    Game1.UI.playG1.Update();
                    break;

                case ELv.G2:
                    Cfg.IsStatus_MouseVisible = false;
                    Game1.UI.playG2.Update();
                    break;

                case ELv.G3:
                    Cfg.IsStatus_MouseVisible = false;
                    Game1.UI.playG3.Update();
                    break;

                case ELv.G4:
                    Cfg.IsStatus_MouseVisible = false;
                    Game1.UI.playG4.Update();
                    break;

                case ELv.G4L:
                    Cfg.IsStatus_MouseVisible = false;
                    Game1.UI.playG4L.Update();
                    break;

                case ELv.G5:
                    Cfg.IsStatus_MouseVisible = false;
                    Game1.UI.playG5.Update();
                    break;

                case ELv._04HighScore:
                    Cfg.IsStatus_MouseVisible = true;
                    Game1.UI.menuMain.Update();
                    break;

                case ELv._03ChapterSelect_02:
                    Cfg.IsStatus_MouseVisible = true;
                    Game1.UI.menuMain.Update();
                    break;

                case ELv._03ChapterSelect_03:
                    Cfg.IsStatus_MouseVisible = true;
                    Game1.UI.menuMain.Update();
                    break;
            }
        }
    }
}
