/*
 * Sets up and runs a one-enemy wave in which the enemy drops in from above the screen near the
 * left edge. Draw opens its slot, draws it, runs the closing delay once its TimeChk is true and
 * feeds its path into the combo.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using P1到达停留P2_360两组错位45_0 = RalriNix._06_Eny._3C.NoUse.P1到达停留P2_360两组错位45_0;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G2.Wave.Wave_2H._3Eny3
{
    public class W01 : WaveBase
    {
        #region m

        /// <summary>
        /// IsNext and the combo are sized 2, though only slot 0 is set and drawn here.
        /// </summary>
        const int EnyCount = 2;
        public P1到达停留P2_360两组错位45_0.EN w00 = new P1到达停留P2_360两组错位45_0.EN();
        Combo_In_Wave cb0 = new Combo_In_Wave(Score.S00300, EnyCount);
        public W01()
            : base()
        {
            CName = "0."; prm1 = 1.23F;

            Delay1 = new OTT(WaveDelay.g2_H_21);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            #region 本类
            IsNext = new bool[EnyCount];
            cb0.Init();
            // The enemy starts 30 units above the top and ends at y 101, while x moves only 1 unit
            // (170 to 171), so the path is nearly vertical.
            pBg = new Vector2((Res.WMin + 170f) * Res.W, -30f * Res.H);
            edPos = new Vector2((Res.WMin + 171f) * Res.W, 101f * Res.H);
            w00.Init(Hp.G2_转圈, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, Score.S00200);
            #endregion
        }
        #endregion
        #region d
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            _2_LastChk(w00.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0);
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            // The only slot opens as soon as the stop check passes, so the enemy is drawn on that
            // same call.
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Delay1 advances only after w00.TimeChk turns true.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w00.IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
}
