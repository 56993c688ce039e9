/*
 * Runs a wave with a single enemy w00 and one combo counter worth Score.S00500. Init resets the
 * flags, the counter and w00. Each Draw until IsOver updates the flags, runs the completion check
 * gated on w00.TimeChk, draws w00 and reports its single path into the counter.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_3L._2Eny2
{
    using 随机椭圆发散圆球3L = RalriNix._06_Eny._3C.G2.随机椭圆发散圆球3L;
    using AldeRen;

    public class W04_1 : WaveBase
    {
        /// <summary>
        /// w00 is initialised with prm1 × fMax, e.g. 0.24 × 1.3 = 0.312; nextPrm is not applied
        /// here.
        /// </summary>
        private const float fMax = 1.3f;
        private const float fMin = 0.7f;

        /// <summary>
        /// Sizes IsNext and the counter; index 1 is flagged from w00.TimeChk, but _3_Draw reads
        /// only index 0.
        /// </summary>
        private const int EnyCount = 2;

        public 随机椭圆发散圆球3L.EN w00 = new 随机椭圆发散圆球3L.EN();

        private _00_Hlp.Score.Combo_In_Wave cb0 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);

        public W04_1()
        {
            CName = "4.";
            prm1 = 0.24f;
            Delay1 = new OTT(WaveDelay.g2_H_15);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();

            IsNext = new bool[EnyCount];

            cb0.Init();

            w00.Init(prm1 * fMax, AldeRen.Score.S00500);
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

        /*_0_*/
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

            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) { return; }
        }

        /*_2_*/
        private void _2_LastChk(bool _timeChk)
        {
            // The assignment shares the line with the return, so it runs only when _timeChk is
            // true.
            if (!_timeChk) return; isCplt1 = Delay1.Update(Cfg.ItvPlus);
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
            tmpI = 0;
            // The single path always reports as index 0.
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
