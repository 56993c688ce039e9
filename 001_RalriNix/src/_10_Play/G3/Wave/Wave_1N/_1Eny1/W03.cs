/*
 * Runs a wave of one weaving four-enemy group, a companion pattern to W02's, and also exposes the
 * group's IsLastBegin flag. Init rebuilds the delay, the single stage flag, the group and the
 * combo tracker, and it must come before Draw. Draw does nothing once IsOver is set. Otherwise it
 * opens stage 0 unless IsBraverCollToStopWave returns true. It then waits for the fourth enemy's
 * time check before running the 0.2 delay and the completion check, draws the group under the name
 * "4.0", and passes all four enemy paths to the tracker.
 */
using RalriNix._00_Hlp;
using RalriNix._07_Wave.G3.PTP;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    public class W03 : WaveBase
    {
        /// <summary>
        /// Passes the group's IsLastBegin value straight through.
        /// </summary>
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public RalriNix._07_Wave.G3.PTP.往返向下_左右左右 w0;

        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public W03(float _hp, Vector2 _spd, float _prm , int _score)
        {
            CName = "4.";

            w0 = new RalriNix._07_Wave.G3.PTP.往返向下_左右左右(_hp, _spd, _prm, _score);
            // Unlike W02, the tracker here uses the wave's _score argument.
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }
        
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();

            // A new array starts all false, so calling Init again closes the stage until _1_Chk1
            // reopens it.
            IsNext = new bool[1];

            w0.Init();

            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver){ return; }
            
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.w3.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss(){
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0, w0.w3.IsHp0);
        }
        void _1_Chk1(){
            if ( IsBraverCollToStopWave()){ return ; }
              tmpI = 0;    if(!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk){
            if(!_timeChk){ return ; }
            isCplt1 = Delay1.Update(Cfg.ItvPlus);       
            // isCplt2 goes by ref so IsCplt.Chk can update it from the four IsOver flags.
            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver, w0.w3.IsOver);
        }
        void _3_Draw(){
              tmpI = 0; if( IsNext[tmpI] ) w0.Draw(CName +  tmpI.ToString()); else{};
        }
        void _4_ScoreCombo(){
            tmpI = 0; w0.w0.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w0.w1.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w0.w2.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w0.w3.ctrl.init.path.Combo(ref cb0 , tmpI);
        } 
    }
}
