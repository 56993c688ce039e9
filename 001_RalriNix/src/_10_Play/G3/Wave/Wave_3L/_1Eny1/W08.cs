/*
 * Runs a three-member wave from w0, scoring its combo through cb0, which is sized by w0.EnyCount.
 * Init must run before Draw since it allocates IsNext and Delay1 and resets w0 and cb0. Draw
 * enables the group, checks completion after w0.w2 reports TimeChk, draws it as "7.2.0" and hands
 * members 0 to 2 to cb0. Unlike W07 and W09, this class exposes no IsLastBegin.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    /*
     * 
     *   wave : 三个出现在右上方
     * 
     */
    public class W08 : WaveBase
    {
        #region item

        _07_Wave.G3.PTP._01三个右上出现 w0; //3个敌
        _00_Hlp.Score.Combo_In_Wave cb0; // 3个怪

        #endregion

        public W08(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "7.2.";

            w0 = new _07_Wave.G3.PTP._01三个右上出现(_hp, _spd, _prm, _score);
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit();

            Delay1 = new AldeRen.OTT(0.2f); Delay1.Init();
            IsNext = new bool[1];

            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();

            _1_Chk1();
            // w0.w2 is taken as the final member, so completion work starts only once its TimeChk
            // is true.
            _2_LastChk(w0.w2.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0);
        }
        void _1_Chk1() // 一些包含awake
        {
            // A true result leaves IsNext[0] unchanged, which keeps the group undrawn if it was
            // never enabled.
            if (IsBraverCollToStopWave()) return;
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk) // 最后检查
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            AldeRen.IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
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
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
