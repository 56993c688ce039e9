/*
 * Runs a wave with one enemy of type 蝙蝠发出一串子弹.EN, whose Init takes a start point of (300, -15)
 * before scaling and no end point. Init must run before Draw. On each Draw, unless the wave is
 * over, slot 0 opens and completion is checked once the enemy's TimeChk is true. The enemy is then
 * drawn as "3.0" and passed to the combo tracker.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;


namespace RalriNix._10_Play.G1.Wave.Wave_2H._4Eny4
{
   public class W00 : WaveBase
    {
        private const int EnyCount = 1;
        _00_Hlp.Score.Combo_In_Wave cb1 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCount);

        _06_Eny._3C.G1.蝙蝠发出一串子弹.EN w00 = new _06_Eny._3C.G1.蝙蝠发出一串子弹.EN();



        public W00()
        {
            CName = "3.";
            prm1 = (int)(0.07f * 100) / (float)100;
            prm2 = (int)(0.1f * 100) / (float)100;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_H_30);
           
        }

        public void Init()
        {
            base.BaseInit();

            Delay1.Init();
            // Re-creating IsNext clears slot 0, which hides the enemy until _1_Chk1 opens it
            // again.
            IsNext = new bool[EnyCount];
            cb1.Init();

            pBg = new Vector2(300, -15) * Res.V2;
            w00.Init(pBg, prm1 * nextPrm, AldeRen.Score.S00100);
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

        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0);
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
            // Delay1.Update receives Cfg.ItvPlus only on frames where TimeChk is true; earlier
            // frames make no call to it.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver);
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
