/*
 * Fires fifteen streams of thirty bullets each from a shared origin, and each stream sweeps its
 * launch direction through table indexes 0 to 3599. Init must run first: it sets each stream's
 * starting step and marks every slot unlaunched with X = 9999. Each frame, one of the two draw
 * methods advances the shared clock, which releases slots in index order. For each released slot
 * not flagged in its stream's IsStorm array, MovBlt launches, moves, draws and registers
 * collision, and then ModelRoTimeCheck turns that stream's sweep.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3
{
    public class G1_BossBlt_4_R
    {
        /// <summary>
        /// Shared release clock for all fifteen streams, reset to 0 by Init.
        /// </summary>
        float fTimes;//整体计时
        const int BNum = 30;

        /// <summary>
        /// With 30 slots, the last slot (g = 29) is released once fTimes passes 29 * 0.22 = 6.38.
        /// </summary>
        const float itv = 0.22f;//子弹间隔
        /// <summary>
        /// Amount taken from a stream's fRoTimes per unit of Cfg.ItvPlus / Res.W on each
        /// ModelRoTimeCheck call.
        /// </summary>
        const float roSpd = 130;//角度切换速度
        /// <summary>
        /// Travel per unit of Cfg.ItvPlus, scaled by Res.W.
        /// </summary>
        float spd = (750) * Res.W;

        /// <summary>
        /// Each model holds one stream's slots, and the paired IsStorm array flags slots by the
        /// same index. The draw methods skip a flagged slot entirely, so it gets no movement,
        /// drawing or collision.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm01 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model02 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm02 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model03 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm03 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model04 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm04 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model05 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm05 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model06 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm06 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model07 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm07 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model08 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm08 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model09 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm09 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model10 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm10 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model11 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm11 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model12 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm12 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model13 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm13 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model14 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm14 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model15 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm15 = new bool[BNum];

        #region >> Init

        public void Init()
        {
            fTimes = 0;

            // Starting sweep steps: the three streams in a group start 10 steps apart, and the
            // five groups start 100 steps apart.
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

            // X = 9999 is the unlaunched marker that MovBlt checks; Y needs no reset because
            // launch overwrites the whole position.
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
            // Flags are cleared by allocating new arrays, so any outside reference to the old
            // arrays no longer affects these streams.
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
        #endregion

        #region >> Boss

        public void Draw_Eny(Vector2 _p, bool _isHp0)
        {

            // The clock advances only while _isHp0 is false, so no new slots are released then,
            // but slots already released keep moving.
            if (_isHp0 == false) fTimes += MovTimeHlp.TElps * 10;
            // Thresholds grow with g, so the first unreleased slot ends the whole call. For
            // example, at fTimes 0.5, slots 0, 1 and 2 (thresholds 0, 0.22 and 0.44) run, and slot
            // 3 returns.
            for (int g = 0; g < BNum; g++)
            {
                if (fTimes > g * itv)
                {
                    // ModelRoTimeCheck runs once per live, unflagged slot, so a stream's sweep
                    // turns further in a frame the more of its slots are live.
                    if (IsStorm01[g] == false) { MovBlt(g, _p, model01); ModelRoTimeCheck(model01); }
                    if (IsStorm02[g] == false) { MovBlt(g, _p, model02); ModelRoTimeCheck(model02); }
                    if (IsStorm03[g] == false) { MovBlt(g, _p, model03); ModelRoTimeCheck(model03); }

                    if (IsStorm04[g] == false) { MovBlt(g, _p, model04); ModelRoTimeCheck(model04); }
                    if (IsStorm05[g] == false) { MovBlt(g, _p, model05); ModelRoTimeCheck(model05); }
                    if (IsStorm06[g] == false) { MovBlt(g, _p, model06); ModelRoTimeCheck(model06); }

                    if (IsStorm07[g] == false) { MovBlt(g, _p, model07); ModelRoTimeCheck(model07); }
                    if (IsStorm08[g] == false) { MovBlt(g, _p, model08); ModelRoTimeCheck(model08); }
                    if (IsStorm09[g] == false) { MovBlt(g, _p, model09); ModelRoTimeCheck(model09); }

                    if (IsStorm10[g] == false) { MovBlt(g, _p, model10); ModelRoTimeCheck(model10); }
                    if (IsStorm11[g] == false) { MovBlt(g, _p, model11); ModelRoTimeCheck(model11); }
                    if (IsStorm12[g] == false) { MovBlt(g, _p, model12); ModelRoTimeCheck(model12); }

                    if (IsStorm13[g] == false) { MovBlt(g, _p, model13); ModelRoTimeCheck(model13); }
                    if (IsStorm14[g] == false) { MovBlt(g, _p, model14); ModelRoTimeCheck(model14); }
                    if (IsStorm15[g] == false) { MovBlt(g, _p, model15); ModelRoTimeCheck(model15); }

                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Same release and per-slot work as Draw_Eny, except the clock advances by Cfg.ItvPlus /
        /// Res.W * 10 instead of MovTimeHlp.TElps * 10.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {

            if (_isHp0 == false) fTimes += Cfg.ItvPlus / Res.W * 10;
            for (int g = 0; g < BNum; g++)
            {
                if (fTimes > g * itv)
                {

                    if (IsStorm01[g] == false) { MovBlt(g, _p, model01); ModelRoTimeCheck(model01); }
                    if (IsStorm02[g] == false) { MovBlt(g, _p, model02); ModelRoTimeCheck(model02); }
                    if (IsStorm03[g] == false) { MovBlt(g, _p, model03); ModelRoTimeCheck(model03); }

                    if (IsStorm04[g] == false) { MovBlt(g, _p, model04); ModelRoTimeCheck(model04); }
                    if (IsStorm05[g] == false) { MovBlt(g, _p, model05); ModelRoTimeCheck(model05); }
                    if (IsStorm06[g] == false) { MovBlt(g, _p, model06); ModelRoTimeCheck(model06); }

                    if (IsStorm07[g] == false) { MovBlt(g, _p, model07); ModelRoTimeCheck(model07); }
                    if (IsStorm08[g] == false) { MovBlt(g, _p, model08); ModelRoTimeCheck(model08); }
                    if (IsStorm09[g] == false) { MovBlt(g, _p, model09); ModelRoTimeCheck(model09); }

                    if (IsStorm10[g] == false) { MovBlt(g, _p, model10); ModelRoTimeCheck(model10); }
                    if (IsStorm11[g] == false) { MovBlt(g, _p, model11); ModelRoTimeCheck(model11); }
                    if (IsStorm12[g] == false) { MovBlt(g, _p, model12); ModelRoTimeCheck(model12); }

                    if (IsStorm13[g] == false) { MovBlt(g, _p, model13); ModelRoTimeCheck(model13); }
                    if (IsStorm14[g] == false) { MovBlt(g, _p, model14); ModelRoTimeCheck(model14); }
                    if (IsStorm15[g] == false) { MovBlt(g, _p, model15); ModelRoTimeCheck(model15); }

                }
                else
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Launches slot i at _p on its first call, then moves it one step along its heading on
        /// every call.
        /// </summary>
        private void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            if (_m.Pos[i].X == 9999)
            {
                // The cast truncates the sweep value, so 1400.7 gives step 1400. Heading and draw
                // rotation are fixed here at launch, so later sweeping only changes where later
                // slots head.
                _m.Pos[i] = _p; _m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]); _m.intRo[i] = (int)_m.fRoTimes;
            }

            // Movement always uses Cfg.ItvPlus, whichever draw method released the slot.
            _m.Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;

            // Drawing and collision registration happen on every call for each live slot,
            // including the launch call.
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }
        private void ModelRoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            // Keeps the step within 0 to 3599 so that MovBlt's table index stays valid. Going
            // below 0 jumps to 3599 and drops the remainder, so 0.4 minus 1.0 becomes 3599, not
            // 3598.4.
            _m.fRoTimes -= Cfg.ItvPlus / Res.W * roSpd;
            if (_m.fRoTimes < 0) _m.fRoTimes = 3599;
        }
        #endregion
    }
}
