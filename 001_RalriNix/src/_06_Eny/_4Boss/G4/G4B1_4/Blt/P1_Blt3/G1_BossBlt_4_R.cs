/*
 * Runs the same bullet pattern as G1_BossBlt_4_L: fifteen models of 30 bullets, released on a
 * shared clock, each bullet copying the emitter position and freezing its model's cursor as a
 * fixed heading on its first update. Here the cursors start at lower indices and RoTimeCheck moves
 * them downward, wrapping from below 0 to 3599. Draw_Eny drives its clock with MovTimeHlp.TElps,
 * while Draw_Boss uses Cfg.ItvPlus / Res.W, and both hold the clock still while _isHp0 is true.
 * Init must run before the first draw call, since only Init sets the 9999 spawn markers.
 */
using AldeRen;

using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt3
{
    public class G1_BossBlt_4_R
    {
        /// <summary>
        /// Resets the clock, cursors, spawn markers and storm flags. It must run before the first
        /// draw call: freshly built models have a Pos X of 0, so MovBlt would skip the spawn step
        /// and move bullets from the origin along intRo 0.
        /// </summary>
        public void Init()
        {
            // With the clock at 0, the next advancing draw call releases only bullet 0.
            fTimes = 0;

            // Starting cursors come in groups of three 10 apart, with groups 100 apart, ascending;
            // because RoTimeCheck counts down, each model's later bullets leave at lower indices
            // than its first, e.g. model01 starts at 1401.
            model01.fRoTimes = 1401;
            model02.fRoTimes = 1411;
            model03.fRoTimes = 1421;

            model04.fRoTimes = 1501;
            model05.fRoTimes = 1511;
            model06.fRoTimes = 1521;

            model07.fRoTimes = 1601;
            model08.fRoTimes = 1611;
            model09.fRoTimes = 1621;

            model10.fRoTimes = 1701;
            model11.fRoTimes = 1711;
            model12.fRoTimes = 1721;

            model13.fRoTimes = 1801;
            model14.fRoTimes = 1811;
            model15.fRoTimes = 1821;

            // An X of 9999 is the not-yet-spawned marker that MovBlt checks for.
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

            // Fresh arrays reset every storm flag to false; references to the old arrays held
            // elsewhere no longer reach this object.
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

        /// <summary>
        /// MovBlt multiplies this by Cfg.ItvPlus and a table component to get each call's step
        /// length.
        /// </summary>
        float spd = 750 * Res.W; //스피드 조절 편함

        /// <summary>
        /// Uses the same model type as G1_BossBlt_4_L; each model owns 30 bullets plus a cursor and
        /// is paired with the IsStorm array of the same number.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(BNum);
        /// <summary>
        /// When an entry is true, that bullet is neither moved nor drawn and does not turn its
        /// model's cursor.
        /// </summary>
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

        /// <summary>
        /// Advances the clock unless _isHp0 is true, then updates released bullets across all
        /// fifteen models, one bullet index at a time.
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0)
        {
            // Worked example: if MovTimeHlp.TElps is 0.02, the clock gains 0.2 per call, so a new
            // bullet index becomes due about every 1.1 calls (0.22 / 0.2).
            if (!_isHp0)fTimes += MovTimeHlp.TElps * 10;
            // Thresholds rise with i, so at the first index not yet due the method returns and
            // skips all later ones.
            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {
                    // Each live bullet also calls RoTimeCheck, so with k live bullets a model's
                    // cursor drops k * Cfg.ItvPlus / Res.W * 130 per call, and bullet i spawns at
                    // the cursor left by earlier updates in this same call.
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
                else return;
            }
        }

        /// <summary>
        /// Same update as Draw_Eny but clocked by Cfg.ItvPlus / Res.W * 10; while _isHp0 is true no
        /// new bullets are released, yet released ones keep flying and drawing.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0)fTimes += Cfg.ItvPlus / Res.W * 10;
            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {
                    // Models run in fixed order 01 to 15 for each bullet index; each cursor is
                    // independent, so this order only sets the order of draw calls.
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
                else return;
            }
        }
        /// <summary>
        /// Works the same as in G1_BossBlt_4_L: it spawns on the 9999 marker, then steps along the
        /// frozen heading intRo and passes the new position to drawing and to
        /// Game1.coll._04x04_ForBraver.
        /// </summary>
        void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            if (_m.Pos[i].X == 9999)
            {
                _m.Pos[i] = _p;

                // The (int) cast truncates the cursor, e.g. 1400.6 reads index 1400; sprite
                // rotation is the negated sum of that ro entry and the fixed c0360 entry at index
                // 90.
                _m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]);
                // The heading index stays fixed for the bullet's life, so it travels straight
                // while the cursor keeps turning for later bullets.
                _m.intRo[i] = (int)_m.fRoTimes;
            }

            // Displacement per call is the table component times Cfg.ItvPlus times 750 * Res.W on
            // each axis.
            _m.Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }
        /// <summary>
        /// Moves a model's cursor downward by Cfg.ItvPlus / Res.W * roSpd, opposite to
        /// G1_BossBlt_4_L, keeping it a usable 0..3599 index.
        /// </summary>
        void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            _m.fRoTimes -= Cfg.ItvPlus / Res.W * roSpd;
            // Undershoot is dropped: e.g. 2 - 5 = -3 jumps to 3599, not 3596.
            if (_m.fRoTimes < 0)
                _m.fRoTimes = 3599;
        }


        /// <summary>
        /// Private here, unlike the public clock in G1_BossBlt_4_L; only Init and the two draw
        /// methods change it.
        /// </summary>
        float fTimes;

        /// <summary>
        /// Sizes every per-bullet array; the last bullet is due once the clock passes 29 * 0.22 =
        /// 6.38.
        /// </summary>
        const int BNum = 30;
        const float itv = 0.22f;

        /// <summary>
        /// Rate at which the cursor turns, per unit of Cfg.ItvPlus / Res.W.
        /// </summary>
        const float roSpd = 130f;
    }
}
