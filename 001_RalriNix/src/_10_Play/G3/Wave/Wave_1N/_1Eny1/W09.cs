/*
 * Runs one wave of the _01三个中上出现 group, which holds three enemies as w0, w1 and w2. Init rebuilds
 * the 0.2 delay timer and the one-slot IsNext array, and resets the group and a combo tracker
 * sized from the group's EnyCount. Draw then steps the wave once per frame. Each frame opens the
 * slot unless the wave is stopped, checks completion behind w2's time flag, draws the group while
 * open, and feeds every enemy to the tracker.
 */
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._07_Wave.G3.PTP;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    public class W09 : WaveBase
    {
        public _01三个中上出现 w0;
        Combo_In_Wave cb0;

        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W09(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "7.3.";
            w0 = new _01三个中上出现(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f);
            Delay1.Init();

            IsNext = new bool[1];
            w0.Init();

            cb0.Init();
        }
        //============================================================
        public void Draw()
        {
            if (IsOver)
                return;

            BaseDraw();

            _1_Chk1();
            // The completion check is held back until w2 reports its time flag.
            _2_LastChk(w0.w2.TimeChk);

            _3_Draw();

            _4_ScoreCombo();
        }
        //-------------------------------------------------------------
        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0);
        }
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave())
                return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // All three IsOver flags are then handed to the completion check together.
            IsCplt.Chk(ref isCplt2,
                w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI);
        }

        private void _4_ScoreCombo()
        {
            // The three enemies report into slots 0, 1 and 2 in member order.
            tmpI = 0;
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
