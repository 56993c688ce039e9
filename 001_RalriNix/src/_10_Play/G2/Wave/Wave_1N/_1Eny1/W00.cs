/*
 * Runs a wave of three w fields, each built for EnyCountSub (4) sub-members and scored by its own
 * Combo_In_Wave. Init must run before Draw, since it allocates IsNext and resets the delay and the
 * trackers. Each Draw call is skipped once IsOver is set; otherwise it does BaseDraw, slot
 * release, the completion step keyed to w02.TimeChk, drawing, and then combo scoring.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G2.Wave.Wave_1N._1Eny1
{
    public class W00 : WaveBase
    {
        const int EnyCount = 3;
        const int EnyCountSub = 4;

        _06_Eny._3C.G2.绕圈L直线追Braver弹.EN w00 = new _06_Eny._3C.G2.绕圈L直线追Braver弹.EN(EnyCountSub, 0);
        _06_Eny._3C.G2.绕圈L直线追Braver弹.EN w01 = new _06_Eny._3C.G2.绕圈L直线追Braver弹.EN(EnyCountSub, 0);
        _06_Eny._3C.G2.绕圈L直线追Braver弹.EN w02 = new _06_Eny._3C.G2.绕圈L直线追Braver弹.EN(EnyCountSub, 0);

        /// <summary>
        /// There is one tracker per group, each sized for EnyCountSub, so combos are counted within
        /// a group and not across the wave.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        _00_Hlp.Score.Combo_In_Wave cb1 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        _00_Hlp.Score.Combo_In_Wave cb2 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);

        public W00()
        {
            CName = "0.";
            prm1 = 0.54f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_N_00);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            // The first argument is prm1 times the inherited nextPrm; with nextPrm at 1.0 it stays
            // 0.54.
            w00.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200); cb0.Init();
            w01.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200); cb1.Init();
            w02.Init(prm1 * nextPrm, Vector2.Zero, AldeRen.Score.S00200); cb2.Init();
        }

        public void Draw()
        {
            if (IsOver == true) return;

            BaseDraw();

            _1_Chk1(); _2_LastChk(w02.TimeChk);

            _3_Draw(); _4_ScoreCombo();
        }


        /// <summary>
        /// Only the last entry of each group's IsHp0 array is passed, so each array needs at least
        /// one entry.
        /// </summary>
        void _0_ChkIsMiss() { _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0[w00.IsHp0.Length - 1], w01.IsHp0[w01.IsHp0.Length - 1], w02.IsHp0[w02.IsHp0.Length - 1]); }

        void _1_Chk1()
        {
            if (IsBraverCollToStopWave() == true) return;

            // Past the stop check, slot 0 opens. Slot i goes to _1_Chk1_Sub with the previous
            // group's TimeChk, and the first false result ends the chain for this frame.
            tmpI = 0; if (IsNext[tmpI] == false) IsNext[tmpI] = true;
            tmpI++; if (_1_Chk1_Sub(tmpI, w00.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w01.TimeChk) == false) return;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (_timeChk == false) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver);
        }

        void _3_Draw()
        {
            // Drawing stops at the first closed slot. Names join CName and the index, so "0." and
            // 1 give "0.1".
            tmpI = 0; if (IsNext[tmpI] == true) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w02.Draw(CName + tmpI.ToString()); else return;
        }

        void _4_ScoreCombo()
        {
            // Each group's listCtrl entries are paired with that group's own tracker and indexed
            // from 0.
            for (int c = 0; c < w00.listCtrl.Length; c++) { tmpI = c; w00.listCtrl[c].init.path.Combo(ref cb0, tmpI); }
            for (int e = 0; e < w01.listCtrl.Length; e++) { tmpI = e; w01.listCtrl[e].init.path.Combo(ref cb1, tmpI); }
            for (int j = 0; j < w02.listCtrl.Length; j++) { tmpI = j; w02.listCtrl[j].init.path.Combo(ref cb2, tmpI); }
        }
    }
}
