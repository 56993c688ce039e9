/*
 * Runs a wave of one lead enemy entering from the top and three followers positioned from the
 * lead's path, with a shared four-slot combo tracker. Stage 0, the lead, opens as soon as nothing
 * stops the wave. Stage 1, the followers, goes through _1_Chk1_Sub with the lead's time check.
 * _3_Draw never draws the followers while the lead's stage is closed. The lead's time check also
 * starts the 0.2 delay and the completion check on the lead and the first follower.
 */
using RalriNix._07_Wave.G3.PTP;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    public class W24 : WaveBase
    {
        public bool IsLastBegin { get { return w主.IsLastBegin; } }

        /// <summary>
        /// The follower radius and start offset are scaled by Res.W and, per axis, by Res.V2.
        /// </summary>
        float r = 50f * Res.W;
        Vector2 startPos = new Vector2(-120, -120) * Res.V2;

        RalriNix._07_Wave.G3.PTP._01一个右上出现 w主;
        RalriNix._07_Wave.G3.圆._09_1逆 w从3个;

        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public W24(float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "4.";

            w主 = new RalriNix._07_Wave.G3.PTP._01一个右上出现(_hp, _spd, _prm, _score);
            w从3个 = new RalriNix._07_Wave.G3.圆._09_1逆(_hp, _spd, _prm, startPos, r, _score);

            // There are 4 slots, one for the lead and three for the followers, which matches the
            // four Combo calls in _4_ScoreCombo.
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(Score.S00500, 4);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();

            // There are two stages: index 0 gates the lead and index 1 gates the followers.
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
              // _1_Chk1_Sub gets stage index 0 and the lead's TimeChk. Its return value leads to
              // no further step here.
              if(!_1_Chk1_Sub(tmpI,w主.w0.TimeChk)){};
        }
        void _2_LastChk(bool _timeChk){
            if(!_timeChk){ return ; }
            isCplt1 = Delay1.Update(Cfg.ItvPlus);       
            IsCplt.Chk(ref isCplt2, w主.w0.IsOver, w从3个.w0.IsOver);
        }
        void _3_Draw(){
              // If the lead's stage is closed, the method returns early, so the followers are
              // skipped. The lead is drawn as "4.0".
              tmpI = 0; if( IsNext[tmpI] ) w主.Draw(CName +  tmpI.ToString()); else{ return ; }
              tmpI++;
              // The followers are drawn as "4.1" and are anchored to the lead's RealPos on this
              // frame.
              if( IsNext[tmpI] ) w从3个.Draw(CName +  tmpI.ToString(), w主.w0.ctrl.init.path.RealPos); else{};
        }
        void _4_ScoreCombo(){
            // The lead takes slot 0 and the followers take slots 1 to 3.
            tmpI = 0; w主.w0.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w从3个.w0.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w从3个.w1.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w从3个.w2.ctrl.init.path.Combo(ref cb0 , tmpI);
        } 
    }
}
