/*
 * Three waves, W05_1, W05_2 and W05_3, each wrap one of the formation types 万岁冲锋1_分叉2组_1, _2 and
 * _3. They differ only in which six members they read: w01 to w06, w11 to w16, and w21 to w26.
 * They share one flow. Init rebuilds the 1.2 delay, sizes IsNext by the formation's enemy count,
 * and initialises the formation and combo tracker. Each Draw opens slot 0 and starts completion
 * tracking once TimeCheck_Last is true. It then draws the whole formation under "0." and reports
 * the six members to the combo tracker as indices 0 to 5.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1 {
    public class W05_1 : WaveBase {
        private _07_Wave.G4.万岁冲锋1_分叉2组_1 w0;

        private _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin {
            get {
                return w0.IsFirstBegin;
            }
        }
        public bool IsFirstEnd {
            get {
                return w0.IsFirstEnd;
            }
        }
        public bool IsLastBegin {
            get {
                return w0.IsLastBegin;
            }
        }
        public bool IsLastEnd {
            get {
                return w0.IsLastEnd;
            }
        }

        //

        public W05_1(
            float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "0.";
            //
            w0 = new _07_Wave.G4.万岁冲锋1_分叉2组_1(_hp, _spd, _prm, _score);
            //
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
            //

        }
        //
        public void Init() {
            BaseInit();
            // Delay1 is rebuilt with 1.2 on every Init, so a re-initialised wave starts its end
            // delay fresh.
            Delay1 = new AldeRen.OTT(1.2f);
            Delay1.Init();

            // Sized to the enemy count, but slot 0 is the only slot this class sets.
            IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();

        }
        //
        public void Draw() {
            // An over wave skips the whole frame, combo scoring included.
            if (IsOver) return;
            BaseDraw();
            // 
            _1_Chk1();
            // Delay1 is not advanced until the formation's TimeCheck_Last turns true.
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
            //
        }
        private void _0_ChkIsMiss() {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0
                , w0.w06.IsHp0
                );
        }
        private void _1_Chk1() {
            if (IsBraverCollToStopWave()) return;
            //
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            ++tmpI;
            //
        }
        private void _2_LastChk(bool _timeChk) {
            if (!_timeChk) return;
            //
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Completion looks only at the formation's IsLastEnd, alongside the delay result kept
            // in isCplt1.
            AldeRen.IsCplt.Chk(ref isCplt2
                , w0.IsLastEnd
                );
        }
        private void _3_Draw() {
            // Draws the whole formation every frame without checking IsNext.
            w0.Draw(CName);
        }
        private void _4_ScoreCombo() {
            tmpI = 0;
            // Member order fixes the combo index: w01 is 0, w06 is 5.
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w06.ctrl.init.path.Combo(ref cb0, tmpI);
            //
        }
    }
    /// <summary>
    /// Same flow as W05_1, but reads members w11 to w16 of its formation.
    /// </summary>
    public class W05_2 : WaveBase {
        private _07_Wave.G4.万岁冲锋1_分叉2组_2 w0;

        private _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin {
            get {
                return w0.IsFirstBegin;
            }
        }
        public bool IsFirstEnd {
            get {
                return w0.IsFirstEnd;
            }
        }
        public bool IsLastBegin {
            get {
                return w0.IsLastBegin;
            }
        }
        public bool IsLastEnd {
            get {
                return w0.IsLastEnd;
            }
        }

        //

        public W05_2(
            float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "0.";
            //
            w0 = new _07_Wave.G4.万岁冲锋1_分叉2组_2(_hp, _spd, _prm, _score);
            //
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
            //

        }
        //
        public void Init() {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f);
            Delay1.Init();

            IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();

        }
        //
        public void Draw() {
            if (IsOver) return;
            BaseDraw();
            // 
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
            //
        }
        private void _0_ChkIsMiss() {
            // Miss checking uses members w11 to w16, in the same order as the combo indices below.
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w11.IsHp0, w0.w12.IsHp0, w0.w13.IsHp0, w0.w14.IsHp0, w0.w15.IsHp0
                , w0.w16.IsHp0
                );
        }
        private void _1_Chk1() {
            if (IsBraverCollToStopWave()) return;
            //
            tmpI = 0;
            // Slot 0 is the only slot opened, and not while IsBraverCollToStopWave holds.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            ++tmpI;
            //
        }
        private void _2_LastChk(bool _timeChk) {
            if (!_timeChk) return;
            //
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2
                , w0.IsLastEnd
                );
        }
        private void _3_Draw() {
            w0.Draw(CName);
        }
        private void _4_ScoreCombo() {
            tmpI = 0;
            // w11 reports as index 0 through w16 as 5, independent of any reveal state.
            w0.w11.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w12.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w13.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w14.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w15.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w16.ctrl.init.path.Combo(ref cb0, tmpI);
            //
        }
    }
    /// <summary>
    /// Same flow again, reading members w21 to w26.
    /// </summary>
    public class W05_3 : WaveBase {
        private _07_Wave.G4.万岁冲锋1_分叉2组_3 w0;

        private _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin {
            get {
                return w0.IsFirstBegin;
            }
        }
        public bool IsFirstEnd {
            get {
                return w0.IsFirstEnd;
            }
        }
        public bool IsLastBegin {
            get {
                return w0.IsLastBegin;
            }
        }
        public bool IsLastEnd {
            get {
                return w0.IsLastEnd;
            }
        }

        //

        public W05_3(
            float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "0.";
            //
            w0 = new _07_Wave.G4.万岁冲锋1_分叉2组_3(_hp, _spd, _prm, _score);
            //
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
            //

        }
        //
        public void Init() {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f);
            Delay1.Init();

            // Sized by enemy count like the other two, with only slot 0 set.
            IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();

        }
        //
        public void Draw() {
            if (IsOver) return;
            BaseDraw();
            // 
            _1_Chk1();
            // Passes the formation-wide TimeCheck_Last rather than any one member's flag.
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
            //
        }
        private void _0_ChkIsMiss() {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w21.IsHp0, w0.w22.IsHp0, w0.w23.IsHp0, w0.w24.IsHp0, w0.w25.IsHp0
                , w0.w26.IsHp0
                );
        }
        private void _1_Chk1() {
            if (IsBraverCollToStopWave()) return;
            //
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            ++tmpI;
            //
        }
        private void _2_LastChk(bool _timeChk) {
            if (!_timeChk) return;
            //
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2
                , w0.IsLastEnd
                );
        }
        private void _3_Draw() {
            // Uses the bare "0." name, with no slot index appended.
            w0.Draw(CName);
        }
        private void _4_ScoreCombo() {
            tmpI = 0;
            // w21 to w26 map to combo indices 0 to 5.
            w0.w21.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w22.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w23.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w24.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w25.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w26.ctrl.init.path.Combo(ref cb0, tmpI);
            //
        }
    }
}
