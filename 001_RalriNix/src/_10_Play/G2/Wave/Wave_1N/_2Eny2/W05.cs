/*
 * Runs a wave of four w fields of the 3R type with one shared Combo_In_Wave. It follows the same
 * per-frame sequence as W04, but without a caution arrow. Init must come before Draw, because it
 * allocates four IsNext slots and resets the delay, tracker and fields. Draw does nothing once
 * IsOver is set.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G2.Wave.Wave_1N._2Eny2
{
    public class W05 : WaveBase
    {
        const int EnyCount = 4;

        const float fMin = 0.7f;
        const float fMax = 1.3f;

        public _06_Eny._3C.G2.随机椭圆发散圆球3R.EN w00 = new _06_Eny._3C.G2.随机椭圆发散圆球3R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球3R.EN w01 = new _06_Eny._3C.G2.随机椭圆发散圆球3R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球3R.EN w02 = new _06_Eny._3C.G2.随机椭圆发散圆球3R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球3R.EN w03 = new _06_Eny._3C.G2.随机椭圆发散圆球3R.EN();

        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);

        public W05()
        {
            CName = "5.";
            prm1 = 0.24f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_N_15);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb0.Init();
            // Each field gets prm1 * 1.3f, here 0.24 * 1.3 = 0.312.
            w00.Init(prm1 * 1.3f, AldeRen.Score.S00500);
            w01.Init(prm1 * 1.3f, AldeRen.Score.S00500);
            w02.Init(prm1 * 1.3f, AldeRen.Score.S00500);
            w03.Init(prm1 * 1.3f, AldeRen.Score.S00500);
        }

        public void Draw()
        {
            if (IsOver == true) return;

            BaseDraw();

            _1_Chk1(); _2_LastChk(w03.TimeChk);

            _3_Draw(); _4_ScoreCombo();
        }


        void _0_ChkIsMiss() { _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0); }

        void _1_Chk1()
        {
            if (IsBraverCollToStopWave() == true) return;

            // Past the stop check, slot 0 opens. Slot i opens via _1_Chk1_Sub with field i-1's
            // TimeChk, and a false return ends the chain for the frame.
            tmpI = 0; if (IsNext[tmpI] == false) IsNext[tmpI] = true;
            tmpI++; if (_1_Chk1_Sub(tmpI, w00.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w01.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w02.TimeChk) == false) return;
        }

        void _2_LastChk(bool _timeChk)
        {
            // This is entered only after w03, the last field, reports TimeChk.
            if (_timeChk == false) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // All of w00 to w03 are passed to the completion check.
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver);
        }

        void _3_Draw()
        {
            // Drawing halts at the first closed slot; names run from "5.0" to "5.3".
            tmpI = 0; if (IsNext[tmpI] == true) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w02.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w03.Draw(CName + tmpI.ToString()); else return;
        }

        void _4_ScoreCombo()
        {
            // Each field is scored every frame under its own index in cb0, whether or not its slot
            // is open.
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w03.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
