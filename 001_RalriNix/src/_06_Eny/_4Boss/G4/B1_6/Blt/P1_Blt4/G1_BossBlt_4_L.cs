/*
 * Fires fifteen streams of 30 bullets each, m01 to m15. They form five sets of three: the sets'
 * starting angle counters are 100 units apart, and the streams inside a set are 10 units apart.
 * Bullet i of every stream is released once fTimes passes i * 0.22, takes its stream's current
 * counter as a fixed direction and flies straight at spd. Draw_Eny and Draw_Boss share all state
 * and differ only in whether the clock stops when _isHp0 is true. Init must run before either one
 * to mark every bullet unplaced.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt4
{
    public class G1_BossBlt_4_L
    {
        public Single fTimes = 0;
        private const Int32 BNum = 30;
        private const Single itv = 0.22f;
        /// <summary>
        /// spd is computed from Res.W once, when the object is created.
        /// </summary>
        private Single spd = 750 * Res.W;
        /// <summary>
        /// Each RoTimeCheck call adds ItvPlus / Res.W * roSpd to a stream's counter.
        /// </summary>
        private const Single roSpd = 130;
        
        /// <summary>
        /// Each model holds one stream. A true entry at index i in the IsStorm array beside it
        /// stops that bullet from moving, drawing and being collision-checked.
        /// </summary>
        public G1_BossBlt_4_L_BltModel m01 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm01 = new Boolean[BNum];

        public G1_BossBlt_4_L_BltModel m02 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm02 = new Boolean[BNum];

        public G1_BossBlt_4_L_BltModel m03 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm03 = new Boolean[BNum];

        public G1_BossBlt_4_L_BltModel m04 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm04 = new Boolean[BNum];

        public G1_BossBlt_4_L_BltModel m05 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm05 = new Boolean[BNum];

        public G1_BossBlt_4_L_BltModel m06 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm06 = new Boolean[BNum];

        public G1_BossBlt_4_L_BltModel m07 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm07 = new Boolean[BNum];

        public G1_BossBlt_4_L_BltModel m08 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm08 = new Boolean[BNum];

        public G1_BossBlt_4_L_BltModel m09 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm09 = new Boolean[BNum];

        public G1_BossBlt_4_L_BltModel m10 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm10 = new Boolean[BNum];

        public G1_BossBlt_4_L_BltModel m11 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm11 = new Boolean[BNum];

        public G1_BossBlt_4_L_BltModel m12 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm12 = new Boolean[BNum];

        public G1_BossBlt_4_L_BltModel m13 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm13 = new Boolean[BNum];

        public G1_BossBlt_4_L_BltModel m14 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm14 = new Boolean[BNum];

        public G1_BossBlt_4_L_BltModel m15 = new G1_BossBlt_4_L_BltModel(BNum);
        public Boolean[] IsStorm15 = new Boolean[BNum];


        public void Init()
        {
            fTimes = 0;

            // Starting counters on the 0 to 3599 scale: 2199, 2189 and 2179 for the first set,
            // each later set 100 lower, down to 1779 for m15.
            this.m01.fRoTimes = 2200 - 1;
            this.m02.fRoTimes = 2200 - 11;
            this.m03.fRoTimes = 2200 - 21;

            this.m04.fRoTimes = 2100 - 1;
            this.m05.fRoTimes = 2100 - 11;
            this.m06.fRoTimes = 2100 - 21;


            this.m07.fRoTimes = 2000 - 1;
            this.m08.fRoTimes = 2000 - 11;
            this.m09.fRoTimes = 2000 - 21;

            this.m10.fRoTimes = 1900 - 1;
            this.m11.fRoTimes = 1900 - 11;
            this.m12.fRoTimes = 1900 - 21;

            this.m13.fRoTimes = 1800 - 1;
            this.m14.fRoTimes = 1800 - 11;
            this.m15.fRoTimes = 1800 - 21;

            for (Int32 i = 0; i < BNum; i++)
            {
                // Only X is set to the 9999 marker; MovBlt replaces the whole position when it
                // finds that marker.
                m01.Pos[i].X = 9999;
                m02.Pos[i].X = 9999;
                m03.Pos[i].X = 9999;
                m04.Pos[i].X = 9999;
                m05.Pos[i].X = 9999;
                m06.Pos[i].X = 9999;
                m07.Pos[i].X = 9999;
                m08.Pos[i].X = 9999;
                m09.Pos[i].X = 9999;
                m10.Pos[i].X = 9999;
                m11.Pos[i].X = 9999;
                m12.Pos[i].X = 9999;
                m13.Pos[i].X = 9999;
                m14.Pos[i].X = 9999;
                m15.Pos[i].X = 9999;
            }

            // Each Init makes new IsStorm arrays, so references taken before Init no longer affect
            // these bullets.
            IsStorm01 = new Boolean[BNum];
            IsStorm02 = new Boolean[BNum];
            IsStorm03 = new Boolean[BNum];
            IsStorm04 = new Boolean[BNum];
            IsStorm05 = new Boolean[BNum];
            IsStorm06 = new Boolean[BNum];
            IsStorm07 = new Boolean[BNum];
            IsStorm08 = new Boolean[BNum];
            IsStorm09 = new Boolean[BNum];
            IsStorm10 = new Boolean[BNum];
            IsStorm11 = new Boolean[BNum];
            IsStorm12 = new Boolean[BNum];
            IsStorm13 = new Boolean[BNum];
            IsStorm14 = new Boolean[BNum];
            IsStorm15 = new Boolean[BNum];
        }

        public void Draw_Eny(Vector2 _p, Boolean _isHp0, Boolean _isOver)
        {
            // This clock advances on every call, whatever the value of _isHp0.
            fTimes += Cfg.ItvPlus / Res.W * 10;
            for (Int32 i = 0; i < BNum; i++)
            {
                // Bullets are released in index order, so the first one not yet due ends the loop.
                if (fTimes
          > i * itv)
                {
                    // RoTimeCheck runs once for each live released bullet, so a stream's counter
                    // turns faster the more of its bullets are still in play. Example: with
                    // bullets 0 to 4 of m01 released and none removed, m01's counter gains 5 *
                    // ItvPlus / Res.W * 130 in that frame. A bullet spawning this frame reads the
                    // counter after the advances already made for the lower-indexed bullets of its
                    // stream.
                    if (IsStorm01[i] == false)
                    {
                        MovBlt(i, _p, m01); RoTimeCheck(m01);
                    }
                    if (IsStorm02[i] == false)
                    {
                        MovBlt(i, _p, m02); RoTimeCheck(m02);
                    }
                    if (IsStorm03[i] == false)
                    {
                        MovBlt(i, _p, m03); RoTimeCheck(m03);
                    }

                    if (IsStorm04[i] == false)
                    {
                        MovBlt(i, _p, m04); RoTimeCheck(m04);
                    }
                    if (IsStorm05[i] == false)
                    {
                        MovBlt(i, _p, m05); RoTimeCheck(m05);
                    }
                    if (IsStorm06[i] == false)
                    {
                        MovBlt(i, _p, m06); RoTimeCheck(m06);
                    }

                    if (IsStorm07[i] == false)
                    {
                        MovBlt(i, _p, m07); RoTimeCheck(m07);
                    }
                    if (IsStorm08[i] == false)
                    {
                        MovBlt(i, _p, m08); RoTimeCheck(m08);
                    }
                    if (IsStorm09[i] == false)
                    {
                        MovBlt(i, _p, m09); RoTimeCheck(m09);
                    }

                    if (IsStorm10[i] == false)
                    {
                        MovBlt(i, _p, m10); RoTimeCheck(m10);
                    }
                    if (IsStorm11[i] == false)
                    {
                        MovBlt(i, _p, m11); RoTimeCheck(m11);
                    }
                    if (IsStorm12[i] == false)
                    {
                        MovBlt(i, _p, m12); RoTimeCheck(m12);
                    }

                    if (IsStorm13[i] == false)
                    {
                        MovBlt(i, _p, m13); RoTimeCheck(m13);
                    }
                    if (IsStorm14[i] == false)
                    {
                        MovBlt(i, _p, m14); RoTimeCheck(m14);
                    }
                    if (IsStorm15[i] == false)
                    {
                        MovBlt(i, _p, m15); RoTimeCheck(m15);
                    }
                    
                }
                else { return; }
            }
        }

        public void Draw_Boss(Vector2 _p, Boolean _isHp0)
        {
            // Same as Draw_Eny, except that the clock stops while _isHp0 is true. Bullets already
            // released keep moving.
            if (_isHp0 == false) fTimes += Cfg.ItvPlus / Res.W * 10;
            for (Int32 i = 0; i < BNum; i++)
            {
                if (fTimes
          > i * itv)
                {

                    if (IsStorm01[i] == false)
                    {
                        MovBlt(i, _p, m01); RoTimeCheck(m01);
                    }
                    if (IsStorm02[i] == false)
                    {
                        MovBlt(i, _p, m02); RoTimeCheck(m02);
                    }
                    if (IsStorm03[i] == false)
                    {
                        MovBlt(i, _p, m03); RoTimeCheck(m03);
                    }

                    if (IsStorm04[i] == false)
                    {
                        MovBlt(i, _p, m04); RoTimeCheck(m04);
                    }
                    if (IsStorm05[i] == false)
                    {
                        MovBlt(i, _p, m05); RoTimeCheck(m05);
                    }
                    if (IsStorm06[i] == false)
                    {
                        MovBlt(i, _p, m06); RoTimeCheck(m06);
                    }

                    if (IsStorm07[i] == false)
                    {
                        MovBlt(i, _p, m07); RoTimeCheck(m07);
                    }
                    if (IsStorm08[i] == false)
                    {
                        MovBlt(i, _p, m08); RoTimeCheck(m08);
                    }
                    if (IsStorm09[i] == false)
                    {
                        MovBlt(i, _p, m09); RoTimeCheck(m09);
                    }

                    if (IsStorm10[i] == false)
                    {
                        MovBlt(i, _p, m10); RoTimeCheck(m10);
                    }
                    if (IsStorm11[i] == false)
                    {
                        MovBlt(i, _p, m11); RoTimeCheck(m11);
                    }
                    if (IsStorm12[i] == false)
                    {
                        MovBlt(i, _p, m12); RoTimeCheck(m12);
                    }

                    if (IsStorm13[i] == false)
                    {
                        MovBlt(i, _p, m13); RoTimeCheck(m13);
                    }
                    if (IsStorm14[i] == false)
                    {
                        MovBlt(i, _p, m14); RoTimeCheck(m14);
                    }
                    if (IsStorm15[i] == false)
                    {
                        MovBlt(i, _p, m15); RoTimeCheck(m15);
                    }
                    
                }
                else { return; }
            }
        }

        /// <summary>
        /// On a bullet's first call, the 9999 marker makes it take _p as its position, the stream's
        /// counter truncated to an index into Cir.c3600, and a draw rotation equal to the negated
        /// sum of that table angle and Cir.c0360.ro[90]. On every call, including the spawn call,
        /// it then moves by ItvPlus * spd along the stored direction, is drawn and is
        /// collision-checked. Once placed, it does not follow _p.
        /// </summary>
        private void MovBlt(Int32 i, Vector2 _p,
            G1_BossBlt_4_L_BltModel _m)
        {
            if (_m.Pos[i].X == 9999)
            {
                _m.Pos[i] = _p;
                _m.fRo[i] = -(Cir.c3600.ro[(Int32)_m.fRoTimes] + Cir.c0360.ro[90]);
                _m.intRo[i] = (Int32)_m.fRoTimes;
            }
            _m.Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);

            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }
        /// <summary>
        /// Once the counter exceeds 3599 it is set to exactly 0, so any overshoot is dropped.
        /// </summary>
        private void RoTimeCheck(
            G1_BossBlt_4_L_BltModel _m)
        {
            _m.fRoTimes += Cfg.ItvPlus / Res.W *roSpd;
            if (_m.fRoTimes > 3599) _m.fRoTimes = 0;
        }
    }
}
