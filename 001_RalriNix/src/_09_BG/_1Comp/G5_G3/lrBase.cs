/*
 * Gives an item a random vertical speed, a random scale and a start point at x = 620 * Res.W.
 * InitSub_End picks y anywhere in 0..ScrH. InitSub_Begin scales that by 3/5, so y lies in the top
 * 60% of the screen.
 */
using Microsoft.Xna.Framework;
using ContentSys;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G5_G3
{
    public class lrBase
    {
        private float x, y;
        public Vector2 pR;
        public float scale, hMin, hMax, ySpd;

        public lrBase() { }

        public void InitSub_End(PicM_OnePic _p, float _spdMin, float _spdMax, float _scaleMin, float _scaleMax)
        {
            ySpd = AldeRen.RanHlp.Flt(_spdMin, _spdMax);
            scale = AldeRen.RanHlp.Flt(_scaleMin, _scaleMax);
            x = 620 * AldeRen.Res.W;
            y = AldeRen.RanHlp.Flt(0, AldeRen.Res.ScrH);//起点随机, BeginDraw == false
            pR = new Vector2(x, y);
        }

        public void InitSub_Begin(PicM_OnePic _p, float _spdMin, float _spdMax, float _scaleMin, float _scaleMax)
        {
            ySpd = AldeRen.RanHlp.Flt(_spdMin, _spdMax);
            scale = AldeRen.RanHlp.Flt(_scaleMin, _scaleMax);
            x = 620 * AldeRen.Res.W;
            // With ScrH 720, a raw 500 becomes 300, and the whole range is 0..432.
            y = AldeRen.RanHlp.Flt(0, AldeRen.Res.ScrH) / 5 * 3;//起点随机, BeginDraw == false
            pR = new Vector2(x, y);
        }
    }
}
