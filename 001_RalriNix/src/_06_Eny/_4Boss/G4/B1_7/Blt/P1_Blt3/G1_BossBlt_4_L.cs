/*
 * Runs fifteen streams of 30 bullets. Each stream is a G1_BossBlt_4_L_BltModel with its own
 * heading counter fRoTimes, paired with an IsStorm array of the same number. Bullet i of every
 * stream is released once fTimes exceeds i * itv; on release it copies its stream's current
 * counter as a fixed heading, then flies straight at spd. After each move of a bullet, its
 * stream's counter is advanced, so a stream's headings keep turning while it fires. Draw_Eny and
 * Draw_Boss do the same per-bullet work and differ only in when the clock advances. Init resets
 * counters, sentinels and flags and must precede drawing.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;



using RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt4;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3
{
    public class G1_BossBlt_4_L
    {
        /// <summary>
        /// modelNN pairs with IsStormNN; a true flag skips both the move and the counter step for
        /// that bullet.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm01 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model02 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm02 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model03 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm03 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model04 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm04 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model05 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm05 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model06 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm06 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model07 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm07 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model08 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm08 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model09 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm09 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model10 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm10 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model11 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm11 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model12 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm12 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model13 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm13 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model14 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm14 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model15 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm15 = new bool[BNum];

        public float fTimes;
        /// <summary>
        /// Shared length of every Pos, fRo, intRo and IsStorm array in this class.
        /// </summary>
        const int BNum = 30;
        /// <summary>
        /// fTimes grows by 10 × Cfg.ItvPlus / Res.W per frame, so bullet 5 of every stream starts
        /// when fTimes passes 1.1.
        /// </summary>
        const float itv = 0.22f;

        /// <summary>
        /// Evaluated once when the object is constructed, so a later change to Res.W does not alter
        /// spd.
        /// </summary>
        float spd = 750 * Res.W;
        const float roSpd = 130;

        public void Init()
        {
            fTimes = 0;            
            // Start counters come in five groups of three, 10 apart within a group and 100 apart
            // between groups, from 2199 down to 1779, so the streams start on neighbouring
            // headings.
            model01.fRoTimes = 2199;
            model02.fRoTimes = 2189;
            model03.fRoTimes = 2179;
            model04.fRoTimes = 2099;
            model05.fRoTimes = 2089;
            model06.fRoTimes = 2079;
            model07.fRoTimes = 1999;
            model08.fRoTimes = 1989;
            model09.fRoTimes = 1979;
            model10.fRoTimes = 1899;
            model11.fRoTimes = 1889;
            model12.fRoTimes = 1879;
            model13.fRoTimes = 1799;
            model14.fRoTimes = 1789;
            model15.fRoTimes = 1779;

            // Only X gets the 9999 sentinel; MovBlt spawns any bullet whose X equals it.
            for (int i = 0; i < BNum; i++)
            {
                model01.Pos[i].X = 9999;
                model02.Pos[i].X = 9999;
                model03.Pos[i].X = 9999;
                model04.Pos[i].X = 9999;
                model05.Pos[i].X = 9999;
                model06.Pos[i].X = 9999;
                model07.Pos[i].X = 9999;
                model08.Pos[i].X = 9999;
                model09.Pos[i].X = 9999;
                model10.Pos[i].X = 9999;
                model11.Pos[i].X = 9999;
                model12.Pos[i].X = 9999;
                model13.Pos[i].X = 9999;
                model14.Pos[i].X = 9999;
                model15.Pos[i].X = 9999;
            }
            // New arrays replace the old ones, so outside code holding a reference to an earlier
            // IsStorm array no longer affects these bullets.
            IsStorm01 = new bool[BNum];
            IsStorm02 = new bool[BNum];
            IsStorm03 = new bool[BNum];
            IsStorm04 = new bool[BNum];
            IsStorm05 = new bool[BNum];
            IsStorm06 = new bool[BNum];
            IsStorm07 = new bool[BNum];
            IsStorm08 = new bool[BNum];
            IsStorm09 = new bool[BNum];
            IsStorm10 = new bool[BNum];
            IsStorm11 = new bool[BNum];
            IsStorm12 = new bool[BNum];
            IsStorm13 = new bool[BNum];
            IsStorm14 = new bool[BNum];
            IsStorm15 = new bool[BNum];
        }

        public void Draw_Eny(Vector2 _p, bool _isHp0, bool _isOver)
        {            
            // Unlike Draw_Boss, the clock advances even while _isHp0 is true; neither _isHp0 nor
            // _isOver is read here.
            fTimes += Cfg.ItvPlus / Res.W * 10;

            for (int i = 0; i < BNum; i++)
            {
                // Bullets are released in index order, so the first unreleased index ends the
                // whole method.
                if (fTimes > i * itv)
                {
                    if (!IsStorm01[i])
                    {
                        MovBlt(i, _p, model01);
                        // RoTimeCheck runs once per live bullet, so a stream's counter turns
                        // faster the more of its bullets are active. For example, with 4 live
                        // bullets it advances 4 × Cfg.ItvPlus / Res.W × 130 in one frame.
                        RoTimeCheck(model01);
                    }
                    if (!IsStorm02[i])
                    {
                        MovBlt(i, _p, model02);
                        RoTimeCheck(model02);
                    }
                    if (!IsStorm03[i])
                    {
                        MovBlt(i, _p, model03);
                        RoTimeCheck(model03);
                    }
                    if (!IsStorm04[i])
                    {
                        MovBlt(i, _p, model04);
                        RoTimeCheck(model04);
                    }
                    if (!IsStorm05[i])
                    {
                        MovBlt(i, _p, model05);
                        RoTimeCheck(model05);
                    }
                    if (!IsStorm06[i])
                    {
                        MovBlt(i, _p, model06);
                        RoTimeCheck(model06);
                    }
                    if (!IsStorm07[i])
                    {
                        MovBlt(i, _p, model07);
                        RoTimeCheck(model07);
                    }
                    if (!IsStorm08[i])
                    {
                        MovBlt(i, _p, model08);
                        RoTimeCheck(model08);
                    }
                    if (!IsStorm09[i])
                    {
                        MovBlt(i, _p, model09);
                        RoTimeCheck(model09);
                    }
                    if (!IsStorm10[i])
                    {
                        MovBlt(i, _p, model10);
                        RoTimeCheck(model10);
                    }
                    if (!IsStorm11[i])
                    {
                        MovBlt(i, _p, model11);
                        RoTimeCheck(model11);
                    }
                    if (!IsStorm12[i])
                    {
                        MovBlt(i, _p, model12);
                        RoTimeCheck(model12);
                    }
                    if (!IsStorm13[i])
                    {
                        MovBlt(i, _p, model13);
                        RoTimeCheck(model13);
                    }
                    if (!IsStorm14[i])
                    {
                        MovBlt(i, _p, model14);
                        RoTimeCheck(model14);
                    }
                    if (!IsStorm15[i])
                    {
                        MovBlt(i, _p, model15);
                        RoTimeCheck(model15);
                    }
                }
                else
                    return;
            }
        }

        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            // Here the release clock pauses while _isHp0 is true, but bullets already released
            // still move and still step their stream's counter.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W * 10;

            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {
                    if (!IsStorm01[i])
                    {
                        MovBlt(i, _p, model01);
                        RoTimeCheck(model01);
                    }
                    if (!IsStorm02[i])
                    {
                        MovBlt(i, _p, model02);
                        RoTimeCheck(model02);
                    }
                    if (!IsStorm03[i])
                    {
                        MovBlt(i, _p, model03);
                        RoTimeCheck(model03);
                    }
                    if (!IsStorm04[i])
                    {
                        MovBlt(i, _p, model04);
                        RoTimeCheck(model04);
                    }
                    if (!IsStorm05[i])
                    {
                        MovBlt(i, _p, model05);
                        RoTimeCheck(model05);
                    }
                    if (!IsStorm06[i])
                    {
                        MovBlt(i, _p, model06);
                        RoTimeCheck(model06);
                    }
                    if (!IsStorm07[i])
                    {
                        MovBlt(i, _p, model07);
                        RoTimeCheck(model07);
                    }
                    if (!IsStorm08[i])
                    {
                        MovBlt(i, _p, model08);
                        RoTimeCheck(model08);
                    }
                    if (!IsStorm09[i])
                    {
                        MovBlt(i, _p, model09);
                        RoTimeCheck(model09);
                    }
                    if (!IsStorm10[i])
                    {
                        MovBlt(i, _p, model10);
                        RoTimeCheck(model10);
                    }
                    if (!IsStorm11[i])
                    {
                        MovBlt(i, _p, model11);
                        RoTimeCheck(model11);
                    }
                    if (!IsStorm12[i])
                    {
                        MovBlt(i, _p, model12);
                        RoTimeCheck(model12);
                    }
                    if (!IsStorm13[i])
                    {
                        MovBlt(i, _p, model13);
                        RoTimeCheck(model13);
                    }
                    if (!IsStorm14[i])
                    {
                        MovBlt(i, _p, model14);
                        RoTimeCheck(model14);
                    }
                    if (!IsStorm15[i])
                    {
                        MovBlt(i, _p, model15);
                        RoTimeCheck(model15);
                    }
                }
                else
                    return;
            }
        }

        /// <summary>
        /// Spawns bullet i at _p on its first call, then moves it along its stored heading, draws
        /// it and passes its position to Game1.coll._04x04_ForBraver.
        /// </summary>
        void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            if (_m.Pos[i].X == 9999)
            {
                _m.Pos[i] = _p;

                // Sprite rotation is the negated Cir.c3600 angle at the counter plus the Cir.c0360
                // angle at index 90. The truncated counter is kept in intRo as the fixed heading.
                _m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[360 / 4]);
                _m.intRo[i] = (int)_m.fRoTimes;
            }

            // The per-frame step is the heading's table component times Cfg.ItvPlus and spd.
            _m.Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_m.Pos[i]);

        }
        

        /// <summary>
        /// Advances the stream's counter by Cfg.ItvPlus / Res.W × roSpd and resets it to 0 past
        /// 3599, keeping (int)fRoTimes within 0..3599 for Cir.c3600.
        /// </summary>
        void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            _m.fRoTimes += Cfg.ItvPlus / Res.W * roSpd;
            if (_m.fRoTimes > 3600 - 1)
                _m.fRoTimes = 0;
        }


    }
}
