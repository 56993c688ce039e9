/*
 * Sets up and runs a wave of four enemies of one type. They fly in from beyond the screen's left
 * and right edges in two rows and share one combo counter. Init places each enemy and resets the
 * slot flags, the combo and the delay. On each call, Draw opens enemy slots in order, advances the
 * closing delay, draws the open enemies and feeds each enemy's path into the combo. Init must run
 * before Draw, since Draw indexes IsNext.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using P1到达停留P2_16 = RalriNix._06_Eny._3C.NoUse.P1到达停留P2_16;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G2.Wave.Wave_2H._3Eny3
{
    public class W00 : WaveBase
    {
        #region m

        /// <summary>
        /// Sizes both the IsNext slot array and the combo below, so it has to match the four enemy
        /// fields.
        /// </summary>
        const int EnyCount = 4;
        public P1到达停留P2_16.EN w00 = new P1到达停留P2_16.EN();
        public P1到达停留P2_16.EN w01 = new P1到达停留P2_16.EN();
        public P1到达停留P2_16.EN w02 = new P1到达停留P2_16.EN();
        public P1到达停留P2_16.EN w03 = new P1到达停留P2_16.EN();
        /// <summary>
        /// One combo is shared by all four enemies, and each reports into it under its own index
        /// from _4_ScoreCombo.
        /// </summary>
        Combo_In_Wave cb0 = new Combo_In_Wave(Score.S00300, EnyCount);
        public W00()
            : base()
        {
            CName = "0."; prm1 = prm06F;

            Delay1 = new OTT(WaveDelay.g2_H_20);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            #region 本类
            IsNext = new bool[EnyCount];
            cb0.Init();
            // Left-side enemies start 30 units left of WMin and stop at WMin+160, a 190-unit run
            // scaled by Res.W. The end y sits 1 unit past the start (100 to 101).
            pBg = new Vector2((Res.WMin - 30f) * Res.W, 100f * Res.H);//从左
            edPos = new Vector2((Res.WMin + 160f) * Res.W, 101f * Res.H);//到
            w00.Init(Hp.G2_转圈, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, Score.S00200);
            // Mirror of the left entry: the enemy starts 30 units past WMax and stops 160 units
            // inside it.
            pBg = new Vector2((Res.WMax + 30f) * Res.W, 100f * Res.H);//从右
            edPos = new Vector2((Res.WMax - 160f) * Res.W, 101f * Res.H);//到
            w01.Init(Hp.G2_转圈, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, Score.S00200);
            // The second row sits at y 150 and takes the same left-side path as w00.
            pBg = new Vector2((Res.WMin - 30f) * Res.W, 150f * Res.H);//从左
            edPos = new Vector2((Res.WMin + 160f) * Res.W, 151f * Res.H);//到
            w02.Init(Hp.G2_转圈, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, Score.S00200);
            pBg = new Vector2((Res.WMax + 30f) * Res.W, 150f * Res.H);//从右
            edPos = new Vector2((Res.WMax - 160f) * Res.W, 151f * Res.H);//到
            w03.Init(Hp.G2_转圈, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, Score.S00200);
            #endregion
        }
        #endregion
        #region d
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            // The closing delay is gated on w02, the third enemy, so it can start while w03 is
            // still in play.
            _2_LastChk(w02.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0);
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            // Slot 0 opens unconditionally. Slot n (1 to 3) is offered with the previous enemy's
            // TimeChk, and the chain stops at the first slot that does not open, so w03 waits on
            // w02, w02 on w01, and so on.
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;
            ++tmpI;
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            ++tmpI;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            ++tmpI;
            if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Delay1 advances only once _timeChk is true, and isCplt1 and isCplt2 hold the two
            // completion results.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver);
        }

        private void _3_Draw()
        {
            // Names come out as "0.0" to "0.3". The else return means an enemy is drawn only if
            // every earlier slot is open.
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            ++tmpI; if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
            ++tmpI; if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
            ++tmpI; if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;
        }

        private void _4_ScoreCombo()
        {
            // This runs for all four enemies, whether or not their slot is open.
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI);

            ++tmpI; w01.ctrl.init.path.Combo(ref cb0, tmpI);

            ++tmpI; w02.ctrl.init.path.Combo(ref cb0, tmpI);

            ++tmpI; w03.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
}
