/*
 * Draws three concentric rings of twelve swirling cloud sprites around the screen centre, and can
 * fade them out. Init builds the rings with random dim colours and records each cloud's alpha in a
 * float array. Draw advances every cloud's rotation counter, then turns each counter into a
 * position, then submits the sprites with the smallest ring first. DecreaseColor lowers the float
 * alphas and copies them into the clouds. Once a pass finds every alpha at zero, Draw stops
 * drawing until Init runs again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using SwirlCloud_16 = RalriNix._09_BG._1Comp.G2.Bg88_漩涡云.SwirlCloud_16;

namespace RalriNix._09_BG._1Comp.G4._10_漩涡云
{
    public class 漩涡云_外
    {
        /// <summary>
        /// Ring radii are scaled by Res.W. m0 uses the 1.7 factor, m1 uses 1.5 and m2 uses 1.3, so
        /// m0 is the widest ring.
        /// </summary>
        float radius2 = 21000 * Res.W * 1.7f;
        float radius3 = 21000 * Res.W * 1.5f;
        float radius4 = 21000 * Res.W * 1.3f;

        private const int count = 12;
        /// <summary>
        /// Spacing between neighbouring clouds' first Init argument. Cloud i gets i * 225, so the
        /// twelve clouds get 0, 225, …, 2475.
        /// </summary>
        private const int num2 = 255 - 30;//------------

        SwirlCloud_16[] m0 = new SwirlCloud_16[count];
        SwirlCloud_16[] m1 = new SwirlCloud_16[count];
        SwirlCloud_16[] m2 = new SwirlCloud_16[count];

        /// <summary>
        /// Gain of the rotation counter per unit of TElps, before the ring's speed factor is
        /// applied. roLmt is the highest counter value kept, so intRo stays within 0..3599 for the
        /// Cir.c3600 lookups.
        /// </summary>
        private const float roSpd = 2700;
        private const int roLmt = 3599;
        private const int nextWaveLmt = 200;

        /// <summary>
        /// Float shadows of each cloud's alpha, so fractional decrements can accumulate. The byte
        /// alpha in the cloud's colour is rewritten from these after every step.
        /// </summary>
        float[] fColorA_0 = new float[count];
        float[] fColorA_1 = new float[count];
        float[] fColorA_2 = new float[count];
        private const float fColorDecPrm = 10;

        /// <summary>
        /// Set once DecreaseColor finds every alpha at zero. Draw then returns at once, and only
        /// Init clears the flag.
        /// </summary>
        bool isColorA_All_0 = false;
        bool isColorA_One_No0 = false;

        public void Init()
        {
            isColorA_All_0 = false;

            Color c;

            for (int i = 0; i < m0.Length; i++)
            {
                // Every channel, alpha included, is a random value from RanHlp.Int(40, 50). This
                // gives a dim, mostly transparent grey tint.
                c = new Color(RanHlp.Int(40, 50), RanHlp.Int(40, 50), RanHlp.Int(40, 50), RanHlp.Int(40, 50));

                m0[i] = new SwirlCloud_16();

                m0[i].Init(i * num2, true, RanHlp.Int(0, 4), radius2, c);

                fColorA_0[i] = c.A;
            }

            for (int i = 0; i < m1.Length; i++)
            {
                c = new Color(RanHlp.Int(40, 50), RanHlp.Int(40, 50), RanHlp.Int(40, 50), RanHlp.Int(40, 50));

                m1[i] = new SwirlCloud_16();

                m1[i].Init(i * num2, true, RanHlp.Int(0, 4), radius3, c);

                fColorA_1[i] = c.A;
            }

            for (int i = 0; i < m2.Length; i++)
            {
                c = new Color(RanHlp.Int(40, 50), RanHlp.Int(40, 50), RanHlp.Int(40, 50), RanHlp.Int(40, 50));

                m2[i] = new SwirlCloud_16();

                m2[i].Init(i * num2, true, RanHlp.Int(0, 4), radius4, c);

                fColorA_2[i] = c.A;
            }
        }

        /// <summary>
        /// The three passes run in a fixed order: all rotation counters advance first, then every
        /// position is recomputed from the new counters, then all clouds are drawn. This way each
        /// sprite uses this frame's angle and position.
        /// </summary>
        public void Draw(SpriteBatch _sb)
        {
            if (isColorA_All_0) return;
            //------------------------------

            foreach (var item in m0) Draw_Sub1(item, 0.45f);
            foreach (var item in m1) Draw_Sub1(item, 0.4f);
            foreach (var item in m2) Draw_Sub1(item, 0.35f);

            //------------------------------

            foreach (var item in m0) Draw_Sub2(item);
            foreach (var item in m1) Draw_Sub2(item);
            foreach (var item in m2) Draw_Sub2(item);

            //------------------------------
            
            Draw_Sub3(_sb);
        }

        private void Draw_Sub1(SwirlCloud_16 _stct,float _spd)
        {
            // Example: with TElps at 0.016, an m0 cloud gains 0.016 * 2700 * 0.45 ≈ 19.4 per
            // frame, so it passes 3599 after about 186 frames. The counter then restarts at 0 and
            // the cloud gets a new random picture.
            _stct.fRoTimes += MovTimeHlp.TElps * roSpd * _spd;
            if (_stct.fRoTimes > roLmt)
            {
                _stct.fRoTimes = 0;

                _stct.RanPicType = RanHlp.Int(0, 4);
            }
        }

        private void Draw_Sub2(SwirlCloud_16 _stct)
        {
            // Truncating the counter gives the table index used both for the position here and for
            // the rotation in DrawHelper.
            _stct.intRo = (int)_stct.fRoTimes;

            // The offset from the screen centre is the table value times TElps times Radius. So
            // the drawn distance depends on frame time as well as on the ring radius.
            _stct.PosX = Res.ScrW / 2 + Cir.c3600.x[_stct.intRo] * MovTimeHlp.TElps * _stct.Radius;
            _stct.PosY = Res.ScrH / 2 + Cir.c3600.y[_stct.intRo] * MovTimeHlp.TElps * _stct.Radius;
            
        }

        private void Draw_Sub3(SpriteBatch _sb)
        {
            // The smallest ring is submitted first and m0 last, so in call order the widest ring
            // lands on top.
            foreach (var item in m2) DrawHelper(item.Pos, item.RanPicType, item.intRo, item.c, _sb);
            foreach (var item in m1) DrawHelper(item.Pos, item.RanPicType, item.intRo, item.c, _sb);
            foreach (var item in m0) DrawHelper(item.Pos, item.RanPicType, item.intRo, item.c, _sb);
        }

        private void DrawHelper(Vector2 _p, int _ranPicType, int _ro, Color _c, SpriteBatch _sb)
        {
            // The sprite is rotated by the negated table angle for its counter, drawn about its
            // texture centre, at a scale of twice Res.W.
            _sb.Draw(Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._01Texture,
                _p,
                Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._02Rec,
                _c,

                -Cir.c3600.ro[_ro],

                Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._03Center,
                2 * Res.W,
                SpriteEffects.None, 0);
        }

        /// <summary>
        /// Each call lowers every non-zero alpha by Cfg.ItvPlus / Res.W * 10 and clamps it at 0.
        /// Example: with that quotient at 1, an alpha of 45 goes 35, 25, 15, 5, 0 over five calls.
        /// The sixth call finds nothing above zero and sets isColorA_All_0.
        /// </summary>
        public void DecreaseColor()
        {
            if (m0 == null || m1 == null || m2 == null) return;
            if (isColorA_All_0) return;

            isColorA_One_No0 = false;

            for (int i = 0; i < count; i++)
            {
                // The exact zero test works because the clamp below stores 0 itself.
                if (fColorA_0[i] != 0)
                {
                    isColorA_One_No0 = true;

                    fColorA_0[i] -= Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (fColorA_0[i] <= 0) fColorA_0[i] = 0;
                    // The cast truncates, so a float alpha of 4.7 is drawn as 4.
                    m0[i].c.A = (byte)(fColorA_0[i]);
                }

                if (fColorA_1[i] != 0)
                {
                    isColorA_One_No0 = true;

                    fColorA_1[i] -= Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (fColorA_1[i] <= 0) fColorA_1[i] = 0;
                    m1[i].c.A = (byte)(fColorA_1[i]);
                }

                if (fColorA_2[i] != 0)
                {
                    isColorA_One_No0 = true;

                    fColorA_2[i] -= Cfg.ItvPlus / Res.W * fColorDecPrm;
                    if (fColorA_2[i] <= 0) fColorA_2[i] = 0;
                    m2[i].c.A = (byte)(fColorA_2[i]);
                }
            }

            if (!isColorA_One_No0) isColorA_All_0 = true;
        }
    }
}
