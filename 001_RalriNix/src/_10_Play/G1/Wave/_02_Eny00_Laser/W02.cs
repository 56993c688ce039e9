/*
 * Runs one stage wave built on a Laser04_3 group of sixteen members, w00 to w15, all scored
 * through one combo counter. Init sizes IsNext from the group and resets the group, Delay1 and the
 * combo, which Draw relies on. Each frame Draw checks the stop condition, waits until w15, the
 * last member, reports its timing, starts Delay1, draws the group under one label and passes every
 * member's path to the combo.
 */
using System;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G1.Wave._02_Eny00_Laser
{
    public class W02 : WaveBase
    {
        RalriNix._07_Wave.G4_Laser.Laser04_3 w0;
        //#################################################################################

        _00_Hlp.Score.Combo_In_Wave cb0;

        //########################################
        public Boolean IsFirstBegin { get { return w0.IsFirstBegin; } }
        public Boolean IsFirstEnd { get { return w0.IsFirstEnd; } }
        public Boolean IsLastBegin { get { return w0.IsLastBegin; } }
        public Boolean IsLastEnd { get { return w0.IsLastEnd; } }
        //#################################################################################

        public W02(Single _hp, Vector2 _spd, Single _prm, Int32 _score) : base()
        {
            CName = "0.";

            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_N_w22);

            // Laser04_3 gets the constructor values unchanged; cb0 is sized from its EnyCount
            // afterwards.
            w0 = new RalriNix._07_Wave.G4_Laser.Laser04_3(_hp, _spd, _prm, _score);
            cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, w0.EnyCount);
        }
        //###################################################
        public void Init()
        {
            BaseInit();

            Delay1.Init();
            // One slot per enemy of the group, though only slot 0 is used here.
            IsNext = new Boolean[w0.EnyCount];

            w0.Init();
            cb0.Init();

        }

        public void Draw()
        {
            // After the wave is over, Draw stops here and the group is no longer drawn or scored.
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.w15.TimeChk);
            _3_Draw();

            _4_ScoreCombo();
        }
        //#####################################################
        void _0_ChkIsMiss()
        {


        }

        void _1_Chk1()
        {
            // Stopping here skips only the release check; last check, drawing and combo still run
            // in the same frame.
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (IsNext[tmpI] == false) IsNext[tmpI] = true;

            tmpI++;
            // Uses w15's TimeChk, the timing flag of the sixteenth and last member.
            if (_1_Chk1_Sub(tmpI, w0.w15.TimeChk) == true)
                return;
        }
        /// <summary>
        /// 在~时的总结。
        /// </summary>
        /// <param name="_timeChk">~时的时标准。</param>
        void _2_LastChk(Boolean _timeChk)
        {
            if (_timeChk == false) return;
            // Delay1 runs, by Cfg.ItvPlus per frame, only once w15's TimeChk is true, and its
            // result becomes isCplt1; IsCplt.Chk then updates isCplt2 from w0.IsOver.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsOver);
        }
        //##########
        void _3_Draw()
        {
            tmpI = 0;
            // The label is CName plus slot index: "0." and 0 give "0.0".
            if (IsNext[tmpI] == true) w0.Draw($"{CName}{tmpI}");
        }


        //##########
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Sixteen members report to the same cb0, each under its own index from 0 for w00 to
            // 15 for w15, so every hit in the group counts toward one combo.
            w0.w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w06.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w07.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w08.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w09.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w10.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w11.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w12.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w13.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w14.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w15.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
