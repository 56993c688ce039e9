/*
 * Draws a vertical column of sixteen FACtrl4 effects through a given point: one at the point,
 * seven above it and eight below, spaced 10 units apart. The constructor fixes the offsets from
 * Res.H and the scale factor, so later changes to Res.H do not move them. Init resets every
 * effect, and Draw places each one at the point plus its offset. Crystal creates it with scale
 * 0.55 and draws it at the outer crystal path's position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._043_FA.Ptc._4;
using AldeRen;

namespace RalriNix._09_BG._1Comp.G3.Bg4_Crystal.Ctrl.Eny
{
    public class Crystal_Ptc_Center
    {
        private FACtrl4 center;

        /// <summary>
        /// These offsets are negative because screen Y grows downward. They run from u1 at -10 to
        /// u7 at -70, each times Res.H and the scale factor.
        /// </summary>
        private FACtrl4 u1;
        private Vector2 u1_Pos;
        private FACtrl4 u2;
        private Vector2 u2_Pos;
        private FACtrl4 u3;
        private Vector2 u3_Pos;
        private FACtrl4 u4;
        private Vector2 u4_Pos;
        private FACtrl4 u5;
        private Vector2 u5_Pos;
        private FACtrl4 u6;
        private Vector2 u6_Pos;
        private FACtrl4 u7;
        private Vector2 u7_Pos;

        /// <summary>
        /// These offsets are positive, from +10 to +80. The set has one step more than the upper
        /// set, so the column reaches 10 units further below than above.
        /// </summary>
        private FACtrl4 d1;
        private Vector2 d1_Pos;
        private FACtrl4 d2;
        private Vector2 d2_Pos;
        private FACtrl4 d3;
        private Vector2 d3_Pos;
        private FACtrl4 d4;
        private Vector2 d4_Pos;
        private FACtrl4 d5;
        private Vector2 d5_Pos;
        private FACtrl4 d6;
        private Vector2 d6_Pos;
        private FACtrl4 d7;
        private Vector2 d7_Pos;
        private FACtrl4 d8;
        private Vector2 d8_Pos;

        Color c;
        /// <summary>
        /// The constructor argument replaces this default, and it scales both the offsets and each
        /// drawn effect.
        /// </summary>
        float scalePrm = 1;

        public Crystal_Ptc_Center(float _scalePrm, Color _c)
        {
            this.c = _c;
            this.scalePrm = _scalePrm;

            center = new FACtrl4();

            u1 = new FACtrl4();
            // With scale 0.55 and Res.H of 1, u1 sits 5.5 units above the point and u7 sits 38.5
            // above it.
            u1_Pos = new Vector2(0,-10 * Res.H*scalePrm);
            u2 = new FACtrl4();
            u2_Pos = new Vector2(0, -20 * Res.H*scalePrm);
            u3 = new FACtrl4();
            u3_Pos = new Vector2(0, -30 * Res.H * scalePrm);
            u4 = new FACtrl4();
            u4_Pos = new Vector2(0, -40 * Res.H * scalePrm);
            u5 = new FACtrl4();
            u5_Pos = new Vector2(0, -50 * Res.H * scalePrm);
            u6 = new FACtrl4();
            u6_Pos = new Vector2(0, -60 * Res.H * scalePrm);
            u7 = new FACtrl4();
            u7_Pos = new Vector2(0, -70 * Res.H * scalePrm);

            d1 = new FACtrl4();
            d1_Pos = new Vector2(0, 10 * Res.H * scalePrm);
            d2 = new FACtrl4();
            d2_Pos = new Vector2(0, 20 * Res.H * scalePrm);
            d3 = new FACtrl4();
            d3_Pos = new Vector2(0, 30 * Res.H * scalePrm);
            d4 = new FACtrl4();
            d4_Pos = new Vector2(0, 40 * Res.H * scalePrm);
            d5 = new FACtrl4();
            d5_Pos = new Vector2(0, 50 * Res.H * scalePrm);
            d6 = new FACtrl4();
            d6_Pos = new Vector2(0, 60 * Res.H * scalePrm);
            d7 = new FACtrl4();
            d7_Pos = new Vector2(0, 70 * Res.H * scalePrm);
            d8 = new FACtrl4();
            // With the same values, d8 lands 44 units below the point, so the whole column spans
            // 82.5 units.
            d8_Pos = new Vector2(0, 80 * Res.H * scalePrm);
        }

        /// <summary>
        /// Resets all sixteen effects; the offsets computed in the constructor stay as they are.
        /// </summary>
        public void Init()
        {
            center.Init();

            u1.Init();
            u2.Init();
            u3.Init();
            u4.Init();
            u5.Init();
            u6.Init();
            u7.Init();                       

            d1.Init();
            d2.Init();
            d3.Init();
            d4.Init();
            d5.Init();
            d6.Init();
            d7.Init();
            d8.Init();            
        }
                
        public void Draw(SpriteBatch _sb, Vector2 _p)
        {
            // The centre effect draws at scalePrm while every other one uses 1.2 times it, which
            // is 0.66 at scale 0.55.
            center.Draw(_p, _sb, true, scalePrm, c);

            u1.Draw(_p + u1_Pos, _sb, true, scalePrm*1.2f, c);
            u2.Draw(_p + u2_Pos, _sb, true, scalePrm * 1.2f, c);
            u3.Draw(_p + u3_Pos, _sb, true, scalePrm * 1.2f, c);
            u4.Draw(_p + u4_Pos, _sb, true, scalePrm * 1.2f, c);
            u5.Draw(_p + u5_Pos, _sb, true, scalePrm * 1.2f, c);
            u6.Draw(_p + u6_Pos, _sb, true, scalePrm * 1.2f, c);
            u7.Draw(_p + u7_Pos, _sb, true, scalePrm * 1.2f, c);
            d1.Draw(_p + d1_Pos, _sb, true, scalePrm * 1.2f, c);
            d2.Draw(_p + d2_Pos, _sb, true, scalePrm * 1.2f, c);
            d3.Draw(_p + d3_Pos, _sb, true, scalePrm * 1.2f, c);
            d4.Draw(_p + d4_Pos, _sb, true, scalePrm*1.2f, c);
            d5.Draw(_p + d5_Pos, _sb, true, scalePrm * 1.2f, c);
            d6.Draw(_p + d6_Pos, _sb, true, scalePrm * 1.2f, c);
            d7.Draw(_p + d7_Pos, _sb, true, scalePrm * 1.2f, c);
            d8.Draw(_p + d8_Pos, _sb, true, scalePrm * 1.2f, c);
        }
    }
}
