/*
 * Runs a boss bullet pattern of 39 bullet models, each with 32 bullet slots, launched one slot
 * index at a time as a shared clock grows. Init resets the clock, gives each model a start index
 * into the Cir.c3600 tables, marks every slot unlaunched with the X value 9999, and clears the
 * stop flags. Each frame, Draw_Eny or Draw_Boss advances fTimes and walks the slot indices whose
 * launch time has passed. For every model whose flag for that slot is false, MovBlt launches or
 * moves, draws and collides the bullet, and RoTimeCheck turns that model's aim index. A bullet
 * keeps the heading it was given at launch, so each later slot flies along a turned line.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt3
{
    /// <summary>
    /// Holds its state in 39 numbered model and flag pairs rather than arrays, so any change to the
    /// pattern has to be repeated in Init and in both draw methods for every pair.
    /// </summary>
    public class G1_BossBlt_5_L
    {
        /// <summary>
        /// Slot count for every model and every IsStorm array; it is also the loop bound in Init
        /// and both draw methods.
        /// </summary>
        const int BNum = 32;
        /// <summary>
        /// Clock gap between slot launches: slot i starts once fTimes exceeds i * 0.22, so the last
        /// slot, 31, waits until fTimes passes 6.82.
        /// </summary>
        const float itv = 0.22f;
        /// <summary>
        /// Multiplier applied to the per-frame factor from MovTimeHlp when a model's aim index is
        /// advanced in RoTimeCheck.
        /// </summary>
        const float roSpd = 130;
        /// <summary>
        /// Bullet speed scaled by Res.W; the distance moved each frame is the table direction
        /// component times Cfg.ItvPlus times this value.
        /// </summary>
        float spd = 800f * Res.W;

        /// <summary>
        /// Launch clock shared by all 39 models; it is compared against i * itv, so all models
        /// launch slot i on the same frame.
        /// </summary>
        public float fTimes;

        /// <summary>
        /// Each model carries per-slot Pos, fRo and intRo arrays plus one fRoTimes aim index that
        /// is shared by all of its slots.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(BNum);
        /// <summary>
        /// When an entry is true, that slot of the paired model is skipped entirely: it is not
        /// moved, drawn or collided, and it does not advance the model's aim. Nothing in this class
        /// sets it true.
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

        public G1_BossBlt_4_L_BltModel model16 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm16 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model17 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm17 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model18 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm18 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model19 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm19 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model20 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm20 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model21 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm21 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model22 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm22 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model23 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm23 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model24 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm24 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model25 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm25 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model26 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm26 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model27 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm27 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model28 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm28 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model29 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm29 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model30 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm30 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model31 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm31 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model32 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm32 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model33 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm33 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model34 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm34 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model35 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm35 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model36 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm36 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model37 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm37 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model38 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm38 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model39 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm39 = new bool[BNum];

        /// <summary>
        /// Field initializers already allocate every model and flag array, but Init must still run
        /// before either draw method, because MovBlt depends on the 9999 marker and on the start
        /// indices that Init writes.
        /// </summary>
        public G1_BossBlt_5_L()
        {
        }

        /// <summary>
        /// Restarts the whole pattern. It may be called again later, because it rewrites the clock,
        /// the aim indices, every position and every flag.
        /// </summary>
        public void Init()
        {
            // With the clock at zero, no slot passes the strict test fTimes > 0 * itv until a draw
            // method has added a positive amount.
            fTimes = 0;

            // Start indices come in 13 groups of three: within a group they step down by 10, and
            // each group starts 100 below the previous one. The order runs from models 34 to 36 at
            // 2399 down to models 31 to 33 at 1199.
            model34.fRoTimes = 2399;
            model35.fRoTimes = 2389;
            model36.fRoTimes = 2379;

            model37.fRoTimes = 2299;
            model38.fRoTimes = 2289;
            model39.fRoTimes = 2279;

            // Models 01 to 33 carry on the same descending series after 37 to 39, so numbering
            // order and start order differ: 34 to 39 start highest.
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

            model16.fRoTimes = 1699;
            model17.fRoTimes = 1689;
            model18.fRoTimes = 1679;

            model19.fRoTimes = 1599;
            model20.fRoTimes = 1589;
            model21.fRoTimes = 1579;

            model22.fRoTimes = 1499;
            model23.fRoTimes = 1489;
            model24.fRoTimes = 1479;

            model25.fRoTimes = 1399;
            model26.fRoTimes = 1389;
            model27.fRoTimes = 1379;

            model28.fRoTimes = 1299;
            model29.fRoTimes = 1289;
            model30.fRoTimes = 1279;

            model31.fRoTimes = 1199;
            model32.fRoTimes = 1189;
            model33.fRoTimes = 1179;

            // X = 9999 is the marker MovBlt reads as not yet launched; only X is set, since MovBlt
            // overwrites the whole position on launch.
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
                model16.Pos[i].X = 9999;
                model17.Pos[i].X = 9999;
                model18.Pos[i].X = 9999;
                model19.Pos[i].X = 9999;
                model20.Pos[i].X = 9999;
                model21.Pos[i].X = 9999;
                model22.Pos[i].X = 9999;
                model23.Pos[i].X = 9999;
                model24.Pos[i].X = 9999;
                model25.Pos[i].X = 9999;
                model26.Pos[i].X = 9999;
                model27.Pos[i].X = 9999;
                model28.Pos[i].X = 9999;
                model29.Pos[i].X = 9999;
                model30.Pos[i].X = 9999;
                model31.Pos[i].X = 9999;
                model32.Pos[i].X = 9999;
                model33.Pos[i].X = 9999;
                model34.Pos[i].X = 9999;
                model35.Pos[i].X = 9999;
                model36.Pos[i].X = 9999;
                model37.Pos[i].X = 9999;
                model38.Pos[i].X = 9999;
                model39.Pos[i].X = 9999;
            }
            // Fresh arrays are allocated rather than cleared, so any reference to an earlier flag
            // array held elsewhere keeps its old values and no longer matches these fields.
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
            IsStorm16 = new bool[BNum];
            IsStorm17 = new bool[BNum];
            IsStorm18 = new bool[BNum];
            IsStorm19 = new bool[BNum];
            IsStorm20 = new bool[BNum];
            IsStorm21 = new bool[BNum];
            IsStorm22 = new bool[BNum];
            IsStorm23 = new bool[BNum];
            IsStorm24 = new bool[BNum];
            IsStorm25 = new bool[BNum];
            IsStorm26 = new bool[BNum];
            IsStorm27 = new bool[BNum];
            IsStorm28 = new bool[BNum];
            IsStorm29 = new bool[BNum];
            IsStorm30 = new bool[BNum];
            IsStorm31 = new bool[BNum];
            IsStorm32 = new bool[BNum];
            IsStorm33 = new bool[BNum];
            IsStorm34 = new bool[BNum];
            IsStorm35 = new bool[BNum];
            IsStorm36 = new bool[BNum];
            IsStorm37 = new bool[BNum];
            IsStorm38 = new bool[BNum];
            IsStorm39 = new bool[BNum];
        }

        /// <summary>
        /// Per-frame update for the enemy variant. It advances the clock by elapsed time and
        /// ignores _isHp0, so launches continue regardless of that flag.
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0)
        {
            // The clock grows by ten times MovTimeHlp.TElps; for example, a TElps of 0.022 adds
            // 0.22, which is one slot interval per frame.
            fTimes += MovTimeHlp.TElps * 10;

            // Slot indices run in the outer loop and the 39 models in the inner block, so for each
            // slot the models are processed in order 01 to 39.
            for (int i = 0; i < BNum; i++)
            {
                // Launch thresholds rise with i, so the first slot that has not been reached ends
                // the loop. For example, with fTimes = 0.5, slots 0, 1 and 2 pass (0, 0.22, 0.44),
                // slot 3 fails at 0.66, and only three slots per model run.
                if (fTimes > i * itv)
                {
                    // RoTimeCheck runs once for every unskipped slot processed, so a model's aim
                    // turns as many times per frame as it has active slots: with three active
                    // slots it advances three steps in that frame.
                    if (!IsStorm01[i]) { MovBlt(i, _p, model01); RoTimeCheck(model01); }
                    if (!IsStorm02[i]) { MovBlt(i, _p, model02); RoTimeCheck(model02); }
                    if (!IsStorm03[i]) { MovBlt(i, _p, model03); RoTimeCheck(model03); }
                    if (!IsStorm04[i]) { MovBlt(i, _p, model04); RoTimeCheck(model04); }

                    if (!IsStorm05[i]) { MovBlt(i, _p, model05); RoTimeCheck(model05); }
                    if (!IsStorm06[i]) { MovBlt(i, _p, model06); RoTimeCheck(model06); }
                    if (!IsStorm07[i]) { MovBlt(i, _p, model07); RoTimeCheck(model07); }
                    if (!IsStorm08[i]) { MovBlt(i, _p, model08); RoTimeCheck(model08); }

                    if (!IsStorm09[i]) { MovBlt(i, _p, model09); RoTimeCheck(model09); }
                    if (!IsStorm10[i]) { MovBlt(i, _p, model10); RoTimeCheck(model10); }
                    if (!IsStorm11[i]) { MovBlt(i, _p, model11); RoTimeCheck(model11); }
                    if (!IsStorm12[i]) { MovBlt(i, _p, model12); RoTimeCheck(model12); }

                    if (!IsStorm13[i]) { MovBlt(i, _p, model13); RoTimeCheck(model13); }
                    if (!IsStorm14[i]) { MovBlt(i, _p, model14); RoTimeCheck(model14); }
                    if (!IsStorm15[i]) { MovBlt(i, _p, model15); RoTimeCheck(model15); }
                    if (!IsStorm16[i]) { MovBlt(i, _p, model16); RoTimeCheck(model16); }

                    if (!IsStorm17[i]) { MovBlt(i, _p, model17); RoTimeCheck(model17); }
                    if (!IsStorm18[i]) { MovBlt(i, _p, model18); RoTimeCheck(model18); }
                    if (!IsStorm19[i]) { MovBlt(i, _p, model19); RoTimeCheck(model19); }
                    if (!IsStorm20[i]) { MovBlt(i, _p, model20); RoTimeCheck(model20); }

                    if (!IsStorm21[i]) { MovBlt(i, _p, model21); RoTimeCheck(model21); }
                    if (!IsStorm22[i]) { MovBlt(i, _p, model22); RoTimeCheck(model22); }
                    if (!IsStorm23[i]) { MovBlt(i, _p, model23); RoTimeCheck(model23); }
                    if (!IsStorm24[i]) { MovBlt(i, _p, model24); RoTimeCheck(model24); }

                    if (!IsStorm25[i]) { MovBlt(i, _p, model25); RoTimeCheck(model25); }
                    if (!IsStorm26[i]) { MovBlt(i, _p, model26); RoTimeCheck(model26); }
                    if (!IsStorm27[i]) { MovBlt(i, _p, model27); RoTimeCheck(model27); }
                    if (!IsStorm28[i]) { MovBlt(i, _p, model28); RoTimeCheck(model28); }

                    if (!IsStorm29[i]) { MovBlt(i, _p, model29); RoTimeCheck(model29); }
                    if (!IsStorm30[i]) { MovBlt(i, _p, model30); RoTimeCheck(model30); }
                    if (!IsStorm31[i]) { MovBlt(i, _p, model31); RoTimeCheck(model31); }
                    if (!IsStorm32[i]) { MovBlt(i, _p, model32); RoTimeCheck(model32); }

                    if (!IsStorm33[i]) { MovBlt(i, _p, model33); RoTimeCheck(model33); }
                    if (!IsStorm34[i]) { MovBlt(i, _p, model34); RoTimeCheck(model34); }
                    if (!IsStorm35[i]) { MovBlt(i, _p, model35); RoTimeCheck(model35); }
                    if (!IsStorm36[i]) { MovBlt(i, _p, model36); RoTimeCheck(model36); }

                    if (!IsStorm37[i]) { MovBlt(i, _p, model37); RoTimeCheck(model37); }
                    if (!IsStorm38[i]) { MovBlt(i, _p, model38); RoTimeCheck(model38); }
                    if (!IsStorm39[i]) { MovBlt(i, _p, model39); RoTimeCheck(model39); }
                }
                else break;
            }
        }

        /// <summary>
        /// Per-frame update for the boss variant. It has the same per-slot body as Draw_Eny, but
        /// the clock is driven by Cfg.ItvPlus and can be frozen.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            // While _isHp0 is true the clock stops, so no new slots launch, but every slot already
            // past its threshold keeps moving, drawing, colliding and turning its model's aim.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10;

            for (int i = 0; i < BNum; i++)
            {
                // The same early exit applies here: thresholds increase with i, so the first
                // unreached slot means none of the later slots is reached either.
                if (fTimes > i * itv)
                {
                    if (!IsStorm01[i]) { MovBlt(i, _p, model01); RoTimeCheck(model01); }
                    if (!IsStorm02[i]) { MovBlt(i, _p, model02); RoTimeCheck(model02); }
                    if (!IsStorm03[i]) { MovBlt(i, _p, model03); RoTimeCheck(model03); }
                    if (!IsStorm04[i]) { MovBlt(i, _p, model04); RoTimeCheck(model04); }

                    if (!IsStorm05[i]) { MovBlt(i, _p, model05); RoTimeCheck(model05); }
                    if (!IsStorm06[i]) { MovBlt(i, _p, model06); RoTimeCheck(model06); }
                    if (!IsStorm07[i]) { MovBlt(i, _p, model07); RoTimeCheck(model07); }
                    if (!IsStorm08[i]) { MovBlt(i, _p, model08); RoTimeCheck(model08); }

                    if (!IsStorm09[i]) { MovBlt(i, _p, model09); RoTimeCheck(model09); }
                    if (!IsStorm10[i]) { MovBlt(i, _p, model10); RoTimeCheck(model10); }
                    if (!IsStorm11[i]) { MovBlt(i, _p, model11); RoTimeCheck(model11); }
                    if (!IsStorm12[i]) { MovBlt(i, _p, model12); RoTimeCheck(model12); }

                    if (!IsStorm13[i]) { MovBlt(i, _p, model13); RoTimeCheck(model13); }
                    if (!IsStorm14[i]) { MovBlt(i, _p, model14); RoTimeCheck(model14); }
                    if (!IsStorm15[i]) { MovBlt(i, _p, model15); RoTimeCheck(model15); }
                    if (!IsStorm16[i]) { MovBlt(i, _p, model16); RoTimeCheck(model16); }

                    if (!IsStorm17[i]) { MovBlt(i, _p, model17); RoTimeCheck(model17); }
                    if (!IsStorm18[i]) { MovBlt(i, _p, model18); RoTimeCheck(model18); }
                    if (!IsStorm19[i]) { MovBlt(i, _p, model19); RoTimeCheck(model19); }
                    if (!IsStorm20[i]) { MovBlt(i, _p, model20); RoTimeCheck(model20); }

                    if (!IsStorm21[i]) { MovBlt(i, _p, model21); RoTimeCheck(model21); }
                    if (!IsStorm22[i]) { MovBlt(i, _p, model22); RoTimeCheck(model22); }
                    if (!IsStorm23[i]) { MovBlt(i, _p, model23); RoTimeCheck(model23); }
                    if (!IsStorm24[i]) { MovBlt(i, _p, model24); RoTimeCheck(model24); }

                    if (!IsStorm25[i]) { MovBlt(i, _p, model25); RoTimeCheck(model25); }
                    if (!IsStorm26[i]) { MovBlt(i, _p, model26); RoTimeCheck(model26); }
                    if (!IsStorm27[i]) { MovBlt(i, _p, model27); RoTimeCheck(model27); }
                    if (!IsStorm28[i]) { MovBlt(i, _p, model28); RoTimeCheck(model28); }

                    if (!IsStorm29[i]) { MovBlt(i, _p, model29); RoTimeCheck(model29); }
                    if (!IsStorm30[i]) { MovBlt(i, _p, model30); RoTimeCheck(model30); }
                    if (!IsStorm31[i]) { MovBlt(i, _p, model31); RoTimeCheck(model31); }
                    if (!IsStorm32[i]) { MovBlt(i, _p, model32); RoTimeCheck(model32); }

                    if (!IsStorm33[i]) { MovBlt(i, _p, model33); RoTimeCheck(model33); }
                    if (!IsStorm34[i]) { MovBlt(i, _p, model34); RoTimeCheck(model34); }
                    if (!IsStorm35[i]) { MovBlt(i, _p, model35); RoTimeCheck(model35); }
                    if (!IsStorm36[i]) { MovBlt(i, _p, model36); RoTimeCheck(model36); }

                    if (!IsStorm37[i]) { MovBlt(i, _p, model37); RoTimeCheck(model37); }
                    if (!IsStorm38[i]) { MovBlt(i, _p, model38); RoTimeCheck(model38); }
                    if (!IsStorm39[i]) { MovBlt(i, _p, model39); RoTimeCheck(model39); }
                }
                else break;
            }
        }

        /// <summary>
        /// Launches slot i of a model on its first visit, then moves it one frame along its stored
        /// heading, draws it and registers it with the collision helper. Its result is written back
        /// through the model's per-slot arrays.
        /// </summary>
        void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _model)
        {
            // Exact equality with the Init marker selects the first visit; on every later frame
            // this block is skipped and the bullet keeps its stored heading.
            if (_model.Pos[i].X == 9999)
            {
                // The bullet starts at the position passed in by the caller on the frame it
                // launches; later changes to _p do not move bullets already in flight.
                _model.Pos[i] = _p;
                // The drawing facing is the negated sum of the c3600 angle at the model's current
                // aim index, truncated to int, and a fixed c0360 entry, and it stays fixed for the
                // bullet's life.
                _model.fRo[i] = -(Cir.c3600.ro[(int)_model.fRoTimes] + Cir.c0360.ro[90]);
                // The heading index is taken from the same truncated aim, so later turns of
                // fRoTimes only affect slots that have not yet launched.
                _model.intRo[i] = (int)_model.fRoTimes;
            }
            // X and Y advance by the c3600 direction components at the stored heading, scaled by
            // Cfg.ItvPlus and spd, so each frame's step follows the frame interval.
            _model.Pos[i].X += Cir.c3600.x[_model.intRo[i]] * Cfg.ItvPlus * spd;
            _model.Pos[i].Y += Cir.c3600.y[_model.intRo[i]] * Cfg.ItvPlus * spd;
            // Drawing happens on every processed frame, including the launch frame after the first
            // step has already been applied.
            Game1.Ctt.c.draw菱形紫(_model.Pos[i], _model.fRo[i], Game1.sbBltA);
            // Collision is checked at the position after this frame's move, using the same
            // per-slot point that was just drawn.
            Game1.coll._04x04_ForBraver(_model.Pos[i]);
        }

        /// <summary>
        /// Advances a model's aim index by the MovTimeHlp rotation factor times roSpd. The factor
        /// depends on the Braver bomb state and the configured bomb type, so the turn rate can
        /// change while a bomb is active.
        /// </summary>
        void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            // The amount added is fractional, while MovBlt truncates fRoTimes to an int index, so
            // several small steps may be needed before a newly launched slot gets a different
            // heading.
            _m.fRoTimes += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            // Wrapping sets the index to 0 instead of subtracting 3600, so overshoot is dropped:
            // 3598 plus 5 gives 0, not 3. This keeps the truncated index at 3599 or below for the
            // table lookups in MovBlt.
            if (_m.fRoTimes > 3599) _m.fRoTimes = 0;
        }
    }
}
