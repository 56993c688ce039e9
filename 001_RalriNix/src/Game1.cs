/*
 * Runs the MonoGame game loop and keeps the game's shared state in static fields that other
 * classes read directly: timing, camera matrices, sprite batches, collision rectangles, and the
 * single instances of the player, backgrounds, UI, sound and scoring objects. The constructor
 * reads the saved resolution to size the back buffer and derive screen-scale values. Initialize
 * then builds matrices, batches, UI and backgrounds, and LoadContent creates the content
 * controller and the player, so later code relies on that order. Each frame, Update runs exit,
 * input and pause checks before handing off to level logic, and Draw either shows only an overlay
 * menu or opens the sprite batches and draws the current level. Update_ResumeBeforeLevel replaces
 * or resets the per-run objects and flags, and moves between the main menu and other levels.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ContentSys;
using AldeRen;
using AldeRen.FPS;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Boss;
using RalriNix._00_Hlp.Score;
using RalriNix._01_Braver;
using RalriNix._043_FA;
using RalriNix._043_FA.MagicLineSys;
using Magic1 = RalriNix._043_FA.MagicLineSys.Magic1;
using Magic2 = RalriNix._043_FA.MagicLineSys.Magic2;
using Magic3 = RalriNix._043_FA.MagicLineSys.Magic3;
using Magic4 = RalriNix._043_FA.MagicLineSys.Magic4;
using Magic5_1 = RalriNix._043_FA.MagicLineSys.Magic5_1;
using Magic5_2 = RalriNix._043_FA.MagicLineSys.Magic5_2;
using RalriNix._09_BG._2Comp_Ctrl;
using RalriNix._08_UI;
using RalriNix._11_Log;
using Steamworks;

namespace RalriNix
{
    public class Game1 : Game
    {
        #region Val
        /// <summary>
        /// Assigned only in Draw, after the overlay check, so the time properties below report the
        /// most recent unpaused frame and can only be read after the first such Draw.
        /// </summary>
        public static GameTime t;
        /// <summary>
        /// Frame length of that GameTime; at the 0.01666 s target step these read about 16.66 ms
        /// and 0.01666 s.
        /// </summary>
        public static float TimeSpan_Milli { get { return (float)t.ElapsedGameTime.TotalMilliseconds; } }
        public static float TimeSpan_Sec { get { return (float)t.ElapsedGameTime.TotalSeconds; } }
        /// <summary>
        /// Frame milliseconds multiplied by the factor MovTimeHlp.TPlus returns for the current
        /// bomb state and configured bomb type, so anything timed with T follows that factor
        /// instead of raw frame time.
        /// </summary>
        public static float T { get { return (float)t.ElapsedGameTime.TotalMilliseconds * MovTimeHlp.TPlus(Game1.Braver.Bomb.IsBegin, Cfg.eBombType); } }

        /// <summary>
        /// Derived from screen width in Game1_InitScreen: for a 1280-pixel width, Storm_Small is
        /// 1280/7.5 ≈ 170.7, Storm_Big is about 170.7 × 3.2 ≈ 546.1, and Storm_Big2 is 1280.
        /// </summary>
        public static float Storm_Small;
        public static float Storm_Big;
        public static float Storm_Big2;

        /// <summary>
        /// Relative path from the working directory to the built content folder, set in the
        /// constructor and passed to ContentSys.Ctrl in LoadContent.
        /// </summary>
        public static string Prefix1 = string.Empty;

        private static float AspectRatio = 1;

        /// <summary>
        /// Seven batches are created in Initialize. sbPause wraps every Draw call, the next five
        /// are opened and closed together around level drawing, and sbScore is used only for the
        /// score and hit-text overlay.
        /// </summary>
        public static SpriteBatch sbPause;
        public static SpriteBatch sbNM;
        public static SpriteBatch sbMenuR;
        public static SpriteBatch sbMenuRPtc;
        public static SpriteBatch sbBltA;
        public static SpriteBatch sbBltNM;
        public static SpriteBatch sbScore;

        /// <summary>
        /// Player start point at the horizontal centre, two thirds of the way down the screen, e.g.
        /// (640, 480) on 1280×720; Update_ResumeBeforeLevel_SetBraverEnable moves the player here.
        /// </summary>
        public static Vector2 PBraverDef;
        #endregion

        #region 攝影機
        public static float BraverBltPowWithBoss = 0.43f;
        /// <summary>
        /// π/1.8 radians, a 100-degree vertical field of view.
        /// </summary>
        public const float FieldOfView = MathHelper.Pi / 1.8f;
        public const float NearPlane = 0.33f; //下限 0.33
        public const float FarPlane = 1700;
        public static float BossHPPrm = 20;
        public static float MaxBossHPPrm = 480;
        #endregion

        #region 相機
        public static GraphicsDeviceManager graphics;
        public static Vector3 CameraPos;
        /// <summary>
        /// Assigned in the constructor and again at the start of Initialize.
        /// </summary>
        public static GraphicsDevice Device;

        //世界矩陣(場景)
        public static Matrix WorldMatrix;

        //觀察矩陣(攝影機)
        private static Matrix viewMatrix;

        //投影矩陣(螢幕)
        public static Matrix ProjectionMatrix;

        //攝影機反矩陣
        public static Matrix InverseViewMatrix;

        //攝影機正面方向
        private static Vector3 cameraRotation = new Vector3(0, 0, 1);

        //合併矩陣
        public static Matrix ViewProjectionMatrix;

        //ViewProjectionMatrix 的屬性
        public static Matrix ViewMatrix
        {
            get
            {
                return viewMatrix;
            }
            // Setting the view recomputes every dependent value at once: the inverse, the camera
            // position from the inverse's translation, the forward direction as +Z carried through
            // the inverse, and ViewProjectionMatrix. ProjectionMatrix must already be set, since
            // it is multiplied in here; a later change to ProjectionMatrix has no effect until
            // ViewMatrix is assigned again.
            set
            {
                viewMatrix = value;
                //in reverse order
                InverseViewMatrix = Matrix.Invert(ViewMatrix);
                CameraPos = InverseViewMatrix.Translation;
                // TransformNormal ignores translation, so only the camera's rotation affects this
                // direction.
                cameraRotation = Vector3.TransformNormal(
                    new Vector3(0, 0, 1), InverseViewMatrix);
                ViewProjectionMatrix = viewMatrix * ProjectionMatrix;
            }
        }
        public static Vector3 CameraRotation { get { return cameraRotation; } }
        /// <summary>
        /// Recomputed on every read from WorldMatrix and the cached ViewProjectionMatrix, so
        /// WorldMatrix changes take effect at once.
        /// </summary>
        public static Matrix WorldViewProjectionMatrix { get { return WorldMatrix * ViewProjectionMatrix; } }
        #endregion

        #region Collision
        public static Rectangle RecBraver = new Rectangle(9999, 9999, 2, 2);
        public static Rectangle RecBraver_Big = new Rectangle(9999, 9999, 10, 10);

        public static Rectangle RecBoss = new Rectangle();
        #endregion

        #region 3D顯示
        private const int VERTICES_SIZE = 4;
        private const int BOX_SIZE = 4;

        public static Color CHP1 = new Color(0, 255, 0, 255);
        public static Color CHP2 = new Color(255, 255, 0, 255);

        /// <summary>
        /// Fixed four-element vertex arrays drawn with basicEffect, whose projection from
        /// Initialize works in screen pixels.
        /// </summary>
        public static VertexPositionColor[] Vertices = new VertexPositionColor[VERTICES_SIZE];

        public static VertexPositionColor[] VerticesBox = new VertexPositionColor[BOX_SIZE];

        public static VertexDeclaration Vdecl;

        public static BasicEffect basicEffect;
        #endregion

        #region 角
        public static bool IsGameOver = false;

        public static RalriNix._09_BG._2Comp_Ctrl.BG01        bg1;
        public static RalriNix._09_BG._2Comp_Ctrl.BG02        bg2;
        public static RalriNix._09_BG._2Comp_Ctrl.BG03        bg3;
        public static RalriNix._09_BG._2Comp_Ctrl.BG04        bg4;
        public static RalriNix._09_BG._2Comp_Ctrl.BG05_G2     bg5_g2;
        public static RalriNix._09_BG._2Comp_Ctrl.BG05_G3     bg5_g3;
       
        /// <summary>
        /// Single shared instances that other classes reach through Game1. Several are replaced
        /// with new objects in Initialize and Update_ResumeBeforeLevel, so a reference held across
        /// a level reset keeps pointing at the discarded object.
        /// </summary>
        public static RalriNix._01_Braver.FA                 Braver;
        public static RalriNix._00_Hlp.BltColl               coll;
        public static RalriNix._08_UI.左上Hit槽与Bomb        hit槽;
        public static RalriNix._08_UI.Effect_EnyHitTxt       effectEnyHit = new RalriNix._08_UI.Effect_EnyHitTxt();
        public static RalriNix._08_UI.Effect_ComboTxt        effectCombo = new RalriNix._08_UI.Effect_ComboTxt();
        public static RalriNix._00_Hlp.Boss.Boss_Ptc         BossPtc = new RalriNix._00_Hlp.Boss.Boss_Ptc();
        public static RalriNix._043_FA.EnyHPChk_死尸弹_1Blt  bltAfterBrk_1Blt = new RalriNix._043_FA.EnyHPChk_死尸弹_1Blt();
        public static RalriNix._043_FA.EnyHPChk_死尸弹_2Blt  bltAfterBrk_2Blt = new RalriNix._043_FA.EnyHPChk_死尸弹_2Blt();
        public static RalriNix._043_FA.EnyHPChk_死尸弹_3Blt  bltAfterBrk_3Blt = new RalriNix._043_FA.EnyHPChk_死尸弹_3Blt();
        public static RalriNix._08_UI.UIInit                 UI;
        public static RalriNix._00_Hlp.InputChk_GamePad      gamePad = new RalriNix._00_Hlp.InputChk_GamePad();
        public static Game1_SE                               SE;
        public static RalriNix._11_Log.LogMgr                logMgr;
        public static RalriNix._11_Log.AchievementMgr        achievementMgr;
        public static RalriNix._00_Hlp.Score.Score_In_Game1  score = new RalriNix._00_Hlp.Score.Score_In_Game1();
        public static RalriNix._043_FA.BossHp                bossHp;
        public static ContentSys.Ctrl                        Ctt;
        #endregion

        #region UnlockLv
        private int unLockLv = 0;
        public int UnlockLv { get { return unLockLv; } set { unLockLv = value; } }
        #endregion

        
        #region Init

        /// <summary>
        /// Order matters here: graphics must be created by Game1_InitGraphics before the screen is
        /// configured, and logMgr must exist before Game1_InitScreen reads the saved resolution.
        /// </summary>
        public Game1()
        {
            // Steam is initialised only when achievements are enabled in Cfg; the stats request at
            // the end of the constructor is guarded by the same flag, and its result is kept in
            // Cfg.
            if (Cfg.IsEn_SteamAchv) SteamAPI.Init();
            achievementMgr = new AchievementMgr();

            //遊戲失去焦點的EVENT
            Deactivated += new EventHandler<EventArgs>(Window_LostFocus);

            //遊戲視窗關閉時的EVENT
            Exiting += new EventHandler<EventArgs>(Window_OnClose);

            // Walks four directory levels up from the working directory and stores the relative
            // path back up to that folder plus the content subfolder. From a working directory
            // X/a/b/c/d, this gives four ".." segments followed by
            // /ContentSystem/Content/bin/Windows/.
            DirectoryInfo root = new DirectoryInfo(Directory.GetCurrentDirectory()).Parent.Parent.Parent.Parent;
            Prefix1 = Path.GetRelativePath(Directory.GetCurrentDirectory(), root.FullName) + "/ContentSystem/Content/bin/Windows/" ;


            Hp.SetBossLowHp(Cfg.IsEn_DemoBossLowHp);

            logMgr = new LogMgr();
            IsMouseVisible = logMgr.MyGet.GetIsEnMouse;


            Game1_InitGraphics();

            Game1_InitScreen();

            Game1_InitContent();

            // 0.01666 s per tick fixes Update at roughly 60 calls per second.
            TargetElapsedTime = TimeSpan.FromSeconds(0.01666);
            IsFixedTimeStep = true;

            //Graphics
            Device = graphics.GraphicsDevice;

            // While the window is inactive, MonoGame waits this long between ticks.
            this.InactiveSleepTime = TimeSpan.FromSeconds(1);


            if (Cfg.IsEn_SteamAchv)             Cfg.IsEn_SteamRequestCurrentStatus = SteamUserStats.RequestCurrentStats();
            achievementMgr.ResetAll();
        }

        /// <summary>
        /// Creates the device manager with multisampling and vertical sync. The
        /// PreparingDeviceSettings handler runs when the device is created and overrides the
        /// present interval and sample count.
        /// </summary>
        private void Game1_InitGraphics()
        {
            graphics = new GraphicsDeviceManager(this); // 指定圖像裝置
            graphics.PreferMultiSampling = true;
            graphics.SynchronizeWithVerticalRetrace = true;

            //垂直同步
            graphics.PreparingDeviceSettings +=
                (object sender, PreparingDeviceSettingsEventArgs e) =>
                {
                // PresentInterval.One presents once per vertical retrace, in line with
                // SynchronizeWithVerticalRetrace above.
                e.GraphicsDeviceInformation.PresentationParameters.PresentationInterval =
                    PresentInterval.One;
                // MonoGame asks for the most samples (32) when multisampling is preferred; 4 is
                // what common drivers (and Mesa's software one) give.
                e.GraphicsDeviceInformation.PresentationParameters.MultiSampleCount = 4;
                };
        }

        //遊戲資料夾
        private void Game1_InitContent()
        {
            // Content paths resolve from the working directory; Prefix1 is passed separately to
            // ContentSys.Ctrl.
            Content.RootDirectory = Directory.GetCurrentDirectory();
        }

        /// <summary>
        /// Applies the saved resolution, then derives every screen-size value from the back-buffer
        /// size; everything below that reads Res.W or ScrW depends on Game1_InitScreen_Resolution
        /// having run first.
        /// </summary>
        private void Game1_InitScreen()
        {
            graphics.IsFullScreen = false;
            Game1_InitScreen_Resolution();
            graphics.ApplyChanges();

            // Res.V2 holds the scale factors, not pixel sizes: setting "001" gives (0.75, 0.75).
            AldeRen.Res.V2 = new Vector2(AldeRen.Res.W, AldeRen.Res.H);
            AldeRen.Res.ScrW = graphics.PreferredBackBufferWidth;
            AldeRen.Res.ScrH = graphics.PreferredBackBufferHeight;

            AldeRen.Res.ScrCenter = new Vector2(graphics.PreferredBackBufferWidth / 2f, graphics.PreferredBackBufferHeight / 2f);

            Storm_Small = AldeRen.Res.ScrW / 7.5f;
            Storm_Big = AldeRen.Res.ScrW / 7.5f * 3.2f;
            Storm_Big2 = AldeRen.Res.ScrW;

            PBraverDef = new Vector2(AldeRen.Res.ScrW / 2f, AldeRen.Res.ScrH / 3f * 2f);

            MediaPlayer.Volume = 1;
            SoundEffect.MasterVolume = 1;
			
			AldeRen.IsOutScr.Init(AldeRen.Res.ScrW, AldeRen.Res.ScrH, AldeRen.Res.V2);

            // The collision helper and player power values take the scale factor, so they are
            // built only after the resolution is known.
            coll = new BltColl(AldeRen.Res.W, AldeRen.Res.H);

            AldeRen.BraverPow.Init(AldeRen.Res.W);

            bossHp = new RalriNix._043_FA.BossHp();

            hit槽 = new RalriNix._08_UI.左上Hit槽与Bomb();
        }
        #endregion

        #region Pub
        /// <summary>
        /// Runs once the graphics device exists. The projection is built before ViewMatrix is
        /// assigned because the ViewMatrix setter multiplies by it.
        /// </summary>
        protected override void Initialize()
        {
            Device = graphics.GraphicsDevice;

            WorldMatrix = Matrix.Identity;

            // For example, 1280×720 gives 1.777…
            AspectRatio = (float)graphics.PreferredBackBufferWidth / graphics.PreferredBackBufferHeight;
            ProjectionMatrix = Matrix.CreatePerspectiveFieldOfView(FieldOfView, AspectRatio, NearPlane, FarPlane);
            // The camera sits on +Z, at a distance proportional to the scale factor (15 units at
            // Res.W = 1, 9 at 0.6), looking at the origin.
            ViewMatrix = Matrix.CreateLookAt(new Vector3(0, 0, 15f * AldeRen.Res.W), Vector3.Zero, Vector3.Up);

            basicEffect = new BasicEffect(graphics.GraphicsDevice);
            basicEffect.VertexColorEnabled = true;
            basicEffect.World = Matrix.Identity;
            basicEffect.View = Matrix.Identity;
            // Orthographic projection with top 0 and bottom at the back-buffer height, so vertex
            // coordinates are pixels with y growing downward, and depth is limited to 0–1.
            basicEffect.Projection = Matrix.CreateOrthographicOffCenter
                (0, graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight,
                 0, 0f, 1f);

            // MonoGame's base.Initialize calls LoadContent, so the content controller, player and
            // sound objects exist before the sprite batches, UI and backgrounds below are created;
            // LoadContent therefore cannot use any of those.
            base.Initialize();

            //Pause
            Game1.sbPause = new SpriteBatch(Game1.graphics.GraphicsDevice);
            Game1.sbNM = new SpriteBatch(Game1.graphics.GraphicsDevice);
            Game1.sbMenuR = new SpriteBatch(Game1.graphics.GraphicsDevice);
            Game1.sbMenuRPtc = new SpriteBatch(Game1.graphics.GraphicsDevice);
            Game1.sbBltA = new SpriteBatch(Game1.graphics.GraphicsDevice);
            Game1.sbBltNM = new SpriteBatch(Game1.graphics.GraphicsDevice);
            Game1.sbScore = new SpriteBatch(Game1.graphics.GraphicsDevice);

            UI = new UIInit(Content);
            UI.Init();

            // Starting state: main menu, normal difficulty and tracing cover fire; the ToCharSel_*
            // methods change the last two.
            Cfg.eLv = ELv.MainMenu;
            Cfg.eDifficulty = EDifficulty._1N;
            Cfg.eCoverFireType = ECoverFireType.Trace;


            // Each background receives the game instance; all six are re-initialised together in
            // Update_ResumeBeforeLevel.
            bg1 = new BG01(this);
            bg2 = new BG02(this);
            bg3 = new BG03(this);
            bg4 = new BG04(this);
            bg5_g2 = new BG05_G2(this);
            bg5_g3 = new BG05_G3(this);

            hit槽 = new RalriNix._08_UI.左上Hit槽与Bomb();
            hit槽.Init();
            effectCombo = new RalriNix._08_UI.Effect_ComboTxt();
            effectCombo.Init();
            bltAfterBrk_1Blt = new RalriNix._043_FA.EnyHPChk_死尸弹_1Blt();
            bltAfterBrk_1Blt.Init();
            bltAfterBrk_2Blt = new RalriNix._043_FA.EnyHPChk_死尸弹_2Blt();
            bltAfterBrk_2Blt.Init();
            bltAfterBrk_3Blt = new RalriNix._043_FA.EnyHPChk_死尸弹_3Blt();
            bltAfterBrk_3Blt.Init();

            if (Cfg.IsEn_Demo) Window.Title = "Tears Of Luna - Demo";
            else Window.Title = "Tears Of Luna";

            Window.AllowUserResizing = false;
            Window.AllowAltF4 = true;
            IsGameOver = false;
        }
        protected override void LoadContent()
        {
            // Spd and the content controller both take Res.V2, which the constructor has already
            // set by the time this runs.
            Spd.OnInit(AldeRen.Res.V2);
            Ctt = new ContentSys.Ctrl(Game1.Prefix1, AldeRen.Res.V2, Content);

            // The player is built from two items the content controller exposes and initialised at
            // once; Update_ResumeBeforeLevel calls Init again for each new run.
            Braver = new FA(Ctt.c.Braver, Ctt.c.BraverNoLine);
            Braver.Init();

            BossPtc.Init();
            // Cfg.Init runs here and again in every Update_ResumeBeforeLevel.
            Cfg.Init();

            SE = new Game1_SE(this);
        }
        protected override void UnloadContent()
        {
        }
        /// <summary>
        /// Order of checks: a pending exit request is acted on first, and the gamepad is polled
        /// before the status checks, so it keeps updating while an overlay is shown. Any pause,
        /// continue, game-over or all-complete status ends the frame before level logic and
        /// base.Update, so game components are not updated under an overlay.
        /// </summary>
        protected override void Update(GameTime _t)
        {
            if (Cfg.IsStatus_Exit) onExit();

            Game1.gamePad.Update();

            if (Cfg.IsStatus_Pause) return;
            if (Cfg.IsStatus_Continue) return;
            if (Cfg.IsStatus_GameOver) return;
            if (Cfg.IsStatus_MissionAllComplete) return;

            // Level logic runs before the pause check, so a pause set here takes effect from the
            // next frame.
            Game1_ELvChk.Update_ChkElv();
            Update_Pause();

            base.Update(_t);
        }
        /// <summary>
        /// Resets everything for a new run: overlay and bullet-effect objects are replaced with
        /// fresh initialised instances, the player is re-enabled and placed at PBraverDef, status
        /// flags are cleared, and lives, continues and bombs return to their maxima. The switch
        /// then moves from the main menu to _01Arc_01, and from each other listed level back to the
        /// main menu with the title menu reset. Every listed branch resets the score; an unlisted
        /// level keeps both its eLv and its score.
        /// </summary>
        public static void Update_ResumeBeforeLevel()
        {
            Update_ResumeBeforeLevel_SetBraverEnable();
            IsGameOver = false;
            Game1.hit槽 = new RalriNix._08_UI.左上Hit槽与Bomb();
            Game1.hit槽.Init();
            Game1.effectCombo = new RalriNix._08_UI.Effect_ComboTxt();
            Game1.effectCombo.Init();
            Game1.effectEnyHit = new Effect_EnyHitTxt();
            Game1.effectEnyHit.Init();
            Game1.bltAfterBrk_1Blt = new RalriNix._043_FA.EnyHPChk_死尸弹_1Blt();
            Game1.bltAfterBrk_1Blt.Init();
            Game1.bltAfterBrk_2Blt = new RalriNix._043_FA.EnyHPChk_死尸弹_2Blt();
            Game1.bltAfterBrk_2Blt.Init();
            Game1.bltAfterBrk_3Blt = new RalriNix._043_FA.EnyHPChk_死尸弹_3Blt();
            Game1.bltAfterBrk_3Blt.Init();

            Game1.Braver.Init();
            Game1.UI.Init();


            AldeRen.BraverPow.IsTracePowHalf = false;


            Cfg.IsStatus_Pause = false;
            Cfg.IsStatus_Continue = false;

            Cfg.IsStatus_MissionAllComplete = false;
            Cfg.IsStatus_GameOver = false;
            // Unlike the other status flags, this one is set to true for the new run.
            Cfg.IsStatus_LmtBraverZone = true;
            Cfg.IsStatus_BraverCollided = false;

            Cfg.LifeCount = Cfg.LifeCount_Max;
            Cfg.ContinueCount = Cfg.ContinueCount_Max;
            Cfg.BombCount = Cfg.BombCount_Max;

            Cfg.Init();

            Game1.bg1.Init();
            Game1.bg2.Init();
            Game1.bg3.Init();
            Game1.bg4.Init();
            Game1.bg5_g2.Init();
            Game1.bg5_g3.Init();

            Game1.SE.Init();

            Game1.UI.menuMain.Init();
            Game1.UI.menuMain.menu_main.Init();

            Game1.UI.playG1.Init();

            // Removes every magic line collection; the grouped ClearMagicColl_* methods below
            // clear subsets of them.
            ClearMagicColl_All();

            Game1.UI.menuContinue.Init();

            Game1.bossHp.Init();

            switch (Cfg.eLv)
            {
                // Coming from the main menu starts the first arc instead of returning to a menu.
                case ELv.MainMenu:
                    ResumeScore();
                    Cfg.eLv = ELv._01Arc_01;
                    break;
                case ELv.G1:
                    ResumeScore();
                    Cfg.eLv = ELv.MainMenu;
                    Game1.UI.menuTitle.Init();
                    break;
                case ELv.MainMenu_Title:
                    ResumeScore();
                    Cfg.eLv = ELv.MainMenu;
                    Game1.UI.menuTitle.Init();
                    break;
                case ELv._01Arc_01:
                    ResumeScore();
                    Cfg.eLv = ELv.MainMenu;
                    Game1.UI.menuTitle.Init();
                    break;
                case ELv.G5:
                    ResumeScore();
                    Cfg.eLv = ELv.MainMenu;
                    Game1.UI.menuTitle.Init();
                    break;
                case ELv.G4:
                    ResumeScore();
                    Cfg.eLv = ELv.MainMenu;
                    Game1.UI.menuTitle.Init();
                    break;
                case ELv.G2:
                    ResumeScore();
                    Cfg.eLv = ELv.MainMenu;
                    Game1.UI.menuTitle.Init();
                    break;
                case ELv._02BossRush:
                    ResumeScore();
                    Cfg.eLv = ELv.MainMenu;
                    Game1.UI.menuTitle.Init();
                    break;
                case ELv.G3:
                    ResumeScore();
                    Cfg.eLv = ELv.MainMenu;
                    Game1.UI.menuTitle.Init();
                    break;
                case ELv.G4L:
                    ResumeScore();
                    Cfg.eLv = ELv.MainMenu;
                    Game1.UI.menuTitle.Init();
                    break;
            }
        }
        /// <summary>
        /// Reverses SetBraverDisable, also turns player drawing back on (which SetBraverDisable
        /// leaves unchanged), then moves the player to its start point.
        /// </summary>
        public static void Update_ResumeBeforeLevel_SetBraverEnable()
        {
            RalriNix._01_Braver.BraverCollChk.IsDrawBraverBlt = true;
            RalriNix._01_Braver.BraverCollChk.IsMovBraver = true;
            RalriNix._01_Braver.BraverCollChk.IsDrawBraver = true;

            Game1.Braver.PReal = Game1.PBraverDef;
        }

        /// <summary>
        /// Acts only during play. Esc can pause only while menuPause.isPressingEsc is false; once
        /// that flag is true, nothing happens until Esc is released, which clears it.
        /// </summary>
        private void Update_Pause()
        {
            if (Cfg.IsOnPlay)
            {
                if (!UI.menuPause.isPressingEsc)
                {
                    if (InputChk.IsEsc)
                        IsPauseChk(1);
                }
                else if (UI.menuPause.isPressingEsc)
                {
                    if (!InputChk.IsEsc)
                        UI.menuPause.isPressingEsc = false;
                }

                // Checked on every playing frame, whether or not Esc was pressed.
                IsContinueChk();
            }
        }

        /// <summary>
        /// sbPause is begun first and ended last, and with deferred sorting its sprites are
        /// submitted at End, so whatever is drawn into it lands on top of everything else this
        /// frame. When an overlay status is set, only that overlay is drawn; the screen is not
        /// cleared and the level is not drawn.
        /// </summary>
        protected override void Draw(GameTime _t)
        {
            Draw_Penumbra(); //無作用
            if (Cfg.IsEn_PlayMusic)
                SE.Draw();
            sbPause.Begin();
            Draw_Sound_Pause_Continue_GameOver();

            if (!Cfg.IsStatus_Pause && !Cfg.IsStatus_Continue && !Cfg.IsStatus_GameOver && !Cfg.IsStatus_MissionAllComplete) //原本執行
            { }
            else
            {
                sbPause.End(); return;
            }

            // Assigning t, the FPS update and the clear are all skipped on overlay frames.
            t = _t;
            //更新FPS
            FPS_Static.Update(_t);
            GraphicsDevice.Clear(Color.Black);

            // Level drawing goes into the five batches opened here; they stay open across
            // Draw_ChkElv, base.Draw and the score overlay, and are flushed together in
            // DrawSpriteBatch_End.
            DrawSpriteBatch_Begin();
            Game1_ELvChk.Draw_ChkElv();

            score.Draw奖命();
            base.Draw(_t);
            // sbScore is begun and ended inside this call, so its sprites are submitted before the
            // five level batches end and therefore appear beneath them.
            Draw_Score_BltAfterBrk();
            DrawSpriteBatch_End();


            SetMouseVis();
            sbPause.End();
        }

        private void Draw_Penumbra()
        {
            //無作用
        }

        /// <summary>
        /// Overlays are checked in a fixed priority: pause, continue, game over, all complete. Only
        /// the pause overlay sets SE.IsPause to true; every other case, including normal play, sets
        /// it to false.
        /// </summary>
        private void Draw_Sound_Pause_Continue_GameOver()
        {
            if (Cfg.IsStatus_Pause)
            {
                UI.menuPause.Draw();
                SE.IsPause = true;
            }
            else if (Cfg.IsStatus_Continue)
            {
                UI.menuContinue.Draw();
                SE.IsPause = false;
            }
            else if (Cfg.IsStatus_GameOver)
            {
                UI.menuGameOver.Draw();
                SE.IsPause = false;
            }
            else if (Cfg.IsStatus_MissionAllComplete)
            {
                UI.menuGameComplete.Draw();
                SE.IsPause = false;
            }
            else
                SE.IsPause = false;
        }

        /// <summary>
        /// The additive, texture-sorted batches carry particles and bullets, while the deferred
        /// ones keep call order. All five must be ended by DrawSpriteBatch_End in the same frame,
        /// because SpriteBatch rejects a second Begin without an End.
        /// </summary>
        private void DrawSpriteBatch_Begin()
        {
            sbMenuRPtc.Begin(SpriteSortMode.Texture, BlendState.Additive, null, null, null, null);
            sbMenuR.Begin(SpriteSortMode.Deferred      , null , null, null, null, null);
            sbBltA.Begin(SpriteSortMode.Texture , BlendState.Additive , null , null , null , null);
            sbBltNM.Begin(SpriteSortMode.Deferred , null , null , null , null , null);
            try
            {
                 sbNM.Begin(SpriteSortMode.Deferred         , null , null, null, null, null);
            }
            catch
            { }
        }
        /// <summary>
        /// With deferred or texture sorting, sprites are drawn at End, so this order puts sbNM at
        /// the bottom and sbMenuRPtc on top.
        /// </summary>
        private void DrawSpriteBatch_End()
        {
            sbNM.End();
            sbBltA.End();
            sbBltNM.End();
            sbMenuR.End();
            sbMenuRPtc.End();
        }

        /// <summary>
        /// Deferred sorting keeps call order, so each effect drawn later here overlaps the ones
        /// before it.
        /// </summary>
        private void Draw_Score_BltAfterBrk()
        {
            sbScore.Begin(SpriteSortMode.Deferred , null , null , null , null , null);
            hit槽.Draw();
            effectEnyHit.Draw();
            effectCombo.Draw();
            Game1.bltAfterBrk_1Blt.Draw();
            Game1.bltAfterBrk_2Blt.Draw();
            Game1.bltAfterBrk_3Blt.Draw();
            sbScore.End();
        }

        /// <summary>
        /// Clears the magic line collections for Magic1 through Magic5_2; ClearMagicColl_5, _1 and
        /// _234 clear the same lists in subsets.
        /// </summary>
        public static void ClearMagicColl_All()
        {
            Magic1.Magic_Coll.Clear();
            Magic2.Magic_Coll.Clear();
            Magic3.Magic_Coll.Clear();
            Magic4.Magic_Coll.Clear();
            Magic5_1.Magic_Coll.Clear();
            Magic5_2.Magic_Coll.Clear();
        }
        public static void ClearMagicColl_5()
        {
            Magic5_1.Magic_Coll.Clear();
            Magic5_2.Magic_Coll.Clear();
        }
        public static void ClearMagicColl_1()
        {
            Magic1.Magic_Coll.Clear();
        }
        public static void ClearMagicColl_234()
        {
            Magic2.Magic_Coll.Clear();
            Magic3.Magic_Coll.Clear();
            Magic4.Magic_Coll.Clear();
        }

        /// <summary>
        /// Losing focus during play pauses with a decrease of 0, so it still needs pauseCount above
        /// zero but does not spend any.
        /// </summary>
        void Window_LostFocus(object sender, EventArgs e)
        {
            if (Cfg.IsOnPlay)
                IsPauseChk(0);
        }

        /// <summary>
        /// Closing the window goes through the same exit path that Update uses for
        /// Cfg.IsStatus_Exit.
        /// </summary>
        void Window_OnClose(object sender, EventArgs e)
        {
            onExit();
        }

        /// <summary>
        /// Pauses only while pauseCount is positive and lowers it by decrease. Esc passes 1, so
        /// with pauseCount 3 the player can pause by Esc three times and the fourth press is
        /// ignored; focus loss passes 0.
        /// </summary>
        private void IsPauseChk(int decrease)
        {
            if (UI.menuPause.pauseCount > 0)
            {
                SE.PlaySE_Pause();
                Cfg.IsStatus_Pause = true;
                UI.menuPause.pauseCount -= decrease;

                IsMouseVisible = logMgr.MyGet.GetIsEnMouse;
            }
        }

        /// <summary>
        /// Once the break display time reaches continuedTime and no lives remain, a remaining
        /// continue opens the continue overlay; otherwise the game-over overlay opens. While lives
        /// remain, nothing changes.
        /// </summary>
        private void IsContinueChk()
        {
            if (Braver.BraverBreak.fPShowTime >= Braver.BraverBreak.continuedTime)
                if (Cfg.LifeCount <= 0)
                {
                    if (Cfg.ContinueCount > 0)
                    {
                        Cfg.IsStatus_Continue = true;
                        IsMouseVisible = logMgr.MyGet.GetIsEnMouse;
                    }
                    else if (Cfg.ContinueCount <= 0)
                    {
                        Cfg.IsStatus_GameOver = true;
                        IsMouseVisible = logMgr.MyGet.GetIsEnMouse;
                    }
                }
        }

        private void SetMouseVis()
        {
            IsMouseVisible = logMgr.MyGet.GetIsEnMouse;
        }

        /// <summary>
        /// Static access to the saved mouse setting for code that has no Game1 instance.
        /// </summary>
        public  static bool GetIsMouseEn
        {
            get
            {
                return logMgr.MyGet.GetIsEnMouse;
            }
        }

        /// <summary>
        /// Called from Update when Cfg.IsStatus_Exit is set, and from the Exiting handler.
        /// </summary>
        private void onExit()
        {
            try
            {
                Exit();
            }
            catch { }
        }
        #endregion

        #region Menu
        /// <summary>
        /// Each of the three difficulty entries sets the difficulty and advances to chapter-select
        /// step _02; the cover-fire entries below advance to step _03.
        /// </summary>
        public static void ToCharSel_Diff_N()
        {
            Cfg.eDifficulty = EDifficulty._1N;
            Cfg.eLv = ELv._03ChapterSelect_02;
        }
        public static void ToCharSel_Diff_H()
        {
            Cfg.eDifficulty = EDifficulty._2H;
            Cfg.eLv = ELv._03ChapterSelect_02;
        }
        public static void ToCharSel_Diff_L()
        {
            Cfg.eDifficulty = EDifficulty._3L;
            Cfg.eLv = ELv._03ChapterSelect_02;
        }



        public static void ToCharSel_CoverFireType_Radiation()
        {
            Cfg.eCoverFireType = ECoverFireType.Radiation;
            Cfg.eLv = ELv._03ChapterSelect_03;
        }
        public static void ToCharSel_CoverFireType_Concentrate()
        {
            Cfg.eCoverFireType = ECoverFireType.Concentrate;
            Cfg.eLv = ELv._03ChapterSelect_03;
        }
        public static void ToCharSel_CoverFireType_Trace()
        {
            Cfg.eCoverFireType = ECoverFireType.Trace;
            Cfg.eLv = ELv._03ChapterSelect_03;
        }
        #endregion

        #region HP
        /// <summary>
        /// Stops player bullet drawing and movement but leaves the player itself drawn.
        /// </summary>
        public static void SetBraverDisable()
        {
            RalriNix._01_Braver.BraverCollChk.IsDrawBraverBlt = false;
            RalriNix._01_Braver.BraverCollChk.IsMovBraver = false;
        }
        #endregion

        #region UI
        /// <summary>
        /// Maps the saved code to a back-buffer size and a uniform scale factor from 0.6 to 2. Any
        /// other code leaves both untouched, so the back buffer keeps MonoGame's default size and
        /// Res.W and Res.H keep their prior values.
        /// </summary>
        private void Game1_InitScreen_Resolution()
        {
            switch (logMgr.MyGet.GetStr_6_5_Resolution)
            {
                case "000":
                    graphics.PreferredBackBufferWidth = Cfg.ResW_0;
                    graphics.PreferredBackBufferHeight = Cfg.ResH_0;
                    AldeRen.Res.W = .6f;
                    AldeRen.Res.H = .6f;
                    break;
                case "001":
                    graphics.PreferredBackBufferWidth = Cfg.ResW_1;
                    graphics.PreferredBackBufferHeight = Cfg.ResH_1;
                    AldeRen.Res.W = .75f;
                    AldeRen.Res.H = .75f;
                    break;
                case "002":
                    graphics.PreferredBackBufferWidth = Cfg.ResW_2;
                    graphics.PreferredBackBufferHeight = Cfg.ResH_2;
                    AldeRen.Res.W = 1;
                    AldeRen.Res.H = 1;
                    break;
                case "003":
                    graphics.PreferredBackBufferWidth = Cfg.ResW_3;
                    graphics.PreferredBackBufferHeight = Cfg.ResH_3;
                    AldeRen.Res.W = 1.25f;
                    AldeRen.Res.H = 1.25f;
                    break;
                case "004":
                    graphics.PreferredBackBufferWidth = Cfg.ResW_4;
                    graphics.PreferredBackBufferHeight = Cfg.ResH_4;
                    AldeRen.Res.W = 1.5f;
                    AldeRen.Res.H = 1.5f;
                    break;
                case "005":
                    graphics.PreferredBackBufferWidth = Cfg.ResW_5;
                    graphics.PreferredBackBufferHeight = Cfg.ResH_5;
                    AldeRen.Res.W = 2f;
                    AldeRen.Res.H = 2f;
                    break;
                default:
                    break;
            }
        }




        /// <summary>
        /// Compares only the current screen width with the width for the saved code and restarts
        /// the process when they differ; an unknown code never restarts.
        /// </summary>
        public static void RestartApp_If_ResolutionChange()
        {
            switch (logMgr.MyGet.GetStr_6_5_Resolution)
            {
                case "000":
                    if (AldeRen.Res.ScrW != Cfg.ResW_0) OnRestart();
                    break;
                case "001":
                    if (AldeRen.Res.ScrW != Cfg.ResW_1) OnRestart();
                    break;
                case "002":
                    if (AldeRen.Res.ScrW != Cfg.ResW_2) OnRestart();
                    break;
                case "003":
                    if (AldeRen.Res.ScrW != Cfg.ResW_3) OnRestart();
                    break;
                case "004":
                    if (AldeRen.Res.ScrW != Cfg.ResW_4) OnRestart();
                    break;
                case "005":
                    if (AldeRen.Res.ScrW != Cfg.ResW_5) OnRestart();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Starts a new instance from the current executable path, with any ".vshost" removed, then
        /// kills this process. Kill ends it immediately, so Exiting and Window_OnClose do not run.
        /// </summary>
        private static void OnRestart()
        {
            //reset application
            string s = Process.GetCurrentProcess().MainModule.FileName;
            s = s.Replace(".vshost", "");
            Process.Start(s);
            Process.GetCurrentProcess().Kill();
        }
        #endregion

        #region ResumeScore
        /// <summary>
        /// Called by every listed branch of the level switch in Update_ResumeBeforeLevel.
        /// </summary>
        public static void ResumeScore()
        {
            score.Init();
        }
        #endregion
    }
}
