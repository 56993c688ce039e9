/*
 * Runs a wave whose group w0 keeps its members in listEN, with cb0 sized by w0.EnyCount. Init must
 * precede Draw because it creates IsNext and Delay1 and resets w0 and cb0. Draw enables the group,
 * waits for the final listEN entry's TimeChk before the completion checks, draws the group under
 * the name "5.1.0" and passes every member's path to cb0.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    /*
     * 
     *   wave : 右边半圆8个出现
     * 
     */
    public class W04 : WaveBase
    {
#region item

        _07_Wave.G3.PTP.圆周向Braver1_右半圆8个 w0; // 8 enemy
        _00_Hlp.Score.Combo_In_Wave cb0;// 8 enemy
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

#endregion

        public W04(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "5.1.";

            w0 = new _07_Wave.G3.PTP.圆周向Braver1_右半圆8个(_hp, _spd, _prm, _score);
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
            _2_LastChk(w0.listEN[w0.listEN.Count-1].TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.IsHp0);
        }
        void _1_Chk1() // 一些包含awake
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk) // 最后检查
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // Only the last four listEN entries feed the completion flag, so listEN needs at least
            // four items or these indices go negative and throw.
            AldeRen.IsCplt.Chk(ref isCplt2, w0.listEN[w0.listEN.Count-4].IsOver, w0.listEN[w0.listEN.Count - 3].IsOver, w0.listEN[w0.listEN.Count - 2].IsOver, w0.listEN[w0.listEN.Count - 1].IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else { }
        }
        void _4_ScoreCombo() // score combo
        {
            // Member c gets combo slot c, which assumes EnyCount does not exceed listEN.Count.
            for (int c = 0; c < w0.EnyCount; c++)
            {
                tmpI = c;
                w0.listEN[c].ctrl.init.path.Combo(ref cb0, tmpI);
            }
        }
    }
}
