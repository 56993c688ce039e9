/*
 * Runs one enemy group of three members, built with a vertical offset scaled by AldeRen.Res.H, and
 * tracks its combo score. The constructor builds the group and then a combo counter sized by the
 * group's EnyCount. Init must run before Draw, because it creates IsNext and the delay that Draw
 * reads. Each Draw call opens the group's single slot, starts completion checks once the third
 * member's TimeChk holds, draws the group and hands each member's path the shared counter.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W11 : WaveBase
    {
        private const float yAdj = 50.0f;
        private _07_Wave.G3.PTP._02三个左中上出现 w0;
        private _00_Hlp.Score.Combo_In_Wave cb0;

        public W11(float _hp, Vector2 _spd, float _prm, int _score)
        {
            base.CName = "1.";

            // The vertical offset is multiplied by AldeRen.Res.H, so 50 becomes 50 * H at the
            // current resolution.
            w0 = new _07_Wave.G3.PTP._02三个左中上出现(_hp, _spd, _prm, yAdj * AldeRen.Res.H, _score);
            // cb0 reads w0.EnyCount, so w0 has to be built first.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            base.BaseInit();
            // A fresh OTT on every Init restarts the completion delay.
            base.Delay1 = new AldeRen.OTT(0.2f);
            base.Delay1.Init();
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
            AldeRen.IsCplt.Chk(ref base.isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
        }
        private void _3_Draw()
        {
            base.tmpI = 0;
            // The drawn name joins CName and the slot index, here "1." + "0" = "1.0".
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
