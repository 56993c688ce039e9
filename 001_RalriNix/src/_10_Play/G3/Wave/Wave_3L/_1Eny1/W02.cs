/*
 * Runs one wave made of the group w0 and its four members w0.w0 to w0.w3, with cb0 tracking their
 * combo score. Init has to run before Draw: it creates Delay1 and the IsNext array and resets both
 * w0 and cb0, so calling Draw first would index a null array. Each Draw call enables the group,
 * starts the completion checks once the last member's TimeChk is true, draws the group and hands
 * every member's path to the combo counter.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W02 : WaveBase
    {
        #region item

        public _07_Wave.G3.PTP.往返向下_右左右左 w0;
        _00_Hlp.Score.Combo_In_Wave cb0;

        #endregion

        public W02(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "3.";

            w0 = new _07_Wave.G3.PTP.往返向下_右左右左(_hp, _spd, _prm, _score);
            // Unlike the sibling waves, the combo base score is a fixed AldeRen.Score value, not
            // _score; its slot count follows the group's EnyCount.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(0.2f);
            Delay1.Init();

            IsNext = new bool[1];

            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();

            _1_Chk1();
            _2_LastChk(w0.w3.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0, w0.w3.IsHp0);
        }
        void _1_Chk1() // 一些包含awake
        {
            // If this returns true, the flag keeps its old value, so on a first call nothing is
            // enabled and _3_Draw draws nothing.
            if (IsBraverCollToStopWave()) return;
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk) // 最后检查
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            AldeRen.IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver, w0.w3.IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else { }
        }
        void _4_ScoreCombo() // score combo
        {
            tmpI = 0;
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w3.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
