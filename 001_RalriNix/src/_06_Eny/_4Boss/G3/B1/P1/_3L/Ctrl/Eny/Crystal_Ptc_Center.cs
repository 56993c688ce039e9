/*
 * Draws a vertical column of 16 particle animations through a given point: one at the point
 * itself, seven above and eight below, evenly spaced. The constructor fixes each offset, Init
 * resets every animation, and Draw adds the offsets to the point each frame. All sixteen are drawn
 * into the given SpriteBatch with one shared color.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ctrl4 = RalriNix._043_FA.Ptc._4;

namespace RalriNix._06_Eny._4Boss.G3.B1.P1._3L.Ctrl.Eny {

    public class Crystal_Ptc_Center {

        /// <summary>
        /// Size factor from the constructor; it scales both the spacing between particles and their
        /// drawn size.
        /// </summary>
        float scalePrm = 1f;
        /// <summary>
        /// Extra size factor for the 15 off-center particles; the center one is drawn without it.
        /// </summary>
        const float scale1 = 1.5f;

        Color c;

        ctrl4.FACtrl4 center;

        ctrl4.FACtrl4 u1; Vector2 u1_Pos;
        ctrl4.FACtrl4 u2; Vector2 u2_Pos;
        ctrl4.FACtrl4 u3; Vector2 u3_Pos;
        ctrl4.FACtrl4 u4; Vector2 u4_Pos;
        ctrl4.FACtrl4 u5; Vector2 u5_Pos;
        ctrl4.FACtrl4 u6; Vector2 u6_Pos;
        ctrl4.FACtrl4 u7; Vector2 u7_Pos;

        ctrl4.FACtrl4 d1; Vector2 d1_Pos;
        ctrl4.FACtrl4 d2; Vector2 d2_Pos;
        ctrl4.FACtrl4 d3; Vector2 d3_Pos;
        ctrl4.FACtrl4 d4; Vector2 d4_Pos;
        ctrl4.FACtrl4 d5; Vector2 d5_Pos;
        ctrl4.FACtrl4 d6; Vector2 d6_Pos;
        ctrl4.FACtrl4 d7; Vector2 d7_Pos;
        ctrl4.FACtrl4 d8; Vector2 d8_Pos;

        /// <summary>
        /// Offsets are fixed here from Res.H as it stands at construction, 10*Res.H*scalePrm apart.
        /// With the 0.8 that Crystal passes, u1 sits 8*Res.H above the point, u7 56*Res.H above and
        /// d8 64*Res.H below. The column therefore reaches one step further down than up.
        /// </summary>
        public Crystal_Ptc_Center(float _scalePrm, Color _c) {

            c = _c;
            scalePrm = _scalePrm;

            center = new ctrl4.FACtrl4();

            u1 = new ctrl4.FACtrl4();
            // Negative Y places the u particles above the point, since screen Y grows downward in
            // XNA.
            u1_Pos = new Vector2(0f, -10f * Res.H * scalePrm);
            u2 = new ctrl4.FACtrl4();
            u2_Pos = new Vector2(0f, -20f * Res.H * scalePrm);
            u3 = new ctrl4.FACtrl4();
            u3_Pos = new Vector2(0f, -30f * Res.H * scalePrm);
            u4 = new ctrl4.FACtrl4();
            u4_Pos = new Vector2(0f, -40f * Res.H * scalePrm);
            u5 = new ctrl4.FACtrl4();
            u5_Pos = new Vector2(0f, -50f * Res.H * scalePrm);
            u6 = new ctrl4.FACtrl4();
            u6_Pos = new Vector2(0f, -60f * Res.H * scalePrm);
            u7 = new ctrl4.FACtrl4();
            u7_Pos = new Vector2(0f, -70f * Res.H * scalePrm);

            d1 = new ctrl4.FACtrl4();
            d1_Pos = new Vector2(0f, 10f * Res.H * scalePrm);
            d2 = new ctrl4.FACtrl4();
            d2_Pos = new Vector2(0f, 20f * Res.H * scalePrm);
            d3 = new ctrl4.FACtrl4();
            d3_Pos = new Vector2(0f, 30f * Res.H * scalePrm);
            d4 = new ctrl4.FACtrl4();
            d4_Pos = new Vector2(0f, 40f * Res.H * scalePrm);
            d5 = new ctrl4.FACtrl4();
            d5_Pos = new Vector2(0f, 50f * Res.H * scalePrm);
            d6 = new ctrl4.FACtrl4();
            d6_Pos = new Vector2(0f, 60f * Res.H * scalePrm);
            d7 = new ctrl4.FACtrl4();
            d7_Pos = new Vector2(0f, 70f * Res.H * scalePrm);
            d8 = new ctrl4.FACtrl4();
            d8_Pos = new Vector2(0f, 80f * Res.H * scalePrm);
        }

        /// <summary>
        /// Resets all sixteen animations; call it before the first Draw.
        /// </summary>
        public void Init() {
            center.Init();
            u1.Init(); u2.Init(); u3.Init(); u4.Init(); u5.Init(); u6.Init(); u7.Init();
            d1.Init(); d2.Init(); d3.Init(); d4.Init(); d5.Init(); d6.Init(); d7.Init(); d8.Init();
        }

        public void Draw(SpriteBatch _sb, Vector2 _p) {

            // The center is drawn at scalePrm alone, 0.8 from Crystal, while the others use
            // scalePrm*scale1, 1.2.
            center.Draw(_p, _sb, true, scalePrm, c);

            // Only offsets are stored, so the whole column follows _p wherever it moves each
            // frame.
            u1.Draw(_p + u1_Pos, _sb, true, scalePrm* scale1, c);
            u2.Draw(_p + u2_Pos, _sb, true, scalePrm* scale1, c);
            u3.Draw(_p + u3_Pos, _sb, true, scalePrm* scale1, c);
            u4.Draw(_p + u4_Pos, _sb, true, scalePrm* scale1, c);
            u5.Draw(_p + u5_Pos, _sb, true, scalePrm* scale1, c);
            u6.Draw(_p + u6_Pos, _sb, true, scalePrm* scale1, c);
            u7.Draw(_p + u7_Pos, _sb, true, scalePrm * scale1, c);

            d1.Draw(_p + d1_Pos, _sb, true, scalePrm * scale1, c);
            d2.Draw(_p + d2_Pos, _sb, true, scalePrm * scale1, c);
            d3.Draw(_p + d3_Pos, _sb, true, scalePrm * scale1, c);
            d4.Draw(_p + d4_Pos, _sb, true, scalePrm * scale1, c);
            d5.Draw(_p + d5_Pos, _sb, true, scalePrm * scale1, c);
            d6.Draw(_p + d6_Pos, _sb, true, scalePrm * scale1, c);
            d7.Draw(_p + d7_Pos, _sb, true, scalePrm * scale1, c);
            d8.Draw(_p + d8_Pos, _sb, true, scalePrm * scale1, c);
        }
    }
}
