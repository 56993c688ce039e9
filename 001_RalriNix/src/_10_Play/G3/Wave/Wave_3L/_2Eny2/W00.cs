/*
 * Runs a wave of four three-enemy circular groups that appear one after another. There is no combo
 * tracker. Each group's stage opens only after the stage before it. Draw first updates the stage
 * flags, then checks for the end of the wave using the last enemy of the fourth group, then draws
 * the groups in order. It stops at the first group whose stage is still closed. Completion needs
 * the last enemy of every group to report IsOver.
 */
using RalriNix._07_Wave.G3.圆;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._2Eny2
{
    public class W00 : WaveBase
    {
        _05_3逆 w0;
        _05_4顺 w1;
        _06_3逆 w2;
        _06_4顺 w3;
        
        public W00(float _hp, Vector2 _spd, float _prm) {
            CName = "31."; 
            // Each group holds 3 enemies scored at Score.S00500, because this constructor takes no
            // score argument.
            w0 = new _05_3逆(_hp, _spd, _prm, 3, Score.S00500);
            w1 = new _05_4顺(_hp, _spd, _prm, 3, Score.S00500);
            w2 = new _06_3逆(_hp, _spd, _prm, 3, Score.S00500);
            w3 = new _06_4顺(_hp, _spd, _prm, 3, Score.S00500);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();

            // There are four stage flags, one per group, indexed 0 to 3.
            IsNext = new bool[4];

            w0.Init();
            w1.Init();
            w2.Init();
            w3.Init();
        }
        public void Draw()
        {
            if (IsOver){ return; }
            
            BaseDraw();
            _1_Chk1();
            // Every list1 must be non-empty, since Count - 1 would be -1 on an empty list.
            _2_LastChk(w3.list1[w3.list1.Count - 1 ].TimeChk);
            _3_Draw();
        }
        void _0_ChkIsMiss(){
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.IsHp0_0,w0.IsHp0_1,w0.IsHp0_2, w1.IsHp0_0,w1.IsHp0_1,w1.IsHp0_2, w2.IsHp0_0,w2.IsHp0_1,w2.IsHp0_2, w3.IsHp0_0,w3.IsHp0_1,w3.IsHp0_2);
        }
        void _1_Chk1(){
            if ( IsBraverCollToStopWave()){ return ; }
              tmpI = 0;    if(!IsNext[tmpI]) IsNext[tmpI] = true;
              // Each _1_Chk1_Sub call gets the next stage index and the previous group's
              // last-enemy TimeChk. A false result returns early, so the later stages are not
              // looked at on that frame.
              if(!_1_Chk1_Sub(tmpI,w0.list1[w0.list1.Count - 1 ].TimeChk)){ return ; } tmpI++; 
              if(!_1_Chk1_Sub(tmpI,w1.list1[w1.list1.Count - 1 ].TimeChk)){ return ; } tmpI++; 
              if(!_1_Chk1_Sub(tmpI,w2.list1[w2.list1.Count - 1 ].TimeChk)){};
        }
        void _2_LastChk(bool _timeChk){
            if(!_timeChk){ return ; }
            isCplt1 = Delay1.Update(Cfg.ItvPlus);       
            // All four groups must have their last enemy over before isCplt2 can change.
            IsCplt.Chk(ref isCplt2, w0.list1[w0.list1.Count - 1 ].IsOver, w1.list1[w1.list1.Count - 1 ].IsOver, w2.list1[w2.list1.Count - 1 ].IsOver, w3.list1[w3.list1.Count - 1 ].IsOver);
        }
        void _3_Draw(){
              // The groups are drawn as "31.0" to "31.3". The first closed stage ends the method,
              // so the groups can only appear in order.
              tmpI = 0; if( IsNext[tmpI] ) w0.Draw(CName +  tmpI.ToString()); else{ return ; } tmpI++;
              if( IsNext[tmpI] ) w1.Draw(CName +  tmpI.ToString()); else{ return ; } tmpI++;
              if( IsNext[tmpI] ) w2.Draw(CName +  tmpI.ToString()); else{ return ; } tmpI++;
              if( IsNext[tmpI] ) w3.Draw(CName +  tmpI.ToString()); else{ return ; } tmpI++;
        }
    }
}
