/*
 * Fires a boss bullet pattern of 39 streams, each of 32 bullets, that leave a shared origin one
 * after another and fly straight along angles taken from turning counters. Init writes a start
 * angle into every model's fRoTimes, marks every slot unspawned with X = 9999 and clears the skip
 * flags; after that, Draw_Boss or Draw_Eny is called each frame with the origin. Either draw
 * method advances the shared clock fTimes, which decides how many slots are live, then for each
 * live slot and each model calls MovBlt to spawn, move, draw and test the bullet, and RoTimeCheck
 * to turn that model's counter. The 39 models, the 39 flag arrays and fTimes are public, so
 * outside code can read or change them between calls.
 */
namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt3
{
    using AldeRen;
    using Microsoft.Xna.Framework;

    /// <summary>
    /// Each model N is paired with the flag array IsStormN of the same number; both draw methods
    /// walk the pairs in order 01 to 39, while Init assigns the starting counters in the order 34
    /// to 39 first, then 01 to 33.
    /// </summary>
    public class G1_BossBlt_5_L
    {
        /// <summary>
        /// Bullets per stream, and the time between two bullets of a stream.
        /// </summary>
        private const int BNum = 0x20;
        /// <summary>
        /// Slot i goes live once fTimes exceeds i * itv, so slot 0 starts on the first call that
        /// makes fTimes positive and slot 31 waits until fTimes passes 31 * 0.22 = 6.82.
        /// </summary>
        private const float itv = 0.22f;
        /// <summary>
        /// Every model is built with BNum slots, as many as the loops here run i over.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model02 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model03 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model04 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model05 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model06 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model07 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model08 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model09 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model10 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model11 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model12 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model13 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model14 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model15 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model16 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model17 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model18 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model19 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model20 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model21 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model22 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model23 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model24 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model25 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model26 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model27 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model28 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model29 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model30 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model31 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model32 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model33 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model34 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model35 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model36 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model37 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model38 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel model39 = new G1_BossBlt_4_L_BltModel(BNum);
        /// <summary>
        /// A true entry makes both draw methods skip that slot of the model with the same number:
        /// it is not moved, drawn or tested, and it does not turn that model's counter on that
        /// pass. Init replaces every array with a new all-false one.
        /// </summary>
        public bool[] IsStorm01 = new bool[BNum];
        public bool[] IsStorm02 = new bool[BNum];
        public bool[] IsStorm03 = new bool[BNum];
        public bool[] IsStorm04 = new bool[BNum];
        public bool[] IsStorm05 = new bool[BNum];
        public bool[] IsStorm06 = new bool[BNum];
        public bool[] IsStorm07 = new bool[BNum];
        public bool[] IsStorm08 = new bool[BNum];
        public bool[] IsStorm09 = new bool[BNum];
        public bool[] IsStorm10 = new bool[BNum];
        public bool[] IsStorm11 = new bool[BNum];
        public bool[] IsStorm12 = new bool[BNum];
        public bool[] IsStorm13 = new bool[BNum];
        public bool[] IsStorm14 = new bool[BNum];
        public bool[] IsStorm15 = new bool[BNum];
        public bool[] IsStorm16 = new bool[BNum];
        public bool[] IsStorm17 = new bool[BNum];
        public bool[] IsStorm18 = new bool[BNum];
        public bool[] IsStorm19 = new bool[BNum];
        public bool[] IsStorm20 = new bool[BNum];
        public bool[] IsStorm21 = new bool[BNum];
        public bool[] IsStorm22 = new bool[BNum];
        public bool[] IsStorm23 = new bool[BNum];
        public bool[] IsStorm24 = new bool[BNum];
        public bool[] IsStorm25 = new bool[BNum];
        public bool[] IsStorm26 = new bool[BNum];
        public bool[] IsStorm27 = new bool[BNum];
        public bool[] IsStorm28 = new bool[BNum];
        public bool[] IsStorm29 = new bool[BNum];
        public bool[] IsStorm30 = new bool[BNum];
        public bool[] IsStorm31 = new bool[BNum];
        public bool[] IsStorm32 = new bool[BNum];
        public bool[] IsStorm33 = new bool[BNum];
        public bool[] IsStorm34 = new bool[BNum];
        public bool[] IsStorm35 = new bool[BNum];
        public bool[] IsStorm36 = new bool[BNum];
        public bool[] IsStorm37 = new bool[BNum];
        public bool[] IsStorm38 = new bool[BNum];
        public bool[] IsStorm39 = new bool[BNum];
        /// <summary>
        /// Shared clock for all 39 streams; between Init calls it only grows, and the number of
        /// live slots per model is the count of i with i * itv below it, capped at BNum.
        /// </summary>
        public float fTimes;
        /// <summary>
        /// Distance factor applied to the direction tables, set once at construction from Res.W;
        /// with Cfg.ItvPlus = 0.01 a bullet shifts by its table's x and y entries times 8 * Res.W
        /// per call.
        /// </summary>
        private float spd = (800f * Res.W);
        /// <summary>
        /// Base rate at which each model's angle counter turns; RoTimeCheck scales it by the factor
        /// from MovTimeHlp before adding it to fRoTimes.
        /// </summary>
        private const float roSpd = 130f;

        /// <summary>
        /// The body is empty: in this class the X = 9999 marker that MovBlt uses to spawn a slot,
        /// the start angles and the clock reset are written only by Init.
        /// </summary>
        public G1_BossBlt_5_L()
        {
        }

        /// <summary>
        /// Per-frame update for the boss form. _p is the spawn point for any slot whose X still
        /// holds the 9999 marker; slots spawned on earlier calls ignore it.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            // _isHp0 gates only the clock: while it is true no further slots go live, but the loop
            // below still runs, so bullets already live keep moving, drawing and turning their
            // model's counter.
            if (!_isHp0)
            {
                // The increment divides by Res.W while spd multiplies by it, so with Res.W = 2 the
                // clock grows half as fast per unit of ItvPlus while bullets move twice as far.
                this.fTimes += Cfg.ItvPlus / Res.W * 10f;
            }
            // Slots are visited in index order and the loop stops at the first slot not yet live;
            // since the threshold rises with i, every later slot is not live either. Example:
            // fTimes = 0.5 handles i = 0, 1 and 2 (thresholds 0, 0.22, 0.44) and breaks at i = 3
            // (0.66).
            for (int i = 0; i < BNum; i++)
            {
                // Uses <=, so even slot 0 stays idle while fTimes is exactly 0, as right after
                // Init or when _isHp0 is true from the first call.
                if (this.fTimes <= (i * itv))
                {
                    break;
                }
                // Same pattern for all 39 models: move and draw slot i, then turn the model's
                // counter. Because RoTimeCheck sits inside the slot loop, a model's counter turns
                // once per live unflagged slot each frame, and a slot that spawns in this pass
                // reads the counter after the steps already made for the lower slots.
                if (!this.IsStorm01[i])
                {
                    this.MovBlt(i, _p, this.model01);
                    // Runs after MovBlt, so a slot spawning on this call reads the counter before
                    // its own step is added.
                    this.RoTimeCheck(this.model01);
                }
                if (!this.IsStorm02[i])
                {
                    this.MovBlt(i, _p, this.model02);
                    this.RoTimeCheck(this.model02);
                }
                if (!this.IsStorm03[i])
                {
                    this.MovBlt(i, _p, this.model03);
                    this.RoTimeCheck(this.model03);
                }
                if (!this.IsStorm04[i])
                {
                    this.MovBlt(i, _p, this.model04);
                    this.RoTimeCheck(this.model04);
                }
                if (!this.IsStorm05[i])
                {
                    this.MovBlt(i, _p, this.model05);
                    this.RoTimeCheck(this.model05);
                }
                if (!this.IsStorm06[i])
                {
                    this.MovBlt(i, _p, this.model06);
                    this.RoTimeCheck(this.model06);
                }
                if (!this.IsStorm07[i])
                {
                    this.MovBlt(i, _p, this.model07);
                    this.RoTimeCheck(this.model07);
                }
                if (!this.IsStorm08[i])
                {
                    this.MovBlt(i, _p, this.model08);
                    this.RoTimeCheck(this.model08);
                }
                if (!this.IsStorm09[i])
                {
                    this.MovBlt(i, _p, this.model09);
                    this.RoTimeCheck(this.model09);
                }
                if (!this.IsStorm10[i])
                {
                    this.MovBlt(i, _p, this.model10);
                    this.RoTimeCheck(this.model10);
                }
                if (!this.IsStorm11[i])
                {
                    this.MovBlt(i, _p, this.model11);
                    this.RoTimeCheck(this.model11);
                }
                if (!this.IsStorm12[i])
                {
                    this.MovBlt(i, _p, this.model12);
                    this.RoTimeCheck(this.model12);
                }
                if (!this.IsStorm13[i])
                {
                    this.MovBlt(i, _p, this.model13);
                    this.RoTimeCheck(this.model13);
                }
                if (!this.IsStorm14[i])
                {
                    this.MovBlt(i, _p, this.model14);
                    this.RoTimeCheck(this.model14);
                }
                if (!this.IsStorm15[i])
                {
                    this.MovBlt(i, _p, this.model15);
                    this.RoTimeCheck(this.model15);
                }
                if (!this.IsStorm16[i])
                {
                    this.MovBlt(i, _p, this.model16);
                    this.RoTimeCheck(this.model16);
                }
                if (!this.IsStorm17[i])
                {
                    this.MovBlt(i, _p, this.model17);
                    this.RoTimeCheck(this.model17);
                }
                if (!this.IsStorm18[i])
                {
                    this.MovBlt(i, _p, this.model18);
                    this.RoTimeCheck(this.model18);
                }
                if (!this.IsStorm19[i])
                {
                    this.MovBlt(i, _p, this.model19);
                    this.RoTimeCheck(this.model19);
                }
                if (!this.IsStorm20[i])
                {
                    this.MovBlt(i, _p, this.model20);
                    this.RoTimeCheck(this.model20);
                }
                if (!this.IsStorm21[i])
                {
                    this.MovBlt(i, _p, this.model21);
                    this.RoTimeCheck(this.model21);
                }
                if (!this.IsStorm22[i])
                {
                    this.MovBlt(i, _p, this.model22);
                    this.RoTimeCheck(this.model22);
                }
                if (!this.IsStorm23[i])
                {
                    this.MovBlt(i, _p, this.model23);
                    this.RoTimeCheck(this.model23);
                }
                if (!this.IsStorm24[i])
                {
                    this.MovBlt(i, _p, this.model24);
                    this.RoTimeCheck(this.model24);
                }
                if (!this.IsStorm25[i])
                {
                    this.MovBlt(i, _p, this.model25);
                    this.RoTimeCheck(this.model25);
                }
                if (!this.IsStorm26[i])
                {
                    this.MovBlt(i, _p, this.model26);
                    this.RoTimeCheck(this.model26);
                }
                if (!this.IsStorm27[i])
                {
                    this.MovBlt(i, _p, this.model27);
                    this.RoTimeCheck(this.model27);
                }
                if (!this.IsStorm28[i])
                {
                    this.MovBlt(i, _p, this.model28);
                    this.RoTimeCheck(this.model28);
                }
                if (!this.IsStorm29[i])
                {
                    this.MovBlt(i, _p, this.model29);
                    this.RoTimeCheck(this.model29);
                }
                if (!this.IsStorm30[i])
                {
                    this.MovBlt(i, _p, this.model30);
                    this.RoTimeCheck(this.model30);
                }
                if (!this.IsStorm31[i])
                {
                    this.MovBlt(i, _p, this.model31);
                    this.RoTimeCheck(this.model31);
                }
                if (!this.IsStorm32[i])
                {
                    this.MovBlt(i, _p, this.model32);
                    this.RoTimeCheck(this.model32);
                }
                if (!this.IsStorm33[i])
                {
                    this.MovBlt(i, _p, this.model33);
                    this.RoTimeCheck(this.model33);
                }
                if (!this.IsStorm34[i])
                {
                    this.MovBlt(i, _p, this.model34);
                    this.RoTimeCheck(this.model34);
                }
                if (!this.IsStorm35[i])
                {
                    this.MovBlt(i, _p, this.model35);
                    this.RoTimeCheck(this.model35);
                }
                if (!this.IsStorm36[i])
                {
                    this.MovBlt(i, _p, this.model36);
                    this.RoTimeCheck(this.model36);
                }
                if (!this.IsStorm37[i])
                {
                    this.MovBlt(i, _p, this.model37);
                    this.RoTimeCheck(this.model37);
                }
                if (!this.IsStorm38[i])
                {
                    this.MovBlt(i, _p, this.model38);
                    this.RoTimeCheck(this.model38);
                }
                if (!this.IsStorm39[i])
                {
                    this.MovBlt(i, _p, this.model39);
                    this.RoTimeCheck(this.model39);
                }
            }
        }

        /// <summary>
        /// Per-frame update for the enemy form. It advances the clock on every call and does not
        /// read _isHp0, so unlike Draw_Boss new slots keep going live whatever that flag says; the
        /// slot and model walk is otherwise the same.
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0)
        {
            // TElps * 10 is the only clock input here; with TElps = 0.05 the first call lifts
            // fTimes to 0.5 and already makes slots 0 to 2 live on that same pass, since the time
            // is added before the loop.
            this.fTimes += MovTimeHlp.TElps * 10f;
            for (int i = 0; i < BNum; i++)
            {
                // Same early exit as Draw_Boss: the first slot whose threshold i * itv has not
                // been passed ends the pass.
                if (this.fTimes <= (i * itv))
                {
                    break;
                }
                // Each model's slot i is handled only when its IsStorm flag is false, and the
                // model's counter is turned right after its bullet moves, as in Draw_Boss.
                if (!this.IsStorm01[i])
                {
                    this.MovBlt(i, _p, this.model01);
                    this.RoTimeCheck(this.model01);
                }
                if (!this.IsStorm02[i])
                {
                    this.MovBlt(i, _p, this.model02);
                    this.RoTimeCheck(this.model02);
                }
                if (!this.IsStorm03[i])
                {
                    this.MovBlt(i, _p, this.model03);
                    this.RoTimeCheck(this.model03);
                }
                if (!this.IsStorm04[i])
                {
                    this.MovBlt(i, _p, this.model04);
                    this.RoTimeCheck(this.model04);
                }
                if (!this.IsStorm05[i])
                {
                    this.MovBlt(i, _p, this.model05);
                    this.RoTimeCheck(this.model05);
                }
                if (!this.IsStorm06[i])
                {
                    this.MovBlt(i, _p, this.model06);
                    this.RoTimeCheck(this.model06);
                }
                if (!this.IsStorm07[i])
                {
                    this.MovBlt(i, _p, this.model07);
                    this.RoTimeCheck(this.model07);
                }
                if (!this.IsStorm08[i])
                {
                    this.MovBlt(i, _p, this.model08);
                    this.RoTimeCheck(this.model08);
                }
                if (!this.IsStorm09[i])
                {
                    this.MovBlt(i, _p, this.model09);
                    this.RoTimeCheck(this.model09);
                }
                if (!this.IsStorm10[i])
                {
                    this.MovBlt(i, _p, this.model10);
                    this.RoTimeCheck(this.model10);
                }
                if (!this.IsStorm11[i])
                {
                    this.MovBlt(i, _p, this.model11);
                    this.RoTimeCheck(this.model11);
                }
                if (!this.IsStorm12[i])
                {
                    this.MovBlt(i, _p, this.model12);
                    this.RoTimeCheck(this.model12);
                }
                if (!this.IsStorm13[i])
                {
                    this.MovBlt(i, _p, this.model13);
                    this.RoTimeCheck(this.model13);
                }
                if (!this.IsStorm14[i])
                {
                    this.MovBlt(i, _p, this.model14);
                    this.RoTimeCheck(this.model14);
                }
                if (!this.IsStorm15[i])
                {
                    this.MovBlt(i, _p, this.model15);
                    this.RoTimeCheck(this.model15);
                }
                if (!this.IsStorm16[i])
                {
                    this.MovBlt(i, _p, this.model16);
                    this.RoTimeCheck(this.model16);
                }
                if (!this.IsStorm17[i])
                {
                    this.MovBlt(i, _p, this.model17);
                    this.RoTimeCheck(this.model17);
                }
                if (!this.IsStorm18[i])
                {
                    this.MovBlt(i, _p, this.model18);
                    this.RoTimeCheck(this.model18);
                }
                if (!this.IsStorm19[i])
                {
                    this.MovBlt(i, _p, this.model19);
                    this.RoTimeCheck(this.model19);
                }
                if (!this.IsStorm20[i])
                {
                    this.MovBlt(i, _p, this.model20);
                    this.RoTimeCheck(this.model20);
                }
                if (!this.IsStorm21[i])
                {
                    this.MovBlt(i, _p, this.model21);
                    this.RoTimeCheck(this.model21);
                }
                if (!this.IsStorm22[i])
                {
                    this.MovBlt(i, _p, this.model22);
                    this.RoTimeCheck(this.model22);
                }
                if (!this.IsStorm23[i])
                {
                    this.MovBlt(i, _p, this.model23);
                    this.RoTimeCheck(this.model23);
                }
                if (!this.IsStorm24[i])
                {
                    this.MovBlt(i, _p, this.model24);
                    this.RoTimeCheck(this.model24);
                }
                if (!this.IsStorm25[i])
                {
                    this.MovBlt(i, _p, this.model25);
                    this.RoTimeCheck(this.model25);
                }
                if (!this.IsStorm26[i])
                {
                    this.MovBlt(i, _p, this.model26);
                    this.RoTimeCheck(this.model26);
                }
                if (!this.IsStorm27[i])
                {
                    this.MovBlt(i, _p, this.model27);
                    this.RoTimeCheck(this.model27);
                }
                if (!this.IsStorm28[i])
                {
                    this.MovBlt(i, _p, this.model28);
                    this.RoTimeCheck(this.model28);
                }
                if (!this.IsStorm29[i])
                {
                    this.MovBlt(i, _p, this.model29);
                    this.RoTimeCheck(this.model29);
                }
                if (!this.IsStorm30[i])
                {
                    this.MovBlt(i, _p, this.model30);
                    this.RoTimeCheck(this.model30);
                }
                if (!this.IsStorm31[i])
                {
                    this.MovBlt(i, _p, this.model31);
                    this.RoTimeCheck(this.model31);
                }
                if (!this.IsStorm32[i])
                {
                    this.MovBlt(i, _p, this.model32);
                    this.RoTimeCheck(this.model32);
                }
                if (!this.IsStorm33[i])
                {
                    this.MovBlt(i, _p, this.model33);
                    this.RoTimeCheck(this.model33);
                }
                if (!this.IsStorm34[i])
                {
                    this.MovBlt(i, _p, this.model34);
                    this.RoTimeCheck(this.model34);
                }
                if (!this.IsStorm35[i])
                {
                    this.MovBlt(i, _p, this.model35);
                    this.RoTimeCheck(this.model35);
                }
                if (!this.IsStorm36[i])
                {
                    this.MovBlt(i, _p, this.model36);
                    this.RoTimeCheck(this.model36);
                }
                if (!this.IsStorm37[i])
                {
                    this.MovBlt(i, _p, this.model37);
                    this.RoTimeCheck(this.model37);
                }
                if (!this.IsStorm38[i])
                {
                    this.MovBlt(i, _p, this.model38);
                    this.RoTimeCheck(this.model38);
                }
                if (!this.IsStorm39[i])
                {
                    this.MovBlt(i, _p, this.model39);
                    this.RoTimeCheck(this.model39);
                }
            }
        }

        /// <summary>
        /// Resets the pattern for a fresh start: clock to zero, each counter to its start angle,
        /// every slot to the unspawned marker and all skip flags to false. The steps write disjoint
        /// fields, so their order does not change the result.
        /// </summary>
        public void Init()
        {
            // With the clock at zero, the next draw call starts again from slot 0 once its first
            // increment is added.
            this.fTimes = 0f;
            // Start counters come in groups of three models 10 counts apart, with groups stepping
            // down by 100: models 34 to 36 get 2399, 2389 and 2379, models 37 to 39 get 2299 to
            // 2279, and models 01 to 33 continue from 2199 down to 1179. Every start value lies
            // inside the 0 to 3599 range that RoTimeCheck keeps.
            this.model34.fRoTimes = 2399f;
            this.model35.fRoTimes = 2389f;
            this.model36.fRoTimes = 2379f;
            this.model37.fRoTimes = 2299f;
            this.model38.fRoTimes = 2289f;
            this.model39.fRoTimes = 2279f;
            this.model01.fRoTimes = 2199f;
            this.model02.fRoTimes = 2189f;
            this.model03.fRoTimes = 2179f;
            this.model04.fRoTimes = 2099f;
            this.model05.fRoTimes = 2089f;
            this.model06.fRoTimes = 2079f;
            this.model07.fRoTimes = 1999f;
            this.model08.fRoTimes = 1989f;
            this.model09.fRoTimes = 1979f;
            this.model10.fRoTimes = 1899f;
            this.model11.fRoTimes = 1889f;
            this.model12.fRoTimes = 1879f;
            this.model13.fRoTimes = 1799f;
            this.model14.fRoTimes = 1789f;
            this.model15.fRoTimes = 1779f;
            this.model16.fRoTimes = 1699f;
            this.model17.fRoTimes = 1689f;
            this.model18.fRoTimes = 1679f;
            this.model19.fRoTimes = 1599f;
            this.model20.fRoTimes = 1589f;
            this.model21.fRoTimes = 1579f;
            this.model22.fRoTimes = 1499f;
            this.model23.fRoTimes = 1489f;
            this.model24.fRoTimes = 1479f;
            this.model25.fRoTimes = 1399f;
            this.model26.fRoTimes = 1389f;
            this.model27.fRoTimes = 1379f;
            this.model28.fRoTimes = 1299f;
            this.model29.fRoTimes = 1289f;
            this.model30.fRoTimes = 1279f;
            this.model31.fRoTimes = 1199f;
            this.model32.fRoTimes = 1189f;
            this.model33.fRoTimes = 1179f;
            // Puts the 9999 marker into every slot's X so MovBlt treats each slot as unspawned and
            // places it at the origin when it next goes live; Y is left alone because spawning
            // overwrites the whole position.
            for (int i = 0; i < BNum; i++)
            {
                this.model01.Pos[i].X = 9999f;
                this.model02.Pos[i].X = 9999f;
                this.model03.Pos[i].X = 9999f;
                this.model04.Pos[i].X = 9999f;
                this.model05.Pos[i].X = 9999f;
                this.model06.Pos[i].X = 9999f;
                this.model07.Pos[i].X = 9999f;
                this.model08.Pos[i].X = 9999f;
                this.model09.Pos[i].X = 9999f;
                this.model10.Pos[i].X = 9999f;
                this.model11.Pos[i].X = 9999f;
                this.model12.Pos[i].X = 9999f;
                this.model13.Pos[i].X = 9999f;
                this.model14.Pos[i].X = 9999f;
                this.model15.Pos[i].X = 9999f;
                this.model16.Pos[i].X = 9999f;
                this.model17.Pos[i].X = 9999f;
                this.model18.Pos[i].X = 9999f;
                this.model19.Pos[i].X = 9999f;
                this.model20.Pos[i].X = 9999f;
                this.model21.Pos[i].X = 9999f;
                this.model22.Pos[i].X = 9999f;
                this.model23.Pos[i].X = 9999f;
                this.model24.Pos[i].X = 9999f;
                this.model25.Pos[i].X = 9999f;
                this.model26.Pos[i].X = 9999f;
                this.model27.Pos[i].X = 9999f;
                this.model28.Pos[i].X = 9999f;
                this.model29.Pos[i].X = 9999f;
                this.model30.Pos[i].X = 9999f;
                this.model31.Pos[i].X = 9999f;
                this.model32.Pos[i].X = 9999f;
                this.model33.Pos[i].X = 9999f;
                this.model34.Pos[i].X = 9999f;
                this.model35.Pos[i].X = 9999f;
                this.model36.Pos[i].X = 9999f;
                this.model37.Pos[i].X = 9999f;
                this.model38.Pos[i].X = 9999f;
                this.model39.Pos[i].X = 9999f;
            }
            // Replacing the arrays rather than clearing them also gives all-false flags, but any
            // outside code still holding a previous array no longer affects the draw methods.
            this.IsStorm01 = new bool[BNum];
            this.IsStorm02 = new bool[BNum];
            this.IsStorm03 = new bool[BNum];
            this.IsStorm04 = new bool[BNum];
            this.IsStorm05 = new bool[BNum];
            this.IsStorm06 = new bool[BNum];
            this.IsStorm07 = new bool[BNum];
            this.IsStorm08 = new bool[BNum];
            this.IsStorm09 = new bool[BNum];
            this.IsStorm10 = new bool[BNum];
            this.IsStorm11 = new bool[BNum];
            this.IsStorm12 = new bool[BNum];
            this.IsStorm13 = new bool[BNum];
            this.IsStorm14 = new bool[BNum];
            this.IsStorm15 = new bool[BNum];
            this.IsStorm16 = new bool[BNum];
            this.IsStorm17 = new bool[BNum];
            this.IsStorm18 = new bool[BNum];
            this.IsStorm19 = new bool[BNum];
            this.IsStorm20 = new bool[BNum];
            this.IsStorm21 = new bool[BNum];
            this.IsStorm22 = new bool[BNum];
            this.IsStorm23 = new bool[BNum];
            this.IsStorm24 = new bool[BNum];
            this.IsStorm25 = new bool[BNum];
            this.IsStorm26 = new bool[BNum];
            this.IsStorm27 = new bool[BNum];
            this.IsStorm28 = new bool[BNum];
            this.IsStorm29 = new bool[BNum];
            this.IsStorm30 = new bool[BNum];
            this.IsStorm31 = new bool[BNum];
            this.IsStorm32 = new bool[BNum];
            this.IsStorm33 = new bool[BNum];
            this.IsStorm34 = new bool[BNum];
            this.IsStorm35 = new bool[BNum];
            this.IsStorm36 = new bool[BNum];
            this.IsStorm37 = new bool[BNum];
            this.IsStorm38 = new bool[BNum];
            this.IsStorm39 = new bool[BNum];
        }

        /// <summary>
        /// Handles one bullet: spawns slot i of _m at _p if it still carries the 9999 marker, then
        /// moves it one step along its fixed heading, draws it and passes its position to the
        /// collision call. The heading is read from intRo, not from fRoTimes, so a bullet keeps the
        /// direction it got at spawn while the model's counter keeps turning for later slots.
        /// </summary>
        private void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            // Exact float comparison matches here because Init stores the same literal 9999f, so
            // the test is true for a slot that Init marked and that has not spawned since.
            if (_m.Pos[i].X == 9999f)
            {
                // Spawning copies the origin, overwriting both X and Y, and the lines below then
                // move the bullet on this same call.
                _m.Pos[i] = _p;
                // The sprite rotation is fixed at spawn as the negated sum of the Cir.c3600.ro
                // entry at the truncated counter and entry 90 of Cir.c0360.ro; the cast drops the
                // fraction, so a counter of 2399.7 reads entry 2399.
                _m.fRo[i] = -(Cir.c3600.ro[(int) _m.fRoTimes] + Cir.c0360.ro[90]);
                // Stores the same truncated counter as the heading index for the movement tables,
                // so rotation and heading both come from one counter value.
                _m.intRo[i] = (int) _m.fRoTimes;
            }
            // Each call adds the table's x and y entries for the stored heading, scaled by
            // Cfg.ItvPlus and spd; both axes use the one index, so the path is a straight line
            // from the origin even when ItvPlus changes between frames.
            _m.Pos[i].X += (Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus) * this.spd;
            _m.Pos[i].Y += (Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus) * this.spd;
            // Drawn into Game1.sbBltA at the already moved position, so a bullet is first shown
            // one step away from _p rather than at it.
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            // The collision call receives the same position that was just drawn.
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }

        /// <summary>
        /// Turns one model's counter by one step; the draw methods call it once for every live,
        /// unflagged slot of that model.
        /// </summary>
        private void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            // The step is roSpd = 130 times the factor from MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt,
            // which is given whether Game1.Braver.Bomb has begun and Cfg.eBombType, so the turning
            // rate follows that state.
            _m.fRoTimes += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            // Wraps to zero instead of subtracting 3600, so the overshoot is dropped: 3590 plus a
            // step of 20 gives 3610 and becomes 0, not 10. A value such as 3599.5 is kept and
            // later truncated to 3599, so for non-negative steps the index MovBlt reads stays
            // within 0 to 3599.
            if (_m.fRoTimes > 3599f)
            {
                _m.fRoTimes = 0f;
            }
        }
    }
}
