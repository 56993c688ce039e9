/*
 * Runs a single enemy group through a fixed per-call sequence. Init builds the Delay1 timer and a
 * one-slot IsNext array, then resets the group and the combo tracker. Each Draw call while IsOver
 * is false then runs BaseDraw, unlocks slot 0, checks for completion, draws the group and feeds
 * combos, in that order. The completion check does nothing until the group's last time check is
 * true. The combo tracker cb0 receives every enemy of the group, each under its list position.
 */
using RalriNix._07_Wave.G3.圆;
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1
{
    public class W00 : WaveBase
    {
        private const int EnyCount = 5;
        /// <summary>
        /// Sized by EnyCount with the fixed S00200 score, independent of the _score value passed to
        /// the constructor.
        /// </summary>
        private Combo_In_Wave cb0 = new Combo_In_Wave(Score.S00200, EnyCount);
        public _01_2顺 w0;
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W00(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "1.";
            // The literal 5 here is separate from EnyCount, which only sizes cb0.
            w0 = new _01_2顺(_hp, _spd, _prm, 5, _score);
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
        public void Draw()
        {
            if (IsOver)
            {
            }
            else
            {
                BaseDraw();
                _1_Chk1();
                _2_LastChk(w0.TimeCheck_Last);
                _3_Draw();
                _4_ScoreCombo();
            }
        }

        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.IsHp0);
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }

            tmpI = 0;
            if (!IsNext[tmpI]) { IsNext[tmpI] = true; }
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) { return; }

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) { w0.Draw(CName + tmpI.ToString()); } else
            {
                // 最后一个不需要 
            }
        }

        private void _4_ScoreCombo()
        {
            // Slot c is the enemy's list position, so a list of 5 enemies feeds slots 0 to 4 of
            // cb0, matching EnyCount.
            for(int c=0;c<w0.list.Count;c++)
            {
                tmpI = c;
                w0.list[c].ctrl.init.path.Combo(ref cb0, tmpI);
            }
        }
    }
}
