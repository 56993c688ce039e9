/*
 * Runs one stage wave built on a single Laser04_1 group whose members w0 to w3 share one combo
 * counter. Init sizes the IsNext slots and resets the group and the combo. Draw, called each
 * frame, checks the stop condition, waits on the last member w3, draws the group and updates the
 * combo, in that order.
 */
using System;
using Microsoft.Xna.Framework;


namespace RalriNix._10_Play.G1.Wave._02_Eny00_Laser
{
    public class W00 : WaveBase
    {//重点说明：当同时需要输出相同的波被绘制时，如“0-0”，需要制作两套来释放更详细的逻辑，如“0-01”和“0-02”


        //##################################################


        private const Int32 EnyCount = 4;

        //##########
        _00_Hlp.Score.Combo_In_Wave cb0;
        //#################################################################################

        RalriNix._07_Wave.G4_Laser.Laser04_1 w0;

        //########################################
        public Boolean IsFirstBegin { get{ return w0.IsFirstBegin; } }
        public Boolean IsFirstEnd { get { return w0.IsFirstEnd; } }
        public Boolean IsLastBegin { get { return w0.IsLastBegin; } }
        public Boolean IsLastEnd { get { return w0.IsLastEnd; } }
        //#################################################################################

        public W00(Single _hp, Vector2 _spd, Single _prm, Int32 _score) : base()
        {
            CName = "0.";
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_N_w20);
            // Laser04_1 receives all four constructor values unchanged; the combo is sized from
            // its EnyCount, so it has to be built after w0.
            w0 = new RalriNix._07_Wave.G4_Laser.Laser04_1(_hp, _spd, _prm, _score);
            cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, w0.EnyCount);
        }
        //###################################################
        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // One slot per enemy in w0; _1_Chk1 and _3_Draw only touch slot 0.
            IsNext = new Boolean[w0.EnyCount];

            w0.Init();
            cb0.Init();

        }

        public void Draw()
        {
            // Once the wave is over, nothing below runs, including drawing and the combo update.
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.w3.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        //#####################################################
        void _0_ChkIsMiss()
        {


        }

        void _1_Chk1()
        {
            // An early return skips only this check; _2_LastChk, _3_Draw and _4_ScoreCombo still
            // run in the same frame.
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (IsNext[tmpI] == false) IsNext[tmpI] = true;

            tmpI++;
            // Passes slot 1 with w3's TimeChk, the timing flag of the last member.
            if (_1_Chk1_Sub(tmpI, w0.w3.TimeChk) == true)
                return;
        }
        /// <summary>
        /// 在~时的总结。
        /// </summary>
        /// <param name="_timeChk">~时的时标准。</param>
        void _2_LastChk(Boolean _timeChk)
        {
            if (_timeChk == false) return;
            // Delay1 only advances, by Cfg.ItvPlus per frame, after w3's TimeChk turns true, and
            // isCplt1 takes its result; isCplt2 is then updated from w0.IsOver through IsCplt.Chk.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsOver);
        }
        //##########
        void _3_Draw()
        {
            tmpI = 0;
            // With CName "0." and slot 0, the label passed is "0.0".
            if (IsNext[tmpI] == true) w0.Draw($"{CName}{tmpI}");
        }

        //##########
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Each member's path reports to the same cb0 under its own index, w0 as 0 through w3
            // as 3, so all four count toward one combo.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w3.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
