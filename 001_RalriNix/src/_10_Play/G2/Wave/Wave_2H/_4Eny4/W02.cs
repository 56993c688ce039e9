/*
 * Sets up and runs a one-enemy wave in which the enemy comes in diagonally from beyond the
 * top-left corner to (WMin+270, 200). Draw opens its one slot, runs the closing delay once its
 * TimeChk is true, draws it and feeds its path into the combo.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using P1到达停留P2_从上向下发散 = RalriNix._06_Eny._3C.NoUse.P1到达停留P2_从上向下发散;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G2.Wave.Wave_2H._4Eny4
{
    public class W02 : WaveBase
    {
        #region m

        /// <summary>
        /// IsNext and the combo get 2 slots, though only slot 0 is used here.
        /// </summary>
        const int EnyCount = 2;
        public P1到达停留P2_从上向下发散.EN w00 = new P1到达停留P2_从上向下发散.EN();
        Combo_In_Wave cb0 = new Combo_In_Wave(Score.S00500, EnyCount);
        public W02()
            : base()
        {
            CName = "0."; prm1 = 1.4760001F;

            Delay1 = new OTT(WaveDelay.g2_H_32);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            #region 本类
            IsNext = new bool[EnyCount];
            cb0.Init();
            pBg = new Vector2((Res.WMin - 30f) * Res.W, -30f * Res.H);//从左上
            edPos = new Vector2((Res.WMin + 270f) * Res.W, 200f * Res.H);//到
            // The y travel is 230 units (from -30 to 200) and the x travel is 300 units (from
            // WMin-30 to WMin+270), scaled by Res.H and Res.W.
            w00.Init(Hp.G2_从上向下发散, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, Score.S00200);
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

            // Slot 0 opens once the stop check passes, so the enemy is drawn on that same call.
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Completion is checked only on calls where w00.TimeChk is true.
            IsCplt.Chk(ref isCplt2, w00.IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
        }

        private void _4_ScoreCombo()
        {
            // The enemy reports into the combo as index 0 on every call.
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
}
