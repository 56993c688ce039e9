/*
 * Runs a wave of one five-enemy circular group, drawn as "2.0", with combo scoring over its
 * members. Draw returns while IsOver is set. Otherwise it opens the single stage, and after the
 * group's TimeCheck_Last it advances the 0.2 delay and checks IsLastEnd for completion. It then
 * draws the group and reports each listed enemy to the tracker.
 */
using RalriNix._00_Hlp;
using RalriNix._07_Wave.G3.圆;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W01 : WaveBase
    {
        /// <summary>
        /// The tracker and the constructor each use their own literal 5, not this constant.
        /// </summary>
        const int EnyCount = 5;

        public _02_1逆 w0;
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        
        /// <summary>
        /// Five slots at Score.S00200 match the five enemies built in the constructor.
        /// </summary>
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(Score.S00200, 5);
        public W01(float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "2."; 
            // 5 sets the number of enemies, and _score is passed on to the group.
            w0 = new _02_1逆(_hp, _spd, _prm, 5,_score);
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
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss(){
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.IsHp0);
        }
        void _1_Chk1(){
            if ( IsBraverCollToStopWave()){ return ; }
              tmpI = 0;    if(!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk){
            if(!_timeChk){ return ; }
            isCplt1 = Delay1.Update(Cfg.ItvPlus);       
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        void _3_Draw(){
              // The stray semicolon is an empty statement, so when the stage is closed nothing is
              // drawn.
              tmpI = 0; if( IsNext[tmpI] ) w0.Draw(CName +  tmpI.ToString()); ;
        }
        void _4_ScoreCombo(){
            // The loop bound follows w0.list.Count, so the slots track the real list size rather
            // than the fixed 5.
            for(int c=0;c<w0.list.Count;c++){ tmpI=c;
                w0.list[c].ctrl.init.path.Combo(ref cb0, tmpI);
            }
        }
    }
}
