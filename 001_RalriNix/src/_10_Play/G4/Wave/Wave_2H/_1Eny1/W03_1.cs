/*
 * Runs a wave of two 一排_右上到左下 rows: slot 0 (w0) draws at once, and slot 1 (w1) draws once
 * _1_Chk1_Sub accepts w0's TimeCheck_Last. The public first/last flags read w0, while _2_LastChk
 * is gated on and checks w1, so those flags and completion track different rows.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PathSys;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1 {
    /// <summary>
    /// 波
    /// </summary>
    public class W03_1 : WaveBase {
        //#ys 实体
        _07_Wave.G4.一排_右上到左下 w0;
        _07_Wave.G4.一排_右上到左下 w1;

        _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin {
            get { return w0.IsFirstBegin; }
        }
        public bool IsFirstEnd {
            get { return w0.IsFirstEnd; }
        }

        public bool IsLastBegin {
            get { return w0.IsLastBegin; }
        }
        public bool IsLastEnd {
            get { return w0.IsLastEnd; }
        }

        public W03_1(float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "0.";

            w0 = new _07_Wave.G4.一排_右上到左下(_hp, _spd, _prm, _score);
            w1 = new _07_Wave.G4.一排_右上到左下(_hp, _spd, _prm, _score);

            // Sized from both rows' EnyCount, while scoring below uses the fixed indices 0 to 9.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount + w1.EnyCount);
        }

        public void Init() {
            BaseInit();
            Delay1 = new OTT(1.2f);
            Delay1.Init();
            // One release flag per row.
            IsNext = new bool[2];
            w0.Init();
            w1.Init();
            cb0.Init();
        }

        public void Draw() {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w1.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }

        /// <summary>
        /// The miss check covers only w0's enemies w01 to w05.
        /// </summary>
        void _0_ChkIsMiss() {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0
                );
        }

        void _1_Chk1() {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.TimeCheck_Last)) return;
        }

        /// <summary>
        /// Starts only once w1's TimeCheck_Last is true. It then advances Delay1 by Cfg.ItvPlus per
        /// frame and passes w1.IsLastEnd to IsCplt.Chk.
        /// </summary>
        void _2_LastChk(bool _timeChk) {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2
                , w1.IsLastEnd
                );
        }

        /// <summary>
        /// Rows draw under "0.0" and "0.1", and drawing returns at the first unset slot.
        /// </summary>
        void _3_Draw() {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString()); else return;
        }

        /// <summary>
        /// Scored every frame, released or not: w0's enemies take indices 0 to 4 and w1's take 5 to
        /// 9, e.g. w1.w02 uses 6.
        /// </summary>
        void _4_ScoreCombo() {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w1.w01.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w1.w02.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w1.w03.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w1.w04.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w1.w05.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
