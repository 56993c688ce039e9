using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._10_Play.G1.Wave.Wave_1N._1Eny1
{
    /// <summary>
    /// One enemy that stops at the upper middle and fires rings whose beams pair into X shapes.
    /// </summary>
    public class W02 : WaveBase
    {
        private const int EnyCount = 1;
        _00_Hlp.Score.Combo_In_Wave cb1 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCount);

        _06_Eny._3C.G1.P1到达停留P2_360圈弹每两束围成X.EN w00 = new _06_Eny._3C.G1.P1到达停留P2_360圈弹每两束围成X.EN();

        public W02()
        {
            CName = "3.";
            prm1 = 0.16f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_N_w02);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb1.Init();

            // The enemy comes down from above the screen to the upper middle, scaled by Res.V2.
            pBg = new Vector2(334, -15) * Res.V2;
            edPos = new Vector2(334, 140) * Res.V2;
            w00.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00200);
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w00.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }

        /// <summary>
        /// The delay starts once the enemy passes its TimeChk; completion also waits for it to be
        /// over.
        /// </summary>
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString());
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb1, tmpI);
        }
    }
}
