/*
 * A background sprite using the R3 picture that moves down and loops. It is drawn with a fixed
 * random rotation, a 50-unit right shift and a parallax shift tied to Game1.Braver's height. Init
 * rolls speed 20–40 and scale 0.44–0.86 through the base setup; Draw moves, recycles and renders
 * it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;

namespace RalriNix._09_BG._1Comp.G3.Bg3_梅.R.R3
{
    public class R3_1 : lrBase
    {
        private float scaleMin;
        private float scaleMax;
        private const float spdMin = 20;
        private const float spdMax = 40;
        private float ranRo; 

        private Color c = new Color(100, 100, 100, 180);

        //Brav二级视觉差
        private const float braverMovPrm = 0.03f;
        private Vector2 v2Temp2 = Vector2.Zero;
        private Vector2 pPrm1 = new Vector2(50, 0) * Res.W;
        
        public R3_1()
        {            
            this.scaleMin = 0.44f;
            this.scaleMax = 0.86f;

            hMin = 0f - 200 * Res.H;
            hMax = Res.ScrH + 200 * Res.H;            
            int i2 = RanHlp.Int(0, 2);
            // An i2 of 0 takes a rotation from the start of the Cir.c3600.ro table, and any other
            // value takes one from its end. Recycling keeps the rotation.
            ranRo = i2 == 0 ? Cir.c3600.ro[RanHlp.Int(0, 50)] : Cir.c3600.ro[RanHlp.Int(3550, 3599)];
        }

        public void Init()
        {                        
            InitSub_5_3(Game1.Ctt.c梅.Pic_R3, spdMin, spdMax, scaleMin, scaleMax);
        }

        public void Draw(SpriteBatch _sb)
        {
            //Brav二级视觉差
            v2Temp2.X = 0;
            // The offset is 0.03 of Braver's distance from screen centre and is subtracted only at
            // draw time, so pR never accumulates it. With Braver 200 below centre, the sprite
            // draws 6 higher.
            v2Temp2.Y = (Game1.Braver.PReal.Y - Res.ScrCenter.Y) * braverMovPrm;

            pR.Y += ySpd * Cfg.ItvPlus;
            if (pR.Y > hMax)
            {                
                InitSub_Zero(Game1.Ctt.c梅.Pic_R3, spdMin, spdMax, scaleMin, scaleMax);
                pR.Y = hMin;
            }
            Game1.Ctt.c梅.Draw_R3(pR - v2Temp2 + pPrm1, scale*Res.W, _sb, c, ranRo);
        }
    }
}
