/*
 * Runs a per-frame title sequence from Draw_ArcTitle. First the keyboard and gamepad icons fade in
 * from transparent black to white, and ottKeyboard_Arc_Stp1 runs until it reports IsOK. Then the
 * icons fade out to zero and ottKeyboard_Arc_Stp2 runs. After that, localized lines are drawn
 * while ott3 runs, and the sequence moves to ELv.G1 when ott3 finishes or J is pressed.
 * Draw_GameOver and Draw_GameComplete reuse the same line positions and colours, each behind its
 * own timer. Init must run before a replay to put every channel and timer back at its start.
 */
using System;

using Microsoft.Xna.Framework; //for Color
using Microsoft.Xna.Framework.Content; //for ContentManage
using Microsoft.Xna.Framework.Graphics; //for SpriteBatch
using Microsoft.Xna.Framework.Input; //for GamePad
using Microsoft.Xna.Framework.Input.Touch; //for TouchLocation

using RalriNix._00_Hlp;
using AldeRen;
using MenuStr = AldeRen.MenuStr;

using ContentSys.ContentCtrl.Ctt;

namespace RalriNix._08_UI._1MenuLv._01Title
{
    /// <summary>
    /// Title sequence: keyboard and gamepad icons fade in, then fade out, then localized lines
    /// appear and lead into ELv.G1. Game-over and completion text share the same line layout.
    /// </summary>
    public class ArcTitle : MainMenuBase
    {
        #region 变量
        public Vector2 pKeyboard;
        public Vector2 pGamepad;

        /// <summary>
        /// Each frame a colour channel moves by Cfg.ItvPlus / Res.W * 950. Example: if ItvPlus /
        /// Res.W is 0.02, the step is 19, so a channel climbs from 0 to 255 in 14 frames, with the
        /// last step clamped from 266.
        /// </summary>
        public const float cPrm = 950;

        /// <summary>
        /// Read from the log manager on every access, so a language change shows on the next drawn
        /// line.
        /// </summary>
        ELang eLang { get { return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum; } }

        #region 键盘
        public float scaleKeyboard = 0.95f;
        float scaleGamepad = 0.9f;

        //键盘1
        public OTT ottKeyboard_Arc_Stp1 = new OTT(2.5f);
        /// <summary>
        /// Rebuilt from the four float channels on each fade-in frame; the floats keep the
        /// fractional progress that the byte casts drop.
        /// </summary>
        public Color cKeyboard1 = new Color(0, 0, 0, 0);
        public float fColorKeyboard1_r = 0;
        public float fColorKeyboard1_g = 0;
        public float fColorKeyboard1_b = 0;
        public float fColorKeyboard1_a = 0;

        //键盘2
        public OTT ottKeyboard_Arc_Stp2 = new OTT(0.2f);
        /// <summary>
        /// Fade-out colour starts fully white; Draw_ArcTitle reads its R channel to tell when the
        /// fade-out is done.
        /// </summary>
        public Color cKeyboard2 = new Color(255, 255, 255, 255);
        public float fColorKeyboard2_r = 255;
        public float fColorKeyboard2_g = 255;
        public float fColorKeyboard2_b = 255;
        public float fColorKeyboard2_a = 255;

        public OTT ottKeyboard_GameOver_Stp1 = new OTT(0.2f);
        public OTT ottKeyboard_GameComplete_Stp1 = new OTT(0.2f);
        #endregion


        #region 字符串
        /// <summary>
        /// One entry per line; this length sets the row count for the title, game-over and
        /// completion loops.
        /// </summary>
        public Vector2[] pStr = new Vector2[MenuStr._1MenuLv._01Title.ArcTitleEn.ColCount];

        public OTT ott3 = new OTT(3);
        #endregion
        #endregion

        #region 初始化
        public ArcTitle()
        {
            //初始化
            BaseInit();

            pKeyboard = Res.ScrCenter - new Vector2(100, 100) * Res.V2;
            pGamepad = Res.ScrCenter + new Vector2(150, 100) * Res.V2;

            txtScale1 = Res.V2 * 0.8f;
            txtScale2 = Res.V2 * 0.9f;

            cBlack = new Color(0, 0, 0, 255);


            #region 字符串
            // Rows start at y 100 and step 30, so row 2 is (100, 160) before the Res.V2 scale.
            for (Byte c = 0; c < pStr.Length; c++) pStr[c] = new Vector2(100, 100 + 30 * c) * Res.V2;
            #endregion
        }

