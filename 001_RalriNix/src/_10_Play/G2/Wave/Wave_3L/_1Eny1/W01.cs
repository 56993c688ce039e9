/*
 * Plays a wave of three groups of one enemy kind, with the same flow as W00 in this namespace but
 * its own enemy type, name prefix and delay. Init resets the IsNext flags, each group and its
 * combo counter. Each Draw until IsOver advances the flags, checks completion, draws the flagged
 * groups and scores them, in that order. Because flags are updated first, a group flagged this
 * frame draws in the same frame.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_3L._1Eny1
{
    using 绕圈R直线追Braver弹 = RalriNix._06_Eny._3C.G2.绕圈R直线追Braver弹;
    using Microsoft.Xna.Framework;
    using AldeRen;

    public class W01 : WaveBase
    {
        /// <summary>
        /// Size of IsNext; indexes 0 to 2 match w00, w01 and w02.
        /// </summary>
        private const int EnyCount = 3;

        private const int EnyCountSub = 4;

        private _00_Hlp.Score.Combo_In_Wave cb0 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        private _00_Hlp.Score.Combo_In_Wave cb1 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        private _00_Hlp.Score.Combo_In_Wave cb2 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        private 绕圈R直线追Braver弹.EN w00 = new 绕圈R直线追Braver弹.EN(4, 0f);

        private 绕圈R直线追Braver弹.EN w01 = new 绕圈R直线追Braver弹.EN(4, 0f);

        private 绕圈R直线追Braver弹.EN w02 = new 绕圈R直线追Braver弹.EN(4, 0f);

        public W01()
        {
            // Draw names are this prefix plus the group index, e.g. "1.2" for w02.
            CName = "1.";
            prm1 = 0.54f;
            Delay1 = new OTT(WaveDelay.g2_H_01);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();

            // Recreated on each Init, so a replayed wave starts with no group flagged.
            IsNext = new bool[EnyCount];

            // All groups share prm1 × nextPrm, e.g. 0.54 × 1 = 0.54, and a zero position.
            w00.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb0.Init();
            w01.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb1.Init();
            w02.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb2.Init();
        }

        public void Draw()
        {
            if (IsOver)
            {
                return;
            }
            BaseDraw();

            _1_Chk1();
            _2_LastChk(w02.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            // Takes the final IsHp0 entry of each group, so each IsHp0 array needs at least one
            // element.
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w00.IsHp0[w00.IsHp0.Length - 1]
                , w01.IsHp0[w01.IsHp0.Length - 1]
                , w02.IsHp0[w02.IsHp0.Length - 1]); 
        }

        /*_1_*/
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            // Group 0 has no predecessor and is flagged on the first frame the check above lets
            // through.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            // Each later group depends on the previous group's TimeChk; the first false result
            // stops further checks.
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) { return; }

        }

        /*_2_*/
        private void _2_LastChk(bool _timeChk)
        {
            // Unless the last group's TimeChk is true, neither Delay1 nor isCplt2 is updated this
            // frame.
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver);
        }

        /*_3_*/
        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w00.Draw(CName + tmpI); else { return; }

            tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI); else { return; }

            tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI); else { return; }
        }

        /*_4_*/
        private void _4_ScoreCombo()
        {
            // Here each group reports only into its own counter, so a combo is not shared between
            // groups.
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
        }

    }

}
