/*
 * Runs a wave of a three-enemy group placed from a vertical offset, with a combo tracker sized to
 * the group. After Init, each Draw first opens the single stage. The third enemy's time check then
 * starts the 0.2 delay and the completion check over all three enemies. The group is drawn as
 * "1.0", and the three enemy paths are reported to the tracker under slots 0 to 2.
 */
using RalriNix._00_Hlp;
using RalriNix._07_Wave.G3.PTP;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    public class W11 : WaveBase
    {
        /// <summary>
        /// The offset is given in unscaled units. The constructor multiplies it by Res.H, so with
        /// Res.H = 2 the group receives 100.
        /// </summary>
        const float yAdj = 50;
        
        private RalriNix._07_Wave.G3.PTP._02三个左中上出现 w0;

        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public W11(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "1.";

            w0 = new RalriNix._07_Wave.G3.PTP._02三个左中上出现(_hp, _spd, _prm, yAdj * Res.H, _score);

            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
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
            // w2, the third and last enemy, is the one whose time check closes the wave.
            _2_LastChk(w0.w2.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss(){
            // This takes the group's three IsHp0_0..2 flags, not per-enemy fields as in the
            // four-enemy waves.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.IsHp0_0,w0.IsHp0_1,w0.IsHp0_2);
        }
        void _1_Chk1(){
            if ( IsBraverCollToStopWave()){ return ; }
              tmpI = 0;    if(!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk){
            if(!_timeChk){ return ; }
            isCplt1 = Delay1.Update(Cfg.ItvPlus);       
            // Completion here covers only the three enemies w0 to w2.
            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
        }
        void _3_Draw(){
              tmpI = 0; if( IsNext[tmpI] ) w0.Draw(CName +  tmpI.ToString()); else{};
        }
        void _4_ScoreCombo(){
            tmpI = 0; w0.w0.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w0.w1.ctrl.init.path.Combo(ref cb0 , tmpI);
            tmpI++; w0.w2.ctrl.init.path.Combo(ref cb0 , tmpI);
        } 
    }
}
