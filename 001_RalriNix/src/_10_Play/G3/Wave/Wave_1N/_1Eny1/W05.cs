/*
 * Runs one wave of the 圆周向Braver1_左半圆8个 group, one frame per Draw. Init must run first to rebuild
 * the 0.2 delay timer and the one-slot IsNext array, and to reset the group and a combo tracker
 * sized from the group's EnyCount. On each frame the slot opens unless the wave is stopped. The
 * last listEN entry's time flag gates completion, the group is drawn while open, and every enemy's
 * path reports to the tracker.
 */
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._07_Wave.G3.PTP;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    public class W05 : WaveBase
    {
        圆周向Braver1_左半圆8个 w0;
        Combo_In_Wave cb0;

        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W05(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "5.2.";
            w0 = new 圆周向Braver1_左半圆8个(_hp, _spd, _prm, _score);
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
            // Nothing about completion happens until the final listEN entry sets its time flag.
            _2_LastChk(w0.listEN[w0.listEN.Count - 1].TimeChk);

            _3_Draw();

            _4_ScoreCombo();
        }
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
            // Indexes Count-4 through Count-1, so fewer than four entries in listEN would throw
            // here.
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
            // EnyCount bounds the loop while listEN is indexed, so listEN must have at least
            // EnyCount entries; each index doubles as the tracker slot.
            for (var c = 0; c < w0.EnyCount; c++)
            {
                tmpI = c;
                w0.listEN[c].ctrl.init.path.Combo(ref cb0, tmpI);
            }
        }
    }
}
