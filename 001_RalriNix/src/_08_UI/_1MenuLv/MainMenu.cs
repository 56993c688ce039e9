/*
 * Draws the main-menu screens and the sub-menu picked by Cfg.eLv. Each Draw first requests the
 * main-menu sound and then draws the chosen screen. Six of the screens draw a shared animated
 * background first: a swirl cloud, five chained spirals, particles, the title text or demo label,
 * and a fade overlay. Every state ends with the frame drawn by MainMenuBase.边框_8. Init resets the
 * background effects. The ContentManager passed to the constructor is used only to build the
 * shared title object on first need.
 */
using Microsoft.Xna.Framework; //for Color
using Microsoft.Xna.Framework.Content; //for ContentManage
using Microsoft.Xna.Framework.Graphics; //for SpriteBatch
using Microsoft.Xna.Framework.Input.Touch; //for TouchLocation
using AldeRen;

using RalriNix._00_Hlp.PicModel;
using RalriNix._09_BG._1Comp.Menu.漩涡云;
using RalriNix._09_BG.Menu.BlackToWhite;
using RalriNix._08_UI._1MenuLv._00Main;
using RalriNix._08_UI._1MenuLv._01Arc;
using RalriNix._08_UI._1MenuLv._01_02BossRush;
using RalriNix._08_UI._1MenuLv._03ChapterSel;
using RalriNix._08_UI._1MenuLv._04HighScore;
using RalriNix._08_UI._1MenuLv._05Options;
using RalriNix._08_UI._1MenuLv._06Credits;

using ContentSys.ContentCtrl.Ctt;

namespace RalriNix._08_UI._1MenuLv
{
    public class MainMenu:MainMenu_Base
    {
        #region 变量
        /// <summary>
        /// Set once by the constructor and read only when Draw_背景 first has to build the shared
        /// title object.
        /// </summary>
        ContentManager cttMgr;

        public PicM_MainMenu_Ptc ptcCtrl1 = new PicM_MainMenu_Ptc();

        public BlackToWhite blackToWhite = new BlackToWhite();


        public 漩涡云 漩涡云1 = new 漩涡云();

        /// <summary>
        /// Draw_背景 draws these as a chain: each spiral after the first is drawn only while the one
        /// before it reports ChkIsLast.
        /// </summary>
        public 粒子螺旋1 螺旋1 = new 粒子螺旋1();
        public 粒子螺旋1 螺旋2 = new 粒子螺旋1();
        public 粒子螺旋1 螺旋3 = new 粒子螺旋1();
        public 粒子螺旋1 螺旋4 = new 粒子螺旋1();
        public 粒子螺旋1 螺旋5 = new 粒子螺旋1();

        public MainMenu_00Main menu_main = new MainMenu_00Main();

        public Arc01 menu_arc1 = new Arc01();
        public Arc02 menu_arc2 = new Arc02();

        public MainMenu_02BossRush menu_bossRush = new MainMenu_02BossRush();

        public ChptSel01 menu_chptSel1 = new ChptSel01();
        public ChptSel02 menu_chptSel2 = new ChptSel02();
        public ChptSel03 menu_chptSel3 = new ChptSel03();

        public HighScore menu_highScore = new HighScore();

        public _05Options.Options menu_options = new _05Options.Options();

        public Credits menu_credits = new Credits();

        /// <summary>
        /// Base position and scale of the demo label; Draw_背景 multiplies them by Res.V2 and Res.W
        /// at draw time.
        /// </summary>
        Vector2 pDemoStr = new Vector2(100, 100);
        Vector2 pDemoScale = new Vector2(1.5f, 1.5f);

        #endregion

        #region 初始化

        public MainMenu(ContentManager _cttMgr)
        {
            cttMgr = _cttMgr;
        }

        /// <summary>
        /// After the base reset, this restarts the particle effect, the fade overlay, the swirl
        /// cloud and all five spirals.
        /// </summary>
        public override void Init()
        {
            base.Init();

            ptcCtrl1.Init();

            blackToWhite.Init();

            漩涡云1.Init();
            螺旋1.Init();
            螺旋2.Init();
            螺旋3.Init();
            螺旋4.Init();
            螺旋5.Init();
        }
        #endregion