        /// <summary>
        /// cKeyboard1 needs no reset here because the next fade-in frame rebuilds it from the
        /// zeroed floats.
        /// </summary>
        public void Init()
        {
            //初始化
            BaseInit();


            //键盘1
            fColorKeyboard1_r = 0;
            fColorKeyboard1_g = 0;
            fColorKeyboard1_b = 0;
            fColorKeyboard1_a = 0;
            ottKeyboard_Arc_Stp1.Init();

            //键盘2
            fColorKeyboard2_r = 255;
            fColorKeyboard2_g = 255;
            fColorKeyboard2_b = 255;
            fColorKeyboard2_a = 255;
            ottKeyboard_Arc_Stp2.Init();
            // Reset directly because Draw_ArcTitle tests cKeyboard2.R. A 0 left from the last run
            // would start the Stp2 timer on the first frame.
            cKeyboard2 = new Color(255, 255, 255, 255);

            ottKeyboard_GameOver_Stp1.Init();
            ottKeyboard_GameComplete_Stp1.Init();


            //字符串
            ott3.Init();
        }
        #endregion

        #region 绘制
        public void Draw_ArcTitle()
        {
            //查看基础控制
            BaseCtrlChk();


            if (!ottKeyboard_Arc_Stp1.IsOK) DrawKeyboardAndGamePad();

            #region 键盘1 增加可见度
            // Stp1 advances only once the fade-in reaches 255. Holding J adds 9999 intervals, so
            // the hold ends at once.
            if (cKeyboard1.R == 255)
            {
                ottKeyboard_Arc_Stp1.Update(Cfg.ItvPlus);
                if (InputChk.IsJ)
                {
                    //这里立刻跳过
                    ottKeyboard_Arc_Stp1.Update(Cfg.ItvPlus * 9999);//这里设定为9999倍
                }
            }

            #region 键盘1 绘制中
            if (ottKeyboard_Arc_Stp1.IsOK) DrawKeyboard_1();
            #endregion
            #endregion


            #region 键盘2 减少可见度
            // Stp2 counts only after the fade-out has brought red to 0, so the text waits for the
            // icons to vanish.
            if (cKeyboard2.R == 0) ottKeyboard_Arc_Stp2.Update(Cfg.ItvPlus);
            #endregion


            #region 字符串 //若键盘2结束，执行。
            if (ottKeyboard_Arc_Stp2.IsOK)
            {
                DrawStr_Chk();//检查是否有按键

                // Each line is drawn twice: c1 shifted by Cfg.PTxtAdj, then c2 at the exact spot
                // on top.
                for (int c = 0; c < pStr.Length; c++)
                {
                    DrawStr(pStr[c] + Cfg.PTxtAdj, MenuStr._1MenuLv._01Title.Ctrl.Get_Title(eLang, c), c1, txtScale1);
                    DrawStr(pStr[c], MenuStr._1MenuLv._01Title.Ctrl.Get_Title(eLang, c), c2, txtScale1);
                }
            }
            #endregion
        }

        /// <summary>
        /// Waits on its own timer, then draws lines chosen by language, play type and current
        /// level. It neither calls BaseCtrlChk nor changes eLv.
        /// </summary>
        public void Draw_GameOver()
        {
            ottKeyboard_GameOver_Stp1.Update(Cfg.ItvPlus);
            if (ottKeyboard_GameOver_Stp1.IsOK)
            {
                for (int c = 0; c < pStr.Length; c++)
                {
                    DrawStr(pStr[c] + Cfg.PTxtAdj, MenuStr._1MenuLv._01Title.Ctrl.Get_GameOver(eLang,
                        Cfg.ePlayType, Cfg.eLv, c), c1, txtScale1);
                    DrawStr(pStr[c], MenuStr._1MenuLv._01Title.Ctrl.Get_GameOver(eLang,
                        Cfg.ePlayType, Cfg.eLv, c), c2, txtScale1);
                }
            }
        }

