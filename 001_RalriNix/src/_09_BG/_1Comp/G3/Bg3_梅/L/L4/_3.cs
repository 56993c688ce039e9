/*
 * A background sprite using the L4 picture that moves and loops. Init seeds speed 50–60 and scale
 * 0.22–0.48 through the base setup. Each Draw adds ySpd times Cfg.ItvPlus to its Y, recycles it
 * past the lower bound and draws it tinted.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;

namespace RalriNix._09_BG._1Comp.G3.Bg3_梅.L.L4
{
    public class _3 : lrBase
    {
        private const float scaleMin = 0.22f;
        private const float scaleMax = 0.48f;
        private const float spdMin = 50;
        private const float spdMax = 60;
        
        private Color c = new Color(200, 200, 200, 200);
        
        public _3()
        {                                    
            hMin = 0f - 140 * Res.H;
            hMax = Res.ScrH + 140 * Res.H;            
        }        

        public void Init()
        {
            InitSub_4_3(Game1.Ctt.c梅.Pic_L4, spdMin, spdMax, scaleMin, scaleMax);
        }

        public void Draw(SpriteBatch _sb)
        {
            pL.Y += ySpd * Cfg.ItvPlus;
            if (pL.Y > hMax)
            {
                // Recycling rolls a fresh speed and scale. The Y reset to hMin comes after it, so
                // it is the position that sticks.
                InitSub_Zero(Game1.Ctt.c梅.Pic_L4, spdMin, spdMax, scaleMin, scaleMax);
                pL.Y = hMin;
            }
            Game1.Ctt.c梅.Draw_L4(pL, scale, _sb, c);
        }
    }
}
