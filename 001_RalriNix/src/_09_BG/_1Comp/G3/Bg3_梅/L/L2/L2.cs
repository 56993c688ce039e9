/*
 * Defines three identical falling-petal types based on lrBase. Init sets each one up through
 * InitSub_5_2 with Ctt.c梅.Pic_L2 and the speed and scale ranges. Draw moves pL down by ySpd times
 * Cfg.ItvPlus. Past hMax the petal is rerolled through InitSub_Zero and restarted at hMin. It is
 * then drawn at its scale in white.
 */
using ContentSys;
using static RalriNix.Game1;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G3.Bg3_梅.L.L2
{
    #region d1
    /// <summary>
    /// 梅林花瓣
    /// </summary>
    public class _1 : lrBase
    {
        /// <summary>
        /// Ranges handed to lrBase: scale from 0.04 to 0.16 and speed from 20 to 40.
        /// </summary>
        float scaleMin = 0.040000003f;
        float scaleMax = 0.16f;

        float spdMin = 20;
        float spdMax = 40;

        public _1()
        {
            // spdMin times Res.H serves as a distance margin, giving 20 pixels above and below the
            // screen when Res.H is 1.
            this.hMin = -spdMin * Res.H;
            this.hMax = Res.ScrH + spdMin * Res.H;
        }

        public void Init()
        {
            base.InitSub_5_2(Ctt.c梅.Pic_L2 , spdMin , spdMax , scaleMin , scaleMax);
        }

        public void Draw(SpriteBatch _sb)
        {
            // Position changes before the wrap check and the draw, so a petal is never drawn below
            // hMax.
            pL.Y += base.ySpd * Cfg.ItvPlus;


            if (pL.Y > hMax)
            {
                base.InitSub_Zero(Ctt.c梅.Pic_L2 , spdMin , spdMax , scaleMin , scaleMax);
                // hMin is set after InitSub_Zero so the petal re-enters above the top, whatever Y
                // the reroll left.
                pL.Y = hMin;
            }


            Ctt.c梅.Draw_L2(pL, scale, _sb, Color.White);
        }



    } 
    #endregion
    #region d2
    /// <summary>
    /// 梅林花瓣
    /// </summary>
    public class _2 : lrBase
    {
        float scaleMin = 0.040000003f;
        float scaleMax = 0.16f;

        float spdMin = 20;
        float spdMax = 40;

        public _2()
        {
            // Same margin as _1: spdMin times Res.H beyond each edge.
            this.hMin = -spdMin * Res.H;
            this.hMax = Res.ScrH + spdMin * Res.H;
        }

        public void Init()
        {
            base.InitSub_5_2(Ctt.c梅.Pic_L2, spdMin, spdMax, scaleMin, scaleMax);
        }

        public void Draw(SpriteBatch _sb)
        {
            pL.Y += base.ySpd * Cfg.ItvPlus;


            if (pL.Y > hMax)
            {
                base.InitSub_Zero(Ctt.c梅.Pic_L2, spdMin, spdMax, scaleMin, scaleMax);
                // Assigned after the reroll so the petal restarts above the top edge.
                pL.Y = hMin;
            }


            Ctt.c梅.Draw_L2(pL, scale, _sb, Color.White);
        }



    } 
    #endregion
    #region d3
    /// <summary>
    /// 梅林花瓣
    /// </summary>
    public class _3 : lrBase
    {
        float scaleMin = 0.040000003f;
        float scaleMax = 0.16f;

        float spdMin = 20;
        float spdMax = 40;

        public _3()
        {
            // Same margin as _1 and _2.
            this.hMin = -spdMin * Res.H;
            this.hMax = Res.ScrH + spdMin * Res.H;
        }

        public void Init()
        {
            base.InitSub_5_2(Ctt.c梅.Pic_L2, spdMin, spdMax, scaleMin, scaleMax);
        }

        public void Draw(SpriteBatch _sb)
        {
            pL.Y += base.ySpd * Cfg.ItvPlus;


            if (pL.Y > hMax)
            {
                base.InitSub_Zero(Ctt.c梅.Pic_L2, spdMin, spdMax, scaleMin, scaleMax);
                // Set after InitSub_Zero so the restart is always above the top edge.
                pL.Y = hMin;
            }


            Ctt.c梅.Draw_L2(pL, scale, _sb, Color.White);
        }



    } 
    #endregion
}
