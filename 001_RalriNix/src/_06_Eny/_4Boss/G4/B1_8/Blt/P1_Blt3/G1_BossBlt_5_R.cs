/*
 * Sprays 39 bullet streams from one emitter point, each stream a model of 32 bullets whose heading
 * comes from direction tables indexed 0 to 3599 at the model's current sweep position. Init sets
 * each model's starting sweep and marks every bullet unspawned. Each frame, Draw_Eny or Draw_Boss
 * advances a shared release timer. For each released index, it calls MovBlt on all 39 models, then
 * RoTimeCheck to move that model's sweep downward. A bullet keeps the heading it had when it
 * spawned, so bullets released later in the same model leave at angles further along the sweep.
 */
using Microsoft.Xna.Framework;
using RalriNix._04_PtpHlp_Blt;
using RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt3.BltMov006;
using RalriNix;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt3
{
    /// <summary>
    /// 【紫流星 向右】
    /// </summary>
    public class G1_BossBlt_5_R
    {
        /// <summary>
        /// Release timer: index i of every model starts moving once this exceeds i * itv. It is
        /// advanced by Draw_Eny or Draw_Boss and zeroed by Init.
        /// </summary>
        float fTimes;
        /// <summary>
        /// Bullets per model; across the 39 models that is 1248 bullets.
        /// </summary>
        const int BNum = 32;
        /// <summary>
        /// Gap between indices on the fTimes scale; all 32 are released once fTimes passes 31 *
        /// 0.22 = 6.82.
        /// </summary>
        const float itv = 0.22f;
        /// <summary>
        /// Multiplier on the per-frame sweep factor that RoTimeCheck subtracts from a model's
        /// fRoTimes.
        /// </summary>
        const float roSpd = 130;
        /// <summary>
        /// Travel speed scaled by AldeRen.Res.W once, when the object is built; MovBlt multiplies
        /// it by Cfg.ItvPlus and the table direction each frame.
        /// </summary>
        float spd = 800 * AldeRen.Res.W;

        /// <summary>
        /// Thirty-nine bullet models, each paired with an IsStorm array of the same length. A true
        /// entry makes both Draw methods skip that bullet entirely: it is not moved, drawn or
        /// hit-tested, and the model's sweep is not stepped for that index. This class only reads
        /// the flags, and Init replaces every array with an all-false one.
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

        public G1_BossBlt_4_L_BltModel model16 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm16 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model17 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm17 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model18 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm18 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model19 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm19 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model20 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm20 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model21 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm21 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model22 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm22 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model23 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm23 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model24 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm24 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model25 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm25 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model26 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm26 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model27 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm27 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model28 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm28 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model29 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm29 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model30 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm30 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model31 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm31 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model32 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm32 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model33 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm33 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model34 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm34 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model35 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm35 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model36 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm36 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel model37 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm37 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model38 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm38 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model39 = new G1_BossBlt_4_L_BltModel(BNum); public bool[] IsStorm39 = new bool[BNum];

        public G1_BossBlt_5_R()
        {
        }
        /// <summary>
        /// Resets the timer, gives every model its starting sweep position and marks every bullet
        /// unspawned. It must run before either Draw method, because MovBlt depends on the X marker
        /// and on fRoTimes being inside the table range.
        /// </summary>
        public void Init()
        {
            fTimes = 0;

            // Start positions come in triples ten apart (1201, 1211, 1221), and each triple sits
            // 100 further on. Models 34 to 39 take the lowest values, and models 01 to 33 continue
            // from 1401 up to 2421. All of them lie within 0..3599, the range RoTimeCheck keeps.
            model34.fRoTimes = 1201;
            model35.fRoTimes = 1211;
            model36.fRoTimes = 1221;

            model37.fRoTimes = 1301;
            model38.fRoTimes = 1311;
            model39.fRoTimes = 1321;

            //=====
            model01.fRoTimes = 1401;
            // Models 01 to 33 run in ascending order, with the first of each triple ending in 01,
            // the second in 11 and the third in 21.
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

            model16.fRoTimes = 1901;
            model17.fRoTimes = 1911;
            model18.fRoTimes = 1921;

            model19.fRoTimes = 2001;
            model20.fRoTimes = 2011;
            model21.fRoTimes = 2021;

            model22.fRoTimes = 2101;
            model23.fRoTimes = 2111;
            model24.fRoTimes = 2121;

            model25.fRoTimes = 2201;
            model26.fRoTimes = 2211;
            model27.fRoTimes = 2221;

            model28.fRoTimes = 2301;
            model29.fRoTimes = 2311;
            model30.fRoTimes = 2321;

            model31.fRoTimes = 2401;
            model32.fRoTimes = 2411;
            model33.fRoTimes = 2421;

            for (int i = 0; i < BNum; i++)
            {
                // X = 9999 marks a bullet as not yet spawned. MovBlt places it at the emitter on
                // its first call, and later moves overwrite the marker.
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
            // New bool arrays default to false, so after Init no bullet is skipped.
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
        /// 在Draw时，再设定BltP
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0, bool _isOver)
        {
            // The timer grows by ten times the elapsed frame time and freezes while _isHp0 or
            // _isOver is true. That stops new releases, while bullets already out keep moving.
            if (!_isHp0 && !_isOver)
                fTimes += AldeRen.MovTimeHlp.TElps * 10;
            for (int i = 0; i < BNum; i++)
            {
                // Thresholds rise with i, so returning at the first index not yet due only skips
                // later ones. With fTimes at 0.5, indices 0 to 2 run (0, 0.22, 0.44) and index 3
                // (0.66) waits.
                if (fTimes > i * itv)
                {
                    // Each released index is updated once per model per frame, and RoTimeCheck
                    // runs with it. A model's sweep therefore steps once for every released,
                    // non-skipped index each frame: with three indices out, model01.fRoTimes drops
                    // three steps this frame.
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
                else
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Same release and update pass as Draw_Eny, but the timer grows by Cfg.ItvPlus /
        /// AldeRen.Res.W * 10 and only _isHp0 freezes it. Both methods share fTimes and the models,
        /// so calling both in one frame advances the timer twice and moves every released bullet
        /// twice.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;
            for (int i = 0; i < BNum; i++)
            {
                // As in Draw_Eny, the first index not yet due returns, and all 32 are active after
                // fTimes passes 6.82.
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
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Moves bullet i of model _m one frame, draws it and passes its position to the collision
        /// check, spawning it first if it still carries the X marker.
        /// </summary>
        void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            if (_m.Pos[i].X == 9999)
            {
                // On spawn the bullet takes the emitter position. Its sprite angle is the negated
                // sum of the table entry at the model's current fRoTimes and c0360.ro[90]. Both
                // the angle and the heading index are frozen here, so later sweep steps only
                // affect bullets that spawn after them.
                _m.Pos[i] = _p;
                _m.fRo[i] = -(AldeRen.Cir.c3600.ro[(int)_m.fRoTimes] +
                              AldeRen.Cir.c0360.ro[90]);
                // The cast truncates, so an fRoTimes of 1200.6 gives heading index 1200.
                _m.intRo[i] = (int)_m.fRoTimes;
            }

            // Each step is the table's x and y entries for the frozen intRo times Cfg.ItvPlus
            // times spd, so a bullet travels in a straight line after spawning.
            _m.Pos[i].X += AldeRen.Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += AldeRen.Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;

            // Drawn every update with the rotation fixed at spawn.
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);

            // Runs every frame the bullet is updated; skipped bullets are neither drawn nor
            // checked.
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }


        /// <summary>
        /// Moves the model's sweep position down by the per-frame factor from MovTimeHlp, which
        /// takes the bomb state and type, times roSpd. For example, a factor of 0.01 gives a step
        /// of 1.3 table entries.
        /// </summary>
        void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            _m.fRoTimes -= AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(
                                                   Game1.Braver.Bomb.IsBegin,
                                                   Cfg.eBombType) * roSpd;
            // Once below zero, the position jumps to 3599, the last index, so the next cast in
            // MovBlt stays in range. The overshoot is not carried over: -0.8 becomes 3599, not
            // 3598.2.
            if (_m.fRoTimes < 0)
                _m.fRoTimes = 3599;
        }
    }
}
