/*
 * Runs one three-member enemy group with an unscaled offset of 100 and tracks its combo score. The
 * constructor builds the group and then a counter sized by its EnyCount. Init must come before
 * Draw, because it creates IsNext and the completion delay. Each Draw call opens the one slot,
 * starts completion checks once w0.w2.TimeChk holds, draws the group and passes each member's path
 * the counter with index 0, 1 or 2.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W14 : WaveBase
    {
        private const float yAdj = 100.0f;
        private _07_Wave.G3.PTP._02三个右中上出现 w0;
        private _00_Hlp.Score.Combo_In_Wave cb0;

        public W14(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // Names drawn by this wave start with "2.", so the group is drawn as "2.0".
            base.CName = "2.";

            // yAdj is handed over without the AldeRen.Res.H factor.
            w0 = new _07_Wave.G3.PTP._02三个右中上出现(_hp, _spd, _prm, yAdj, _score);
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            base.BaseInit();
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
            // Both completion parts wait for the TimeChk gate. Before it holds, neither isCplt1
            // nor isCplt2 changes.
            base.isCplt1 = base.Delay1.Update(Cfg.ItvPlus);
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
