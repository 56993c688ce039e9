/*
 * Plays a wave of six distinct enemy groups in a chain, following the same flow as W02 in this
 * namespace with its own enemy types, prefix and delay. Init clears the flags and pairs each group
 * with a freshly reset counter. Every Draw until IsOver runs the flag update, end check, drawing
 * and scoring in that order. Flags set this frame therefore take effect in the same frame's
 * drawing.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_3L._1Eny1
{
    using R1直线一排子弹目标随Braver变化 = RalriNix._06_Eny._3C.G2.R1直线一排子弹目标随Braver变化;
    using R2直线一排子弹目标随Braver变化 = RalriNix._06_Eny._3C.G2.R2直线一排子弹目标随Braver变化;
    using R3直线一排子弹目标随Braver变化 = RalriNix._06_Eny._3C.G2.R3直线一排子弹目标随Braver变化;
    using R4直线一排子弹目标随Braver变化 = RalriNix._06_Eny._3C.G2.R4直线一排子弹目标随Braver变化;
    using R5直线一排子弹目标随Braver变化 = RalriNix._06_Eny._3C.G2.R5直线一排子弹目标随Braver变化;
    using R6直线一排子弹目标随Braver变化 = RalriNix._06_Eny._3C.G2.R6直线一排子弹目标随Braver变化;
    using Microsoft.Xna.Framework;
    using AldeRen;

    public class W03 : WaveBase
    {
        /// <summary>
        /// One flag per group; _1_Chk1 and _3_Draw use indexes 0 to 5.
        /// </summary>
        private const int EnyCount = 6;

        private const int EnyCountSub = 4;

        /// <summary>
        /// Six separate counters, one per group, each built with Score.S00200 and EnyCountSub.
        /// </summary>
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
        /// Every group type takes the same constructor arguments, 4 and 0f.
        /// </summary>
        private R1直线一排子弹目标随Braver变化.EN w00 = new R1直线一排子弹目标随Braver变化.EN(4, 0f);

        private R2直线一排子弹目标随Braver变化.EN w01 = new R2直线一排子弹目标随Braver变化.EN(4, 0f);

        private R3直线一排子弹目标随Braver变化.EN w02 = new R3直线一排子弹目标随Braver变化.EN(4, 0f);

        private R4直线一排子弹目标随Braver变化.EN w03 = new R4直线一排子弹目标随Braver变化.EN(4, 0f);

        private R5直线一排子弹目标随Braver变化.EN w04 = new R5直线一排子弹目标随Braver变化.EN(4, 0f);

        private R6直线一排子弹目标随Braver变化.EN w05 = new R6直线一排子弹目标随Braver变化.EN(4, 0f);

        public W03()
        {
            // Draw names are "3." plus the index, e.g. "3.5" for w05.
            CName = "3.";
            prm1 = 0.35f;
            Delay1 = new OTT(WaveDelay.g2_H_03);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();

            // Recreated on each Init, so a replayed wave starts with every group undrawn.
            IsNext = new bool[EnyCount];

            // Every group gets the same value, prm1 × nextPrm, e.g. 0.35 × 1 = 0.35, and a zero
            // position.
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
            // End-of-wave work runs only on frames where w02.TimeChk is true.
            _2_LastChk(w02.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            // Uses the last entry of each group's IsHp0; an empty array there would throw on
            // Length - 1.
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
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            // Index 0 is flagged directly; it is the only group not tied to a predecessor's
            // TimeChk.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            // Each index from 1 to 5 is handled with the previous group's TimeChk, and the first
            // false result from _1_Chk1_Sub skips the rest.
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
            // Delay1 moves on by Cfg.ItvPlus on each gated frame; isCplt2 reflects all six groups'
            // IsOver.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver, w04.IsOver, w05.IsOver);
        }

        /*_3_*/
        private void _3_Draw()
        {
            tmpI = 0;
            // A group draws only while every earlier flag is also set; the first false flag ends
            // drawing.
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

            tmpI++;
        }

        /*_4_*/
        private void _4_ScoreCombo()
        {
            // Scoring runs for every group's controls whether or not the group is flagged, each
            // into its own counter with index i.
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
