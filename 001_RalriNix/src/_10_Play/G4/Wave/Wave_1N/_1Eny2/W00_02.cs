/*
 * Runs a fixed three-enemy wave at p0, p1 and p2, all re-initialised by Init with the shared
 * parameter prm1. Gate 1 opens from w0's TimeChk and gate 2 from w1's. Completion checks start
 * only once w2's TimeChk is true and need Delay1 plus all three enemies over. Draw names run from
 * "4.0" to "4.2".
 */
using System;

using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2
{
    public class W00_02 : WaveBase
    {
        #region□■ 
        const int EnyCount = 3;
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, 3);
        
        _06_Eny._3C.G1.传送1.EN w0 = new _06_Eny._3C.G1.传送1.EN();
        _06_Eny._3C.G1.传送1.EN w1 = new _06_Eny._3C.G1.传送1.EN();
        _06_Eny._3C.G1.传送1.EN w2 = new _06_Eny._3C.G1.传送1.EN();

        /// <summary>
        /// True when the third enemy's IsOver_Eny is set.
        /// </summary>
        public bool IsLastEnd { get { return w2.IsOver_Eny; } }

        Vector2 p0 = new Vector2(283f, 83) * AldeRen.Res.W;
        Vector2 p1 = new Vector2(475, 163) * AldeRen.Res.W;
        Vector2 p2 = new Vector2(298f, 223) * AldeRen.Res.W;

        #endregion□■ 

        public W00_02(float _prm)
        {
            CName = "4.";
            prm1 = _prm;
            prm2 = 0.1f;

            // Completion delay, advanced only on frames where w2's TimeChk is true.
            Delay1 = new AldeRen.OTT(2);

            w0 = new _06_Eny._3C.G1.传送1.EN();
            w1 = new _06_Eny._3C.G1.传送1.EN();
            w2 = new _06_Eny._3C.G1.传送1.EN();
            cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, 3);
            
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];

            w0.Init(p0, prm1, AldeRen.Score.S00500);
            w1.Init(p1, prm1, AldeRen.Score.S00500);
            w2.Init(p2, prm1, AldeRen.Score.S00500);

            cb0.Init();

        }

        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            _2_LastChk(w2.TimeChk);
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

            // Stops at the first false, so gate 2 cannot open before w0's check passes; the second
            // result is ignored because nothing follows it.
            if (!_1_Chk1_Sub(tmpI, w0.TimeChk)) return; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w1.TimeChk)) {}
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            AldeRen.IsCplt.Chk(ref isCplt2
               , w0.IsOver, w1.IsOver, w2.IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            // Returns at the first closed gate, so w2 is never drawn before w1.
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString()); else return; tmpI++;
            if (IsNext[tmpI]) w2.Draw(CName + tmpI.ToString());
            
        }

        private void _4_ScoreCombo()
        {
            #region Move

            tmpI = 0;
            // Indexes 0 to 2 match the combo tracker's count of 3.
            w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w2.ctrl.init.path.Combo(ref cb0, tmpI);
            
            #endregion Move
        }

    }
}
