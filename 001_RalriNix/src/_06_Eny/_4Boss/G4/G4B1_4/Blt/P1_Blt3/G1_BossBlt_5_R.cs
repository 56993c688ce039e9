/*
 * Fires 32 waves of bullets. Each wave launches one bullet from each of 39 models, so up to 1248
 * bullets are in flight. A shared clock, fTimes, unlocks slot c once it passes c * 0.22. Each
 * frame, every unlocked slot in every model is moved, drawn and checked for collision. Each model
 * keeps a direction index, fRoTimes, that steps down and wraps, so bullets launched later leave in
 * a turned direction. Init sets the starting indices and marks every slot as unlaunched; it must
 * run before either Draw method. Draw_Eny and Draw_Boss differ only in how they advance the clock.
 */
using RalriNix._04_PtpHlp_Blt;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt3
{
    public class G1_BossBlt_5_R
    {
        /// <summary>
        /// Launch clock shared by Draw_Eny and Draw_Boss; only Init resets it.
        /// </summary>
        private float fTimes;
        /// <summary>
        /// Slot count per model; it must not exceed the 32 entries each model is built with, or
        /// MovBlt indexes past the end.
        /// </summary>
        private const int BNum = 32;
        /// <summary>
        /// Slot c unlocks once fTimes exceeds c * 0.22, so slot 5 waits until 1.1 and slot 31 until
        /// 6.82.
        /// </summary>
        private const float itv = 0.22f; //初期射出インターバル
        /// <summary>
        /// Multiplier on the bomb-dependent factor that RoTimeCheck subtracts from a model's
        /// fRoTimes.
        /// </summary>
        private const float roSpd = 130;
        /// <summary>
        /// Distance per frame is the direction table entry * Cfg.ItvPlus * spd.
        /// </summary>
        private float spd = 800 * Res.W;

        //--------------------------------------------------------------------------------
        public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(32);
        /// <summary>
        /// Each model has a paired flag array: a true entry skips that slot completely (no
        /// movement, drawing, collision or fRoTimes step). The flags are public, and this class
        /// only ever resets them to false.
        /// </summary>
        public bool[] IsStorm01 = new bool[32];
        public G1_BossBlt_4_L_BltModel model02 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm02 = new bool[32];
        public G1_BossBlt_4_L_BltModel model03 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm03 = new bool[32];
        public G1_BossBlt_4_L_BltModel model04 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm04 = new bool[32];
        public G1_BossBlt_4_L_BltModel model05 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm05 = new bool[32];
        public G1_BossBlt_4_L_BltModel model06 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm06 = new bool[32];
        public G1_BossBlt_4_L_BltModel model07 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm07 = new bool[32];
        public G1_BossBlt_4_L_BltModel model08 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm08 = new bool[32];
        public G1_BossBlt_4_L_BltModel model09 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm09 = new bool[32];
        public G1_BossBlt_4_L_BltModel model10 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm10 = new bool[32];
        public G1_BossBlt_4_L_BltModel model11 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm11 = new bool[32];
        public G1_BossBlt_4_L_BltModel model12 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm12 = new bool[32];
        public G1_BossBlt_4_L_BltModel model13 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm13 = new bool[32];
        public G1_BossBlt_4_L_BltModel model14 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm14 = new bool[32];
        public G1_BossBlt_4_L_BltModel model15 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm15 = new bool[32];
        public G1_BossBlt_4_L_BltModel model16 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm16 = new bool[32];
        public G1_BossBlt_4_L_BltModel model17 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm17 = new bool[32];
        public G1_BossBlt_4_L_BltModel model18 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm18 = new bool[32];
        public G1_BossBlt_4_L_BltModel model19 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm19 = new bool[32];
        public G1_BossBlt_4_L_BltModel model20 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm20 = new bool[32];
        public G1_BossBlt_4_L_BltModel model21 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm21 = new bool[32];
        public G1_BossBlt_4_L_BltModel model22 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm22 = new bool[32];
        public G1_BossBlt_4_L_BltModel model23 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm23 = new bool[32];
        public G1_BossBlt_4_L_BltModel model24 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm24 = new bool[32];
        public G1_BossBlt_4_L_BltModel model25 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm25 = new bool[32];
        public G1_BossBlt_4_L_BltModel model26 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm26 = new bool[32];
        public G1_BossBlt_4_L_BltModel model27 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm27 = new bool[32];
        public G1_BossBlt_4_L_BltModel model28 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm28 = new bool[32];
        public G1_BossBlt_4_L_BltModel model29 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm29 = new bool[32];
        public G1_BossBlt_4_L_BltModel model30 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm30 = new bool[32];
        public G1_BossBlt_4_L_BltModel model31 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm31 = new bool[32];
        public G1_BossBlt_4_L_BltModel model32 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm32 = new bool[32];

        /// <summary>
        /// Models 33 to 39 follow the same pattern; Init gives them the lowest starting indices.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model33 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm33 = new bool[32];
        public G1_BossBlt_4_L_BltModel model34 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm34 = new bool[32];
        public G1_BossBlt_4_L_BltModel model35 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm35 = new bool[32];
        public G1_BossBlt_4_L_BltModel model36 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm36 = new bool[32];
        public G1_BossBlt_4_L_BltModel model37 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm37 = new bool[32];
        public G1_BossBlt_4_L_BltModel model38 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm38 = new bool[32];
        public G1_BossBlt_4_L_BltModel model39 = new G1_BossBlt_4_L_BltModel(32);
        public bool[] IsStorm39 = new bool[32];
        //--------------------------------------------------------------------------------

        public void Init()
        {
            // Resetting the clock re-locks every slot, so launching starts again from slot 0.
            fTimes = 0;

            // Starting direction indices come in groups of three models spaced 10 apart, and
            // groups are spaced 100 apart, from 1201 up to 2421; all stay below the wrap limit of
            // 3599.
            model34.fRoTimes = 1201;
            model35.fRoTimes = 1211;
            model36.fRoTimes = 1221;

            model37.fRoTimes = 1301;
            model38.fRoTimes = 1311;
            model39.fRoTimes = 1321;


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


            // An X of 9999 marks a slot as unlaunched; MovBlt spawns the bullet the first time it
            // sees this value.
            for (int c = 0; c < BNum; c++)
            {
                model01.Pos[c].X = 9999;
                model02.Pos[c].X = 9999;
                model03.Pos[c].X = 9999;
                model04.Pos[c].X = 9999;
                model05.Pos[c].X = 9999;
                model06.Pos[c].X = 9999;
                model07.Pos[c].X = 9999;
                model08.Pos[c].X = 9999;
                model09.Pos[c].X = 9999;
                model10.Pos[c].X = 9999;
                model11.Pos[c].X = 9999;
                model12.Pos[c].X = 9999;
                model13.Pos[c].X = 9999;
                model14.Pos[c].X = 9999;
                model15.Pos[c].X = 9999;
                model16.Pos[c].X = 9999;
                model17.Pos[c].X = 9999;
                model18.Pos[c].X = 9999;
                model19.Pos[c].X = 9999;
                model20.Pos[c].X = 9999;
                model21.Pos[c].X = 9999;
                model22.Pos[c].X = 9999;
                model23.Pos[c].X = 9999;
                model24.Pos[c].X = 9999;
                model25.Pos[c].X = 9999;
                model26.Pos[c].X = 9999;
                model27.Pos[c].X = 9999;
                model28.Pos[c].X = 9999;
                model29.Pos[c].X = 9999;
                model30.Pos[c].X = 9999;
                model31.Pos[c].X = 9999;
                model32.Pos[c].X = 9999;
                model33.Pos[c].X = 9999;
                model34.Pos[c].X = 9999;
                model35.Pos[c].X = 9999;
                model36.Pos[c].X = 9999;
                model37.Pos[c].X = 9999;
                model38.Pos[c].X = 9999;
                model39.Pos[c].X = 9999;
            }
            //--------------------------------------------------------------------------------
            IsStorm01 = new bool[BNum];
            // Replaces the field-initialised arrays with fresh all-false arrays of length BNum, so
            // no slot starts out skipped.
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
            //--------------------------------------------------------------------------------
        }

        /// <summary>
        /// Every unlocked slot is processed on each call, even when the clock is frozen, so bullets
        /// already in flight keep moving while _isHp0 or _isOver holds.
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0, bool _isOver)
        {
            // The clock advances by ten times MovTimeHlp.TElps, but only while neither flag is
            // set.
            if (_isHp0 == false && _isOver == false) fTimes += MovTimeHlp.TElps * 10;
            for (int c = 0; c < BNum; c++)
            {
                // Thresholds grow with c, so the first locked slot ends the whole pass; slots
                // therefore always unlock in order.
                if (fTimes > c * itv)
                {
                    //--------------------------------------------------------------------------------
                    if (IsStorm01[c] == false) { MovBlt(c, _p, model01); RoTimeCheck(model01); }
                    // Within a slot, each model is moved before its fRoTimes steps. A slot
                    // unlocking later in the same frame therefore reads an index that earlier
                    // slots have already stepped.
                    if (IsStorm02[c] == false) { MovBlt(c, _p, model02); RoTimeCheck(model02); }
                    if (IsStorm03[c] == false) { MovBlt(c, _p, model03); RoTimeCheck(model03); }
                    if (IsStorm04[c] == false) { MovBlt(c, _p, model04); RoTimeCheck(model04); }
                    if (IsStorm05[c] == false) { MovBlt(c, _p, model05); RoTimeCheck(model05); }
                    if (IsStorm06[c] == false) { MovBlt(c, _p, model06); RoTimeCheck(model06); }
                    if (IsStorm07[c] == false) { MovBlt(c, _p, model07); RoTimeCheck(model07); }
                    if (IsStorm08[c] == false) { MovBlt(c, _p, model08); RoTimeCheck(model08); }
                    if (IsStorm09[c] == false) { MovBlt(c, _p, model09); RoTimeCheck(model09); }
                    if (IsStorm10[c] == false) { MovBlt(c, _p, model10); RoTimeCheck(model10); }
                    if (IsStorm11[c] == false) { MovBlt(c, _p, model11); RoTimeCheck(model11); }
                    if (IsStorm12[c] == false) { MovBlt(c, _p, model12); RoTimeCheck(model12); }
                    if (IsStorm13[c] == false) { MovBlt(c, _p, model13); RoTimeCheck(model13); }
                    if (IsStorm14[c] == false) { MovBlt(c, _p, model14); RoTimeCheck(model14); }
                    if (IsStorm15[c] == false) { MovBlt(c, _p, model15); RoTimeCheck(model15); }
                    if (IsStorm16[c] == false) { MovBlt(c, _p, model16); RoTimeCheck(model16); }
                    if (IsStorm17[c] == false) { MovBlt(c, _p, model17); RoTimeCheck(model17); }
                    if (IsStorm18[c] == false) { MovBlt(c, _p, model18); RoTimeCheck(model18); }
                    if (IsStorm19[c] == false) { MovBlt(c, _p, model19); RoTimeCheck(model19); }
                    if (IsStorm20[c] == false) { MovBlt(c, _p, model20); RoTimeCheck(model20); }
                    if (IsStorm21[c] == false) { MovBlt(c, _p, model21); RoTimeCheck(model21); }
                    if (IsStorm22[c] == false) { MovBlt(c, _p, model22); RoTimeCheck(model22); }
                    if (IsStorm23[c] == false) { MovBlt(c, _p, model23); RoTimeCheck(model23); }
                    if (IsStorm24[c] == false) { MovBlt(c, _p, model24); RoTimeCheck(model24); }
                    if (IsStorm25[c] == false) { MovBlt(c, _p, model25); RoTimeCheck(model25); }
                    if (IsStorm26[c] == false) { MovBlt(c, _p, model26); RoTimeCheck(model26); }
                    if (IsStorm27[c] == false) { MovBlt(c, _p, model27); RoTimeCheck(model27); }
                    if (IsStorm28[c] == false) { MovBlt(c, _p, model28); RoTimeCheck(model28); }
                    if (IsStorm29[c] == false) { MovBlt(c, _p, model29); RoTimeCheck(model29); }
                    if (IsStorm30[c] == false) { MovBlt(c, _p, model30); RoTimeCheck(model30); }
                    if (IsStorm31[c] == false) { MovBlt(c, _p, model31); RoTimeCheck(model31); }
                    if (IsStorm32[c] == false) { MovBlt(c, _p, model32); RoTimeCheck(model32); }
                    if (IsStorm33[c] == false) { MovBlt(c, _p, model33); RoTimeCheck(model33); }
                    if (IsStorm34[c] == false) { MovBlt(c, _p, model34); RoTimeCheck(model34); }
                    if (IsStorm35[c] == false) { MovBlt(c, _p, model35); RoTimeCheck(model35); }
                    if (IsStorm36[c] == false) { MovBlt(c, _p, model36); RoTimeCheck(model36); }
                    if (IsStorm37[c] == false) { MovBlt(c, _p, model37); RoTimeCheck(model37); }
                    if (IsStorm38[c] == false) { MovBlt(c, _p, model38); RoTimeCheck(model38); }
                    // Model 39 is handled last for each slot, so its index is stepped after all
                    // other models for that slot.
                    if (IsStorm39[c] == false) { MovBlt(c, _p, model39); RoTimeCheck(model39); }
                    //--------------------------------------------------------------------------------
                }
                else
                {
                    // Leaving here skips all remaining slots, which are also still locked.
                    return;
                }
            }
        }

        /// <summary>
        /// Same pass as Draw_Eny, but the clock advances by ten times Cfg.ItvPlus / Res.W, and only
        /// _isHp0 stops it.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            // Example: an increment of 0.05 per call reaches slot 1's threshold of 0.22 after five
            // calls.
            if (_isHp0 == false) fTimes += (Cfg.ItvPlus / Res.W) * 10;

            for (int c = 0; c < BNum; c++)
            {
                // The threshold check and early return work as in Draw_Eny.
                if (fTimes > c * itv)
                {
                    //--------------------------------------------------------------------------------
                    if (IsStorm01[c] == false) { MovBlt(c, _p, model01); RoTimeCheck(model01); }
                    if (IsStorm02[c] == false) { MovBlt(c, _p, model02); RoTimeCheck(model02); }
                    if (IsStorm03[c] == false) { MovBlt(c, _p, model03); RoTimeCheck(model03); }
                    if (IsStorm04[c] == false) { MovBlt(c, _p, model04); RoTimeCheck(model04); }
                    if (IsStorm05[c] == false) { MovBlt(c, _p, model05); RoTimeCheck(model05); }
                    if (IsStorm06[c] == false) { MovBlt(c, _p, model06); RoTimeCheck(model06); }
                    if (IsStorm07[c] == false) { MovBlt(c, _p, model07); RoTimeCheck(model07); }
                    if (IsStorm08[c] == false) { MovBlt(c, _p, model08); RoTimeCheck(model08); }
                    if (IsStorm09[c] == false) { MovBlt(c, _p, model09); RoTimeCheck(model09); }
                    if (IsStorm10[c] == false) { MovBlt(c, _p, model10); RoTimeCheck(model10); }
                    if (IsStorm11[c] == false) { MovBlt(c, _p, model11); RoTimeCheck(model11); }
                    if (IsStorm12[c] == false) { MovBlt(c, _p, model12); RoTimeCheck(model12); }
                    if (IsStorm13[c] == false) { MovBlt(c, _p, model13); RoTimeCheck(model13); }
                    if (IsStorm14[c] == false) { MovBlt(c, _p, model14); RoTimeCheck(model14); }
                    if (IsStorm15[c] == false) { MovBlt(c, _p, model15); RoTimeCheck(model15); }
                    if (IsStorm16[c] == false) { MovBlt(c, _p, model16); RoTimeCheck(model16); }
                    if (IsStorm17[c] == false) { MovBlt(c, _p, model17); RoTimeCheck(model17); }
                    if (IsStorm18[c] == false) { MovBlt(c, _p, model18); RoTimeCheck(model18); }
                    if (IsStorm19[c] == false) { MovBlt(c, _p, model19); RoTimeCheck(model19); }
                    if (IsStorm20[c] == false) { MovBlt(c, _p, model20); RoTimeCheck(model20); }
                    if (IsStorm21[c] == false) { MovBlt(c, _p, model21); RoTimeCheck(model21); }
                    if (IsStorm22[c] == false) { MovBlt(c, _p, model22); RoTimeCheck(model22); }
                    if (IsStorm23[c] == false) { MovBlt(c, _p, model23); RoTimeCheck(model23); }
                    if (IsStorm24[c] == false) { MovBlt(c, _p, model24); RoTimeCheck(model24); }
                    if (IsStorm25[c] == false) { MovBlt(c, _p, model25); RoTimeCheck(model25); }
                    if (IsStorm26[c] == false) { MovBlt(c, _p, model26); RoTimeCheck(model26); }
                    if (IsStorm27[c] == false) { MovBlt(c, _p, model27); RoTimeCheck(model27); }
                    if (IsStorm28[c] == false) { MovBlt(c, _p, model28); RoTimeCheck(model28); }
                    if (IsStorm29[c] == false) { MovBlt(c, _p, model29); RoTimeCheck(model29); }
                    if (IsStorm30[c] == false) { MovBlt(c, _p, model30); RoTimeCheck(model30); }
                    if (IsStorm31[c] == false) { MovBlt(c, _p, model31); RoTimeCheck(model31); }
                    if (IsStorm32[c] == false) { MovBlt(c, _p, model32); RoTimeCheck(model32); }
                    if (IsStorm33[c] == false) { MovBlt(c, _p, model33); RoTimeCheck(model33); }
                    if (IsStorm34[c] == false) { MovBlt(c, _p, model34); RoTimeCheck(model34); }
                    if (IsStorm35[c] == false) { MovBlt(c, _p, model35); RoTimeCheck(model35); }
                    if (IsStorm36[c] == false) { MovBlt(c, _p, model36); RoTimeCheck(model36); }
                    if (IsStorm37[c] == false) { MovBlt(c, _p, model37); RoTimeCheck(model37); }
                    if (IsStorm38[c] == false) { MovBlt(c, _p, model38); RoTimeCheck(model38); }
                    if (IsStorm39[c] == false) { MovBlt(c, _p, model39); RoTimeCheck(model39); }
                    //--------------------------------------------------------------------------------
                }
                else
                {
                    // Returning stops processing at the first locked slot.
                    return;
                }

            }
        }

        /// <summary>
        /// Launches slot i of the model on its first visit, then moves, draws and collision-checks
        /// it on every visit. _p is used only at launch, so a bullet does not follow the caller
        /// afterwards.
        /// </summary>
        private void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            // Launch step: the bullet takes the caller's position, and the model's current
            // fRoTimes fixes both its sprite rotation and its travel direction.
            if (_m.Pos[i].X == 9999)
            {
                _m.Pos[i] = _p;
                // Sprite rotation is the negated sum of the table angle at the current index and
                // the fixed entry 90 of the smaller table.
                _m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]);
                // The index is truncated and stored per slot, so the bullet's heading stays fixed
                // even as fRoTimes keeps changing.
                _m.intRo[i] = (int)(_m.fRoTimes);
            }

            // Movement also runs on the launch frame, so a bullet never appears exactly at _p.
            // Nothing here resets X to 9999, so a launched bullet keeps moving until the next
            // Init.
            _m.Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;
            // The bullet is drawn at its new position with the rotation fixed at launch.
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            // The same position goes to the collision check every frame.
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }

        /// <summary>
        /// Steps a model's direction index down once per call. It is called once for each unlocked,
        /// unflagged slot, so with k such slots the index drops k times per frame.
        /// </summary>
        private void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            // For instance, if the helper returns 0.1, each call subtracts 13, and three unlocked
            // slots move the index 39 in one frame.
            _m.fRoTimes -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            // Below zero the index jumps to 3599, dropping whatever remainder went past zero, so
            // (int)fRoTimes stays within 0 to 3599 for the table lookups in MovBlt.
            if (_m.fRoTimes < 0) _m.fRoTimes = 3599;
        }
    }
}
