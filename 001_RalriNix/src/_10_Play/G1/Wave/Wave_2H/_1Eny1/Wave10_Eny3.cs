/*
 * Runs a wave of three enemies of one type; Init gives each a start point at y -15 and an end
 * point near y 135. Init must run before Draw, because it resets the delay, the combo tracker and
 * the IsNext slots that Draw reads. On each Draw, unless the wave is over, slots open in order
 * along the enemy chain, and the completion check runs once w02's TimeChk is true. Open enemies
 * are then drawn, and all three are passed to the combo tracker.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;

namespace RalriNix._10_Play.G1.Wave.Wave_2H._1Eny1
{  public class W10 : WaveBase
    {
        private const int EnyCount = 3;
        _00_Hlp.Score.Combo_In_Wave cb1 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);

        public _06_Eny._3C.G1.椭圆28.EN w00 = new _06_Eny._3C.G1.椭圆28.EN();
        public _06_Eny._3C.G1.椭圆28.EN w01 = new _06_Eny._3C.G1.椭圆28.EN();
        public _06_Eny._3C.G1.椭圆28.EN w02 = new _06_Eny._3C.G1.椭圆28.EN();
        
        
        public W10()
        {
            CName = "11.";
            // Casting to int keeps at most two decimals: 0.5f * 100 gives 50, and 50 / 100 gives
            // 0.5.
            prm1 = (int)(0.5f * 100) / (float)100;
            // Only w01's Init receives prm2; the other two enemies use prm1.
            prm2 = (int)(0.38f * 100) / (float)100;
             Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_H_12);
            
        }

        public void Init()
        {
            base.BaseInit();

            Delay1.Init();
            // A new array clears every slot to false on each Init.
            IsNext = new bool[EnyCount];
            cb1.Init();

            pBg = new Vector2(400, -15) * Res.V2;
            edPos = new Vector2(401, 135) * Res.V2; ;
            w00.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S01000);

            pBg = new Vector2(280, -15) * Res.V2;
            edPos = new Vector2(400, 135) * Res.V2; ;
            w01.Init(pBg, edPos, prm2 * nextPrm, AldeRen.Score.S01000);

            pBg = new Vector2(620, -15) * Res.V2;
            edPos = new Vector2(334, 135) * Res.V2; ;
            w02.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S01000);
        }

        public void Draw()
        {
            if ( IsOver) { return; }
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w02.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0);
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            // Each later slot is checked against the previous enemy's TimeChk. A false result ends
            // this pass, so index 2 is reached only when index 1's check returns true.
            tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) { return; }
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) { return; }
        }

        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) { return; }
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver);
        }

        private void _3_Draw()
        {

            tmpI = 0;
            // The name is CName plus the index, for example "11.0". The first closed slot stops
            // drawing of every later enemy.
            if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else { return; }
            tmpI++; if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else { return; }
            tmpI++; if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else { }         
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Called for every enemy on every frame, whether or not its slot is open.
            w00.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++;
            w01.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++;
            w02.ctrl.init.path.Combo(ref cb1, tmpI);
        }
    }
}
