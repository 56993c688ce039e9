/*
 * Creates and holds every menu screen and play stage object for the UI. Pause, continue, game-over
 * and game-complete menus are created by field initializers. The rest are created in the
 * constructor, and only the main menu receives the content manager. Init must follow construction,
 * because it calls Init on objects that are null until the constructor runs.
 */
using RalriNix._00_Hlp;
using RalriNix._08_UI._1MenuLv;
using RalriNix._08_UI._2Pause;
using RalriNix._08_UI._3Continue;
using RalriNix._08_UI._6GameOver;
using RalriNix._08_UI._7GameComplete;
using RalriNix._10_Play.G1;
using RalriNix._10_Play.G2;
using RalriNix._10_Play.G3;
using RalriNix._10_Play.G4;
using RalriNix._10_Play.G4_L;
using RalriNix._10_Play.G5;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._08_UI
{
    public class UIInit
    {
        public Menu_Right menuR;
        public Menu_Left menuL;
        public MainMenu menuMain;
        public PauseMenu menuPause = new PauseMenu();
        public ContinueMenu menuContinue = new ContinueMenu();
        public GameOverMenu menuGameOver = new GameOverMenu();
        public GameCompleteMenu menuGameComplete = new GameCompleteMenu();
        public _1MenuLv._01Title.ArcTitle menuTitle;
        public _1MenuLv._01PlaceName.Ctrl placeName;
        public _10_Play.G1.Play playG1;
        public _10_Play.G2.Play playG2;
        public _10_Play.G3.Play playG3;
        public _10_Play.G4.Play playG4;
        public _10_Play.G4_L.Play playG4L;
        public _10_Play.G5.Play playG5;
        /// <summary>
        /// The ContentManager is passed only to MainMenu. The other objects take no arguments.
        /// </summary>
        public UIInit(ContentManager _ctt)
        {
            menuMain = new MainMenu(_ctt);
            menuTitle = new _1MenuLv._01Title.ArcTitle();
            placeName = new _1MenuLv._01PlaceName.Ctrl();
            menuR = new Menu_Right();
            menuL= new Menu_Left();
            playG1 = new _10_Play.G1.Play();
            playG2 = new _10_Play.G2.Play();
            playG3 = new _10_Play.G3.Play();
            playG4 = new _10_Play.G4.Play();
            playG4L = new _10_Play.G4_L.Play();
            playG5 = new _10_Play.G5.Play();
        }
        /// <summary>
        /// It resets the menus, the title and the place-name control. Of the play stages, only
        /// playG1 is initialized here.
        /// </summary>
        public void Init()
        {
            menuPause.Init();
            menuContinue.Init();
            menuGameOver.Init();
            menuGameComplete.Init();
            menuR.Init();
            // menuL.Init runs BaseInit, which also sets the static pBaseL_Static shared by all
            // Menu_Left_Base instances.
            menuL.Init();
            menuMain.Init();
            menuTitle.Init();
            placeName.Init();
            playG1.Init();
        }
    }
}
