/*
 * Runs a wave with a single enemy, placed from (324, -15) to (284, 120) before scaling, with
 * AldeRen.Hp.G1送Pow as its first Init argument. On each Draw, unless the wave is over, slot 0
 * opens and the completion check runs after the enemy's TimeChk. The enemy is then drawn under the
 * name "10.0" and passed to the combo tracker.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;

namespace RalriNix._10_Play.G1.Wave.Wave_2H._1Eny1
{  public class W09 : WaveBase
    {
        private const int EnyCount = 1;
        _00_Hlp.Score.Combo_In_Wave cb1 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00100, EnyCount);

        _06_Eny._3C.G1.两颗分叉.EN w00 = new _06_Eny._3C.G1.两颗分叉.EN();

        public W09()
        {
            CName = "10.";
            prm1 = (int)(0.01f*100) / (float)100;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_H_11);
             
           
        }

        public void Init()
        {
            base.BaseInit();

            Delay1.Init();
            // A new array clears slot 0, so the enemy stays hidden until _1_Chk1 sets it again.
            IsNext = new bool[EnyCount];
            cb1.Init();
            
            pBg = new Vector2(324, -15) * Res.V2;
            edPos = new Vector2(284, 120) * Res.V2; ;
            // The third argument is the literal 0.012999999f, so neither prm1 nor nextPrm affects
            // this enemy's value.
            w00.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.012999999f, AldeRen.Score.S00100);
         }

        public void Draw()
        {
           if (  IsOver) { return; }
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
