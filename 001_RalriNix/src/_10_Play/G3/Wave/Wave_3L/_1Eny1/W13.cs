/*
 * Runs one three-member enemy group whose vertical offset is 100 scaled by AldeRen.Res.H, and
 * tracks its combo score. The group's IsLastBegin flag is passed through to callers. Init must
 * come before Draw, since it creates IsNext and the completion delay. On each Draw call the single
 * slot is opened, completion is checked once the third member's TimeChk holds, the group is drawn
 * and each member's path gets the shared combo counter.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W13 : WaveBase
    {
        private const float yAdj = 100.0f;
        private _07_Wave.G3.PTP._02三个左中上出现 w0;
        private _00_Hlp.Score.Combo_In_Wave cb0;

        /// <summary>
        /// Reads straight from the group, so its value follows w0's state.
        /// </summary>
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W13(float _hp, Vector2 _spd, float _prm, int _score)
        {
            base.CName = "1.";

            // The offset is multiplied by AldeRen.Res.H, so 100 becomes 100 * H at the current
            // resolution.
            w0 = new _07_Wave.G3.PTP._02三个左中上出现(_hp, _spd, _prm, yAdj * AldeRen.Res.H, _score);
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            base.BaseInit();
            base.Delay1 = new AldeRen.OTT(0.2f);
            base.Delay1.Init();
            // One slot, index 0, is all that _1_Chk1 and _3_Draw touch.
            base.IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (base.IsOver) return;
            base.BaseDraw();

            _1_Chk1();
            _2_LastChk(w0.w2.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        private void _0_ChkIsMiss() { _00_Hlp.IsMissChk.Chk(ref base.ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0); }
        private void _1_Chk1()
        {
            if (base.IsBraverCollToStopWave()) return;

            base.tmpI = 0;
            if (!base.IsNext[base.tmpI]) base.IsNext[base.tmpI] = true;
        }
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            base.isCplt1 = base.Delay1.Update(Cfg.ItvPlus);
            // isCplt2 is updated in place through ref from the three members' IsOver flags.
            AldeRen.IsCplt.Chk(ref base.isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
        }
        private void _3_Draw()
        {
            base.tmpI = 0;
            if (base.IsNext[base.tmpI]) w0.Draw(base.CName + base.tmpI.ToString());
        }
        private void _4_ScoreCombo()
        {
            base.tmpI = 0;
            w0.w0.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, base.tmpI); base.tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, base.tmpI);
        }
    }
}