        #region Draw
        public override void Draw()
        {
            base.Draw();

            // Called on every Draw, for every menu state, before the state switch.
            Game1.SE.PlaySound_MainMenu_星际低沉的隆隆声();

            // The shared background is drawn only for the main screen, both arc screens and the
            // three chapter-select screens. High score, options and credits draw only their own
            // content, and boss rush draws nothing but the frame.
            switch (Cfg.eLv)
            {
                case ELv.MainMenu:
                    //背景
                    Draw_背景(Game1.sbNM, Game1.sbBltA);

                    menu_main.Draw(touchOnePos);
                    break;

                case ELv._01Arc_01:
                    //背景
                    Draw_背景(Game1.sbNM, Game1.sbBltA);
                    menu_arc1.Draw(touchOnePos);
                    break;

                case ELv._01Arc_02:
                    //背景
                    Draw_背景(Game1.sbNM, Game1.sbBltA);
                    menu_arc2.Draw(touchOnePos);
                    break;

                case ELv._02BossRush:
                    break;

                case ELv._03ChapterSelect_01:
                    //背景
                    Draw_背景(Game1.sbNM, Game1.sbBltA);
                    menu_chptSel1.Draw(touchOnePos);
                    break;

                case ELv._03ChapterSelect_02:
                    //背景
                    Draw_背景(Game1.sbNM, Game1.sbBltA);
                    menu_chptSel2.Draw(touchOnePos);
                    break;

                case ELv._03ChapterSelect_03:
                    //背景
                    Draw_背景(Game1.sbNM, Game1.sbBltA);
                    menu_chptSel3.Draw(touchOnePos);
                    break;

                case ELv._04HighScore:
                    menu_highScore.Draw(touchOnePos);
                    break;

                case ELv._05Options:
                    menu_options.Draw(touchOnePos);
                    break;

                case ELv._06Credits:
                    menu_credits.Draw(touchOnePos);
                    break;

                case ELv.MainMenu_Title:
                    //废弃
                    break;

                case ELv._07Close:
                    //废弃
                    break;

                default:
                    break;
            }

            // Drawn after the switch in every state, so the frame sits over whatever the current
            // screen drew.
            MainMenuBase.边框_8();
        }
        #endregion

        #region Update
        public override void Update()
        {
            base.Update();
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// _sb takes the swirl, spirals, title and fade; _sb粒子 (Draw passes Game1.sbBltA) takes
        /// only the particles. Example: on a frame where only 螺旋1 reports ChkIsLast, spirals 1 and
        /// 2 are drawn and 3 to 5 are not.
        /// </summary>
        private void Draw_背景(SpriteBatch _sb, SpriteBatch _sb粒子)
        {
            if (Cfg.IsShowMenu_2_Bg)
            {
                漩涡云1.Draw(_sb);
                螺旋1.Draw(_sb);
                if (螺旋1.ChkIsLast) 螺旋2.Draw(_sb);
                if (螺旋2.ChkIsLast) 螺旋3.Draw(_sb);
                if (螺旋3.ChkIsLast) 螺旋4.Draw(_sb);
                if (螺旋4.ChkIsLast) 螺旋5.Draw(_sb);
            }
            if (Cfg.IsShowMenu_3_Ptc) ptcCtrl1.Draw(_sb粒子);

            // The title object is stored in the shared Game1.Ctt.c and built with this menu's
            // ContentManager the first time it is found null; later draws reuse it.
            if (Game1.Ctt.c.title == null)
            {
                Game1.Ctt.c.title = new Title(Game1.Prefix1, Res.V2, cttMgr);
                Game1.Ctt.c.title.Init();
            }

            if (Cfg.IsEn_Demo)
            {
                Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, "Play Demo", pDemoStr * Res.V2, Color.Yellow, 0, Vector2.Zero, pDemoScale * Res.W, SpriteEffects.None, 0);
            }
            else
            {
                //标题
                Game1.Ctt.c.title.Draw_标题字_月之泪_白(_sb, pTitleName1 + Res.PTxtAdj, 1.5f);
                Game1.Ctt.c.title.Draw_标题字_月之泪_黄(_sb, pTitleName1, 1.5f);
            }

            // Drawn last so the fade covers spirals, particles and title until IsOver.
            if (!blackToWhite.IsOver) blackToWhite.Draw(_sb, true);
        }
        #endregion

        #region cnst
        /// <summary>
        /// Static, so Res.V2 is read once at type initialisation, not per frame. Example: (810,
        /// 105) with V2 of (1.5, 1.5) gives (1215, 157.5).
        /// </summary>
        static Vector2 pTitleName1 = new Vector2(810, 105) * Res.V2;

        static Color cTitleGround = new Color(50, 50, 50, 200);
        static Color cTitleGroundHollow = new Color(140, 140, 0, 255);
        #endregion
    }
}
