/*
 * Runs two ring groups built with the same hit points, speed, radius, center and score, each with
 * its own combo counter. Init creates a two-slot IsNext and resets both groups and both counters,
 * so it must run before Draw. On each Draw call, slot 0 opens at once and slot 1 is offered to
 * _1_Chk1_Sub with w0.w5.TimeChk. Drawing walks the slots in order and stops at the first closed
 * one. Completion checks begin once w0.w5.TimeChk holds and read the IsOver flags of w0's members
 * w2 to w5.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W17 : WaveBase
    {
        private _07_Wave.G3.圆._06_1逆 w0;
        private _00_Hlp.Score.Combo_In_Wave cb0;
        private _07_Wave.G3.圆._06_2顺 w1;
        private _00_Hlp.Score.Combo_In_Wave cb1;

        /// <summary>
        /// Both groups share this radius and the center below.
        /// </summary>
        private float r = 160.0f;
        /// <summary>
        /// The center is the horizontal middle of the screen. Y is 40 * AldeRen.Res.H, so it scales
        /// with resolution while r stays 160.
        /// </summary>
        private Vector2 center = new Vector2(AldeRen.Res.ScrCenter.X, 40.0f * AldeRen.Res.H);

        public W17(float _hp, Vector2 _spd, float _prm, int _score)
        {
            base.CName = "1.";

            w0 = new _07_Wave.G3.圆._06_1逆(_hp, _spd, _prm, r, center, _score);
            w1 = new _07_Wave.G3.圆._06_2顺(_hp, _spd, _prm, r, center, _score);
            // Each group gets its own counter, sized by its own EnyCount.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
            cb1 = new _00_Hlp.Score.Combo_In_Wave(_score, w1.EnyCount);
        }
        public void Init()
        {
            base.BaseInit();
            base.Delay1 = new AldeRen.OTT(0.2f);
            base.Delay1.Init();
            base.IsNext = new bool[2];
            w0.Init();
            cb0.Init();
            w1.Init();
            cb1.Init();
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
            if (!base.IsNext[base.tmpI]) base.IsNext[base.tmpI] = true; base.tmpI++;
            // Slot 1 depends on w0.w5's TimeChk, and the return only ends this method.
            if (!_1_Chk1_Sub(base.tmpI, w0.w5.TimeChk)) return;
        }
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            base.isCplt1 = base.Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref base.isCplt2, w0.w2.IsOver, w0.w3.IsOver, w0.w4.IsOver, w0.w5.IsOver);
        }
        private void _3_Draw()
        {
            base.tmpI = 0;
            // If slot 0 is closed, w1 is not drawn either. Names come out as "1.0" and "1.1".
            if (base.IsNext[base.tmpI]) w0.Draw(base.CName + base.tmpI.ToString()); else return; base.tmpI++;
            if (base.IsNext[base.tmpI]) w1.Draw(base.CName + base.tmpI.ToString()); else return;
        }
        private void _4_ScoreCombo()
        {
            base.tmpI = 0;
            w0.w0.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w3.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w4.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w5.ctrl.init.path.Combo(ref cb0, base.tmpI);

            // The index restarts at 0 because w1's members count in cb1, not cb0.
            base.tmpI = 0;
            w1.w0.ctrl.init.path.Combo(ref cb1, base.tmpI); base.tmpI++;
            w1.w1.ctrl.init.path.Combo(ref cb1, base.tmpI); base.tmpI++;
            w1.w2.ctrl.init.path.Combo(ref cb1, base.tmpI); base.tmpI++;
            w1.w3.ctrl.init.path.Combo(ref cb1, base.tmpI); base.tmpI++;
            w1.w4.ctrl.init.path.Combo(ref cb1, base.tmpI); base.tmpI++;
            w1.w5.ctrl.init.path.Combo(ref cb1, base.tmpI);
        }
    }
}
