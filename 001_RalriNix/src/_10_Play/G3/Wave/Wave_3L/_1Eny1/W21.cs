/*
 * Drives six groups that alternate between three-enemy and two-enemy formations, fifteen enemies
 * in all, shown one group at a time as their IsNext slots unlock. Each Draw call while IsOver is
 * false runs BaseDraw, the unlock chain, the completion check, the drawing and the combo scoring,
 * in that order. Completion waits for the second enemy of the last group, then checks the first
 * enemy of each group. Combo scoring walks all fifteen enemies into a single tracker.
 */
using RalriNix._07_Wave.G3.PTP;
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W21 : WaveBase
    {
        /// <summary>
        /// Counts groups, not enemies; it sizes IsNext, while the combo is sized for the 15
        /// slots 0 to 14 that _4_ScoreCombo uses.
        /// </summary>
        private const int EnyCount = 6;

        /// <summary>
        /// w0, w2 and w4 hold three enemies each, and w1, w3 and w5 hold two, so the group sizes
        /// run 3, 2, 3, 2, 3, 2.
        /// </summary>
        private _04三向下直行 w0;
        private _04三向下直行 w2;
        private _04三向下直行 w4;

        private _04二向下直行 w1;
        private _04二向下直行 w3;
        private _04二向下直行 w5;

        public bool IsLastBegin { get { return w5.IsLastBegin; } }
        private Combo_In_Wave cb0;

        public W21(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "4.";
            w0 = new _04三向下直行(_hp, _spd, _prm, _score);
            w1 = new _04二向下直行(_hp, _spd, _prm, _score);
            w2 = new _04三向下直行(_hp, _spd, _prm, _score);
            w3 = new _04二向下直行(_hp, _spd, _prm, _score);
            w4 = new _04三向下直行(_hp, _spd, _prm, _score);
            w5 = new _04二向下直行(_hp, _spd, _prm, _score);
            // 15 is 3+2+3+2+3+2, one combo slot per enemy across all six groups.
            cb0 = new Combo_In_Wave(_score, 15);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();
            IsNext = new bool[EnyCount];

            w0.Init();
            w1.Init();
            w2.Init();
            w3.Init();
            w4.Init();
            w5.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver)
            {
            }
            else
            {
                BaseDraw();
                _1_Chk1();
                // The gate is the second enemy of the final two-enemy group.
                _2_LastChk(w5.w1.TimeChk);
                _3_Draw();
                _4_ScoreCombo();
            }
        }

        private void _0_ChkIsMiss()
        {
            // Lists all fifteen enemies, group by group, in the same order as the combo slots.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0,
                w1.w0.IsHp0, w1.w1.IsHp0,
                w2.w0.IsHp0, w2.w1.IsHp0, w2.w2.IsHp0,
                w3.w0.IsHp0, w3.w1.IsHp0,
                w4.w0.IsHp0, w4.w1.IsHp0, w4.w2.IsHp0,
                w5.w0.IsHp0, w5.w1.IsHp0);
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }

            tmpI = 0;
            if (!IsNext[tmpI]) { IsNext[tmpI] = true; }

            // Each group is unlocked by the time check of the first enemy of the group before it,
            // unlike W20, which chains on the previous enemy.
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w0.TimeChk)) { return; }

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w1.w0.TimeChk)) { return; }

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w2.w0.TimeChk)) { return; }

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w3.w0.TimeChk)) { return; }

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w4.w0.TimeChk)) 
            {
                // 最后一个不需要 
            }
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) { return; }

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Only the first enemy of each group is passed, so other enemies in a group do not
            // hold up completion.
            IsCplt.Chk(ref isCplt2,
                w0.w0.IsOver, w1.w0.IsOver, w2.w0.IsOver,
                w3.w0.IsOver, w4.w0.IsOver, w5.w0.IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            // Labels run from 4.0 to 4.5, one per group. Drawing stops at the first locked group.
            if (IsNext[tmpI]) { w0.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
            if (IsNext[tmpI]) { w1.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
            if (IsNext[tmpI]) { w2.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
            if (IsNext[tmpI]) { w3.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
            if (IsNext[tmpI]) { w4.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
            if (IsNext[tmpI]) { w5.Draw(CName + tmpI.ToString()); } else
            {
                // 最后一个不需要 
            }
        }

        private void _4_ScoreCombo()
        {
            // Slots follow group order. w0 takes 0 to 2, w1 takes 3 and 4, w2 takes 5 to 7, w3
            // takes 8 and 9, w4 takes 10 to 12, and w5 takes 13 and 14.
            tmpI = 0;
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            w1.w0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w1.w1.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            w2.w0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w2.w1.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w2.w2.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            w3.w0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w3.w1.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            w4.w0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w4.w1.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w4.w2.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;

            // The last two slots, 13 and 14, are the top of the 15 that cb0 was sized for.
            w5.w0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w5.w1.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
