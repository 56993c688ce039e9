/*
 * Picks a random vertical speed and scale for a side decoration, plus mirrored left and right
 * positions for it. Each InitSub method draws ySpd and scale first, because the x inset depends on
 * the new scale. It then sets pL inside the left bound Res.WMin*Res.W and pR inside the right
 * bound Res.WMax*Res.W, both at one shared random y. The variants differ only in the band y is
 * drawn from, plus one extra right shift.
 */
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._09_BG._1Comp.G3
{
    public class lrBase
    {
        /// <summary>
        /// Scratch values reused by every InitSub call; they carry nothing from one call to the
        /// next.
        /// </summary>
        private float x, y;
        public Vector2 pL, pR;
        public float scale;
        public float hMin;
        public float hMax;
        public float ySpd;
        public lrBase() { }
        #region Init1
        public void InitSub_Zero(PicM_OnePic _p, float _spdMin, float _spdMax, float _scaleMin, float _scaleMax)
        {
            ySpd = RanHlp.Flt(_spdMin, _spdMax);
            scale = RanHlp.Flt(_scaleMin, _scaleMax);

            // The inset is the picture's _03Center.X times the drawn scale, converted by Res.W, so
            // a larger scale pushes pL further in from the left bound.
            x = Res.WMin * Res.W + (_p._03Center.X * scale * Res.W);
            y = RanHlp.Flt(0, Res.ScrH);
            pL = new Vector2(x, y);

            x = Res.WMax * Res.W - (_p._03Center.X * scale * Res.W);
            pR = new Vector2(x, y);
        }

        public void InitSub_5_1(PicM_OnePic _p, float _spdMin, float _spdMax, float _scaleMin, float _scaleMax)
        {
            InitSub_5(_spdMin, _spdMax, _scaleMin, _scaleMax);

            x = Res.WMin * Res.W + (_p._03Center.X * scale * Res.W);
            // The random value is divided by 5 and multiplied by 1, which keeps y in the top
            // fifth; with ScrH = 1000 a draw of 600 becomes y = 120.
            y = RanHlp.Flt(0, Res.ScrH) / 5f * 1f;
            pL = new Vector2(x, y);

            x = Res.WMax * Res.W - (_p._03Center.X * scale * Res.W);
            pR = new Vector2(x, y);
        }
        public void InitSub_5_2(PicM_OnePic _p, float _spdMin, float _spdMax, float _scaleMin, float _scaleMax)
        {
            InitSub_5(_spdMin, _spdMax, _scaleMin, _scaleMax);

            x = Res.WMin * Res.W + (_p._03Center.X * scale * Res.W);
            // Same band rule with factor 2: with ScrH = 1000, y falls between 0 and 400.
            y = RanHlp.Flt(0, Res.ScrH) / 5f * 2f;
            pL = new Vector2(x, y);

            x = Res.WMax * Res.W - (_p._03Center.X * scale * Res.W);
            pR = new Vector2(x, y);
        }
        public void InitSub_5_3(PicM_OnePic _p, float _spdMin, float _spdMax, float _scaleMin, float _scaleMax)
        {
            InitSub_5(_spdMin, _spdMax, _scaleMin, _scaleMax);

            x = Res.WMin * Res.W + (_p._03Center.X * scale * Res.W);
            y = RanHlp.Flt(0, Res.ScrH) / 5f * 3f;
            pL = new Vector2(x, y);

            // Only this variant adds 110*Res.W to pR, so pR is no longer the mirror of pL.
            x = Res.WMax * Res.W - (_p._03Center.X * scale * Res.W) + 110 * Res.W;//偏移一段距离
            pR = new Vector2(x, y);
        }
        public void InitSub_5_4(PicM_OnePic _p, float _spdMin, float _spdMax, float _scaleMin, float _scaleMax)
        {
            InitSub_5(_spdMin, _spdMax, _scaleMin, _scaleMax);

            x = Res.WMin * Res.W + (_p._03Center.X * scale * Res.W);
            y = RanHlp.Flt(0, Res.ScrH) / 5f * 4f;
            pL = new Vector2(x, y);

            x = Res.WMax * Res.W - (_p._03Center.X * scale * Res.W);
            pR = new Vector2(x, y);
        }

        public void InitSub_4_1(PicM_OnePic _p, float _spdMin, float _spdMax, float _scaleMin, float _scaleMax)
        {
            InitSub_5(_spdMin, _spdMax, _scaleMin, _scaleMax);

            x = Res.WMin * Res.W + (_p._03Center.X * scale * Res.W);
            // The _4 variants divide by 4 instead of 5 and reuse InitSub_5 for speed and scale;
            // _4_1 keeps y in the top quarter and _4_3 in the top three quarters.
            y = RanHlp.Flt(0, Res.ScrH) / 4f * 1f;
            pL = new Vector2(x, y);

            x = Res.WMax * Res.W - (_p._03Center.X * scale * Res.W);
            pR = new Vector2(x, y);
        }
        public void InitSub_4_3(PicM_OnePic _p, float _spdMin, float _spdMax, float _scaleMin, float _scaleMax)
        {
            InitSub_5(_spdMin, _spdMax, _scaleMin, _scaleMax);

            x = Res.WMin * Res.W + (_p._03Center.X * scale * Res.W);
            y = RanHlp.Flt(0, Res.ScrH) / 4f * 3f;
            pL = new Vector2(x, y);

            x = Res.WMax * Res.W - (_p._03Center.X * scale * Res.W);
            pR = new Vector2(x, y);
        }
        private void InitSub_5(float _spdMin, float _spdMax, float _scaleMin, float _scaleMax)
        {
            ySpd = RanHlp.Flt(_spdMin, _spdMax);
            scale = RanHlp.Flt(_scaleMin, _scaleMax);
        }
        #endregion
    }
}
