/*
 * Runs a wave of ten w fields: w00 to w04 are of the L type and w05 to w09 of the R type, and all
 * share one Combo_In_Wave sized for ten. Init must come before Draw, because it allocates the ten
 * IsNext slots and gives every field the same Hp value, scaled prm1 and score. Draw is skipped
 * once IsOver is set. Otherwise it opens slots one after another, starts the completion step once
 * w09.TimeChk holds, draws the open slots in order, and then feeds all ten fields to the shared
 * tracker.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G2.Wave.Wave_1N._2Eny2
{
    public class W02 : WaveBase
    {
        /// <summary>
        /// This sizes IsNext and the shared tracker. The chains in _1_Chk1, _3_Draw and
        /// _4_ScoreCombo are written out for exactly ten fields, so changing it means editing all
        /// three.
        /// </summary>
        const int EnyCount = 10;

        const float fMin = 0.7f;
        const float fMax = 1.3f;

        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w00 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w01 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w02 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w03 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w04 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w05 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w06 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w07 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w08 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w09 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();

        /// <summary>
        /// There is one tracker for the whole wave, so the index passed in _4_ScoreCombo, 0 to 9,
        /// tells the fields apart.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCount);

        public W02()
        {
            CName = "2.";
            prm1 = 0.18f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_N_12);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            cb0.Init();
            // prm1 * 1.3f gives 0.18 * 1.3 = 0.234 for every field.
            w00.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w01.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w02.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w03.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w04.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w05.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w06.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w07.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w08.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w09.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
        }

        public void Draw()
        {
            if (IsOver == true) return;

            BaseDraw();

            _1_Chk1(); _2_LastChk(w09.TimeChk);

            _3_Draw(); _4_ScoreCombo();
        }


        void _0_ChkIsMiss() { _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0, w05.IsHp0, w06.IsHp0, w07.IsHp0, w08.IsHp0, w09.IsHp0); }

        void _1_Chk1()
        {
            if (IsBraverCollToStopWave() == true) return;

            // Past the stop check, slot 0 opens. Slot i is passed to _1_Chk1_Sub with the TimeChk
            // of field i-1, and the first false return stops the chain. Slots are therefore only
            // considered in order, and w09.TimeChk never gates a slot here.
            tmpI = 0; if (IsNext[tmpI] == false) IsNext[tmpI] = true;
            tmpI++; if (_1_Chk1_Sub(tmpI, w00.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w01.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w02.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w03.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w04.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w05.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w06.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w07.TimeChk) == false) return;
            tmpI++; if (_1_Chk1_Sub(tmpI, w08.TimeChk) == false) return;
        }

        void _2_LastChk(bool _timeChk)
        {
            // Nothing below runs until the last field, w09, reports TimeChk.
            if (_timeChk == false) return;

            // Delay1 is updated into isCplt1, and isCplt2 then receives only w06 to w09, the last
            // four fields.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2, w06.IsOver, w07.IsOver, w08.IsOver, w09.IsOver);
        }

        void _3_Draw()
        {
            // Drawing halts at the first closed slot, so only a leading run of fields is drawn;
            // names run from "2.0" to "2.9".
            tmpI = 0; if (IsNext[tmpI] == true) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w02.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w03.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w04.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w05.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w06.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w07.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w08.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI] == true) w09.Draw(CName + tmpI.ToString()); else return;
        }

        void _4_ScoreCombo()
        {
            // Combo is called for every field each frame, whether its slot is open or not, with
            // tmpI as its index in cb0.
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w05.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w06.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w07.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w08.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w09.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
