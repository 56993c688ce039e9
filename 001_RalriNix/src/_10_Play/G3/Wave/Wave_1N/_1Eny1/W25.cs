/*
 * Runs a wave where a lead enemy enters at the top middle and three followers are placed from that
 * lead's path. Combos are scored over all four. Init must come first; it rebuilds the 0.2 delay,
 * the two stage flags, both groups and the tracker. While IsOver is false, each Draw opens the
 * lead's stage, lets _1_Chk1_Sub see the lead's time check for the followers' stage, and runs the
 * end check only after that time check. It then draws the lead and the followers in that order and
 * reports each path to the tracker.
 */
using RalriNix._00_Hlp;
using RalriNix._07_Wave.G3;
using RalriNix._07_Wave.G3.PTP;
using RalriNix._07_Wave.G3.圆;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    public class W25 : WaveBase
    {
        /// <summary>
        /// This reports the lead group's IsLastBegin and does not reflect the followers.
        /// </summary>
        public bool IsLastBegin { get { return w主.IsLastBegin; } }

        float r = 50f * Res.W;
        /// <summary>
        /// The follower start offset, scaled per axis by Res.V2, is given to the follower group
        /// together with the scaled radius r.
        /// </summary>
        Vector2 startPos = new Vector2(-120, -120) * Res.V2;

        _01一个中上出现 w主;
        _09_1逆 w从3个;

        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public W25(float _hp, Vector2 _spd, float _prm , int _score)
        {
            CName = "4.";

            w主 = new RalriNix._07_Wave.G3.PTP._01一个中上出现(_hp, _spd, _prm, _score);
            w从3个 = new RalriNix._07_Wave.G3.圆._09_1逆(_hp, _spd, _prm, startPos, r, _score);

            // The tracker scores with Score.S00500 over four slots, whatever _score was passed.
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(Score.S00500, 4);
        }
        
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();

            IsNext = new bool[2];

            w主.Init();
            w从3个.Init();

            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver){ return; }
            
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w主.w0.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss(){
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w主.w0.IsHp0, w从3个.w0.IsHp0, w从3个.w1.IsHp0, w从3个.w2.IsHp0);
        }
        void _1_Chk1(){
            if ( IsBraverCollToStopWave()){ return ; }
              tmpI = 0;    if(!IsNext[tmpI]) IsNext[tmpI] = true;
              if(!_1_Chk1_Sub(tmpI,w主.w0.TimeChk)){};
        }
        void _2_LastChk(bool _timeChk){
            if(!_timeChk){ return ; }
            isCplt1 = Delay1.Update(Cfg.ItvPlus);       
            // Completion waits on the lead and on the first follower, w0, only.
            IsCplt.Chk(ref isCplt2, w主.w0.IsOver, w从3个.w0.IsOver);
        }
        void _3_Draw(){
              // A closed lead stage ends the method, so stage 1 can never be drawn on its own.
              tmpI = 0; if( IsNext[tmpI] ) w主.Draw(CName +  tmpI.ToString()); else{ return ; }
              tmpI++;
              // Passing RealPos every frame keeps the followers tied to where the lead's path is
              // now.
              if( IsNext[tmpI] ) w从3个.Draw(CName +  tmpI.ToString(), w主.w0.ctrl.init.path.RealPos); else{};
        }
        void _4_ScoreCombo(){
            tmpI = 0; w主.w0.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w从3个.w0.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w从3个.w1.ctrl.init.path.Combo(ref cb0 , tmpI);
            // The third follower takes the last slot, 3, of the four the tracker was built with.
            tmpI++; w从3个.w2.ctrl.init.path.Combo(ref cb0 , tmpI);
        } 
    }
}
