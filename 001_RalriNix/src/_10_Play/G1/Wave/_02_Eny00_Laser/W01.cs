/*
 * Runs one stage wave built on a Laser04_2 group with six members, w0 to w5, scored through one
 * shared combo counter. Init must run first to size IsNext and reset the group, Delay1 and the
 * combo. Each Draw call then checks the stop condition, waits on w5, the last member, draws the
 * group and feeds every member's path into the combo.
 */
using System;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G1.Wave._02_Eny00_Laser
{
    public class W01 : WaveBase
    {//重点说明：当同时需要输出相同的波被绘制时，如“0-0”，需要制作两套来释放更详细的逻辑，如“0-01”和“0-02”

        RalriNix._07_Wave.G4_Laser.Laser04_2 w0;
        //#################################################################################

        _00_Hlp.Score.Combo_In_Wave cb0;

        //########################################
        public Boolean IsFirstBegin { get { return w0.IsFirstBegin; } }
        public Boolean IsFirstEnd { get { return w0.IsFirstEnd; } }
        public Boolean IsLastBegin { get { return w0.IsLastBegin; } }
        public Boolean IsLastEnd { get { return w0.IsLastEnd; } }
        //#################################################################################

        public W01(Single _hp, Vector2 _spd, Single _prm, Int32 _score) : base()
        {
            CName = "0.";

            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_N_w21);

            // All constructor values go straight to Laser04_2; cb0 takes its enemy count from the
            // group, so the group is built first.
            w0 = new RalriNix._07_Wave.G4_Laser.Laser04_2(_hp, _spd, _prm, _score);
            cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, w0.EnyCount);
        }
        //###################################################
        public void Init()
        {
            BaseInit();

            Delay1.Init();
            // Sized from the group's enemy count; this class only reads and writes slot 0.
            IsNext = new Boolean[w0.EnyCount];

            w0.Init();
            cb0.Init();

        }

        public void Draw()
        {
            // A finished wave returns at once, so neither the group nor the combo is touched
            // again.
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.w5.TimeChk);
            _3_Draw();

            _4_ScoreCombo();
        }
        //#####################################################
        void _0_ChkIsMiss()
        {


        }

        void _1_Chk1()
        {
            // When this stops the wave, only the release check is skipped; the rest of Draw still
            // runs.
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (IsNext[tmpI] == false) IsNext[tmpI] = true;

            tmpI++;
            // Slot 1 is checked against w5's TimeChk, the timing flag of the group's last member.
            if (_1_Chk1_Sub(tmpI, w0.w5.TimeChk) == true)
                return;
        }
        /// <summary>
        /// 在~时的总结。
        /// </summary>
        /// <param name="_timeChk">~时的时标准。</param>
        void _2_LastChk(Boolean _timeChk)
        {
            if (_timeChk == false) return;
            // Delay1 moves forward by Cfg.ItvPlus only on frames after w5's TimeChk is true,
            // giving isCplt1; isCplt2 follows w0.IsOver through IsCplt.Chk.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsOver);
        }
        //##########
        void _3_Draw()
        {
            tmpI = 0;
            // Draws the whole group under the label "0.0", built from CName "0." and slot 0, once
            // slot 0 is set.
            if (IsNext[tmpI] == true) w0.Draw($"{CName}{tmpI}");
        }

        //##########
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Indices 0 to 5 map to members w0 to w5 in order, all sharing cb0.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w3.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w4.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w5.ctrl.init.path.Combo(ref cb0, tmpI);
        }

    }
}
