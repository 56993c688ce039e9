/*
 * Runs a fixed two-enemy wave. Both enemies are built once in the constructor and re-initialised
 * by Init at p0 and p1 with the shared parameter prm1. Each frame, w0's TimeChk both opens w1's
 * draw gate and drives the completion check, which needs Delay1 plus both enemies over.
 */
using System;

using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2
{
    public class W00_01 : WaveBase
    {
        #region□■ 

        const int EnyCount = 2;
        _00_Hlp.Score.Combo_In_Wave cb0;

        _06_Eny._3C.G1.传送1.EN w0;
        _06_Eny._3C.G1.传送1.EN w1;

        /// <summary>
        /// Reports the second enemy's IsOver_Eny, not the wave's own completion flags.
        /// </summary>
        public bool IsLastEnd { get { return w1.IsOver_Eny; } }

        /// <summary>
        /// Spawn positions, scaled by Res.W when the wave is constructed.
        /// </summary>
        Vector2 p0 = new Vector2(345, 112) * AldeRen.Res.W;
        Vector2 p1 = new Vector2(523, 223) * AldeRen.Res.W;        

        #endregion□■ 

        public W00_01(float _prm)
        {
            CName = "W00_01.";
            prm1 = _prm;
            prm2 = 0.1f;

            Delay1 = new AldeRen.OTT(1);
            w0 = new _06_Eny._3C.G1.传送1.EN();
            w1 = new _06_Eny._3C.G1.传送1.EN();
            cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, 2);

        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];

            w0.Init(p0, prm1, AldeRen.Score.S00500);
            w1.Init(p1, prm1, AldeRen.Score.S00500);
            
            cb0.Init();

        }

        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeChk);
            _3_Draw();
            _4_ScoreCombo();

        }
        private void _0_ChkIsMiss()
        {


        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0; //Index = 0
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;


            // The result is ignored because w1 is the last enemy and no later gate depends on it.
            if (!_1_Chk1_Sub(tmpI, w0.TimeChk)) {}
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            AldeRen.IsCplt.Chk(ref isCplt2
               , w0.IsOver, w1.IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            // Returns at a closed gate, so w1 is never drawn before w0's gate opens.
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString());
            
        }

        private void _4_ScoreCombo()
        {
            #region Move

            tmpI = 0;
            w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            // Indexes 0 and 1 match the combo tracker's count of 2.
            w1.ctrl.init.path.Combo(ref cb0, tmpI);
            
            #endregion Move
        }

    }
}
