/*
 * Animates a crystal background piece: a crystal sprite and a halo sprite each ride a Path0 from a
 * start point to a point 5 left and 1.5 down, and two particle sets are placed relative to the
 * halo path. The constructor builds the sprites and offsets. SetPos fixes the route once and calls
 * Init, which rebuilds both paths and resets the particle sets. Draw advances the crystal path by
 * one Update and draws it in the same call, so motion runs at the draw rate. Only the crystal
 * sprite is drawn from Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._09_BG._1Comp.G5_G3.Bg4_Crystal.Path;
using RalriNix._043_FA._1_Inv;
using RalriNix._043_FA._2_Inv;
using RalriNix._043_FA.Ptc._4;
using ContentSys;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg4_Crystal.Ctrl.Eny
{
    public class Crystal
    {
        //引导水晶
        private FA1C fa引导水晶;
        private Vector2 pos_引导水晶;
        public Path0 path_引导水晶;
        private Vector2 posAmend_引导水晶;

        //地球
        private Vector2 posAmend_地球;
        /// <summary>
        /// Scale shared by both sprites, both particle sets and the offset vectors, so sprites and
        /// offsets shrink together; e.g. (8,-11) with Res.V2 of (1,1) becomes (4.4,-6.05).
        /// </summary>
        private const float scale粒子 = 0.55f;

        //环绕水晶
        private FA1C fa引导水晶外围;
        private Vector2 pos_引导水晶外围;
        public Path0 path_引导水晶外围;
        private Vector2 posAmend_引导水晶外围;

        /// <summary>
        /// Guards SetPos so the route is fixed once. Init resets it to false, so calling Init again
        /// (as EN.Init does) lets the next SetPos rebuild the paths.
        /// </summary>
        public bool isSetPos = false;//保证两个Path都执行
        /// <summary>
        /// Start and end of both paths. They stay at zero until SetPos runs, so paths built by an
        /// earlier Init run between zero points.
        /// </summary>
        private Vector2 bgPos, edPos;
        //粒子
        private Vector2 v2Base = Vector2.Zero;

        private static Color c引导水晶 = new Color(80, 80, 80, 40);
        private static Color c引导水晶外围 = new Color(100, 100, 100, 10);

        private static Color cPtc1 = new Color(70, 70, 70, 70);//深灰色 去球心粒子
        public Crystal_Ptc_Round ptc圆 = new Crystal_Ptc_Round(scale粒子, cPtc1);

        private static Color cPtc2 = new Color(70, 70, 70, 70);//深灰色 去球心粒子
        public Crystal_Ptc_Center ptc中心 = new Crystal_Ptc_Center(scale粒子, cPtc2);

        /// <summary>
        /// Only the first call after an Init takes effect: it stores the start, derives the end and
        /// rebuilds the paths through Init.
        /// </summary>
        public void SetPos(Vector2 _pBg)
        {
            if (!isSetPos)
            {
                bgPos = _pBg;
                // Example: a start of (100, 200) gives an end of (95, 201.5), a short move left
                // and down in screen coordinates.
                edPos = _pBg + new Vector2(-5, 1.5f);
                Init();
                // Set after Init, because Init clears the flag; in the reverse order the guard
                // would never hold.
                isSetPos = true;//防止第二次setPos
            }
        }

        /// <summary>
        /// Builds sprites and offsets only; no paths exist yet, so Init must run before Draw.
        /// </summary>
        public Crystal()
        {
            Crystal_引导水晶();
            Crystal_地球();
            Crystal_引导水晶外围();
        }

        #region Initial1_引导水晶
        private void Crystal_引导水晶()
        {
            // Crystal sprite with the AldeRen.Hp._999999 value, the crystal picture and the shared
            // scale, then tinted by c引导水晶.
            fa引导水晶 = new FA1C(AldeRen.Hp._999999,
                Game1.Ctt.c引导水晶.Pic, scale粒子);
            fa引导水晶.SetColor(c引导水晶);
            pos_引导水晶 = new Vector2(8 * AldeRen.Res.W, -11 * AldeRen.Res.H);
            posAmend_引导水晶 = new Vector2(8, -11) * AldeRen.Res.V2 * scale粒子; //修正
        }
        #endregion

        #region Initial2_引导球
        private void Crystal_地球()
        {
            // Offset added to the halo path's RealPos to place both particle sets; with Res.V2 of
            // (1,1) it is (7.15, -8.25).
            posAmend_地球 = new Vector2(13f, -15f) * AldeRen.Res.V2 * scale粒子;
        }
        #endregion

        #region Initial3_引导水晶外围
        private void Crystal_引导水晶外围()
        {
            fa引导水晶外围 = new FA1C(AldeRen.Hp._999999,
                Game1.Ctt.c引导水晶外围.Pic, scale粒子);
            fa引导水晶外围.SetColor(c引导水晶外围);
            // The halo gets a zero offset, while the crystal path gets posAmend_引导水晶.
            pos_引导水晶外围 = Vector2.Zero;//绝对坐标
            posAmend_引导水晶外围 = Vector2.Zero * scale粒子; //修正
        }
        #endregion

        /// <summary>
        /// Replaces both paths with new Path0 objects from the current bgPos and edPos, with the
        /// same speed, zero hp and zero over-delay. It then resets both particle sets and sets
        /// v2Base to the screen centre.
        /// </summary>
        public void Init()
        {
            isSetPos = false;
            v2Base = AldeRen.Res.ScrCenter;
            path_引导水晶 = new Path0(fa引导水晶, AldeRen.Spd.ECrystal_G3, 0, 0, posAmend_引导水晶, bgPos, edPos); 
            path_引导水晶外围 = new Path0(fa引导水晶外围, AldeRen.Spd.ECrystal_G3, 0, 0, posAmend_引导水晶外围, bgPos, edPos);
            ptc圆.Init();
            ptc中心.Init();
        }

        /// <summary>
        /// Receives the normal and additive batches but draws only the crystal sprite, into the
        /// normal batch.
        /// </summary>
        public void Draw(SpriteBatch _sbNM, SpriteBatch _sbAdtv)
        {
            Draw_引导水晶(_sbNM);
        }

        private void Draw_引导水晶外围(SpriteBatch _sb)
        {
            path_引导水晶外围.Update();
            path_引导水晶外围.Draw_HPCheck(_sb, AldeRen.EBrkType.b1);
        }

        /// <summary>
        /// Update runs before the draw so the sprite shows this frame's position. Draw_HPCheck
        /// passes break type b2, while the halo uses b1.
        /// </summary>
        private void Draw_引导水晶(SpriteBatch _sb)
        {
            path_引导水晶.Update();
            path_引导水晶.Draw_HPCheck(_sb, AldeRen.EBrkType.b2);
        }

        private void Draw_PtcCircle(SpriteBatch _sb)
        {
            // Both particle sets are placed relative to the halo path, not the crystal path.
            ptc圆.Draw(_sb, path_引导水晶外围.RealPos + posAmend_地球);
        }

        private void Draw_PtcCenter(SpriteBatch _sb)
        {
            ptc中心.Draw(_sb, path_引导水晶外围.RealPos + posAmend_地球);
        }

    }

    /// <summary>
    /// Draws 16 FACtrl4 sprites in a vertical column: one at the centre, seven above and eight
    /// below, spaced 10 * Res.H * scalePrm apart.
    /// </summary>
    public class Crystal_Ptc_Center
    {
        private FACtrl4 center;
        private FACtrl4 u1, d1;
        private Vector2 u1_Pos, d1_Pos;
        private FACtrl4 u2, d2;
        private Vector2 u2_Pos, d2_Pos;
        private FACtrl4 u3, d3;
        private Vector2 u3_Pos, d3_Pos;
        private FACtrl4 u4, d4;
        private Vector2 u4_Pos, d4_Pos;
        private FACtrl4 u5, d5;
        private Vector2 u5_Pos, d5_Pos;
        private FACtrl4 u6, d6;
        private Vector2 u6_Pos, d6_Pos;
        private FACtrl4 u7, d7;
        private Vector2 u7_Pos, d7_Pos;
        private FACtrl4 d8;
        private Vector2 d8_Pos;
        private Color c;
        private float scalePrm = 1;

        public Crystal_Ptc_Center(float _scalePrm, Color _c)
        {
            c = _c;
            scalePrm = _scalePrm;

            center = new FACtrl4();
            u1 = new FACtrl4();
            // With Res.H of 1 and scalePrm 0.55 the spacing is 5.5 px, so u7 sits 38.5 px above
            // the centre and d8 44 px below it.
            u1_Pos = new Vector2(0, -10 * AldeRen.Res.H * scalePrm);
            u2 = new FACtrl4();
            u2_Pos = new Vector2(0, -20 * AldeRen.Res.H * scalePrm);
            u3 = new FACtrl4();
            u3_Pos = new Vector2(0, -30 * AldeRen.Res.H * scalePrm);
            u4 = new FACtrl4();
            u4_Pos = new Vector2(0, -40 * AldeRen.Res.H * scalePrm);
            u5 = new FACtrl4();
            u5_Pos = new Vector2(0, -50 * AldeRen.Res.H * scalePrm);
            u6 = new FACtrl4();
            u6_Pos = new Vector2(0, -60 * AldeRen.Res.H * scalePrm);
            u7 = new FACtrl4();
            u7_Pos = new Vector2(0, -70 * AldeRen.Res.H * scalePrm);

            d1 = new FACtrl4();
            d1_Pos = new Vector2(0, 10 * AldeRen.Res.H * scalePrm);
            d2 = new FACtrl4();
            d2_Pos = new Vector2(0, 20 * AldeRen.Res.H * scalePrm);
            d3 = new FACtrl4();
            d3_Pos = new Vector2(0, 30 * AldeRen.Res.H * scalePrm);
            d4 = new FACtrl4();
            d4_Pos = new Vector2(0, 40 * AldeRen.Res.H * scalePrm);
            d5 = new FACtrl4();
            d5_Pos = new Vector2(0, 50 * AldeRen.Res.H * scalePrm);
            d6 = new FACtrl4();
            d6_Pos = new Vector2(0, 60 * AldeRen.Res.H * scalePrm);
            d7 = new FACtrl4();
            d7_Pos = new Vector2(0, 70 * AldeRen.Res.H * scalePrm);
            d8 = new FACtrl4();
            d8_Pos = new Vector2(0, 80 * AldeRen.Res.H * scalePrm);
        }

        public void Init()
        {
            center.Init();
            u1.Init(); u2.Init(); u3.Init(); u4.Init(); u5.Init(); u6.Init(); u7.Init();
            d1.Init(); d2.Init(); d3.Init(); d4.Init(); d5.Init(); d6.Init(); d7.Init(); d8.Init();
        }

        /// <summary>
        /// All sprites share colour c. The centre uses scalePrm and the others 1.2 times it, each
        /// placed at _p plus its fixed offset.
        /// </summary>
        public void Draw(SpriteBatch _sb, Vector2 _p)
        {
            center.Draw(_p, _sb, true, scalePrm, c);
            u1.Draw(_p + u1_Pos, _sb, true, scalePrm * 1.2f, c);
            u2.Draw(_p + u2_Pos, _sb, true, scalePrm * 1.2f, c);
            u3.Draw(_p + u3_Pos, _sb, true, scalePrm * 1.2f, c);
            u4.Draw(_p + u4_Pos, _sb, true, scalePrm * 1.2f, c);
            u5.Draw(_p + u5_Pos, _sb, true, scalePrm * 1.2f, c);
            u6.Draw(_p + u6_Pos, _sb, true, scalePrm * 1.2f, c);
            u7.Draw(_p + u7_Pos, _sb, true, scalePrm * 1.2f, c);
            d1.Draw(_p + d1_Pos, _sb, true, scalePrm * 1.2f, c);
            d2.Draw(_p + d2_Pos, _sb, true, scalePrm * 1.2f, c);
            d3.Draw(_p + d3_Pos, _sb, true, scalePrm * 1.2f, c);
            d4.Draw(_p + d4_Pos, _sb, true, scalePrm * 1.2f, c);
            d5.Draw(_p + d5_Pos, _sb, true, scalePrm * 1.2f, c);
            d6.Draw(_p + d6_Pos, _sb, true, scalePrm * 1.2f, c);
            d7.Draw(_p + d7_Pos, _sb, true, scalePrm * 1.2f, c);
            d8.Draw(_p + d8_Pos, _sb, true, scalePrm * 1.2f, c);
        }
    }
}
