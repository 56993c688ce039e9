/*
 * Runs one group of six members whose slots open one after another, with one combo counter. The
 * group's four phase flags are forwarded to callers. Init must run before Draw, because it sizes
 * IsNext by w0.EnyCount and restarts the delay. On each Draw call, slot 0 opens at once and each
 * later slot is offered to _1_Chk1_Sub with the previous member's TimeChk. Drawing walks the slots
 * in order and stops at the first closed one. Completion checks wait for w0.w5.TimeChk and read
 * the IsOver flags of all six members.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W19 : WaveBase
    {
        private _07_Wave.G3.PTP._03六个依次出现两段 w0;
        private _00_Hlp.Score.Combo_In_Wave cb0;

        /// <summary>
        /// These read straight from w0 and change as the group advances.
        /// </summary>
        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        public W19(float _hp, Vector2 _spd, float _prm, int _score)
        {
            base.CName = "3.";

            w0 = new _07_Wave.G3.PTP._03六个依次出现两段(_hp, _spd, _prm, _score);
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            base.BaseInit();
            base.Delay1 = new AldeRen.OTT(0.2f);
            base.Delay1.Init();
            // The indexes reach 5 in _3_Draw, so w0.EnyCount must be at least 6.
            base.IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (base.IsOver) return;
            base.BaseDraw();

            _1_Chk1();
            // The last member's TimeChk gates the completion checks.
            _2_LastChk(w0.w5.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        private void _0_ChkIsMiss() { _00_Hlp.IsMissChk.Chk(ref base.ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0, w0.w3.IsHp0, w0.w4.IsHp0, w0.w5.IsHp0); }
        private void _1_Chk1()
        {
            if (base.IsBraverCollToStopWave()) return;

            base.tmpI = 0;
            if (!base.IsNext[base.tmpI]) base.IsNext[base.tmpI] = true; base.tmpI++;
            // Slot k is offered with w0.w(k-1).TimeChk; for example, slot 3 uses w0.w2.TimeChk.
            // The first false stops the chain for this call.
            if (!_1_Chk1_Sub(base.tmpI, w0.w0.TimeChk)) return; base.tmpI++;
            if (!_1_Chk1_Sub(base.tmpI, w0.w1.TimeChk)) return; base.tmpI++;
            if (!_1_Chk1_Sub(base.tmpI, w0.w2.TimeChk)) return; base.tmpI++;
            if (!_1_Chk1_Sub(base.tmpI, w0.w3.TimeChk)) return; base.tmpI++;
            if (!_1_Chk1_Sub(base.tmpI, w0.w4.TimeChk)) return;
        }
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            base.isCplt1 = base.Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref base.isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver, w0.w3.IsOver, w0.w4.IsOver, w0.w5.IsOver);
        }
        private void _3_Draw()
        {
            base.tmpI = 0;
            // A closed slot ends drawing. The names run from "3.0" to "3.5".
            if (base.IsNext[base.tmpI]) w0.w0.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w0.w1.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w0.w2.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w0.w3.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w0.w4.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w0.w5.Draw(base.CName + base.tmpI.ToString());
        }
        private void _4_ScoreCombo()
        {
            base.tmpI = 0;
            // Index i here is member wi's place in cb0.
            w0.w0.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w3.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w4.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w5.ctrl.init.path.Combo(ref cb0, base.tmpI);
        }
    }
}
