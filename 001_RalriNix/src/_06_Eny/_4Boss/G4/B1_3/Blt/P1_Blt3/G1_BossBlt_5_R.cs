/*
 * Fires a spiral of bullets from 39 emitters at a given position, each emitter having BNum launch
 * slots. Every emitter keeps a turning angle index. Init sets staggered starting angles, marks
 * every slot as not launched and clears the per-slot skip flags; it must run before drawing.
 * Draw_Eny and Draw_Boss differ only in how they advance the shared clock and what freezes it.
 * Both launch slot i for every emitter once the clock passes i * itv. MovBlt launches a slot on
 * its first call with the emitter's current angle as a fixed heading, then moves, draws and
 * collision-checks it. RoTimeCheck then steps the emitter's angle so later slots leave at new
 * headings.
 */
#region

using RalriNix._04_PtpHlp_Blt;
using RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt3.BltMov006;
using AldeRen;
using Microsoft.Xna.Framework;

#endregion

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt3
{
    public class G1_BossBlt_5_R
    {
        //fTimes:[0,6.25+∞]
        private float fTimes = 0;

        /// <summary>
        /// BNum is the slot count per emitter and the length of every IsStorm array. Slot i is due
        /// once fTimes exceeds i * itv, so the last slot (i = 31) waits until fTimes is above 6.82.
        /// </summary>
        private const int BNum = 32;
        private const float itv = 0.22f;
        /// <summary>
        /// roSpd multiplies the factor from MovTimeHlp in RoTimeCheck, and the product is
        /// subtracted from an emitter's fRoTimes on each call.
        /// </summary>
        private const float roSpd = 130;

        /// <summary>
        /// This is evaluated once when the object is built, so spd keeps the Res.W of that moment
        /// even if Res.W changes later. MovBlt multiplies it by Cfg.ItvPlus and a table direction
        /// component on every call; with Res.W = 1 a bullet moves 800 times that component times
        /// Cfg.ItvPlus per call.
        /// </summary>
        private float spd = 800 * Res.W;


        /// <summary>
        /// Each modelNN is paired with IsStormNN. The model holds Pos, fRo, intRo and fRoTimes for
        /// its BNum slots. A true entry in IsStormNN[i] makes both Draw methods skip slot i of that
        /// model entirely: no movement, drawing, collision check or angle step.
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
        /// model39 is the last emitter handled in each slot pass. Adding an emitter needs a new
        /// field pair plus matching lines in Init and in both Draw methods, because nothing
        /// iterates over the models generically.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model39 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm39 = new bool[BNum];

        public void Init()
        {
            // Only the clock is reset on this line; slot positions and skip flags are reset below.
            // fRo and intRo are left alone because MovBlt overwrites both whenever it relaunches a
            // slot.
            fTimes = 0;
            // Starting angle indexes come in thirteen groups of three. Within a group they are 10
            // apart and between groups 100 apart, running from 1201 for model34 up to 2421 for
            // model33.
            model34.fRoTimes = 1201;
            model35.fRoTimes = 1211;
            model36.fRoTimes = 1221;
            
            model37.fRoTimes = 1301;
            model38.fRoTimes = 1311;
            model39.fRoTimes = 1321;

            // model01 starts at 1401, after the two groups given to model34 through model39. The
            // order of these assignments has no effect; only the values matter.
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

            // The loop runs BNum times, and each pass marks slot c of all 39 emitters.
            for (int c = 0; c < BNum; c++)
            {
                // 9999 in X is the not-launched marker that MovBlt checks. Only X needs setting,
                // because a launch overwrites the whole vector with the spawn point. Without this,
                // a slot would move on from whatever Pos already held instead of starting at the
                // given position.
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
            // New arrays mean every slot starts unskipped. Any outside code holding a previous
            // IsStorm array no longer affects this object and must read the field again after
            // Init.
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

        #region 敌人攻击

        /// <summary>
        /// 绘制子弹;计算子弹; 判断Braver是否中弹
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0, bool _isOver)
        {
            //子弹列间隔时间(80px)
            if (!_isHp0 && !_isOver) fTimes += MovTimeHlp.TElps * 10;//1.1.3.1 BUG修正
            // Here the clock grows by MovTimeHlp.TElps * 10 per call and freezes while _isHp0 or
            // _isOver is true. Slots that have already launched keep moving anyway, because MovBlt
            // does not read fTimes. While the clock is still 0, slot 0 fails 0 > 0 and nothing is
            // drawn.
            for (int i = 0; i < BNum; i++)
            {

                // Thresholds rise with i, so the first slot that is not yet due ends the method.
                // For example, fTimes = 0.5 runs slots 0, 1 and 2 (thresholds 0, 0.22 and 0.44)
                // and stops at slot 3 (0.66).
                if (fTimes > i * itv)
                {
                    //绘制螺旋子弹
                    if (!IsStorm01[i])
                    {
                        // MovBlt runs before RoTimeCheck, so a slot launched now takes the angle
                        // from before this step. Both run once per due, unskipped slot, so in one
                        // call an emitter's angle steps down once for each such slot; with 5 due
                        // slots it turns five steps per call.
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
                    if (!IsStorm16[i])
                    {
                        MovBlt(i, _p, model16);
                        RoTimeCheck(model16);
                    }
                    if (!IsStorm17[i])
                    {
                        MovBlt(i, _p, model17);
                        RoTimeCheck(model17);
                    }
                    if (!IsStorm18[i])
                    {
                        MovBlt(i, _p, model18);
                        RoTimeCheck(model18);
                    }
                    if (!IsStorm19[i])
                    {
                        MovBlt(i, _p, model19);
                        RoTimeCheck(model19);
                    }
                    if (!IsStorm20[i])
                    {
                        MovBlt(i, _p, model20);
                        RoTimeCheck(model20);
                    }
                    if (!IsStorm21[i])
                    {
                        MovBlt(i, _p, model21);
                        RoTimeCheck(model21);
                    }
                    if (!IsStorm22[i])
                    {
                        MovBlt(i, _p, model22);
                        RoTimeCheck(model22);
                    }
                    if (!IsStorm23[i])
                    {
                        MovBlt(i, _p, model23);
                        RoTimeCheck(model23);
                    }
                    if (!IsStorm24[i])
                    {
                        MovBlt(i, _p, model24);
                        RoTimeCheck(model24);
                    }
                    if (!IsStorm25[i])
                    {
                        MovBlt(i, _p, model25);
                        RoTimeCheck(model25);
                    }
                    if (!IsStorm26[i])
                    {
                        MovBlt(i, _p, model26);
                        RoTimeCheck(model26);
                    }
                    if (!IsStorm27[i])
                    {
                        MovBlt(i, _p, model27);
                        RoTimeCheck(model27);
                    }
                    if (!IsStorm28[i])
                    {
                        MovBlt(i, _p, model28);
                        RoTimeCheck(model28);
                    }
                    if (!IsStorm29[i])
                    {
                        MovBlt(i, _p, model29);
                        RoTimeCheck(model29);
                    }
                    if (!IsStorm30[i])
                    {
                        MovBlt(i, _p, model30);
                        RoTimeCheck(model30);
                    }
                    if (!IsStorm31[i])
                    {
                        MovBlt(i, _p, model31);
                        RoTimeCheck(model31);
                    }
                    if (!IsStorm32[i])
                    {
                        MovBlt(i, _p, model32);
                        RoTimeCheck(model32);
                    }
                    if (!IsStorm33[i])
                    {
                        MovBlt(i, _p, model33);
                        RoTimeCheck(model33);
                    }
                    if (!IsStorm34[i])
                    {
                        // model34 to model39 are handled after model33 even though Init gives them
                        // the lowest starting angles. The order within a slot pass changes no
                        // emitter's result, since each call touches only its own model.
                        MovBlt(i, _p, model34);
                        RoTimeCheck(model34);
                    }
                    if (!IsStorm35[i])
                    {
                        MovBlt(i, _p, model35);
                        RoTimeCheck(model35);
                    }
                    if (!IsStorm36[i])
                    {
                        MovBlt(i, _p, model36);
                        RoTimeCheck(model36);
                    }
                    if (!IsStorm37[i])
                    {
                        MovBlt(i, _p, model37);
                        RoTimeCheck(model37);
                    }
                    if (!IsStorm38[i])
                    {
                        MovBlt(i, _p, model38);
                        RoTimeCheck(model38);
                    }
                    if (!IsStorm39[i])
                    {
                        // Every emitter handles slot i before the loop moves on to slot i + 1, so
                        // newly due slots across all 39 emitters launch in the same call.
                        MovBlt(i, _p, model39);
                        RoTimeCheck(model39);
                    }

                }
                //超时
                else return;
            }
        }

        #endregion

        #region BOSS攻击

        /// <summary>
        /// 绘制子弹;计算子弹; 判断Braver是否中弹
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            //子弹列间隔时间(80px)
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10;
            // Draw_Boss advances the clock by Cfg.ItvPlus / Res.W * 10, takes no _isOver flag, and
            // is frozen only by _isHp0. It shares fTimes and the models with Draw_Eny, so calling
            // both in one frame would advance the clock twice and move each launched slot twice.
            for (int i = 0; i < BNum; i++)
            {

                // For example, Cfg.ItvPlus = 0.016 with Res.W = 1 adds 0.16 per call. Slot 0 is
                // due after the first call, and slot 1 (threshold 0.22) becomes due on the second
                // call, when fTimes reaches 0.32.
                if (fTimes > i * itv)
                {
                    //绘制螺旋子弹
                    if (!IsStorm01[i])
                    {
                        // Setting IsStormNN[i] after a slot has launched leaves that bullet where
                        // it is, unmoved and undrawn, and removes its angle steps from its
                        // emitter. Clearing the flag resumes it from the same position, because X
                        // is no longer 9999.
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
                    if (!IsStorm16[i])
                    {
                        MovBlt(i, _p, model16);
                        RoTimeCheck(model16);
                    }
                    if (!IsStorm17[i])
                    {
                        MovBlt(i, _p, model17);
                        RoTimeCheck(model17);
                    }
                    if (!IsStorm18[i])
                    {
                        MovBlt(i, _p, model18);
                        RoTimeCheck(model18);
                    }
                    if (!IsStorm19[i])
                    {
                        MovBlt(i, _p, model19);
                        RoTimeCheck(model19);
                    }
                    if (!IsStorm20[i])
                    {
                        MovBlt(i, _p, model20);
                        RoTimeCheck(model20);
                    }
                    if (!IsStorm21[i])
                    {
                        MovBlt(i, _p, model21);
                        RoTimeCheck(model21);
                    }
                    if (!IsStorm22[i])
                    {
                        MovBlt(i, _p, model22);
                        RoTimeCheck(model22);
                    }
                    if (!IsStorm23[i])
                    {
                        MovBlt(i, _p, model23);
                        RoTimeCheck(model23);
                    }
                    if (!IsStorm24[i])
                    {
                        MovBlt(i, _p, model24);
                        RoTimeCheck(model24);
                    }
                    if (!IsStorm25[i])
                    {
                        MovBlt(i, _p, model25);
                        RoTimeCheck(model25);
                    }
                    if (!IsStorm26[i])
                    {
                        MovBlt(i, _p, model26);
                        RoTimeCheck(model26);
                    }
                    if (!IsStorm27[i])
                    {
                        MovBlt(i, _p, model27);
                        RoTimeCheck(model27);
                    }
                    if (!IsStorm28[i])
                    {
                        MovBlt(i, _p, model28);
                        RoTimeCheck(model28);
                    }
                    if (!IsStorm29[i])
                    {
                        MovBlt(i, _p, model29);
                        RoTimeCheck(model29);
                    }
                    if (!IsStorm30[i])
                    {
                        MovBlt(i, _p, model30);
                        RoTimeCheck(model30);
                    }
                    if (!IsStorm31[i])
                    {
                        MovBlt(i, _p, model31);
                        RoTimeCheck(model31);
                    }
                    if (!IsStorm32[i])
                    {
                        MovBlt(i, _p, model32);
                        RoTimeCheck(model32);
                    }
                    if (!IsStorm33[i])
                    {
                        MovBlt(i, _p, model33);
                        RoTimeCheck(model33);
                    }
                    if (!IsStorm34[i])
                    {
                        MovBlt(i, _p, model34);
                        RoTimeCheck(model34);
                    }
                    if (!IsStorm35[i])
                    {
                        MovBlt(i, _p, model35);
                        RoTimeCheck(model35);
                    }
                    if (!IsStorm36[i])
                    {
                        MovBlt(i, _p, model36);
                        RoTimeCheck(model36);
                    }
                    if (!IsStorm37[i])
                    {
                        MovBlt(i, _p, model37);
                        RoTimeCheck(model37);
                    }
                    if (!IsStorm38[i])
                    {
                        MovBlt(i, _p, model38);
                        RoTimeCheck(model38);
                    }
                    if (!IsStorm39[i])
                    {
                        MovBlt(i, _p, model39);
                        RoTimeCheck(model39);
                    }
                }
                //超时
                else return;
            }
        }

        #endregion

        /// <summary>
        /// Handles one slot of one emitter per call. Both the heading and the facing are fixed at
        /// launch. After that, every call adds one fixed step along the heading, so on-screen speed
        /// depends on how often the Draw method runs and on Cfg.ItvPlus.
        /// </summary>
        private void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            //当子弹出现时,才开始计算子弹位置
            if (_m.Pos[i].X == 9999)
            {
                //子弹初始位置
                _m.Pos[i] = _p;
                //子弹朝向
                _m.fRo[i] = -(Cir.c3600.ro[(int) _m.fRoTimes] + Cir.c0360.ro[90]);
                //子弹方向
                _m.intRo[i] = (int) _m.fRoTimes;
            }
            // The heading index is cast from fRoTimes at launch, so 1201.7 becomes 1201, and it
            // never changes afterwards. Each bullet therefore flies straight while later slots
            // leave at newer angles, which forms the spiral. Each call adds the table x and y at
            // that index times Cfg.ItvPlus and spd.
            _m.Pos[i].X += Cir.c3600.x[_m.intRo[i]]*Cfg.ItvPlus * spd;
            _m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]]*Cfg.ItvPlus * spd;

            //绘制
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);

            //判断是否中弹
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }

        /// <summary>
        /// Lowers an emitter's angle index by the factor from MovTimeHlp times roSpd; that factor
        /// depends on the player's bomb state and bomb type. Below 0 the index jumps to 3599
        /// instead of carrying the remainder: 2 minus a step of 5 gives -3 and then 3599, not 3597.
        /// </summary>
        private void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            //计算子弹
            _m.fRoTimes -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd; //1.1.3.1 BUG修正

            // The starting values from Init lie between 0 and 3599. As long as the step is not
            // negative, this reset keeps the index in that range, which MovBlt uses directly as a
            // Cir.c3600 table index.
            if (_m.fRoTimes < 0) _m.fRoTimes = 3599;
        }
    }
}
