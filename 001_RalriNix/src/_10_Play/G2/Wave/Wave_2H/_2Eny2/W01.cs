/*
 * Runs a wave of eight enemies that alternate between the 随机椭圆发散圆球L and 随机椭圆发散圆球R types, driven
 * the same way as W00. Init resets the state and sets each enemy up. In each Draw frame the wave
 * enables enemies in a chain, runs the end check, draws the enabled run and feeds every enemy's
 * path into the combo tracker cb0.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

using AldeRen;


namespace RalriNix._10_Play.G2.Wave.Wave_2H._2Eny2
{
    public class W01 : WaveBase
    {
        /// <summary>
        /// Eight enemies. Init sizes IsNext with the literal 8 rather than with this constant, so
        /// the field list, this value and that literal must change together.
        /// </summary>
        const int EnyCount = 8;
        const float fMin = 0.7f;
        /// <summary>
        /// Init scales prm1 by fMax, which gives 0.18f * 1.3f = 0.234f for every enemy.
        /// </summary>
        const float fMax = 1.3f;
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w00 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w01 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w02 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w03 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w04 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w05 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w06 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w07 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        /// <summary>
        /// This tracker is built with Score.S00200 and 8, a count that matches the eight slot
        /// indexes reported in _4_ScoreCombo. The enemies themselves are set up with Score.S00500.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(Score.S00200, 8);
        public W01()
        {
            CName = "1.";
            prm1 = 0.18f;
            Delay1 = new OTT(WaveDelay.g2_H_11);
        }
        /// <summary>
        /// Every enemy receives the same three arguments. Unlike W00, no position offset is passed
        /// here.
        /// </summary>
        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[8];
            cb0.Init();
            w00.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, Score.S00500);
            w01.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, Score.S00500);
            w02.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, Score.S00500);
            w03.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, Score.S00500);
            w04.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, Score.S00500);
            w05.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, Score.S00500);
            w06.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, Score.S00500);
            w07.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, Score.S00500);
        }
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();

            _1_Chk1();
            // Here the end check waits until the last enemy, w07, reports TimeChk.
            _2_LastChk(w07.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0,
                w05.IsHp0, w06.IsHp0, w07.IsHp0
                );
        }
        /// <summary>
        /// Slot 0 is enabled at once, and slots 1 to 7 are passed to _1_Chk1_Sub with the previous
        /// enemy's TimeChk. The first false result ends the pass for this frame, and the whole step
        /// is skipped when IsBraverCollToStopWave returns true.
        /// </summary>
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w05.TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w06.TimeChk)) return;
        }
        /// <summary>
        /// Once _timeChk is true, this advances Delay1 by Cfg.ItvPlus on every call. It then
        /// updates isCplt2 from the IsOver flags of the last four enemies, w04 to w07.
        /// </summary>
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2,
            w04.IsOver, w05.IsOver, w06.IsOver, w07.IsOver
            );
        }
        /// <summary>
        /// Draw names run from "1.0" for w00 to "1.7" for w07, and the first unset IsNext flag
        /// stops drawing for the rest of the frame.
        /// </summary>
        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w06.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w07.Draw(CName + tmpI.ToString()); else return;
        }
        /// <summary>
        /// All eight slots report to cb0 by reference every frame with indexes 0 to 7, whether they
        /// are enabled or not.
        /// </summary>
        private void _4_ScoreCombo()
        {
            tmpI = 0;
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w05.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w06.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w07.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
