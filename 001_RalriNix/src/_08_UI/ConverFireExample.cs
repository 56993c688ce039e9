/*
 * Draws a sample panel for the cover-fire setting. It shows a black background scaled by
 * scale_bgPic, eight translucent gear sprites, a yellow outline box, and Braver with its Blt_2Way
 * sample, placed at an offset from the background. Panel positions derive from the screen center
 * and Res.W, so they follow the resolution. Set_1 to Set_3 write the chosen type into
 * Cfg.eCoverFireType only when it differs, and Set_99_AllFalse leaves it unchanged. Draw runs its
 * five steps in a fixed order each frame, so later layers cover earlier ones.
 */
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._08_UI
{
    /// <summary>
    /// 覆火示例Hlp-BraverCompiler-Sub
    /// </summary>
    public class ConverFireExample
    {
        //背景颜色例图
        static public Vector2 scale_bgPic = new Vector2(12f, 14.95f);
        /// <summary>
        /// Offset from the screen center to the background, in unscaled units that are multiplied
        /// by Res.W.
        /// </summary>
        private Vector2 pAdj1 = new Vector2(-20, -87.5f);
        /// <summary>
        /// Offset from the background to the point where Braver and its sample are drawn, also
        /// multiplied by Res.W.
        /// </summary>
        private Vector2 pAdj2 = new Vector2(0, 30f);

        /// <summary>
        /// Recomputed on every access, so a change in Res.ScrCenter or Res.W is picked up without
        /// rebuilding the object.
        /// </summary>
        private Vector2 p背景 { get { return Res.ScrCenter + pAdj1 * Res.W; } }
        private Vector2 pBraver { get { return p背景 + pAdj2 * Res.W; } }
        /// <summary>
        /// Scratch rectangle passed by ref to Braver.Update; it starts empty.
        /// </summary>
        private Rectangle rectTmp = new Rectangle(0, 0, 0, 0);
        //背景画面齿轮。
        //颜色
        private Color cGear = new Color(50, 50, 50, 50);
        /// <summary>
        /// Outline box corners in unscaled units. In _3_边框, boxY1 is multiplied by Res.H and the
        /// other three values by Res.W.
        /// </summary>
        private const float boxX1 = 257;
        private const float boxY1 = 0;//算了让它贴着上屏边缘
        private const float boxX2 = 502;
        private const float boxY2 = 303;
        /// <summary>
        /// Gear positions are multiplied by Res.W once, when the object is built, unlike p背景, which
        /// recomputes on every access.
        /// </summary>
        private Vector2 pGear01 = new Vector2(340, 100) * Res.W;
        private Vector2 pGear02 = new Vector2(410, 220) * Res.W;
        private Vector2 pGear03 = new Vector2(290, 305) * Res.W;
        private Rectangle recGear03;
        private Vector2 pGear04 = new Vector2(470, 10) * Res.W;
        private Vector2 pGear05 = new Vector2(503, 185) * Res.W;
        private Rectangle recGear05;
        private Vector2 pGear06 = new Vector2(300, 140) * Res.W;
        private Vector2 pGear07 = new Vector2(440, 170) * Res.W;
        private Vector2 pGear08 = new Vector2(410, 110) * Res.W;

        #region Ctor
        /// <summary>
        /// 覆火示例Hlp-BraverCompiler-Sub
        /// </summary>
        public ConverFireExample()
        {
            // Copies the source rectangle of MagicG1 frame 9 and trims 140 px from its height, so
            // only the upper part of the source is used for gear 3. Gear 5 gets 140 px trimmed
            // from its width instead.
            recGear03 = Game1.Ctt.c.MagicG1[9]._02Rec;
            recGear03 = new Rectangle(recGear03.X, recGear03.Y, recGear03.Width, recGear03.Height - 140);
            recGear05 = Game1.Ctt.c.MagicG1[9]._02Rec;
            recGear05 = new Rectangle(recGear05.X, recGear05.Y, recGear05.Width - 140, recGear05.Height);
        }
        #endregion

        public void Set_1_Radiation() { if (Cfg.eCoverFireType != ECoverFireType.Radiation) Cfg.eCoverFireType = ECoverFireType.Radiation; }
        public void Set_2_Concentrate() { if (Cfg.eCoverFireType != ECoverFireType.Concentrate) Cfg.eCoverFireType = ECoverFireType.Concentrate; }
        public void Set_3_Trace() { if (Cfg.eCoverFireType != ECoverFireType.Trace) Cfg.eCoverFireType = ECoverFireType.Trace; }

        public void Set_99_AllFalse()
        {
            //do nothing
        }

        /// <summary>
        /// Order matters: background, gears, box, Braver, then its sample, each drawn over the
        /// previous layer.
        /// </summary>
        public void Draw(SpriteBatch _sb)
        {
            _1_背景_Color(_sb);
            _2_背景_齿轮(_sb);
            _3_边框();
            _4_Braver(_sb);
            _5_BraverBlt();
        }

        private void _1_背景_Color(SpriteBatch _sb)
        {
            Game1.Ctt.cPtc.DrawBlack(p背景,scale_bgPic*Res.W, _sb);
        }
        private void _3_边框()
        {
            DrawLine2D.HollowBox(boxX1 * Res.W, boxY1 * Res.H, boxX2 * Res.W, boxY2 * Res.W, Color.Yellow);
        }
        private void _2_背景_齿轮(SpriteBatch _sb)
        {
            Game1.Ctt.c.DrawMagicG1_Sub(_sb, pGear01, 0f, cGear, 9);
            Game1.Ctt.c.DrawMagicG1_Sub(_sb, pGear02, 0f, cGear, 9);
            Game1.Ctt.c.DrawMagicG1_Sub(_sb, pGear03, recGear03, 0f, cGear, 9);
            Game1.Ctt.c.DrawMagicG1_Sub(_sb, pGear04, 0f, cGear, 9);
            Game1.Ctt.c.DrawMagicG1_Sub(_sb, pGear05, recGear05, 0f, cGear, 9);
            Game1.Ctt.c.DrawMagicG1_Sub(_sb, pGear06, 0f, cGear, 9);
            Game1.Ctt.c.DrawMagicG1_Sub(_sb, pGear07, 0f, cGear, 9);
            Game1.Ctt.c.DrawMagicG1_Sub(_sb, pGear08, 0f, cGear, 9);
        }
        private void _4_Braver(SpriteBatch _sb)
        {
            Game1.Braver.Draw_CoverFireSample(_sb, pBraver);
            Game1.Braver.Update(Vector2.Zero, ref rectTmp);
        }
        private void _5_BraverBlt()
        {
            Game1.Braver.Blt_2Way.Draw_Sample(pBraver);
        }
    }
}
