/*
 * Runs a wave of eight w fields that alternate between the 2L and 2R types, scored by one shared
 * Combo_In_Wave, plus a caution arrow timed by ott01RedArrow. Init must come before Draw, because
 * it allocates the eight IsNext slots and resets the delay, tracker, fields, timer and arrow. Draw
 * is skipped once IsOver is set. Otherwise it opens slots in order, starts completion once
 * w07.TimeChk holds, draws the open slots, and then scores all eight fields.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G2.Wave.Wave_1N._2Eny2
{
    public class W03 : WaveBase
    {
        const int EnyCount = 8;

        const float fMin = 0.7f;
        const float fMax = 1.3f;

        public _06_Eny._3C.G2.随机椭圆发散圆球2L.EN w00 = new _06_Eny._3C.G2.随机椭圆发散圆球2L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球2R.EN w01 = new _06_Eny._3C.G2.随机椭圆发散圆球2R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球2L.EN w02 = new _06_Eny._3C.G2.随机椭圆发散圆球2L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球2R.EN w03 = new _06_Eny._3C.G2.随机椭圆发散圆球2R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球2L.EN w04 = new _06_Eny._3C.G2.随机椭圆发散圆球2L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球2R.EN w05 = new _06_Eny._3C.G2.随机椭圆发散圆球2R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球2L.EN w06 = new _06_Eny._3C.G2.随机椭圆发散圆球2L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球2R.EN w07 = new _06_Eny._3C.G2.随机椭圆发散圆球2R.EN();

        /// <summary>
        /// This is constructed with 1.0f. It is updated only from _3_Draw while slot 7 is open, so
        /// it is never updated before the last field is drawn.
        /// </summary>
        AldeRen.OTT ott01RedArrow = new AldeRen.OTT(1.0f);
        _00_Hlp.CautionArrowV2 ca01 = new _00_Hlp.CautionArrowV2();

        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);

        public W03()
        {
            CName = "3.";
            prm1 = 0.26f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_N_13);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb0.Init();
            // Every field gets 0.26 * 1.3 = 0.338 and Score.S00500.
            w00.Init(prm1 * 1.3f, AldeRen.Score.S00500);
            w01.Init(prm1 * 1.3f, AldeRen.Score.S00500);
            w02.Init(prm1 * 1.3f, AldeRen.Score.S00500);
            w03.Init(prm1 * 1.3f, AldeRen.Score.S00500);
            w04.Init(prm1 * 1.3f, AldeRen.Score.S00500);
            w05.Init(prm1 * 1.3f, AldeRen.Score.S00500);
            w06.Init(prm1 * 1.3f, AldeRen.Score.S00500);
            w07.Init(prm1 * 1.3f, AldeRen.Score.S00500);
            ott01RedArrow.Init();
            ca01.Init();
        }

        public void Draw()
        {
            if (IsOver == true) return;

            BaseDraw();

            _1_Chk1(); _2_LastChk(w07.TimeChk);

            _3_Draw(); _4_ScoreCombo();
        }


        void _0_ChkIsMiss() { _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0, w05.IsHp0, w06.IsHp0, w07.IsHp0); }

        void _1_Chk1()
        {
            if (IsBraverCollToStopWave() == true) return;

            // Past the stop check, slot 0 opens. Slot i is tested through _1_Chk1_Sub with field
            // i-1's TimeChk, and the first false return ends the chain for the frame.
            tmpI = 0; if (IsNext[tmpI] == false) IsNext[tmpI] = true;
            tmpI++; if (_1_Chk1_Sub(tmpI, w00.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w01.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w02.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w03.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w04.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w05.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w06.TimeChk) == false) return;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (_timeChk == false) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Only w04 to w07 go to the completion check; the first four fields are not consulted.
            AldeRen.IsCplt.Chk(ref isCplt2, w04.IsOver, w05.IsOver, w06.IsOver, w07.IsOver);
        }

        void _3_Draw()
        {
            // Drawing halts at the first closed slot; names run from "3.0" to "3.7".
            tmpI = 0; if (IsNext[tmpI] == true) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w02.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w03.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w04.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w05.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w06.Draw(CName + tmpI.ToString()); else return;
            // The arrow timer is updated only in frames where w07 is drawn, and DrawG3L_Down is
            // called in each such frame where Update returns true.
            tmpI++; if (IsNext[tmpI] == true) { w07.Draw(CName + tmpI.ToString()); if (ott01RedArrow.Update(Cfg.ItvPlus) == true) ca01.DrawG3L_Down(); } else return;
        }

        void _4_ScoreCombo()
        {
            // All eight fields share cb0 and are told apart by tmpI from 0 to 7. Each one is
            // scored every frame whether or not its slot is open.
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w05.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w06.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w07.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
