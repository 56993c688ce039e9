/*
 * Runs a wave of six enemy groups, each of a distinct type and each scored through its own combo
 * counter. Init resets the six IsNext flags and initialises each group, followed by its counter.
 * Each Draw until IsOver updates the flags, runs the end check, draws the flagged groups and feeds
 * their paths to the counters, in that order. Groups are chained: _1_Chk1 handles group n through
 * _1_Chk1_Sub with the TimeChk of group n-1. As a result, w05's flag is handled only in the call
 * that receives w04's TimeChk.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_3L._1Eny1
{
    using L1直线一排子弹目标随Braver变化 = RalriNix._06_Eny._3C.G2.L1直线一排子弹目标随Braver变化;
    using L2直线一排子弹目标随Braver变化 = RalriNix._06_Eny._3C.G2.L2直线一排子弹目标随Braver变化;
    using L3直线一排子弹目标随Braver变化 = RalriNix._06_Eny._3C.G2.L3直线一排子弹目标随Braver变化;
    using L4直线一排子弹目标随Braver变化 = RalriNix._06_Eny._3C.G2.L4直线一排子弹目标随Braver变化;
    using L5直线一排子弹目标随Braver变化 = RalriNix._06_Eny._3C.G2.L5直线一排子弹目标随Braver变化;
    using L6直线一排子弹目标随Braver变化 = RalriNix._06_Eny._3C.G2.L6直线一排子弹目标随Braver变化;
    using Microsoft.Xna.Framework;
    using AldeRen;

    public class W02 : WaveBase
    {
        /// <summary>
        /// Six flags, one per group w00 to w05; _3_Draw reads all six indexes.
        /// </summary>
        private const int EnyCount = 6;

        /// <summary>
        /// Passed to every counter; it equals the 4 given to each EN below.
        /// </summary>
        private const int EnyCountSub = 4;

        private _00_Hlp.Score.Combo_In_Wave cb0 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        private _00_Hlp.Score.Combo_In_Wave cb1 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        private _00_Hlp.Score.Combo_In_Wave cb2 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        private _00_Hlp.Score.Combo_In_Wave cb3 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        private _00_Hlp.Score.Combo_In_Wave cb4 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        private _00_Hlp.Score.Combo_In_Wave cb5 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        /// <summary>
        /// Each of w00 to w05 is a separate enemy type, all built with the same arguments, 4 and
        /// 0f.
        /// </summary>
        private L1直线一排子弹目标随Braver变化.EN w00 = new L1直线一排子弹目标随Braver变化.EN(4, 0f);

        private L2直线一排子弹目标随Braver变化.EN w01 = new L2直线一排子弹目标随Braver变化.EN(4, 0f);

        private L3直线一排子弹目标随Braver变化.EN w02 = new L3直线一排子弹目标随Braver变化.EN(4, 0f);

        private L4直线一排子弹目标随Braver变化.EN w03 = new L4直线一排子弹目标随Braver变化.EN(4, 0f);

        private L5直线一排子弹目标随Braver变化.EN w04 = new L5直线一排子弹目标随Braver变化.EN(4, 0f);

        private L6直线一排子弹目标随Braver变化.EN w05 = new L6直线一排子弹目标随Braver变化.EN(4, 0f);

        public W02()
        {
            CName = "2.";
            // Lower than the 0.54 of W00 and W01; it reaches every group as prm1 × nextPrm, e.g.
            // 0.35 × 2 = 0.7.
            prm1 = 0.35f;
            Delay1 = new OTT(WaveDelay.g2_H_02);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();

            // All flags start false, so nothing draws until _1_Chk1 sets flag 0.
            IsNext = new bool[EnyCount];

            // Each group is set up before its counter is reset, pairing w0n with cbn.
            w00.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb0.Init();
            w01.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb1.Init();
            w02.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb2.Init();
            w03.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb3.Init();
            w04.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb4.Init();
            w05.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb5.Init();
        }

        public void Draw()
        {
            if (IsOver)
            {
                return;
            }
            BaseDraw();

            _1_Chk1();
            // The end check is gated on w02.TimeChk, the third of the six groups.
            _2_LastChk(w02.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            // Reads the last IsHp0 entry of each of the six groups; every IsHp0 array must be
            // non-empty, or Length - 1 is out of range.
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w00.IsHp0[w00.IsHp0.Length - 1]
                , w01.IsHp0[w01.IsHp0.Length - 1]
                , w02.IsHp0[w02.IsHp0.Length - 1]
                , w03.IsHp0[w03.IsHp0.Length - 1]
                , w04.IsHp0[w04.IsHp0.Length - 1]
                , w05.IsHp0[w05.IsHp0.Length - 1]);
        }

        /*_1_*/
        private void _1_Chk1()
        {
            // If this returns true the chain is skipped for the frame, but groups already flagged
            // keep drawing and scoring.
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            // Trace: on a frame where w00 and w01 report TimeChk true and w02 false, indexes 1 and
            // 2 get true inputs and index 3 gets false. If that call returns false, the method
            // returns and indexes 4 and 5 are not touched.
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) { return; }
        }

        /*_2_*/
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // isCplt2 combines the IsOver values of all six groups, not just w02.
            IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver, w04.IsOver, w05.IsOver);
        }

        /*_3_*/
        private void _3_Draw()
        {
            tmpI = 0;
            // Drawing walks the flags in order and stops at the first false one, so a later flag
            // that is set does not draw.
            if (IsNext[tmpI]) w00.Draw(CName + tmpI); else { return; }

            tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI); else { return; }

            tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI); else { return; }

            tmpI++;
            if (IsNext[tmpI]) w03.Draw(CName + tmpI); else { return; }

            tmpI++;
            if (IsNext[tmpI]) w04.Draw(CName + tmpI); else { return; }

            tmpI++;
            if (IsNext[tmpI]) w05.Draw(CName + tmpI); else { return; }
        }

        /*_4_*/
        private void _4_ScoreCombo()
        {
            // Each control's path reports with its index i into its own group's counter; cbN is
            // passed by ref so Combo can update the field.
            for (int i = 0; i < w00.listCtrl.Length; i++)
            {
                tmpI = i;
                w00.listCtrl[i].init.path.Combo(ref cb0, tmpI);
            }
            for (int i = 0; i < w01.listCtrl.Length; i++)
            {
                tmpI = i;
                w01.listCtrl[i].init.path.Combo(ref cb1, tmpI);
            }
            for (int i = 0; i < w02.listCtrl.Length; i++)
            {
                tmpI = i;
                w02.listCtrl[i].init.path.Combo(ref cb2, tmpI);
            }
            for (int i = 0; i < w03.listCtrl.Length; i++)
            {
                tmpI = i;
                w03.listCtrl[i].init.path.Combo(ref cb3, tmpI);
            }
            for (int i = 0; i < w04.listCtrl.Length; i++)
            {
                tmpI = i;
                w04.listCtrl[i].init.path.Combo(ref cb4, tmpI);
            }
            for (int i = 0; i < w05.listCtrl.Length; i++)
            {
                tmpI = i;
                w05.listCtrl[i].init.path.Combo(ref cb5, tmpI);
            }
        }

    }
}
