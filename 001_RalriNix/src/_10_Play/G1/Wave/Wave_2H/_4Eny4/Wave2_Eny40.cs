/*
 * Runs a wave of two 蝙蝠发出一串子弹.EN enemies, with w01 placed 10 units to the right of w00 before
 * scaling. Init must come before Draw, because it resets the delay, the combo tracker and the
 * IsNext slots. On each Draw, unless the wave is over, slot 0 opens, slot 1 is tried against w00's
 * TimeChk, and completion is checked once w00's TimeChk is true. The open enemies are then drawn
 * and both are passed to the combo tracker.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;


namespace RalriNix._10_Play.G1.Wave.Wave_2H._4Eny4
{public class W02 : WaveBase
    {
        private const int EnyCount = 2;
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCount);

        _06_Eny._3C.G1.蝙蝠发出一串子弹.EN w00 = new _06_Eny._3C.G1.蝙蝠发出一串子弹.EN();
        _06_Eny._3C.G1.蝙蝠发出一串子弹.EN w01 = new _06_Eny._3C.G1.蝙蝠发出一串子弹.EN();


        public W02()
        {
            CName = "3.";
            prm1 = (int)(0.07f * 100) / (float)100;
            prm2 = (int)(0.1f * 100) / (float)100;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_H_32);
          
        }

        public void Init()
        {
            base.BaseInit();

            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb0.Init();

            pBg = new Vector2(300, -15) * Res.V2;
            w00.Init(pBg, prm1 * nextPrm, AldeRen.Score.S00100);
            // 300 + 10 gives 310, so both enemies start at y -15 with x values 10 apart before
            // Res.V2 scaling.
            pBg = new Vector2(300 + 10, -15) * Res.V2;
            w01.Init(pBg, prm1 * nextPrm, AldeRen.Score.S00100);
        }

        public void Draw()
        {
            if ( IsOver) { return; }
            BaseDraw();
            _1_Chk1();
            // Completion is gated on w00, the same enemy that gates w01's slot.
            _2_LastChk(w00.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }


        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0);
        }
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) { ; }
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) { return; }
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else { return; }
            // w01 is drawn, under the name "3.1", only when both slot 0 and slot 1 are open.
            tmpI++; if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else { }
       }

        private void _4_ScoreCombo()
        {
              tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
