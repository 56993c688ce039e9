/*
 * Runs a wave with a single enemy. Init resets the delay, the combo tracker and the IsNext slot,
 * then places the enemy from (474, -15) to (434, 120) before scaling, with AldeRen.Hp.G1送Pow as
 * its first argument. On each Draw, unless the wave is over, slot 0 opens and the completion check
 * runs once the enemy's TimeChk is true. The enemy is then drawn and passed to the combo tracker.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;

namespace RalriNix._10_Play.G1.Wave.Wave_2H._1Eny1
{  public class W07 : WaveBase
    {
        private const int EnyCount = 1;
        _00_Hlp.Score.Combo_In_Wave cb1 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00100, EnyCount);

        _06_Eny._3C.G1.两颗分叉.EN w00 = new _06_Eny._3C.G1.两颗分叉.EN();

        
        public W07()
        {
            CName = "8.";
            prm1 = (int)(0.01f * 100) / (float)100;
             Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_H_09);
           
        }

        public void Init()
        {
            base.BaseInit();

            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb1.Init();
            
            pBg = new Vector2(474, -15) * Res.V2;
            edPos = new Vector2(434, 120) * Res.V2; ;
            w00.Init(AldeRen.Hp.G1送Pow, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);
         }

        public void Draw()
        {
            if (IsOver ) { return; }
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w00.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }
            tmpI = 0;
            // With one enemy there is no chain: slot 0 is the only slot, and it opens on the first
            // Draw where IsBraverCollToStopWave returns false.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
           tmpI++;
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) { return; }
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver );
        }

        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else { }
       }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb1, tmpI);
          }
    }
}
