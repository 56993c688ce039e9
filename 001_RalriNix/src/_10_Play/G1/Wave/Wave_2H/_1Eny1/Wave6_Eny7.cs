/*
 * Runs a wave of five enemies of one type. Three start at y -15 and end at y 135; two end lower,
 * at y 200, on the side opposite their start. Init must come before Draw: it resets the delay, the
 * combo tracker and the IsNext slots, then places each enemy. On each Draw, unless the wave is
 * over, slots open one by one along the enemy chain, and the completion check runs only after
 * w02's TimeChk. Enemies are drawn up to the first closed slot, and all five are passed to the
 * combo tracker.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;


namespace RalriNix._10_Play.G1.Wave.Wave_2H._1Eny1
{ public class W06 : WaveBase
    {
        private const int EnyCount = 5;
        /// <summary>
        /// Sized by EnyCount, so combo indices 0 to 4 match the ones used in _4_ScoreCombo.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb1 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S01000, EnyCount);
        
        public _06_Eny._3C.G1.椭圆64.EN w00 = new _06_Eny._3C.G1.椭圆64.EN();
        public _06_Eny._3C.G1.椭圆64.EN w01 = new _06_Eny._3C.G1.椭圆64.EN();
        public _06_Eny._3C.G1.椭圆64.EN w02 = new _06_Eny._3C.G1.椭圆64.EN();
        public _06_Eny._3C.G1.椭圆64.EN w03 = new _06_Eny._3C.G1.椭圆64.EN();
        public _06_Eny._3C.G1.椭圆64.EN w04 = new _06_Eny._3C.G1.椭圆64.EN();
        
        
        public W06()
        {
            CName = "7.";
            prm1 = (int)(0.5f * 100) / (float)100;
            // Only w03 receives prm2; every other enemy gets prm1 scaled by nextPrm.
            prm2 = (int)(0.01f * 100) / (float)100;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_H_08);
            
        }

        public void Init()
        {
            base.BaseInit();

            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb1.Init();

            pBg = new Vector2(300, -15) * Res.V2;
            edPos = new Vector2(400, 135) * Res.V2; ;
            w00.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00500);

            pBg = new Vector2(600, -15) * Res.V2;
            edPos = new Vector2(334, 135) * Res.V2; ;
            w01.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00500);

            pBg = new Vector2(400, -15) * Res.V2;
            edPos = new Vector2(401, 135) * Res.V2; ;
            w02.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00500);

            pBg = new Vector2(278, -15) * Res.V2;
            // w03 and w04 cross the screen: before scaling, one moves from x 278 to 552 and the
            // other from x 522 to 248.
            edPos = new Vector2(552, 200) * Res.V2; ;
            w03.Init(pBg, edPos, prm2 * nextPrm, AldeRen.Score.S00500);

            pBg = new Vector2(522, -15) * Res.V2;
            edPos = new Vector2(248, 200) * Res.V2; ;
            w04.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00500);
        }

        public void Draw()
        {
            
            if (IsOver  ) { return; }
            
            BaseDraw();
            _1_Chk1();
            // Completion is gated on w02, the middle of the five, not on the last enemy.
            _2_LastChk(w02.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0
                        , w04.IsHp0);
        }


        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) { return; }
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) { return; }
            tmpI++; if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) { return; }
            // Slots 1 to 4 each depend on the enemy before them. The pass stops at the first false
            // result, so slot 4 is reached only when all four earlier checks return true in one
            // pass.
            tmpI++; if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) { return; } 
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) { return; }
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver
                        , w04.IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else { return; }
            tmpI++; if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else { return; }
            tmpI++; if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else { return; }
            // Drawing stops at the first closed slot, so a gap in IsNext hides every later enemy.
            tmpI++; if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else { return; }
            tmpI++; if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else { }         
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
        }
    }
}