        /// <summary>
        /// Same as Draw_GameOver, but it reads the completion strings and uses its own timer.
        /// </summary>
        public void Draw_GameComplete()
        {
            ottKeyboard_GameComplete_Stp1.Update(Cfg.ItvPlus);
            if (ottKeyboard_GameComplete_Stp1.IsOK)
            {
                for (int c = 0; c < pStr.Length; c++)
                {
                    DrawStr(pStr[c] + Cfg.PTxtAdj, MenuStr._1MenuLv._01Title.Ctrl.Get_GameComplete(eLang,
                        Cfg.ePlayType, Cfg.eLv, c), c1, txtScale1);
                    DrawStr(pStr[c], MenuStr._1MenuLv._01Title.Ctrl.Get_GameComplete(eLang,
                        Cfg.ePlayType, Cfg.eLv, c), c2, txtScale1);
                }
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 绘制键盘
        /// </summary>
        private void DrawKeyboardAndGamePad()
        {
            #region 键盘
            // All four channels start at 0 and share one step, so they reach 255 on the same
            // frame.
            if (fColorKeyboard1_r < 255)
            {
                fColorKeyboard1_r += Cfg.ItvPlus / Res.W * cPrm;
                if (fColorKeyboard1_r > 255) fColorKeyboard1_r = 255;
            }
            if (fColorKeyboard1_g < 255)
            {
                fColorKeyboard1_g += Cfg.ItvPlus / Res.W * cPrm;
                if (fColorKeyboard1_g > 255) fColorKeyboard1_g = 255;
            }
            if (fColorKeyboard1_b < 255)
            {
                fColorKeyboard1_b += Cfg.ItvPlus / Res.W * cPrm;
                if (fColorKeyboard1_b > 255) fColorKeyboard1_b = 255;
            }
            if (fColorKeyboard1_a < 255)
            {
                fColorKeyboard1_a += Cfg.ItvPlus / Res.W * cPrm;
                if (fColorKeyboard1_a > 255) fColorKeyboard1_a = 255;
            }

            cKeyboard1.R = (byte)fColorKeyboard1_r;
            cKeyboard1.G = (byte)fColorKeyboard1_g;
            cKeyboard1.B = (byte)fColorKeyboard1_b;
            cKeyboard1.A = (byte)fColorKeyboard1_a;

            Game1.Ctt.c.DrawKeyboard(pKeyboard, Game1.sbNM, scaleKeyboard, cKeyboard1);
            Game1.Ctt.c.DrawGamepad(pGamepad, Game1.sbNM, scaleGamepad, cKeyboard1);
            #endregion
        }

        private void DrawKeyboard_1()
        {
            if (fColorKeyboard2_r > 0)
            {
                fColorKeyboard2_r -= Cfg.ItvPlus / Res.W * cPrm;
                if (fColorKeyboard2_r < 0) fColorKeyboard2_r = 0;
            }
            if (fColorKeyboard2_g > 0)
            {
                fColorKeyboard2_g -= Cfg.ItvPlus / Res.W * cPrm;
                if (fColorKeyboard2_g < 0) fColorKeyboard2_g = 0;
            }
            if (fColorKeyboard2_b > 0)
            {
                fColorKeyboard2_b -= Cfg.ItvPlus / Res.W * cPrm;
                if (fColorKeyboard2_b < 0) fColorKeyboard2_b = 0;
            }
            if (fColorKeyboard2_a > 0)
            {
                fColorKeyboard2_a -= Cfg.ItvPlus / Res.W * cPrm;
                if (fColorKeyboard2_a < 0) fColorKeyboard2_a = 0;
            }

            cKeyboard2.R = (byte)fColorKeyboard2_r;
            cKeyboard2.G = (byte)fColorKeyboard2_g;
            cKeyboard2.B = (byte)fColorKeyboard2_b;
            cKeyboard2.A = (byte)fColorKeyboard2_a;

            Game1.Ctt.c.DrawKeyboard(pKeyboard, Game1.sbNM, scaleKeyboard, cKeyboard2);
            Game1.Ctt.c.DrawGamepad(pGamepad, Game1.sbNM, scaleGamepad, cKeyboard2);
        }

        /// <summary>
        /// ott3 reaching IsOK moves to ELv.G1. Before that, while isFirstRun is set, a J still held
        /// from skipping the icons is ignored. The first frame without J clears the flag, and any
        /// later J press jumps to G1 early.
        /// </summary>
        private void DrawStr_Chk()
        {
            //字符串
            ott3.Update(Cfg.ItvPlus);

            if (ott3.IsOK)
            {
                Cfg.eLv = ELv.G1;
            }
            else
            {
                if (isFirstRun)
                {
                    if (InputChk.IsJ) { }
                    else isFirstRun = false;
                }
                else
                {
                    if (InputChk.IsJ)
                    {
                        Cfg.eLv = ELv.G1;
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Draws with fontCH on Game1.sbNM with no rotation, zero origin and depth 0. The caller
        /// must already be inside that batch's Begin/End.
        /// </summary>
        private void DrawStr(Vector2 _p, string _txt, Color _c, Vector2 _scale)
        {
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _txt, _p, _c, 0, Vector2.Zero, _scale, SpriteEffects.None, 0);
        }
        #endregion

        #region 方法
        public void Update()
        {
        }
        #endregion

        #region cnst
        public static Color c1 = new Color(255, 255, 255, 255);
        public static Color c2 = new Color(255, 50, 80, 255);
        public static Color c4 = new Color(0, 0, 255, 255);
        #endregion
    }
}
