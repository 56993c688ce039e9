/*
 * Fires bullets from a given point in 39 models, each holding 32 slots and a turning launch angle
 * in fRoTimes. Init staggers the starting angles, marks every slot unspawned with X = 9999 and
 * clears the skip flags, so it must run first. Draw_Eny or Draw_Boss then advances the shared
 * timer fTimes. For each slot index due at c * 0.22, it calls MovBlt to spawn or move that slot in
 * every unskipped model, then RoTimeCheck to turn that model's angle. A bullet's heading is frozen
 * at spawn, so successive slots leave in different directions.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt3
{
    using AldeRen;

    using Microsoft.Xna.Framework;


    public class G1_BossBlt_5_R
    {
        /// <summary>
        /// Slot c of every model becomes due once this timer exceeds c * itv. Only Init resets it.
        /// A stopped timer prevents new slots but still moves the slots already due.
        /// </summary>
        float fTimes;
        /// <summary>
        /// Init and both Draw loops index every model's arrays and every flag array up to this
        /// count, so those sizes must stay equal to it.
        /// </summary>
        private const int BNum = 32;
        /// <summary>
        /// With 32 slots, the last slot is due once fTimes exceeds 31 * 0.22 = 6.82.
        /// </summary>
        private const float itv = 0.22f;        // 射击间隔

        /// <summary>
        /// This multiplies the per-call factor from MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt, and
        /// RoTimeCheck subtracts the product from a model's fRoTimes.
        /// </summary>
        private const float roSpd = 130f;
        /// <summary>
        /// The scale is computed once when the instance is built, so a later change of Res.W does
        /// not affect bullet speed.
        /// </summary>
        private float spd = 800 * Res.W;

        /// <summary>
        /// Each model pairs with the IsStorm array of the same number. Per slot, the model supplies
        /// Pos, fRo and intRo, and fRoTimes is a single angle shared by all its slots.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(BNum);
        /// <summary>
        /// A true entry makes both Draw methods skip MovBlt and RoTimeCheck for that slot of
        /// model01, so the slot is neither moved, drawn nor collision-checked.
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

        /// <summary>
        /// Adding a model needs a new field pair here, a start value in Init, a sentinel line and a
        /// flag reset in Init, and a block in each Draw method.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model39 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm39 = new bool[BNum];

        public void Init()
        {
            // Slot 0 needs fTimes above zero, so nothing appears until a Draw call raises the
            // timer.
            fTimes = 0f;
            // Start values come in 13 groups of three. Within a group the models start 10 apart,
            // and each group starts 100 above the previous one, so model34 to model36 begin
            // lowest, at 1201 to 1221.
            model34.fRoTimes = 1201f;
            model35.fRoTimes = 1211f;
            model36.fRoTimes = 1221f;

            model37.fRoTimes = 1301f;
            model38.fRoTimes = 1311f;
            model39.fRoTimes = 1321f;

            // Model numbering does not follow start order: model34 to model39 take the first two
            // groups, and model01 begins the third group at 1401.
            model01.fRoTimes = 1401f;
            model02.fRoTimes = 1411f;
            model03.fRoTimes = 1421f;

            model04.fRoTimes = 1501f;
            model05.fRoTimes = 1511f;
            model06.fRoTimes = 1521f;

            model07.fRoTimes = 1601f;
            model08.fRoTimes = 1611f;
            model09.fRoTimes = 1621f;

            model10.fRoTimes = 1701f;
            model11.fRoTimes = 1711f;
            model12.fRoTimes = 1721f;

            model13.fRoTimes = 1801f;
            model14.fRoTimes = 1811f;
            model15.fRoTimes = 1821f;

            model16.fRoTimes = 1901f;
            model17.fRoTimes = 1911f;
            model18.fRoTimes = 1921f;

            model19.fRoTimes = 2001f;
            model20.fRoTimes = 2011f;
            model21.fRoTimes = 2021f;

            model22.fRoTimes = 2101f;
            model23.fRoTimes = 2111f;
            model24.fRoTimes = 2121f;

            model25.fRoTimes = 2201f;
            model26.fRoTimes = 2211f;
            model27.fRoTimes = 2221f;

            model28.fRoTimes = 2301f;
            model29.fRoTimes = 2311f;
            model30.fRoTimes = 2321f;

            // The highest start value is 2421. Every start stays below 3600 and only decreases
            // afterwards, so (int)fRoTimes stays within the 0 to 3599 range that RoTimeCheck
            // keeps.
            model31.fRoTimes = 2401f;
            model32.fRoTimes = 2411f;
            model33.fRoTimes = 2421f;

            // MovBlt tests X against exactly 9999, so each slot is placed at the launch point on
            // its first move after Init. Only X is written here, and Y is overwritten at spawn.
            for (int c = 0; c < BNum; c++)
            {
                model01.Pos[c].X = 9999f;
                model02.Pos[c].X = 9999f;
                model03.Pos[c].X = 9999f;
                model04.Pos[c].X = 9999f;
                model05.Pos[c].X = 9999f;
                model06.Pos[c].X = 9999f;
                model07.Pos[c].X = 9999f;
                model08.Pos[c].X = 9999f;
                model09.Pos[c].X = 9999f;
                model10.Pos[c].X = 9999f;
                model11.Pos[c].X = 9999f;
                model12.Pos[c].X = 9999f;
                model13.Pos[c].X = 9999f;
                model14.Pos[c].X = 9999f;
                model15.Pos[c].X = 9999f;
                model16.Pos[c].X = 9999f;
                model17.Pos[c].X = 9999f;
                model18.Pos[c].X = 9999f;
                model19.Pos[c].X = 9999f;
                model20.Pos[c].X = 9999f;
                model21.Pos[c].X = 9999f;
                model22.Pos[c].X = 9999f;
                model23.Pos[c].X = 9999f;
                model24.Pos[c].X = 9999f;
                model25.Pos[c].X = 9999f;
                model26.Pos[c].X = 9999f;
                model27.Pos[c].X = 9999f;
                model28.Pos[c].X = 9999f;
                model29.Pos[c].X = 9999f;
                model30.Pos[c].X = 9999f;
                model31.Pos[c].X = 9999f;
                model32.Pos[c].X = 9999f;
                model33.Pos[c].X = 9999f;
                model34.Pos[c].X = 9999f;
                model35.Pos[c].X = 9999f;
                model36.Pos[c].X = 9999f;
                model37.Pos[c].X = 9999f;
                model38.Pos[c].X = 9999f;
                model39.Pos[c].X = 9999f;
            }

            // These are new arrays, not cleared old ones. Every flag starts false, and any outside
            // reference to a previous array no longer affects drawing.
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
        /// The timer here grows by MovTimeHlp.TElps times 10 and stops while either _isHp0 or
        /// _isOver is true.
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0, bool _isOver)
        {
            // Because of the factor 10, slot c becomes due once the summed TElps passes c * 0.022;
            // for example, slot 5 is due after 0.11.
            if (!(_isHp0 | _isOver)) fTimes += MovTimeHlp.TElps * 10f;

            // Thresholds grow with c, so the first slot that is not yet due ends the call. For
            // example, fTimes 0.5 makes slots 0, 1 and 2 due (0, 0.22, 0.44) and returns at slot 3
            // (0.66).
            for (int c = 0; c < BNum; c++)
            {
                if (this.fTimes > c * G1_BossBlt_5_R.itv)
                {
                    // RoTimeCheck runs once per due, unskipped slot, so a model's angle turns once
                    // for each due slot in every call. With three slots due, fRoTimes falls by
                    // three steps in one frame, and the turn grows as more slots come due.
                    if (!this.IsStorm01[c])
                    {
                        MovBlt(c, _p, model01);
                        RoTimeCheck(model01);
                    }
                    if (!this.IsStorm02[c])
                    {
                        MovBlt(c, _p, model02);
                        RoTimeCheck(model02);
                    }
                    if (!this.IsStorm03[c])
                    {
                        MovBlt(c, _p, model03);
                        RoTimeCheck(model03);
                    }
                    if (!this.IsStorm04[c])
                    {
                        MovBlt(c, _p, model04);
                        RoTimeCheck(model04);
                    }
                    if (!this.IsStorm05[c])
                    {
                        MovBlt(c, _p, model05);
                        RoTimeCheck(model05);
                    }
                    if (!this.IsStorm06[c])
                    {
                        MovBlt(c, _p, model06);
                        RoTimeCheck(model06);
                    }
                    if (!this.IsStorm07[c])
                    {
                        MovBlt(c, _p, model07);
                        RoTimeCheck(model07);
                    }
                    if (!this.IsStorm08[c])
                    {
                        MovBlt(c, _p, model08);
                        RoTimeCheck(model08);
                    }
                    if (!this.IsStorm09[c])
                    {
                        MovBlt(c, _p, model09);
                        RoTimeCheck(model09);
                    }
                    if (!this.IsStorm10[c])
                    {
                        MovBlt(c, _p, model10);
                        RoTimeCheck(model10);
                    }
                    if (!this.IsStorm11[c])
                    {
                        MovBlt(c, _p, model11);
                        RoTimeCheck(model11);
                    }
                    if (!this.IsStorm12[c])
                    {
                        MovBlt(c, _p, model12);
                        RoTimeCheck(model12);
                    }
                    // Models share no state except the timer, so the order of these blocks affects
                    // only the order of draw and collision calls for a slot.
                    if (!this.IsStorm13[c])
                    {
                        MovBlt(c, _p, model13);
                        RoTimeCheck(model13);
                    }
                    if (!this.IsStorm14[c])
                    {
                        MovBlt(c, _p, model14);
                        RoTimeCheck(model14);
                    }
                    if (!this.IsStorm15[c])
                    {
                        MovBlt(c, _p, model15);
                        RoTimeCheck(model15);
                    }
                    if (!this.IsStorm16[c])
                    {
                        MovBlt(c, _p, model16);
                        RoTimeCheck(model16);
                    }
                    if (!this.IsStorm17[c])
                    {
                        MovBlt(c, _p, model17);
                        RoTimeCheck(model17);
                    }
                    if (!this.IsStorm18[c])
                    {
                        MovBlt(c, _p, model18);
                        RoTimeCheck(model18);
                    }
                    if (!this.IsStorm19[c])
                    {
                        MovBlt(c, _p, model19);
                        RoTimeCheck(model19);
                    }
                    if (!this.IsStorm20[c])
                    {
                        MovBlt(c, _p, model20);
                        RoTimeCheck(model20);
                    }
                    if (!this.IsStorm21[c])
                    {
                        MovBlt(c, _p, model21);
                        RoTimeCheck(model21);
                    }
                    if (!this.IsStorm22[c])
                    {
                        MovBlt(c, _p, model22);
                        RoTimeCheck(model22);
                    }
                    if (!this.IsStorm23[c])
                    {
                        MovBlt(c, _p, model23);
                        RoTimeCheck(model23);
                    }
                    if (!this.IsStorm24[c])
                    {
                        MovBlt(c, _p, model24);
                        RoTimeCheck(model24);
                    }
                    if (!this.IsStorm25[c])
                    {
                        MovBlt(c, _p, model25);
                        RoTimeCheck(model25);
                    }
                    if (!this.IsStorm26[c])
                    {
                        MovBlt(c, _p, model26);
                        RoTimeCheck(model26);
                    }
                    if (!this.IsStorm27[c])
                    {
                        MovBlt(c, _p, model27);
                        RoTimeCheck(model27);
                    }
                    if (!this.IsStorm28[c])
                    {
                        MovBlt(c, _p, model28);
                        RoTimeCheck(model28);
                    }
                    if (!this.IsStorm29[c])
                    {
                        MovBlt(c, _p, model29);
                        RoTimeCheck(model29);
                    }
                    if (!this.IsStorm30[c])
                    {
                        MovBlt(c, _p, model30);
                        RoTimeCheck(model30);
                    }
                    if (!this.IsStorm31[c])
                    {
                        MovBlt(c, _p, model31);
                        RoTimeCheck(model31);
                    }
                    if (!this.IsStorm32[c])
                    {
                        MovBlt(c, _p, model32);
                        RoTimeCheck(model32);
                    }
                    if (!this.IsStorm33[c])
                    {
                        MovBlt(c, _p, model33);
                        RoTimeCheck(model33);
                    }
                    // model34 to model39 come last here even though their start angles are the
                    // lowest; only Init sets start order.
                    if (!this.IsStorm34[c])
                    {
                        MovBlt(c, _p, model34);
                        RoTimeCheck(model34);
                    }
                    if (!this.IsStorm35[c])
                    {
                        MovBlt(c, _p, model35);
                        RoTimeCheck(model35);
                    }
                    if (!this.IsStorm36[c])
                    {
                        MovBlt(c, _p, model36);
                        RoTimeCheck(model36);
                    }
                    if (!this.IsStorm37[c])
                    {
                        MovBlt(c, _p, model37);
                        RoTimeCheck(model37);
                    }
                    if (!this.IsStorm38[c])
                    {
                        MovBlt(c, _p, model38);
                        RoTimeCheck(model38);
                    }
                    if (!this.IsStorm39[c])
                    {
                        MovBlt(c, _p, model39);
                        RoTimeCheck(model39);
                    }
                }
                else
                {
                    // Leaving here skips every higher slot for this call; none of them can be due
                    // while this one is not.
                    return;
                }
            }
        }
        /// <summary>
        /// This is the same slot processing as Draw_Eny with a different timer source, and only
        /// _isHp0 stops it. Both methods add to the same fTimes, so calling both in one frame would
        /// advance the timer twice.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            // Dividing by Res.W makes the timer slower at larger scales. With Res.W 2 it advances
            // half as far per Cfg.ItvPlus as with Res.W 1, so slot spacing depends on Res.W here
            // but not in Draw_Eny.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10f;

            for (int c = 0; c < BNum; c++)
            {
                if (this.fTimes > c * G1_BossBlt_5_R.itv)
                {
                    // Each block repeats the Draw_Eny pattern: skip if the model's flag for slot c
                    // is set; otherwise spawn or move the slot, then turn the model's angle.
                    if (!this.IsStorm01[c])
                    {
                        MovBlt(c, _p, model01);
                        RoTimeCheck(model01);
                    }
                    if (!this.IsStorm02[c])
                    {
                        MovBlt(c, _p, model02);
                        RoTimeCheck(model02);
                    }
                    if (!this.IsStorm03[c])
                    {
                        MovBlt(c, _p, model03);
                        RoTimeCheck(model03);
                    }
                    if (!this.IsStorm04[c])
                    {
                        MovBlt(c, _p, model04);
                        RoTimeCheck(model04);
                    }
                    if (!this.IsStorm05[c])
                    {
                        MovBlt(c, _p, model05);
                        RoTimeCheck(model05);
                    }
                    if (!this.IsStorm06[c])
                    {
                        MovBlt(c, _p, model06);
                        RoTimeCheck(model06);
                    }
                    if (!this.IsStorm07[c])
                    {
                        MovBlt(c, _p, model07);
                        RoTimeCheck(model07);
                    }
                    if (!this.IsStorm08[c])
                    {
                        MovBlt(c, _p, model08);
                        RoTimeCheck(model08);
                    }
                    if (!this.IsStorm09[c])
                    {
                        MovBlt(c, _p, model09);
                        RoTimeCheck(model09);
                    }
                    if (!this.IsStorm10[c])
                    {
                        MovBlt(c, _p, model10);
                        RoTimeCheck(model10);
                    }
                    if (!this.IsStorm11[c])
                    {
                        MovBlt(c, _p, model11);
                        RoTimeCheck(model11);
                    }
                    if (!this.IsStorm12[c])
                    {
                        MovBlt(c, _p, model12);
                        RoTimeCheck(model12);
                    }
                    if (!this.IsStorm13[c])
                    {
                        MovBlt(c, _p, model13);
                        RoTimeCheck(model13);
                    }
                    if (!this.IsStorm14[c])
                    {
                        MovBlt(c, _p, model14);
                        RoTimeCheck(model14);
                    }
                    if (!this.IsStorm15[c])
                    {
                        MovBlt(c, _p, model15);
                        RoTimeCheck(model15);
                    }
                    if (!this.IsStorm16[c])
                    {
                        MovBlt(c, _p, model16);
                        RoTimeCheck(model16);
                    }
                    if (!this.IsStorm17[c])
                    {
                        MovBlt(c, _p, model17);
                        RoTimeCheck(model17);
                    }
                    if (!this.IsStorm18[c])
                    {
                        MovBlt(c, _p, model18);
                        RoTimeCheck(model18);
                    }
                    if (!this.IsStorm19[c])
                    {
                        MovBlt(c, _p, model19);
                        RoTimeCheck(model19);
                    }
                    if (!this.IsStorm20[c])
                    {
                        MovBlt(c, _p, model20);
                        RoTimeCheck(model20);
                    }
                    if (!this.IsStorm21[c])
                    {
                        MovBlt(c, _p, model21);
                        RoTimeCheck(model21);
                    }
                    if (!this.IsStorm22[c])
                    {
                        MovBlt(c, _p, model22);
                        RoTimeCheck(model22);
                    }
                    if (!this.IsStorm23[c])
                    {
                        MovBlt(c, _p, model23);
                        RoTimeCheck(model23);
                    }
                    if (!this.IsStorm24[c])
                    {
                        MovBlt(c, _p, model24);
                        RoTimeCheck(model24);
                    }
                    if (!this.IsStorm25[c])
                    {
                        MovBlt(c, _p, model25);
                        RoTimeCheck(model25);
                    }
                    if (!this.IsStorm26[c])
                    {
                        MovBlt(c, _p, model26);
                        RoTimeCheck(model26);
                    }
                    if (!this.IsStorm27[c])
                    {
                        MovBlt(c, _p, model27);
                        RoTimeCheck(model27);
                    }
                    if (!this.IsStorm28[c])
                    {
                        MovBlt(c, _p, model28);
                        RoTimeCheck(model28);
                    }
                    if (!this.IsStorm29[c])
                    {
                        MovBlt(c, _p, model29);
                        RoTimeCheck(model29);
                    }
                    if (!this.IsStorm30[c])
                    {
                        MovBlt(c, _p, model30);
                        RoTimeCheck(model30);
                    }
                    if (!this.IsStorm31[c])
                    {
                        MovBlt(c, _p, model31);
                        RoTimeCheck(model31);
                    }
                    if (!this.IsStorm32[c])
                    {
                        MovBlt(c, _p, model32);
                        RoTimeCheck(model32);
                    }
                    if (!this.IsStorm33[c])
                    {
                        MovBlt(c, _p, model33);
                        RoTimeCheck(model33);
                    }
                    if (!this.IsStorm34[c])
                    {
                        MovBlt(c, _p, model34);
                        RoTimeCheck(model34);
                    }
                    if (!this.IsStorm35[c])
                    {
                        MovBlt(c, _p, model35);
                        RoTimeCheck(model35);
                    }
                    if (!this.IsStorm36[c])
                    {
                        MovBlt(c, _p, model36);
                        RoTimeCheck(model36);
                    }
                    if (!this.IsStorm37[c])
                    {
                        MovBlt(c, _p, model37);
                        RoTimeCheck(model37);
                    }
                    if (!this.IsStorm38[c])
                    {
                        MovBlt(c, _p, model38);
                        RoTimeCheck(model38);
                    }
                    if (!this.IsStorm39[c])
                    {
                        MovBlt(c, _p, model39);
                        RoTimeCheck(model39);
                    }
                }
                else
                {
                    return;
                }
            }
        }


        /// <summary>
        /// The launch point _p is used only while the slot holds the X = 9999 sentinel. After
        /// spawning, the bullet ignores later values of _p and does not follow a moving source.
        /// </summary>
        private void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            if (_m.Pos[i].X == 9999f)
            {
                _m.Pos[i] = _p;
                // The sprite rotation is fixed at spawn as the negated sum of the model's current
                // angle entry and the c0360 entry at 90. It is never updated in flight.
                _m.fRo[i] = -(AldeRen.Cir.c3600.ro[(int)_m.fRoTimes] + AldeRen.Cir.c0360.ro[90]);
                // Truncating fRoTimes freezes this slot's direction index. The model keeps turning
                // afterwards, so the next slot to spawn gets a different index.
                _m.intRo[i] = (int)_m.fRoTimes;
            }
            // Each call moves the bullet by the direction table entry times Cfg.ItvPlus times spd.
            // For example, an x entry of 0.5 with Cfg.ItvPlus 0.016 and spd 800 (Res.W 1) moves it
            // 6.4 units.
            _m.Pos[i].X += AldeRen.Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += AldeRen.Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;

            // Drawing and the collision call both use the position after this call's step, so they
            // always agree on where the bullet is.
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }

        /// <summary>
        /// Turns one model's launch angle by one step and wraps it, once per due, unskipped slot.
        /// </summary>
        private void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            // The step is the helper's factor, which depends on bomb state and type, times 130.
            // For example, a factor of 0.016 lowers fRoTimes by 2.08.
            _m.fRoTimes -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            // Below zero the angle jumps to 3599 and the overshoot is dropped: from 1.0 with a
            // step of 2.08 it becomes 3599, not 3598.92. This keeps the truncated index that
            // MovBlt uses for table lookups between 0 and 3599.
            if (_m.fRoTimes < 0f) _m.fRoTimes = 3599;
        }
    }
}
