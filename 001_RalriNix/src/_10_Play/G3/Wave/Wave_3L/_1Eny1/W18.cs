/*
 * Runs two ring groups whose twelve members appear one by one, alternating between the groups,
 * with a single combo counter shared across both. The four phase flags of the first group are
 * exposed, and that group is public. Init must run before Draw, because it sizes IsNext by the two
 * EnyCount values and restarts the delay. On each Draw call, slot 0 opens at once and each later
 * slot waits on the previous slot's member through _1_Chk1_Sub. Drawing walks the slots in that
 * same order and stops at the first closed one. Completion checks start once w0.w5.TimeChk holds.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W18 : WaveBase
    {
        /// <summary>
        /// Public, so callers can reach the first ring group directly.
        /// </summary>
        public _07_Wave.G3.圆._06_1逆 w0;
        private _07_Wave.G3.圆._06_2顺 w1;
        private _00_Hlp.Score.Combo_In_Wave cb0;

        /// <summary>
        /// All four flags come from w0; none are exposed for w1.
        /// </summary>
        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        /// <summary>
        /// r stays at 160, while the center's Y is scaled by AldeRen.Res.H to 40 * H.
        /// </summary>
        private float r = 160.0f;
        private Vector2 center = new Vector2(AldeRen.Res.ScrCenter.X, 40.0f * AldeRen.Res.H);

        public W18(float _hp, Vector2 _spd, float _prm, int _score)
        {
            base.CName = "2.";

            w0 = new _07_Wave.G3.圆._06_1逆(_hp, _spd, _prm, r, center, _score);
            w1 = new _07_Wave.G3.圆._06_2顺(_hp, _spd, _prm, r, center, _score);
            // One counter covers both groups, so its size is the sum of their EnyCount values.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount + w1.EnyCount);
        }
        public void Init()
        {
            base.BaseInit();
            base.Delay1 = new AldeRen.OTT(0.2f);
            base.Delay1.Init();
            // _1_Chk1 and _3_Draw index up to 11, so the two EnyCount values must add up to at
            // least 12.
            base.IsNext = new bool[w0.EnyCount + w1.EnyCount];
            w0.Init();
            w1.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (base.IsOver) return;
            base.BaseDraw();

            _1_Chk1();
            _2_LastChk(w0.w5.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        private void _0_ChkIsMiss() { _00_Hlp.IsMissChk.Chk(ref base.ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0, w0.w3.IsHp0, w0.w4.IsHp0, w0.w5.IsHp0, w1.w0.IsHp0, w1.w1.IsHp0, w1.w2.IsHp0, w1.w3.IsHp0, w1.w4.IsHp0, w1.w5.IsHp0); }
        private void _1_Chk1()
        {
            if (base.IsBraverCollToStopWave()) return;

            base.tmpI = 0;
            // Slot 0 opens at once. Each later slot k is offered with the TimeChk of the member
            // drawn in slot k-1. For example, slot 3 (w1.w1) waits on w0.w1.TimeChk, the member in
            // slot 2.
            if (!base.IsNext[base.tmpI]) base.IsNext[base.tmpI] = true; base.tmpI++;
            if (!_1_Chk1_Sub(base.tmpI, w0.w0.TimeChk)) return; base.tmpI++;
            if (!_1_Chk1_Sub(base.tmpI, w1.w0.TimeChk)) return; base.tmpI++;
            if (!_1_Chk1_Sub(base.tmpI, w0.w1.TimeChk)) return; base.tmpI++;
            if (!_1_Chk1_Sub(base.tmpI, w1.w1.TimeChk)) return; base.tmpI++;
            if (!_1_Chk1_Sub(base.tmpI, w0.w2.TimeChk)) return; base.tmpI++;
            if (!_1_Chk1_Sub(base.tmpI, w1.w2.TimeChk)) return; base.tmpI++;
            if (!_1_Chk1_Sub(base.tmpI, w0.w3.TimeChk)) return; base.tmpI++;
            if (!_1_Chk1_Sub(base.tmpI, w1.w3.TimeChk)) return; base.tmpI++;
            if (!_1_Chk1_Sub(base.tmpI, w0.w4.TimeChk)) return; base.tmpI++;
            if (!_1_Chk1_Sub(base.tmpI, w1.w4.TimeChk)) return; base.tmpI++;
            // The first false ends the chain for this call, so later slots stay unchecked until
            // the next call.
            if (!_1_Chk1_Sub(base.tmpI, w0.w5.TimeChk)) return;
        }
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            base.isCplt1 = base.Delay1.Update(Cfg.ItvPlus);
            // IsCplt.Chk receives the IsOver flags of w0's six members.
            AldeRen.IsCplt.Chk(ref base.isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver, w0.w3.IsOver, w0.w4.IsOver, w0.w5.IsOver);
        }
        private void _3_Draw()
        {
            base.tmpI = 0;
            // Members are drawn one by one and a closed slot ends drawing, so a member shows only
            // when every earlier slot is open. Slot 5, for example, draws w1.w2 under the name
            // "2.5".
            if (base.IsNext[base.tmpI]) w0.w0.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w1.w0.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w0.w1.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w1.w1.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w0.w2.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w1.w2.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w0.w3.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w1.w3.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w0.w4.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w1.w4.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w0.w5.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w1.w5.Draw(base.CName + base.tmpI.ToString()); else return;
        }
        private void _4_ScoreCombo()
        {
            // The index follows the slot order of _3_Draw, so each member's place in cb0 equals
            // its slot number.
            base.tmpI = 0;
            w0.w0.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w1.w0.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w1.w1.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w1.w2.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w3.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w1.w3.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w4.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w1.w4.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w5.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w1.w5.ctrl.init.path.Combo(ref cb0, base.tmpI);
        }
    }
}
