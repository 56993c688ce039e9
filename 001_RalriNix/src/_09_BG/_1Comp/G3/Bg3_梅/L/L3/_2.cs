/*
 * A background sprite using the L3 picture that moves and loops. Init seeds speed 40–50 and scale
 * 0.2–0.6 through the base setup. Each Draw adds ySpd times Cfg.ItvPlus to its Y, recycles it and
 * draws it tinted.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;

namespace RalriNix._09_BG._1Comp.G3.Bg3_梅.L.L3
{
    public class _2 : lrBase
    {
        private const float scaleMin = 0.2f;
        private const float scaleMax = 0.6f;
        private const float spdMin = 40;
        private const float spdMax = 50;
        
        private Color c = new Color(200, 200, 200, 200);
        
        public _2()
        {                                    
            hMin = 0f - 110 * Res.H;
            hMax = Res.ScrH + 110 * Res.H;            
        }

        public void Init()
        {
            InitSub_4_1(Game1.Ctt.c梅.Pic_L3, spdMin, spdMax, scaleMin, scaleMax);
        }

        public void Draw(SpriteBatch _sb)
        {
            pL.Y += ySpd * Cfg.ItvPlus;
            if (pL.Y > hMax)
            {
                // Past hMax, which is 110 times Res.H below the bottom edge, speed and scale are
                // re-rolled. It restarts the same distance above the top.
                InitSub_Zero(Game1.Ctt.c梅.Pic_L3, spdMin, spdMax, scaleMin, scaleMax);
                pL.Y = hMin;
            }
            Game1.Ctt.c梅.Draw_L3(pL, scale, _sb, c);
        }
    }
}
