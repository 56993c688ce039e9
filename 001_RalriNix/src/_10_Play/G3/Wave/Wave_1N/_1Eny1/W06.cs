/*
 * Runs one wave of the 圆周向Braver2 group, stepped once per Draw after Init has rebuilt the 0.2
 * delay timer and the one-slot IsNext array and reset the group and its combo tracker. The
 * tracker's size comes from the group's EnyCount. Each frame opens the slot unless the wave is
 * stopped, waits on the last listEN entry's time flag before checking completion, draws the group
 * while open, and passes every enemy's path to the tracker.
 */
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._07_Wave.G3.PTP;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    public class W06 : WaveBase
    {
        public 圆周向Braver2 w0;
        Combo_In_Wave cb0;

        public W06(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "6.";
            w0 = new 圆周向Braver2(_hp, _spd, _prm, _score);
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
            // The time flag of the last entry in listEN is what lets completion start.
            _2_LastChk(w0.listEN[w0.listEN.Count-1].TimeChk);

            _3_Draw();

            _4_ScoreCombo();
        }
        /// <summary>
        /// Passes through the group's own IsLastBegin.
        /// </summary>
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        //-------------------------------------------------------------
        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.IsHp0);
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
            // The last four entries are read, so listEN must contain at least four of them or this
            // throws.
            IsCplt.Chk(ref isCplt2,
                w0.listEN[w0.listEN.Count - 4].IsOver,
                w0.listEN[w0.listEN.Count - 3].IsOver,
                w0.listEN[w0.listEN.Count - 2].IsOver,
                w0.listEN[w0.listEN.Count - 1].IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI);
        }

        private void _4_ScoreCombo()
        {
            // listEN is indexed up to EnyCount - 1, so it must be at least that long; index c is
            // also the tracker slot.
            for (var c = 0; c < w0.EnyCount; c++)
            {
                tmpI = c;
                w0.listEN[c].ctrl.init.path.Combo(ref cb0, tmpI);
            }
        }
    }
}
