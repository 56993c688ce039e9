/*
 * Draws a vertical column of 16 particle effects around a given point, all with one tint and one
 * scale factor. The constructor fixes each element's offset from the center. Init clears IsOver
 * and re-initializes every FACtrl4, and Draw renders each element at the passed point plus its
 * offset. Setting IsOver makes Draw skip the whole column.
 */
using RalriNix._043_FA.Ptc._4;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix;

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl.Eny
{
    public class Crystal_Ptc_Center
    {
        public bool IsOver = false;

        private FACtrl4 center;

        /// <summary>
        /// scalePrm scales both the spacing between elements and the size passed to each
        /// FACtrl4.Draw.
        /// </summary>
        float scalePrm = 1f;

        /// <summary>
        /// Seven elements above the center, spaced 10 units apart, with each offset multiplied by
        /// Res.H and scalePrm.
        /// </summary>
        private FACtrl4 u1;
        private Microsoft.Xna.Framework.Vector2 u1_Pos;
        private FACtrl4 u2;
        private Microsoft.Xna.Framework.Vector2 u2_Pos;
        private FACtrl4 u3;
        private Microsoft.Xna.Framework.Vector2 u3_Pos;
        private FACtrl4 u4;
        private Microsoft.Xna.Framework.Vector2 u4_Pos;
        private FACtrl4 u5;
        private Microsoft.Xna.Framework.Vector2 u5_Pos;
        private FACtrl4 u6;
        private Microsoft.Xna.Framework.Vector2 u6_Pos;
        private FACtrl4 u7;
        private Microsoft.Xna.Framework.Vector2 u7_Pos;

        /// <summary>
        /// Eight elements below, so the column reaches 80 units down but only 70 up.
        /// </summary>
        private FACtrl4 d1;
        private Microsoft.Xna.Framework.Vector2 d1_Pos;
        private FACtrl4 d2;
        private Microsoft.Xna.Framework.Vector2 d2_Pos;
        private FACtrl4 d3;
        private Microsoft.Xna.Framework.Vector2 d3_Pos;
        private FACtrl4 d4;
        private Microsoft.Xna.Framework.Vector2 d4_Pos;
        private FACtrl4 d5;
        private Microsoft.Xna.Framework.Vector2 d5_Pos;
        private FACtrl4 d6;
        private Microsoft.Xna.Framework.Vector2 d6_Pos;
        private FACtrl4 d7;
        private Microsoft.Xna.Framework.Vector2 d7_Pos;
        private FACtrl4 d8;
        private Microsoft.Xna.Framework.Vector2 d8_Pos;

        /// <summary>
        /// All 16 elements share this one tint, set in the constructor.
        /// </summary>
        Microsoft.Xna.Framework.Color c;
        /// <summary>
        /// Offsets use the value of Res.H at construction and are stored, so a later change to
        /// Res.H does not move the elements. For example, with scalePrm 0.5 and Res.H 1, u3 sits at
        /// (0, -15) and d8 at (0, 40).
        /// </summary>
        public Crystal_Ptc_Center(float _scalePrm, Microsoft.Xna.Framework.Color _c)
        {
            c = _c;

            scalePrm = _scalePrm;
            center = new FACtrl4();

            u1 = new FACtrl4();
            u1_Pos = new Microsoft.Xna.Framework.Vector2(0, -10 * Res.H * scalePrm);
            u2 = new FACtrl4();
            u2_Pos = new Microsoft.Xna.Framework.Vector2(0, -20 * Res.H * scalePrm);
            u3 = new FACtrl4();
            u3_Pos = new Microsoft.Xna.Framework.Vector2(0, -30 * Res.H * scalePrm);
            u4 = new FACtrl4();
            u4_Pos = new Microsoft.Xna.Framework.Vector2(0, -40 * Res.H * scalePrm);
            u5 = new FACtrl4();
            u5_Pos = new Microsoft.Xna.Framework.Vector2(0, -50 * Res.H * scalePrm);
            u6 = new FACtrl4();
            u6_Pos = new Microsoft.Xna.Framework.Vector2(0, -60 * Res.H * scalePrm);
            u7 = new FACtrl4();
            u7_Pos = new Microsoft.Xna.Framework.Vector2(0, -70 * Res.H * scalePrm);

            d1 = new FACtrl4();
            d1_Pos = new Microsoft.Xna.Framework.Vector2(0, 10 * Res.H * scalePrm);
            d2 = new FACtrl4();
            d2_Pos = new Microsoft.Xna.Framework.Vector2(0, 20 * Res.H * scalePrm);
            d3 = new FACtrl4();
            d3_Pos = new Microsoft.Xna.Framework.Vector2(0, 30 * Res.H * scalePrm);
            d4 = new FACtrl4();
            d4_Pos = new Microsoft.Xna.Framework.Vector2(0, 40 * Res.H * scalePrm);
            d5 = new FACtrl4();
            d5_Pos = new Microsoft.Xna.Framework.Vector2(0, 50 * Res.H * scalePrm);
            d6 = new FACtrl4();
            d6_Pos = new Microsoft.Xna.Framework.Vector2(0, 60 * Res.H * scalePrm);
            d7 = new FACtrl4();
            d7_Pos = new Microsoft.Xna.Framework.Vector2(0, 70 * Res.H * scalePrm);
            d8 = new FACtrl4();
            d8_Pos = new Microsoft.Xna.Framework.Vector2(0, 80 * Res.H * scalePrm);
        }

        /// <summary>
        /// Call this before the first Draw and to restart; it calls Init on the center and on all
        /// 15 offset elements.
        /// </summary>
        public void Init()
        {
            IsOver = false;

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


        /// <summary>
        /// _p is the column's center, and every element gets the same true flag, scalePrm and
        /// color. The center draws first, then the upper elements from nearest to farthest, then
        /// the lower ones in the same way.
        /// </summary>
        public void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch _sb, Microsoft.Xna.Framework.Vector2 _p)
        {
            if (IsOver) return;

            center.Draw(_p, _sb, true, scalePrm, c);
            u1.Draw(_p + u1_Pos, _sb, true, scalePrm, c);
            u2.Draw(_p + u2_Pos, _sb, true, scalePrm, c);
            u3.Draw(_p + u3_Pos, _sb, true, scalePrm, c);
            u4.Draw(_p + u4_Pos, _sb, true, scalePrm, c);
            u5.Draw(_p + u5_Pos, _sb, true, scalePrm, c);
            u6.Draw(_p + u6_Pos, _sb, true, scalePrm, c);
            u7.Draw(_p + u7_Pos, _sb, true, scalePrm, c);

            d1.Draw(_p + d1_Pos, _sb, true, scalePrm, c);
            d2.Draw(_p + d2_Pos, _sb, true, scalePrm, c);
            d3.Draw(_p + d3_Pos, _sb, true, scalePrm, c);
            d4.Draw(_p + d4_Pos, _sb, true, scalePrm, c);
            d5.Draw(_p + d5_Pos, _sb, true, scalePrm, c);
            d6.Draw(_p + d6_Pos, _sb, true, scalePrm, c);
            d7.Draw(_p + d7_Pos, _sb, true, scalePrm, c);
            d8.Draw(_p + d8_Pos, _sb, true, scalePrm, c);
        }
    }
}
