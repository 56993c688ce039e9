/*
 * A third falling plum sprite matching R3_1. It loops from hMin, 100 * Res.H above the screen, to
 * hMax, 200 * Res.H below it.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg3_梅
{
    public class R3_3 : lrBase
    {
        const float scaleMin = .44f, scaleMax = .86f, spdMin = 20, spdMax = 40;
        Color c = new Color(100, 100, 100, 180);
        float ranRo;

        public R3_3()
        {
            hMin = 0 - 100 * Res.H;
            hMax = Res.ScrH + 200 * Res.H;
            int r = RanHlp.Int(0, 2);
            // The tilt index comes from either the first or the last entries of Cir.c3600.ro. It
            // is chosen once per object.
            ranRo = r == 0 ? Cir.c3600.ro[RanHlp.Int(0, 50)] : ranRo = Cir.c3600.ro[RanHlp.Int(3550, 3599)];
        }
        public void Init()
        {
            InitSub_Begin(Game1.Ctt.c梅.Pic_R3, spdMin, spdMax, scaleMin, scaleMax);
        }
        public void Draw(SpriteBatch _sb)
        {
            pR.Y += ySpd * Cfg.ItvPlus;
            if (pR.Y > hMax)
            {
                // InitSub_End receives the same picture and ranges as Init, with the new values
                // drawn from the const ranges above.
                InitSub_End(Game1.Ctt.c梅.Pic_R3, spdMin, spdMax, scaleMin, scaleMax);
                pR.Y = hMin;
            }

            Game1.Ctt.c梅.Draw_R3(pR, scale * Res.W, _sb, c, ranRo);
        }
    }
}
