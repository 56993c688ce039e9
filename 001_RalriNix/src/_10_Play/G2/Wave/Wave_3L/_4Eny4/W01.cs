/*
 * Runs a wave with one enemy w00, scored through a single combo counter. Init builds its start
 * point pBg and end point edPos from Res, then initialises w00 with them. Draw sets flag 0, runs
 * the end check gated on w00.TimeChk, then draws and scores.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_3L._4Eny4
{
    using P1到达停留P2_360两组错位45_0 = RalriNix._06_Eny._3C.NoUse.P1到达停留P2_360两组错位45_0;
    using Microsoft.Xna.Framework;
    using AldeRen;

    public class W01 : WaveBase
    {
        private _00_Hlp.Score.Combo_In_Wave cb0 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00300, EnyCount);

        /// <summary>
        /// This is a const, so cb0 above can use it even though it is declared first; IsNext gets
        /// two slots while only index 0 is set.
        /// </summary>
        private const int EnyCount = 2;

        public P1到达停留P2_360两组错位45_0.EN w00 = new P1到达停留P2_360两组错位45_0.EN();

        public W01()
        {
            CName = "0.";
            prm1 = 1.23f;
            Delay1 = new OTT(WaveDelay.g2_H_31);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();

            IsNext = new bool[EnyCount];

            cb0.Init();

            // Both points are scaled by Res.W and Res.H: x is WMin + 170 at the start and WMin +
            // 171 at the end, and y is -30 and 101.
            pBg = new Vector2((Res.WMin + 170f) * Res.W, -30f * Res.H);
            edPos = new Vector2((Res.WMin + 171f) * Res.W, 101f * Res.H);

            // w00 is given Score.S00200, while cb0 was built with Score.S00300.
            w00.Init(Hp.G2_转圈, pBg, edPos, prm1 * nextPrm, EBrkType.s1, Spd.E0200, AldeRen.Score.S00200);
        }

        public void Draw()
        {
            if (IsOver)
            {
                return;
            }
            BaseDraw();

            _1_Chk1();
            _2_LastChk(w00.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0);
        }

        /*_1_*/
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }

        /*_2_*/
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w00.IsOver);
        }

        /*_3_*/
        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w00.Draw(CName + tmpI); else { return; }
        }

        /*_4_*/
        private void _4_ScoreCombo()
        {
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
