/*
 * Runs one wave made of a single five-enemy group from the 圆 set, advanced one frame per Draw
 * call. Init must come first: it builds a 0.2 delay timer and a one-slot IsNext array, and resets
 * the group and its combo tracker. Each Draw opens the slot unless IsBraverCollToStopWave reports
 * a stop. Once the group's TimeCheck_Last is set, it ticks the delay and passes the group's
 * IsLastEnd to the completion check. It then draws the group and scores combos.
 */
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._07_Wave.G3.圆;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    public class W01 : WaveBase
    {
        /// <summary>
        /// Sizes both the enemy group and the combo tracker, so their slot counts stay equal.
        /// </summary>
        const int EnyCount = 5;

        public _02_1逆 w0;

        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        /// <summary>
        /// Takes Score.S00200 rather than the score argument given to the constructor.
        /// </summary>
        private Combo_In_Wave cb0 = new Combo_In_Wave(Score.S00200, EnyCount);

        public W01(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "2.";
            w0 = new _02_1逆(_hp, _spd, _prm, EnyCount, _score);
        }

        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f);
            Delay1.Init();

            // A new array starts false, so calling Init again closes the slot until the next Draw
            // opens it.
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
            _2_LastChk(w0.TimeCheck_Last);

            _3_Draw();

            _4_ScoreCombo();
        }
        //-------------------------------------------------------------
        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.list[w0.list.Count - 1].IsHp0);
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

            //最後の1つを倒した場合
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI);
        }

        private void _4_ScoreCombo()
        {
            for (var c = 0; c < w0.list.Count; c++)
            {
                tmpI = c;
                // Enemy c in the list reports into tracker slot c.
                w0.list[c].ctrl.init.path.Combo(ref cb0, tmpI);
            }
        }
    }
}
