/*
 * Runs a wave made of one group of four enemies that weave downward, drawing it each frame and
 * feeding its kills to a combo tracker. Init has to run before Draw, because it allocates the
 * stage flags and resets the delay timer, the group and the tracker. Each Draw does four steps in
 * a fixed order. It opens the only stage, checks for the end of the wave once the fourth enemy's
 * time check fires, draws the group while its stage is open, and hands each enemy's path to the
 * shared tracker.
 */
using RalriNix._00_Hlp;
using RalriNix._07_Wave.G3.PTP;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    public class W02 : WaveBase
    {
        public RalriNix._07_Wave.G3.PTP.往返向下_右左右左 w0;

        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public W02(float _hp, Vector2 _spd, float _prm , int _score)
        {
            CName = "3.";

            w0 = new RalriNix._07_Wave.G3.PTP.往返向下_右左右左(_hp, _spd, _prm, _score);

            // The tracker is sized by the group's own enemy count and scores with the fixed
            // Score.S00200, not with the _score argument.
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(Score.S00200, w0.EnyCount);
        }
        
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();

            IsNext = new bool[1];

            w0.Init();

            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver){ return; }
            
            BaseDraw();
            _1_Chk1();
            // Only the fourth enemy, w3, decides when the wave starts to close.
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
            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver, w0.w3.IsOver);
        }
        void _3_Draw(){
              tmpI = 0; if( IsNext[tmpI] ) w0.Draw(CName +  tmpI.ToString()); else{};
        }
        void _4_ScoreCombo(){
            // The shared tmpI counts 0 to 3, so each enemy reports to the same tracker under its
            // own slot.
            tmpI = 0; w0.w0.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w0.w1.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w0.w2.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w0.w3.ctrl.init.path.Combo(ref cb0 , tmpI);
        } 
    }
}
