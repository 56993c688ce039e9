/*
 * Sets up and runs a wave of three enemies of one type that enter from above the top corners and
 * stop at y 200, 270 units in from the side edges. Draw first opens slots in order, each behind
 * the previous enemy's TimeChk. It then runs the closing delay once w01's TimeChk is true, draws
 * the open enemies up to the first closed slot and feeds every enemy's path into one shared combo.
 * Init must run before Draw, since it allocates IsNext.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using P1到达停留P2_从上向下发散 = RalriNix._06_Eny._3C.NoUse.P1到达停留P2_从上向下发散;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G2.Wave.Wave_2H._3Eny3
{
    public class W02 : WaveBase
    {
        #region m

        /// <summary>
        /// Sizes IsNext and the combo for the three enemy fields.
        /// </summary>
        const int EnyCount = 3;
        public P1到达停留P2_从上向下发散.EN w00 = new P1到达停留P2_从上向下发散.EN();
        public P1到达停留P2_从上向下发散.EN w01 = new P1到达停留P2_从上向下发散.EN();
        public P1到达停留P2_从上向下发散.EN w02 = new P1到达停留P2_从上向下发散.EN();
        Combo_In_Wave cb0 = new Combo_In_Wave(Score.S00500, EnyCount);
        public W02()
            : base()
        {
            CName = "0."; prm1 = 0.468F;

            Delay1 = new OTT(WaveDelay.g2_H_22);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            #region 本类
            IsNext = new bool[EnyCount];
            cb0.Init();
            // The start is 30 units past both the left and top edges, so the enemy enters
            // diagonally to (WMin+270, 200).
            pBg = new Vector2((Res.WMin - 30f) * Res.W, -30f * Res.H);//从左上
            edPos = new Vector2((Res.WMin + 270f) * Res.W, 200f * Res.H);//到
            w00.Init(Hp.G2_从上向下发散, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, Score.S00200);
            // Mirror of w00 on the right side.
            pBg = new Vector2((Res.WMax + 30f) * Res.W, -30f * Res.H);//从右上
            edPos = new Vector2((Res.WMax - 270f) * Res.W, 200f * Res.H);//到
            w01.Init(Hp.G2_从上向下发散, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, Score.S00200);
            // Same path as w00. w02 follows it once w01's TimeChk has opened its slot.
            pBg = new Vector2((Res.WMin - 30f) * Res.W, -30f * Res.H);//从左上
            edPos = new Vector2((Res.WMin + 270f) * Res.W, 200f * Res.H);//到
            w02.Init(Hp.G2_从上向下发散, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, Score.S00200);
            #endregion
        }
        #endregion
        #region d
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            // Gated on w01, the second enemy, so the closing delay can run while w02 is still in
            // play.
            _2_LastChk(w01.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0);
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            // Slot 0 opens at once. Slot 1 waits on w00.TimeChk and slot 2 on w01.TimeChk, and the
            // chain stops at the first one that fails.
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;
            ++tmpI;
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            ++tmpI;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver);
        }

        private void _3_Draw()
        {
            // Drawing stops at the first closed slot, so the names run "0.0", "0.1" and "0.2" in
            // order.
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            ++tmpI; if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
            ++tmpI; if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
        }

        private void _4_ScoreCombo()
        {
            // Every enemy reports into the shared combo on each call, open or not.
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI);

            ++tmpI; w01.ctrl.init.path.Combo(ref cb0, tmpI);

            ++tmpI; w02.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
}
