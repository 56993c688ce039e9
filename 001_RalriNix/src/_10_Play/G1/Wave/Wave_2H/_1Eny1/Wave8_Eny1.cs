/*
 * Runs a wave of six enemies of one type in two groups of three; the second group is the first
 * shifted 170 units to the right. Init must run before Draw: it resets the delay, the combo
 * tracker and the IsNext slots, and gives each enemy a start at y -15 and an end at y 100. On each
 * Draw, unless the wave is over, slots open along the enemy chain and completion is checked after
 * w02's TimeChk. Open enemies are drawn up to the first closed slot, and all six are passed to the
 * combo tracker.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;

namespace RalriNix._10_Play.G1.Wave.Wave_2H._1Eny1
{  public class W08 : WaveBase
    {
        private const int EnyCount = 6;
        /// <summary>
        /// Sized by EnyCount, so combo indices 0 to 5 line up with the ones in _4_ScoreCombo.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb1 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S01000, EnyCount);

        public _06_Eny._3C.G1.椭圆24.EN w00 = new _06_Eny._3C.G1.椭圆24.EN();
        public _06_Eny._3C.G1.椭圆24.EN w01 = new _06_Eny._3C.G1.椭圆24.EN();
        public _06_Eny._3C.G1.椭圆24.EN w02 = new _06_Eny._3C.G1.椭圆24.EN();
        public _06_Eny._3C.G1.椭圆24.EN w03 = new _06_Eny._3C.G1.椭圆24.EN();
        public _06_Eny._3C.G1.椭圆24.EN w04 = new _06_Eny._3C.G1.椭圆24.EN();
        public _06_Eny._3C.G1.椭圆24.EN w05 = new _06_Eny._3C.G1.椭圆24.EN();

        public W08()
        {
            CName = "9.";
            prm1 = (int)(0.06f * 100) / (float)100;
            // Only w02 receives prm2; the other five use prm1.
            prm2 = (int)(0.42f * 100) / (float)100;
             Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_H_10);
           

        }

        public void Init()
        {
            base.BaseInit();

            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb1.Init();



            pBg = new Vector2(400, -15) * Res.V2;
            // The first three all end at x 334, starting from x 400, 250 and 550, so they meet at
            // one end point.
            edPos = new Vector2(334, 100) * Res.V2; ;
            w00.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S01000);

            pBg = new Vector2(250, -15) * Res.V2;
            edPos = new Vector2(334, 100) * Res.V2; ;
            w01.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S01000);

            pBg = new Vector2(550, -15) * Res.V2;
            edPos = new Vector2(334, 100) * Res.V2; ;
            w02.Init(pBg, edPos, prm2 * nextPrm, AldeRen.Score.S01000);

            // Adding c to both the start and the end copies the first group. For example, w03
            // starts at (570, -15) and ends at (504, 100) before scaling by Res.V2.
            float c = 170;
            pBg = new Vector2(400 + c, -15) * Res.V2;
            edPos = new Vector2(334 + c, 100) * Res.V2; ;
            w03.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S01000);

            pBg = new Vector2(250 + c, -15) * Res.V2;
            edPos = new Vector2(334 + c, 100) * Res.V2; ;
            w04.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S01000);

            pBg = new Vector2(550 + c, -15) * Res.V2;
            edPos = new Vector2(334 + c, 100) * Res.V2; ;
            w05.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S01000);
        }

        public void Draw()
        {
            if (IsOver ) { return; }
            BaseDraw();
            _1_Chk1();
            // Completion checking is gated on w02's TimeChk, the third of six, not on w05's.
            _2_LastChk(w02.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0
                        , w04.IsHp0, w05.IsHp0);
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) { return; }
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) { return; }
            tmpI++; if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) { return; }
            tmpI++; if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) { return; }
            // Checks stop at index 5, the last slot of the six-element IsNext array. w04's TimeChk
            // gates that slot, and w05's TimeChk is not consulted here.
            tmpI++; if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) { return; }
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) { return; }
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver
                        , w04.IsOver, w05.IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else { return; }
            tmpI++; if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else { return; }
            tmpI++; if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else { return; }
            tmpI++; if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else { return; }
            tmpI++; if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else { return; }
            // w05 is drawn under the name "9.5", and only if all five earlier slots are open.
            tmpI++; if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else { }
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++;
            w01.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++;
            w02.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++;
            w03.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++;
            w04.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++;
            w05.ctrl.init.path.Combo(ref cb1, tmpI);
        }
    }
}
