/*
 * Runs a wave of three enemy groups of one kind, each scored by its own combo counter. Init clears
 * the IsNext flags and sets up the groups and counters. Each Draw until IsOver updates the flags,
 * runs the end check, draws the flagged groups and scores them, in that order. Group n is flagged
 * via _1_Chk1_Sub with group n-1's TimeChk.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_3L._1Eny1
{
    using 绕圈L直线追Braver弹 = RalriNix._06_Eny._3C.G2.绕圈L直线追Braver弹;
    using Microsoft.Xna.Framework;
    using AldeRen;

    public class W00 : WaveBase
    {
        /// <summary>
        /// One IsNext flag per group; _3_Draw reads indexes 0 to 2.
        /// </summary>
        private const int EnyCount = 3;

        private const int EnyCountSub = 4;

        private _00_Hlp.Score.Combo_In_Wave cb0 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        private _00_Hlp.Score.Combo_In_Wave cb1 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        private _00_Hlp.Score.Combo_In_Wave cb2 =
            new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        private 绕圈L直线追Braver弹.EN w00 = new 绕圈L直线追Braver弹.EN(4, 0f);

        private 绕圈L直线追Braver弹.EN w01 = new 绕圈L直线追Braver弹.EN(4, 0f);

        private 绕圈L直线追Braver弹.EN w02 = new 绕圈L直线追Braver弹.EN(4, 0f);

        public W00()
        {
            CName = "0.";
            prm1 = 0.54f;
            Delay1 = new OTT(WaveDelay.g2_H_00);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();

            IsNext = new bool[EnyCount];

            // Each group gets prm1 times nextPrm, e.g. 0.54 × 2 = 1.08; its counter is reset right
            // after it.
            w00.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb0.Init();
            w01.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb1.Init();
            w02.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200);
            cb2.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();

            _1_Chk1();
            _2_LastChk(w02.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
            
        }

        private void _0_ChkIsMiss()
        {
            // Checks only the last IsHp0 entry of each group; an empty IsHp0 array would make
            // Length - 1 throw.
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w00.IsHp0[w00.IsHp0.Length - 1]
                , w01.IsHp0[w01.IsHp0.Length - 1]
                , w02.IsHp0[w02.IsHp0.Length - 1]);
        }

        /*_1_*/
        private void _1_Chk1()
        {
            // While this holds no flag changes, yet groups already flagged still draw and score in
            // the same Draw.
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            // Group 1 waits on w00's TimeChk and group 2 on w01's; a false result from _1_Chk1_Sub
            // ends the chain for this frame.
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) { return; }

        }

        /*_2_*/
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Delay1 advances by Cfg.ItvPlus only on frames when the gate passed from Draw,
            // w02.TimeChk, is true.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver);
        }

        /*_3_*/
        private void _3_Draw()
        {
            tmpI = 0;
            // Drawing stops at the first unflagged group, even if a later flag is set.
            if (IsNext[tmpI]) w00.Draw(CName + tmpI); else { return; }

            tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI); else { return; }

            tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI); else { return; }
        }

        /*_4_*/
        private void _4_ScoreCombo()
        {
            for (int i = 0; i < w00.listCtrl.Length; i++)
            {
                tmpI = i;
                // Each path reports with its own index; cb0 is passed by ref so Combo can update
                // the field.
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
