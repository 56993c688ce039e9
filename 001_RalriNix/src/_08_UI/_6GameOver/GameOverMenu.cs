/*
 * Runs the game-over screen one frame at a time. Every Draw call marks the game as over, plays the
 * sound and draws the localized two-line title until the ott counter reports done. At that point
 * it resumes play before the level and clears the begin flags.
 */
using RalriNix._08_UI._3Continue;
using AldeRen;
using static RalriNix.Game1;

namespace RalriNix._08_UI._6GameOver {
    public class GameOverMenu : RalriNix._08_UI._1MenuLv.MainMenuBase {

        GameOverMenu_Lang lang = new GameOverMenu_Lang();

        GameOverMenu_Keyboard subMenu = new GameOverMenu_Keyboard();

        /// <summary>
        /// The limit is Cfg.GameOverDelayLmt_GameOver, and Draw steps the counter by Cfg.ItvPlus on
        /// each call, so these two values set how long the title stays up.
        /// </summary>
        AldeRen.OTT ott = new AldeRen.OTT(Cfg.GameOverDelayLmt_GameOver);

        // 标题
        private RalriNix._00_Hlp.Effect2D.DrawString_Pic_UpToCenter pic =
            new RalriNix._00_Hlp.Effect2D.DrawString_Pic_UpToCenter();

        GameOverMenu_Title title = new GameOverMenu_Title();

        Play_Sound sound = new Play_Sound();

        //***********************************************************************
        //初始
        //***********************************************************************
        public GameOverMenu() { BaseInit(); }

        /// <summary>
        /// Call this before each showing so the inherited delay and first-run flags, ott and the
        /// drawn parts all start over.
        /// </summary>
        public void Init() {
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

        //***********************************************************************
        //方法
        //***********************************************************************
        public void Draw() {
            BaseCtrlChk();
            Do_IsFirstRunCheck();

            sound.PlayWave(false);
                   
            Game1.IsGameOver = true;

            if(!ott.Update(Cfg.ItvPlus)) {
                Draw标题(Cfg.p0_1, Cfg.p0_2, lang.Title_Up, lang.Title_Down);
                
                title.Draw();
            } else {
                Do_ReturnMainMenu();
                Set_All_IsBegin_False();
            }
        }

        void Do_ReturnMainMenu() {
            Game1.Update_ResumeBeforeLevel();
        }
    }
}
