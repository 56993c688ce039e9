/*
 * Animates two magic-circle sprites around the screen centre. Each frame, Draw spins both, drifts
 * each one back and forth, and draws them with a shared colour and scale. Callers drive the rest:
 * IncreaseScale1 and IncreaseScale2 grow the shared scale, and IncreaseColor1 and IncreaseColor2
 * ramp the colour up from transparent black. Once IncreaseScale2 pushes the scale past 10, Draw
 * shows nothing until Init resets everything.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G4._30_Magic大法阵
{
    public class Magic1
    {
        /// <summary>
        /// Gates the second circle's drift: p2 moves only on frames where this timer's Update
        /// returns true, although that circle is drawn every frame.
        /// </summary>
        private OTT ottDelay = new OTT(0.5f);

        #region MagicMov
        private float fRo1;
        private const float fRoPrm1 = 0.085f;
        private Vector2 p原始1;
        private Vector2 p1;
        private bool isX1;
        private bool isY1;
        private const float spdXPrm1 = 10f;
        private const float spdYPrm1 = 15f;
        private float fRo2;
        private const float fRoPrm2 = 0.085f;
        private Vector2 p原始2;
        private Vector2 p2;
        private bool isX2;
        private bool isY2;
        private const float spdXPrm2 = 10f;
        private const float spdYPrm2 = 15f;
        private float pXMax;
        private float pXMin;
        private float pYMax;
        private float pYMin;
        #endregion
        #region MagicScaleUp
        private Vector2 scalePrm = new Vector2(0.4f, 0.4f);
        private float scaleUp;
        private const float scaleUpSpd1 = 0.1f;
        private const float scaleUpMax1 = 1f;
        private const float scaleUpSpd2 = 30f;
        private const float scaleUpMax2 = 10f;
        private bool IsScaleUpOver;
        #endregion
        #region Color
        private Color c;
        private float cR;
        private float cG;
        private float cB;
        private float cA;
        private Color c1 = new Color(0, 0, 0, 0);
        private Color c2 = new Color(500, 500, 500, 500);
        private Color c3 = new Color(765, 765, 765, 765);
        private const float cUpSpd1 = 30f;
        private const float cUpSpd2 = 30f;
        private const float cUpMax1 = 170f;
        private const float cUpMax2 = 255f;
        #endregion

        public Magic1() { }
        #region Init

        public void Init()
        {
            ottDelay.Init();

            fRo1 = 0f;
            p原始1 = Res.ScrCenter;
            p1 = Res.ScrCenter;
            isX1 = false;
            isY1 = false;

            fRo2 = 0f;
            p原始2 = Res.ScrCenter;
            p2 = Res.ScrCenter;
            isX2 = false;
            isY2 = false;

            // Drift limits: X swings up to 50*Res.W and Y up to 50*Res.H on either side of the
            // origin point.
            pXMax = 50f * Res.W;
            pXMin = -50f * Res.W;
            pYMax = 50f * Res.H;
            pYMin = -50f * Res.H;

            // scaleUp starts at 0.4 and is multiplied by scalePrm, also 0.4, so the circles start
            // at 0.16 times Res.V2.
            scaleUp = 0.4f;
            IsScaleUpOver = false;

            c = c1;
            cR = c1.R;
            cG = c1.G;
            cB = c1.B;
            cA = c1.A;
        }
        #endregion

        public void Draw(SpriteBatch _sb)
        {
            // After IncreaseScale2 has finished, nothing is drawn, and rotation and drift stop as
            // well.
            if (IsScaleUpOver)
                return;
            Draw_Ro();
            Draw_P1();

            if (ottDelay.Update(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_P2();

            // Both circles share c and scaleUp but keep separate angles and positions; the final
            // scale is scalePrm times Res.V2 times scaleUp.
            Game1.Ctt.cMagic.Draw_Magic4_44455162(p1, _sb, c, fRo1, scalePrm * Res.V2 * scaleUp);
            Game1.Ctt.cMagic.Draw_Magic4_44455162_2(p2, _sb, c, fRo2, scalePrm * Res.V2 * scaleUp);
        }

        private void Draw_Ro()
        {
            // Each angle grows by ItvPlus/Res.W*0.085 per call and wraps to 0 once it passes 10.
            fRo1 += Cfg.ItvPlus / Res.W * fRoPrm1;
            if (fRo1 > 10f)
                fRo1 = 0f;

            fRo2 += Cfg.ItvPlus / Res.W * fRoPrm1;
            if (fRo2 > 10f)
                fRo2 = 0f;
        }
        private void Draw_P1()
        {
            // Ping-pong drift: X rises by ItvPlus*10 per call until it passes origin plus pXMax,
            // then falls until it is below origin minus pXMax, and repeats. Y does the same at 15
            // per call against pYMax. Starting from the centre, the first swing goes right and
            // down.
            if (!isX1)
            {
                p1.X += Cfg.ItvPlus * spdXPrm1;
                if (p1.X > p原始1.X + pXMax)
                    isX1 = true;
            }
            else
            {
                p1.X -= Cfg.ItvPlus * spdXPrm1;
                if (p1.X < p原始1.X - pXMax)
                    isX1 = false;
            }
            if (!isY1)
            {
                p1.Y += Cfg.ItvPlus * spdYPrm1;
                if (p1.Y > p原始1.Y + pYMax)
                    isY1 = true;
            }
            else
            {
                p1.Y -= Cfg.ItvPlus * spdYPrm1;
                if (p1.Y < p原始1.Y - pYMax)
                    isY1 = false;
            }
        }
        /// <summary>
        /// Uses the same drift rule as Draw_P1 for the second circle, but advances only on frames
        /// the delay gate allows.
        /// </summary>
        private void Draw_P2()
        {
            if (!isX2)
            {
                p2.X += Cfg.ItvPlus * spdXPrm2;
                if (p2.X > p原始2.X + pXMax)
                    isX2 = true;
            }
            else
            {
                p2.X -= Cfg.ItvPlus * spdXPrm2;
                if (p2.X < p原始2.X - pXMax)
                    isX2 = false;
            }
            if (!isY2)
            {
                p2.Y += Cfg.ItvPlus * spdYPrm2;
                if (p2.Y > p原始2.Y + pYMax)
                    isY2 = true;
            }
            else
            {
                p2.Y -= Cfg.ItvPlus * spdYPrm2;
                if (p2.Y < p原始2.Y - pYMax)
                    isY2 = false;
            }
        }

        #region ScaleUp
        public void IncreaseScale1()
        {
            // Grows by ItvPlus/Res.W*0.1 per call while below 1, so the last step can overshoot 1
            // slightly; after that, further calls do nothing.
            if (scaleUp < scaleUpMax1)
                scaleUp += Cfg.ItvPlus / Res.W * scaleUpSpd1;
        }
        public void IncreaseScale2()
        {
            if (!IsScaleUpOver)
            {
                // Grows 300 times faster than IncreaseScale1. Once scaleUp is above 10, the flag
                // stops growth and makes Draw return early.
                scaleUp += Cfg.ItvPlus / Res.W * scaleUpSpd2;
                if (scaleUp > scaleUpMax2)
                    IsScaleUpOver = true;
            }
        }
        #endregion
        #region IncreaseColor
        public void IncreaseColor1()
        {
            // All four channels rise together by ItvPlus/Res.W*30 while cR is below c2.R. The
            // first call that finds cR above that value snaps all four floats exactly to c2, and
            // later calls only reapply them.
            if (cR != c2.R)
            {
                if (cR < c2.R)
                {
                    cR += Cfg.ItvPlus / Res.W * cUpSpd1;
                    cG += Cfg.ItvPlus / Res.W * cUpSpd1;
                    cB += Cfg.ItvPlus / Res.W * cUpSpd1;
                    cA += Cfg.ItvPlus / Res.W * cUpSpd1;
                }
                else
                {
                    cR = c2.R;
                    cG = c2.G;
                    cB = c2.B;
                    cA = c2.A;
                }
            }
            c.R = (byte)cR;
            c.G = (byte)cG;
            c.B = (byte)cB;
            c.A = (byte)cA;
        }
        public void IncreaseColor2()
        {
            // Uses the same ramp as IncreaseColor1, aimed at c3 and starting from the current
            // channel values, so calling it after IncreaseColor1 continues from that colour.
            if (cR != c3.R)
            {
                if (cR < c3.R)
                {
                    cR += Cfg.ItvPlus / Res.W * cUpSpd2;
                    cG += Cfg.ItvPlus / Res.W * cUpSpd2;
                    cB += Cfg.ItvPlus / Res.W * cUpSpd2;
                    cA += Cfg.ItvPlus / Res.W * cUpSpd2;
                }
                else
                {
                    cR = c3.R;
                    cG = c3.G;
                    cB = c3.B;
                    cA = c3.A;
                }
            }
            c.R = (byte)cR;
            c.G = (byte)cG;
            c.B = (byte)cB;
            c.A = (byte)cA;
        }
        #endregion
    }
}
