/*
 * Lays out and draws a four-line talk caption in one of three placements, and tracks a talk box
 * that grows and then closes on a mouse action. Init must run before the other members. It resets
 * the box size and flags, fills every shadow and text position through the Init_Pos methods, and
 * creates both Ptc2D_Shock effects. InternalUpdate grows the box to full size, then watches the
 * mouse to close it. Draw chooses the placement from ETalkPos, and each placement method writes
 * the four strings twice: a black shadow, then white text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Effect2D.Ptc;
using AldeRen;
using ContentSys;

namespace RalriNix._08_UI
{
    public class Talk
    {

        public bool IsFirstRun, IsLast, IsBegin;
        public static Color cDownBoxFrame = new Color(255, 255, 0, 255);
        public static Color cDownBox = new Color(100, 100, 100, 100);

        // 设定
        float x, y;
        /// <summary>
        /// Scale for the first caption line; lines two to four use scaleSmall. Both are multiplied
        /// by Res.W when drawn.
        /// </summary>
        float scaleBig = 0.6f;
        float scaleSmall = 0.5f;
        /// <summary>
        /// Stays false while the box is still growing; until it is set, InternalUpdate ignores the
        /// mouse.
        /// </summary>
        bool isBoxMax;
        /// <summary>
        /// Current (Start) and target (End) box extents. Init sets x to grow from 10 to 470 and y
        /// from 350 to 470.
        /// </summary>
        float x2Start, y2Start, x2End, y2End;
        static Rectangle recPlayerFace1 = new Rectangle(42, 171, 222, 222);
        static Vector2 ogPlayerFace = new Vector2(110, 110);

        // Talk位置
        bool isTalkBoxClose;
        public Ptc2D_Shock shock2D_BossFace;
        public Ptc2D_Shock shock2D_Background;
        /// <summary>
        /// Passed to shock2D_Background when Init creates it. Vector2 is a struct, so that call
        /// gets a copy and later edits to this field don't reach the effect built there.
        /// </summary>
        public Vector2 pBlack1 = new Vector2(240, 240);
        Vector2 pBlack1_Down, pBlack1_Up, pBlack1_Left;
        Vector2 pWhite1_Down, pWhite1_Up, pWhite1_Left;
        Vector2 pBlack2_Down, pBlack2_Up, pBlack2_Left;
        Vector2 pWhite2_Down, pWhite2_Up, pWhite2_Left;
        Vector2 pBlack3_Down, pBlack3_Up, pBlack3_Left;
        Vector2 pWhite3_Down, pWhite3_Up, pWhite3_Left;
        Vector2 pBlack4_Down, pBlack4_Up, pBlack4_Left;
        Vector2 pWhite4_Down, pWhite4_Up, pWhite4_Left;

        // 类属性
        public bool IsTalkBoxClose { get { return isTalkBoxClose; } }
        // POS
        float xPrm1 { get { return 222 * Res.W; } }
        /// <summary>
        /// Distance of the Down caption block above the screen bottom. Like the other POS values it
        /// is recomputed from Res.W on each read, so positions follow the Res.W in effect when Init
        /// runs.
        /// </summary>
        float yPrm1 { get { return 188.70001f * Res.W; } }
        /// <summary>
        /// The Down offsets differ by 2*W, so the white text sits slightly below its shadow. The Up
        /// offsets are equal, so there the shadow shifts only sideways.
        /// </summary>
        float yPrmBlack_Down { get { return 6.2f * Res.W; } }
        float yPrmWhite_Down { get { return 8.2f * Res.W; } }
        float yPrmBlack_Up { get { return 26 * Res.W; } }
        float yPrmWhite_Up { get { return 26 * Res.W; } }
        // Step
        public int talkStep = 0;
        public bool isTouch = false;

        #region Update

        /// <summary>
        /// Advances the box one frame: x grows by TElps*3000 and y by TElps*1000. The box counts as
        /// full only once both have passed their ends, and then both are clamped to exactly
        /// x2End/y2End. Example: x needs about 0.15 TElps units to get from 10 past 470, y about
        /// 0.12 to get from 350 past 470.
        /// </summary>
        void InternalUpdate()
        {
            if (!isBoxMax)
            {
                // Each axis stops on its own once past its end, so the faster axis waits here for
                // the slower one.
                if (x2Start <= x2End)
                    x2Start += MovTimeHlp.TElps * 3000;
                if (y2Start <= y2End)
                    y2Start += MovTimeHlp.TElps * 1000;
                if (x2Start > x2End && y2Start > y2End)
                {
                    isBoxMax = true;
                    x2Start = x2End;
                    y2Start = y2End;
                }
            }
            else
            {
                // Closing needs a left or right click or any wheel movement, with the cursor
                // strictly inside 0..640 by 0..480. shock2D_BossFace is created in Init, so Init
                // must have run first.
                if (InputChk.IsMouseLPressed || InputChk.IsMouseRPressed || InputChk.MouseScollWheelValue != 0)
                {
                    if (InputChk.MouseX > 0 && InputChk.MouseX < 640 && InputChk.MouseY > 0 && InputChk.MouseY < 480)
                    {
                        isTalkBoxClose = true;
                        shock2D_BossFace.IsShowBoss = true;
                    }
                }
            }
        }

        #endregion

        #region 初始化

        /// <summary>
        /// Resets the talk for a new use. The box restarts small and open, and all caption
        /// positions are recomputed. Both shock effects are rebuilt, the boss-face one with
        /// Game1.BossPtc.PBoss as read at this moment. The talk flags go back to their start
        /// values.
        /// </summary>
        public void Init()
        {
            isBoxMax = false;
            x2Start = 10;
            y2Start = 350;
            x2End = 470;
            y2End = 470;
            isTalkBoxClose = false;
            // 初始化文字
            Init_Pos1_Down();
            Init_Pos1_Up();
            Init_Pos1_Left();
            Init_Pos2_Down();
            Init_Pos2_Up();
            Init_Pos2_Left();
            Init_Pos3_Down();
            Init_Pos3_Up();
            Init_Pos3_Left();
            Init_Pos4_Down();
            Init_Pos4_Up();
            Init_Pos4_Left();
            // Ptc
            shock2D_BossFace = new Ptc2D_Shock(50, 32, Game1.BossPtc.PBoss);
            shock2D_BossFace.Init();
            shock2D_Background = new Ptc2D_Shock(20, 20, pBlack1);
            shock2D_Background.Init();
            // Talk
            talkStep = 0;
            isTouch = false;
            IsFirstRun = true;
            IsLast = false;
            IsBegin = false;
        }

        #region Init 文字坐标

        void Init_Pos1_Down()
        {
            x = xPrm1 + 6 * Res.W;
            y = Res.ScrH - yPrm1 + yPrmBlack_Down;
            pBlack1_Down = new Vector2(x, y);
            x = xPrm1 + 8 * Res.W;
            y = Res.ScrH - yPrm1 + yPrmWhite_Down;
            pWhite1_Down = new Vector2(x, y);
        }
        void Init_Pos1_Up()
        {
            x = xPrm1 + 6 * Res.W;
            y = yPrmBlack_Up;
            pBlack1_Up = new Vector2(x, y);
            x = xPrm1 + 8 * Res.W;
            y = yPrmWhite_Up;
            pWhite1_Up = new Vector2(x, y);
        }
        /// <summary>
        /// Left uses fixed, unscaled pixel positions: lines at y 100, 130, 160 and 190, with the
        /// text 2 pixels right of and below its shadow.
        /// </summary>
        void Init_Pos1_Left()
        {
            pBlack1_Left = new Vector2(10, 100);
            pWhite1_Left = new Vector2(12, 102);
        }

        void Init_Pos2_Down()
        {
            x = xPrm1 + 6 * Res.W;
            y = Res.ScrH - yPrm1 + 25 * Res.W + yPrmBlack_Down;
            pBlack2_Down = new Vector2(x, y);
            x = xPrm1 + 8 * Res.W;
            y = Res.ScrH - yPrm1 + 25 * Res.W + yPrmWhite_Down;
            pWhite2_Down = new Vector2(x, y);
        }
        void Init_Pos2_Up()
        {
            x = xPrm1 + 6 * Res.W;
            y = 30 * Res.W + yPrmBlack_Up;
            pBlack2_Up = new Vector2(x, y);
            x = xPrm1 + 8 * Res.W;
            y = 30 * Res.W + yPrmWhite_Up;
            pWhite2_Up = new Vector2(x, y);
        }
        void Init_Pos2_Left()
        {
            pBlack2_Left = new Vector2(10, 130);
            pWhite2_Left = new Vector2(12, 132);
        }

        void Init_Pos3_Down()
        {
            x = xPrm1 + 6 * Res.W;
            y = Res.ScrH - yPrm1 + 50 * Res.W + yPrmBlack_Down;
            pBlack3_Down = new Vector2(x, y);
            x = xPrm1 + 8 * Res.W;
            y = Res.ScrH - yPrm1 + 50 * Res.W + yPrmWhite_Down;
            pWhite3_Down = new Vector2(x, y);
        }
        void Init_Pos3_Up()
        {
            x = xPrm1 + 6 * Res.W;
            y = 60 * Res.W + yPrmBlack_Up;
            pBlack3_Up = new Vector2(x, y);
            x = xPrm1 + 8 * Res.W;
            y = 60 * Res.W + yPrmWhite_Up;
            pWhite3_Up = new Vector2(x, y);
        }
        void Init_Pos3_Left()
        {
            pBlack3_Left = new Vector2(10, 160);
            pWhite3_Left = new Vector2(12, 162);
        }

        void Init_Pos4_Down()
        {
            x = xPrm1 + 6 * Res.W;
            y = Res.ScrH - yPrm1 + 75 * Res.W + yPrmBlack_Down;
            pBlack4_Down = new Vector2(x, y);
            x = xPrm1 + 8 * Res.W;
            y = Res.ScrH - yPrm1 + 75 * Res.W + yPrmWhite_Down;
            pWhite4_Down = new Vector2(x, y);
        }
        void Init_Pos4_Up()
        {
            x = xPrm1 + 6 * Res.W;
            y = 90 * Res.W + yPrmBlack_Up;
            pBlack4_Up = new Vector2(x, y);
            x = xPrm1 + 8 * Res.W;
            y = 90 * Res.W + yPrmWhite_Up;
            pWhite4_Up = new Vector2(x, y);
        }
        void Init_Pos4_Left()
        {
            pBlack4_Left = new Vector2(10, 190);
            pWhite4_Left = new Vector2(12, 192);
        }

        #endregion Init 文字坐标

        #endregion 初始化

        #region Draw

        #region method

        #region 绘字坐标分类

        /// <summary>
        /// Draws the first four strings of _listW at the Down positions. _listW needs at least four
        /// entries or indexing throws; extra entries are ignored. For each line the black copy is
        /// submitted before the white one.
        /// </summary>
        public void Draw_Down(string[] _listW)
        {
            // 说明字符 1
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[0], pBlack1_Down, Color.Black, 0f, Vector2.Zero, scaleBig * Res.W, SpriteEffects.None, 0f);
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[0], pWhite1_Down, Color.White, 0f, Vector2.Zero, scaleBig * Res.W, SpriteEffects.None, 0f);
            // 说明字符 2
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[1], pBlack2_Down, Color.Black, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[1], pWhite2_Down, Color.White, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            // 说明字符 3
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[2], pBlack3_Down, Color.Black, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[2], pWhite3_Down, Color.White, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            // 说明字符 4
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[3], pBlack4_Down, Color.Black, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[3], pWhite4_Down, Color.White, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
        }
        /// <summary>
        /// Same as Draw_Down but at the Up positions, with the same four-entry need.
        /// </summary>
        public void Draw_Up(string[] _listW)
        {
            // 说明字符 1
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[0], pBlack1_Up, Color.Black, 0f, Vector2.Zero, scaleBig * Res.W, SpriteEffects.None, 0f);
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[0], pWhite1_Up, Color.White, 0f, Vector2.Zero, scaleBig * Res.W, SpriteEffects.None, 0f);
            // 说明字符 2
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[1], pBlack2_Up, Color.Black, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[1], pWhite2_Up, Color.White, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            // 说明字符 3
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[2], pBlack3_Up, Color.Black, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[2], pWhite3_Up, Color.White, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            // 说明字符 4
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[3], pBlack4_Up, Color.Black, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[3], pWhite4_Up, Color.White, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
        }
        /// <summary>
        /// Same drawing at the fixed Left positions. The text scale still follows Res.W, although
        /// these positions don't.
        /// </summary>
        public void Draw_Left(string[] _listW)
        {
            // 说明字符 1
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[0], pBlack1_Left, Color.Black, 0f, Vector2.Zero, scaleBig * Res.W, SpriteEffects.None, 0f);
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[0], pWhite1_Left, Color.White, 0f, Vector2.Zero, scaleBig * Res.W, SpriteEffects.None, 0f);
            // 说明字符 2
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[1], pBlack2_Left, Color.Black, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[1], pWhite2_Left, Color.White, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            // 说明字符 3
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[2], pBlack3_Left, Color.Black, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[2], pWhite3_Left, Color.White, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            // 说明字符 4
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[3], pBlack4_Left, Color.Black, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _listW[3], pWhite4_Left, Color.White, 0f, Vector2.Zero, scaleSmall * Res.W, SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Any ETalkPos value other than Down, Up or Left falls back to the Down layout.
        /// </summary>
        public void Draw(string[] _listW, ETalkPos _e)
        {
            switch (_e)
            {
                case ETalkPos.Down:
                    Draw_Down(_listW);
                    break;
                case ETalkPos.Up:
                    Draw_Up(_listW);
                    break;
                case ETalkPos.Left:
                    Draw_Left(_listW);
                    break;
                default:
                    Draw_Down(_listW);
                    break;
            }
        }
        #endregion

        #endregion method

        #endregion Draw
    }
}
