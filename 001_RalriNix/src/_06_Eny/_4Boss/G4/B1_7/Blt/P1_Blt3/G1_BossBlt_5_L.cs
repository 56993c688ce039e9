/*
 * Drives a boss bullet pattern of 39 turning emitters, each owning 32 bullet slots held in a
 * G1_BossBlt_4_L_BltModel and paired with a bool array that lets single slots be skipped. Init
 * must run first: it resets the shared clock fTimes, gives each model a starting index into the
 * Cir.c3600 tables, marks every slot unspawned with X = 9999 and clears the skip flags. Each call
 * the caller uses Draw_Eny or Draw_Boss, which advance fTimes from different time sources and then
 * walk the slots in order, calling MovBlt and RoTimeCheck on every model for each open slot.
 * MovBlt spawns a slot at the given point on first use, then moves it along the direction it was
 * spawned with, draws it and passes its position to Game1.coll. RoTimeCheck turns the model's
 * emitter index, so later spawns leave in new directions.
 */
using RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3
{
    public class G1_BossBlt_5_L
    {
        /// <summary>
        /// Pattern clock shared by all 39 models; slot i opens once it exceeds i * itv, and Init
        /// sets it back to 0.
        /// </summary>
        public float fTimes = 0;
        /// <summary>
        /// Slot count per model and length of every IsStorm array; both Draw loops index 0 to BNum
        /// - 1 in all of them.
        /// </summary>
        const int BNum = 32;
        /// <summary>
        /// Spawn spacing in fTimes units: slot i opens at fTimes &gt; i * 0.22, so the last slot,
        /// 31, waits for fTimes above 6.82.
        /// </summary>
        const float itv = 0.22f;
        /// <summary>
        /// Bullet speed scaled by Res.W; MovBlt multiplies it by Cfg.ItvPlus and the direction
        /// entries from the Cir.c3600 tables.
        /// </summary>
        float spd = 800 * Res.W;
        /// <summary>
        /// Rate at which RoTimeCheck raises a model's emitter index, scaled per call by Cfg.ItvPlus
        /// / Res.W.
        /// </summary>
        const float roSpd = 130f;
        //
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
        /// Must run before the first Draw call and again to restart the pattern. Models are not
        /// recreated, so fRo and intRo keep stale values, but MovBlt overwrites both whenever a
        /// slot respawns from the 9999 marker.
        /// </summary>
        public void Init()
        {
            // Resetting the clock closes every slot again; slot 0 reopens as soon as a Draw call
            // pushes fTimes above 0.
            fTimes = 0;
            //
            this.model34.fRoTimes = 2399;
            // Starting indices, with model34 above set to 2399, come in groups of three spaced 10
            // apart, each group 100 below the last: models 34 to 39 run from 2399 down to 2279 and
            // models 01 to 33 continue from 2199 down to 1179, so the 39 emitters start spread
            // over indices 1179 to 2399.
            this.model35.fRoTimes = 2389;
            this.model36.fRoTimes = 2379;
            this.model37.fRoTimes = 2299;
            this.model38.fRoTimes = 2289;
            this.model39.fRoTimes = 2279;
            this.model01.fRoTimes = 2199;
            this.model02.fRoTimes = 2189;
            this.model03.fRoTimes = 2179;
            this.model04.fRoTimes = 2099;
            this.model05.fRoTimes = 2089;
            this.model06.fRoTimes = 2079;
            this.model07.fRoTimes = 1999;
            this.model08.fRoTimes = 1989;
            this.model09.fRoTimes = 1979;
            this.model10.fRoTimes = 1899;
            this.model11.fRoTimes = 1889;
            this.model12.fRoTimes = 1879;
            this.model13.fRoTimes = 1799;
            this.model14.fRoTimes = 1789;
            this.model15.fRoTimes = 1779;
            this.model16.fRoTimes = 1699;
            this.model17.fRoTimes = 1689;
            this.model18.fRoTimes = 1679;
            this.model19.fRoTimes = 1599;
            this.model20.fRoTimes = 1589;
            this.model21.fRoTimes = 1579;
            this.model22.fRoTimes = 1499;
            this.model23.fRoTimes = 1489;
            this.model24.fRoTimes = 1479;
            this.model25.fRoTimes = 1399;
            this.model26.fRoTimes = 1389;
            this.model27.fRoTimes = 1379;
            this.model28.fRoTimes = 1299;
            this.model29.fRoTimes = 1289;
            this.model30.fRoTimes = 1279;
            this.model31.fRoTimes = 1199;
            this.model32.fRoTimes = 1189;
            this.model33.fRoTimes = 1179;
            //
            for (int i = 0; i < BNum; i++)
            {
                // 9999 in X is the unspawned marker MovBlt tests; only X is set, since MovBlt
                // overwrites the whole position, Y included, when it spawns the slot.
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
            //
            IsStorm01 = new bool[BNum];
            // As with IsStorm01 just above, each array is replaced with a new all-false one so
            // every slot takes part again; any holder of an old array reference keeps the old
            // flags.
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
        /// Advances the clock by MovTimeHlp.TElps * 10, then processes every open slot of all 39
        /// models.
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0)
        {
            // Slot i opens once the summed TElps passes i * 0.022; a single call with TElps 0.05
            // gives fTimes 0.5, opening slots 0, 1 and 2 (thresholds 0, 0.22 and 0.44).
            fTimes += MovTimeHlp.TElps * 10f;
            for (int i = 0; i < BNum; i++)
            {
                // Thresholds grow with i, so the first closed slot ends the call through the
                // return below; at fTimes 0.5 the loop handles i = 0 to 2 and returns at i = 3,
                // whose threshold is 0.66.
                if (fTimes > i * itv)
                {
                    // Each model's slot is moved and drawn before the emitter turns, so an emitter
                    // turns once per open, unskipped slot each call: with five open slots its
                    // fRoTimes rises five times per call, and a slot spawning later in the same
                    // loop already leaves from the advanced index.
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
                    // Nothing follows the loop, so this return acts as a break; code added after
                    // the loop would be skipped whenever any slot is still closed.
                    return;
                }
            }
        }
        /// <summary>
        /// Same slot walk as Draw_Eny, but the clock advances by Cfg.ItvPlus / Res.W * 10 and only
        /// while _isHp0 is false.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            // With _isHp0 true the clock freezes, so no further slot opens, yet the loop below
            // still moves, draws and turns every slot already open.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10f;
            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {
                    // The model order matches Draw_Eny; both lists name all 39 fields by hand, so
                    // adding or removing an emitter means editing the fields, Init and both Draw
                    // methods together.
                    if (!IsStorm01[i]){ MovBlt(i, _p, model01); RoTimeCheck(model01); }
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
        /// Handles one slot of one model. The direction index is fixed at spawn in intRo, so the
        /// bullet flies straight while the emitter keeps turning for later spawns.
        /// </summary>
        void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            // Exact match with the marker written by Init; nothing in this class writes 9999 back,
            // so each slot spawns once per Init and afterwards keeps moving from its own position.
            if (_m.Pos[i].X == 9999)
            {
                // The spawn point is the _p passed when the slot is first reached, so slots that
                // open later start wherever the caller's point is at that moment.
                _m.Pos[i] = _p;
                // Sprite rotation is the negated sum of the table angle at the emitter's current
                // index and the fixed entry Cir.c0360.ro[90]; it stays the same for the bullet's
                // life.
                _m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]);
                // The cast truncates, so fRoTimes 2399.7 gives index 2399; RoTimeCheck resets
                // values above 3599 to 0, so a value read here truncates to at most 3599.
                _m.intRo[i] = (int)_m.fRoTimes;
            }
            // X and Y read the same index, so both components come from one table direction. With
            // a hypothetical x entry of 0.5, Cfg.ItvPlus 0.016 and spd 800, X moves 0.5 * 0.016 *
            // 800 = 6.4 per call.
            _m.Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;
            // Drawing after the move shows the updated position; the sprite goes into the
            // Game1.sbBltA batch with the angle fixed at spawn.
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            // The position handed to Game1.coll._04x04_ForBraver is the one just drawn, so what is
            // tested matches what is shown.
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }
        /// <summary>
        /// Turns a model's emitter index; being called once per open unskipped slot, its total turn
        /// per Draw call grows with the number of open slots.
        /// </summary>
        void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            // Example: if Cfg.ItvPlus / Res.W were 0.1, the index would rise by 0.1 * 130 = 13 per
            // call.
            _m.fRoTimes += (Cfg.ItvPlus / Res.W) * roSpd;
            // Wraps to 0 instead of subtracting 3600, so the overshoot is dropped: 3590 + 13 =
            // 3603 becomes 0, not 3.
            if (_m.fRoTimes > 3599) _m.fRoTimes = 0;
        }
    }
}
