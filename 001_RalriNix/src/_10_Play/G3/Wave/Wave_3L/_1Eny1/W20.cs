/*
 * Drives a composite of six enemies, w0.w0 to w0.w5, that enter one after another, each slot
 * unlocked by the time check of the enemy before it. Every Draw call while IsOver is false runs
 * BaseDraw, the unlock chain, the completion check, the drawing and the combo scoring, in that
 * order. These steps share the IsNext flags and the tmpI index. Completion starts once the sixth
 * enemy's time check is true, and then looks at all six IsOver flags.
 */
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix._07_Wave.G3.PTP;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W20 : WaveBase
    {
        private _03六个依次出现两段 w0;
        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }
        private Combo_In_Wave cb0;

        public W20(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "4.";
            w0 = new _03六个依次出现两段(_hp, _spd, _prm, _score);
            // cb0 has to be created after w0, because its size is read from w0.EnyCount.
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();
            // The unlock chain, the drawing and the combo scoring use slots 0 to 5, so w0.EnyCount
            // must be at least 6.
            IsNext = new bool[w0.EnyCount];

            w0.Init();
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
                // The sixth enemy's time check gates completion, so Delay1 only runs once the last
                // enemy is in play.
                _2_LastChk(w0.w5.TimeChk);
                _3_Draw();
                _4_ScoreCombo();
            }
        }

        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0,
                w0.w3.IsHp0, w0.w4.IsHp0, w0.w5.IsHp0);
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }

            tmpI = 0;
            if (!IsNext[tmpI]) { IsNext[tmpI] = true; }

            tmpI++;
            // Slot 1 waits on enemy 0, slot 2 on enemy 1, and so on up to slot 5 on enemy 4. A
            // false result leaves every later slot locked for this call.
            if (!_1_Chk1_Sub(tmpI, w0.w0.TimeChk)) { return; }

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w1.TimeChk)) { return; }

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w2.TimeChk)) { return; }

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w3.TimeChk)) { return; }

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w4.TimeChk)) 
            {
                // 最后一个不需要 
            }
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) { return; }

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2,
                w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver,
                w0.w3.IsOver, w0.w4.IsOver, w0.w5.IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            // Labels run from 4.0 to 4.5. The first locked slot ends drawing, so enemies always
            // appear in order.
            if (IsNext[tmpI]) { w0.w0.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
            if (IsNext[tmpI]) { w0.w1.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
            if (IsNext[tmpI]) { w0.w2.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
            if (IsNext[tmpI]) { w0.w3.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
            if (IsNext[tmpI]) { w0.w4.Draw(CName + tmpI.ToString()); } else { return; }

            tmpI++;
            if (IsNext[tmpI]) { w0.w5.Draw(CName + tmpI.ToString()); } else
            {
                // 最后一个不需要 
            }
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Each enemy reports into cb0 under its own slot, from 0 to 5 in entry order, on every
            // call whether or not it has been drawn yet.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w0.w3.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w0.w4.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w0.w5.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
