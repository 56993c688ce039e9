/*
 * Runs the same lead-and-three-followers wave as W24, with the lead entering from the top left.
 * The lead opens at once, and the followers' stage is handled by _1_Chk1_Sub using the lead's time
 * check. The two groups are drawn as "4.0" and "4.1", with the followers placed from the lead's
 * RealPos. All four enemies report to a four-slot combo tracker. The lead's time check gates the
 * 0.2 delay and the completion check on the lead and the first follower.
 */
using RalriNix._07_Wave.G3.PTP;
using RalriNix._07_Wave.G3.圆;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    public class W26 : WaveBase
    {
        /// <summary>
        /// r and startPos are computed per instance when each W26 is created.
        /// </summary>
        float r = 50f * Res.W;
        Vector2 startPos = new Vector2(-120, -120) * Res.V2;

        _01一个左上出现 w主;
        _09_1逆 w从3个;

        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public W26(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "4.";

            w主 = new _01一个左上出现(_hp, _spd, _prm, _score);
            w从3个 = new _09_1逆(_hp, _spd, _prm, startPos, r, _score);

            // The tracker has four slots scored at Score.S00500, one slot per enemy.
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(Score.S00500, 4);
        }
        
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();

            // Index 0 is the lead and index 1 is the followers. Both start closed after every
            // Init.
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
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w主.w0.IsHp0, w从3个.w0.IsHp0, w从3个.w1.IsHp0, w从3个.w2.IsHp0);
        }
        void _1_Chk1(){
            if ( IsBraverCollToStopWave()){ return ; }
              tmpI = 0;    if(!IsNext[tmpI]) IsNext[tmpI] = true;
              // The lead's TimeChk is the input for the followers' stage.
              if(!_1_Chk1_Sub(tmpI,w主.w0.TimeChk)){};
        }
        void _2_LastChk(bool _timeChk){
            if(!_timeChk){ return ; }
            isCplt1 = Delay1.Update(Cfg.ItvPlus);       
            // The followers w1 and w2 are not part of this check.
            IsCplt.Chk(ref isCplt2, w主.w0.IsOver, w从3个.w0.IsOver);
        }
        void _3_Draw(){
              // Drawing stops here unless the lead's stage is open.
              tmpI = 0; if( IsNext[tmpI] ) w主.Draw(CName +  tmpI.ToString()); else{ return ; }
              tmpI++;
              if( IsNext[tmpI] ) w从3个.Draw(CName +  tmpI.ToString(), w主.w0.ctrl.init.path.RealPos); else{};
        }
        void _4_ScoreCombo(){
            // These use slots 0 to 3 in the same order the enemies were built.
            tmpI = 0; w主.w0.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w从3个.w0.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w从3个.w1.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w从3个.w2.ctrl.init.path.Combo(ref cb0 , tmpI);
        } 
    }
}
