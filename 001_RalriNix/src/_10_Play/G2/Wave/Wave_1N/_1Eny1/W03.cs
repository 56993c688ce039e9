/*
 * Runs a wave of six enemy groups of types R1 to R6, each with its own combo counter. It follows
 * the same per-frame order as the six-group L wave: chained slot opening, an end delay gated on
 * w02's TimeChk, drawing from the front, then combo scoring. IsNext is rebuilt by Init, so Init
 * has to come before the first Draw. If Draw is called first, _1_Chk1 indexes an array that was
 * never created.
 */
using Microsoft.Xna.Framework;
namespace RalriNix._10_Play.G2.Wave.Wave_1N._1Eny1
{
    public class W03 : WaveBase
    {
        /// <summary>
        /// Six groups. This is the size of IsNext and the number of slots that _3_Draw walks.
        /// </summary>
        private const int EnyCount = 6;
        /// <summary>
        /// Shared count given to every group and every counter.
        /// </summary>
        private const int EnyCountSub = 4;


        private _06_Eny._3C.G2.R1直线一排子弹目标随Braver变化.EN w00 = new _06_Eny._3C.G2.R1直线一排子弹目标随Braver变化.EN(EnyCountSub, 0);
        private _06_Eny._3C.G2.R2直线一排子弹目标随Braver变化.EN w01 = new _06_Eny._3C.G2.R2直线一排子弹目标随Braver变化.EN(EnyCountSub, 0);
        private _06_Eny._3C.G2.R3直线一排子弹目标随Braver变化.EN w02 = new _06_Eny._3C.G2.R3直线一排子弹目标随Braver变化.EN(EnyCountSub, 0);
        private _06_Eny._3C.G2.R4直线一排子弹目标随Braver变化.EN w03 = new _06_Eny._3C.G2.R4直线一排子弹目标随Braver变化.EN(EnyCountSub, 0);
        private _06_Eny._3C.G2.R5直线一排子弹目标随Braver变化.EN w04 = new _06_Eny._3C.G2.R5直线一排子弹目标随Braver变化.EN(EnyCountSub, 0);
        private _06_Eny._3C.G2.R6直线一排子弹目标随Braver变化.EN w05 = new _06_Eny._3C.G2.R6直线一排子弹目标随Braver变化.EN(EnyCountSub, 0);

        /// <summary>
        /// Counters matched to groups by number, cb0 with w00 through cb5 with w05.
        /// </summary>
        private _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        private _00_Hlp.Score.Combo_In_Wave cb1 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        private _00_Hlp.Score.Combo_In_Wave cb2 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        private _00_Hlp.Score.Combo_In_Wave cb3 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        private _00_Hlp.Score.Combo_In_Wave cb4 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        private _00_Hlp.Score.Combo_In_Wave cb5 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        public W03() :base()
        {
            CName = "3.";
            //****ModDff
            prm1 = 0.35f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_N_03);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // A new array, so every slot starts closed after Init.
            IsNext = new bool[EnyCount];

            // Groups are initialized in order with the same factor, position and score.
            w00.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb0.Init();

            w01.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb1.Init();

            w02.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb2.Init();

            w03.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb3.Init();

            w04.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb4.Init();

            w05.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb5.Init();
        }
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // End delay waits on the third group's TimeChk, not on w05's.
            _2_LastChk(w02.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            // Passes the last IsHp0 value of each group, six values in all.
            _00_Hlp.IsMissChk.Chk(
                 ref ott2ChkIsMissWhenIsOver,
                 w00.IsHp0[w00.IsHp0.Length - 1],
                 w01.IsHp0[w01.IsHp0.Length - 1],
                 w02.IsHp0[w02.IsHp0.Length - 1],
                 w03.IsHp0[w03.IsHp0.Length - 1],
                 w04.IsHp0[w04.IsHp0.Length - 1],
                 w05.IsHp0[w05.IsHp0.Length - 1]

                 );
        }

        private void _1_Chk1()
        {
            // Slot 0 opens without a check. Slots 1 to 5 each depend on the previous group's
            // TimeChk, passed to _1_Chk1_Sub. If IsBraverCollToStopWave returns true, the whole
            // step is skipped for the frame.
            if (IsBraverCollToStopWave()) return; tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;

            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // The result of Delay1 is kept in isCplt1. isCplt2 comes from the IsOver flags of w00
            // to w05.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2,
              w00.IsOver,
              w01.IsOver,
              w02.IsOver,
              w03.IsOver,
              w04.IsOver,
              w05.IsOver
              );
        }

        private void _3_Draw()
        {
            tmpI = 0;
            // Names are CName plus the slot number, for example "3.4" for w04. A closed slot ends
            // drawing for the frame.
            if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else return; tmpI++;
        }

        private void _4_ScoreCombo()
        {
            // Each group's enemies report their path to that group's counter only, so the six
            // combos are counted separately.
            for (int i = 0; i < w00.listCtrl.Length; i++)
            {
                tmpI = i;
                w00.listCtrl[i].init.path.Combo(ref cb0, tmpI);
            }
            for (int i = 0; i < w01.listCtrl.Length; i++)
            {
                tmpI = i;
                w01.listCtrl[i].init.path.Combo(ref cb1, tmpI);
            }
            for (int i = 0; i < w02.listCtrl.Length; i++)
            {
                tmpI = i;
                w02.listCtrl[i].init.path.Combo(ref cb2, tmpI);
            }
            for (int i = 0; i < w03.listCtrl.Length; i++)
            {
                tmpI = i;
                w03.listCtrl[i].init.path.Combo(ref cb3, tmpI);
            }
            for (int i = 0; i < w04.listCtrl.Length; i++)
            {
                tmpI = i;
                w04.listCtrl[i].init.path.Combo(ref cb4, tmpI);
            }
            for (int i = 0; i < w05.listCtrl.Length; i++)
            {
                tmpI = i;
                w05.listCtrl[i].init.path.Combo(ref cb5, tmpI);
            }
        }
    }
}
