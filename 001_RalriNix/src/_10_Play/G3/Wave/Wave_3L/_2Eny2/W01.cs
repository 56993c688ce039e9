/*
 * Runs a wave of one five-enemy circular group under a fixed name and no combo tracking. Draw
 * opens the single stage, waits for TimeCheck_Last before the 0.2 delay and the IsLastEnd
 * completion check, then draws the group.
 */
using RalriNix._07_Wave.G3.圆;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._2Eny2
{
    public class W01 : WaveBase
    {
        /// <summary>
        /// This constant hides the inherited CName inside this class, so _3_Draw always builds
        /// "3.0".
        /// </summary>
        const string CName = "3.";
        const float prm1 = 0.04f;

        public _01_2顺 w0;
       
        public W01(float _hp, Vector2 _spd, float _prm, int _score) {
            // The group gets 5 enemies and the wave's _score.
            w0 = new _01_2顺(_hp, _spd, _prm, 5,_score);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();

            IsNext = new bool[1];

            w0.Init();
        }
        public void Draw()
        {
            if (IsOver){ return; }
            
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
        }
        void _0_ChkIsMiss(){
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.IsHp0);
        }
        void _1_Chk1(){
            if ( IsBraverCollToStopWave()){ return ; }
              tmpI = 0;    if(!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk){
            if(!_timeChk){ return ; }
            isCplt1 = Delay1.Update(Cfg.ItvPlus);       
            // Only the group's IsLastEnd feeds completion.
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        void _3_Draw(){
              // Nothing is drawn until _1_Chk1 has opened stage 0.
              tmpI = 0; if( IsNext[tmpI] ) w0.Draw(CName +  tmpI.ToString()); else{ };
        }
    }
}
