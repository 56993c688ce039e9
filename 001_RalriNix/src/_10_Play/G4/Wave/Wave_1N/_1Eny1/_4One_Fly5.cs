/*
 * Three waves built on 一排 row formations with members w01 to w05. W03 uses 一排_左上到右下, and W03_1 and
 * W04 both use 一排_右上到左下. They share the usual flow: Init before Draw, slot opening, completion
 * tracking on TimeCheck_Last, drawing, and combo scoring with indices 0 to 4. They differ in
 * drawing. W03 and W03_1 keep a single IsNext slot and draw the formation as "0.0" only once it is
 * open. W04 sizes IsNext by the enemy count and draws the formation every frame under "0.".
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1 {
    public class W03 : WaveBase {
        private _07_Wave.G4.一排_左上到右下 w0;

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

        public W03(
            float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "0.";
            //
            w0 = new _07_Wave.G4.一排_左上到右下(_hp, _spd, _prm, _score);
            //
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
            //

        }
        //
        public void Init() {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f);
            Delay1.Init();

            // A single flag is enough here: the formation is revealed as one unit, so only slot 0
            // is ever read or set.
            IsNext = new bool[1];
            w0.Init();
            cb0.Init();

        }
        //
        public void Draw() {
            // Returns before anything else once IsOver is set, so scoring also stops.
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
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0
                );
        }
        private void _1_Chk1() {
            // While this holds, slot 0 is not opened, so the formation is not drawn until the
            // check first passes.
            if (IsBraverCollToStopWave()) return;
            //
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            //
        }
        private void _2_LastChk(bool _timeChk) {
            // Until TimeCheck_Last is true, Delay1 is not advanced and isCplt1 and isCplt2 are
            // left untouched.
            if (!_timeChk) return;
            //
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(ref isCplt2
                , w0.IsLastEnd
                );
        }
        private void _3_Draw() {
            tmpI = 0;
            // The whole formation draws under "0.0", prefix plus slot 0, only after slot 0 has
            // been opened.
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
        }
        private void _4_ScoreCombo() {
            tmpI = 0;
            // Each member reports every frame, even before the formation is drawn.
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI);
            //
        }
    }
    /// <summary>
    /// Same as W03, but built on 一排_右上到左下.
    /// </summary>
    public class W03_1 : WaveBase {
        private _07_Wave.G4.一排_右上到左下 w0;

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

        public W03_1(
            float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "0.";
            //
            w0 = new _07_Wave.G4.一排_右上到左下(_hp, _spd, _prm, _score);
            //
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
            //

        }
        //
        public void Init() {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f);
            Delay1.Init();

            // One slot, as in W03: the formation is shown as a single unit.
            IsNext = new bool[1];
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
            // Miss checking covers the five members w01 to w05.
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0
                );
        }
        private void _1_Chk1() {
            if (IsBraverCollToStopWave()) return;
            //
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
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
            tmpI = 0;
            // Drawn as "0.0" once slot 0 is open; W04 draws the same formation type without this
            // gate.
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
        }
        private void _4_ScoreCombo() {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI);
            //
        }
    }
    /// <summary>
    /// Same formation type as W03_1, but IsNext is sized by the enemy count and drawing ignores it.
    /// </summary>
    public class W04 : WaveBase {
        private _07_Wave.G4.一排_右上到左下 w0;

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

        public W04(
            float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "0.";
            //
            w0 = new _07_Wave.G4.一排_右上到左下(_hp, _spd, _prm, _score);
            //
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
            //

        }
        //
        public void Init() {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f);
            Delay1.Init();

            // Sized by w0.EnyCount, though _1_Chk1 only ever sets slot 0.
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
            // Completion tracking again waits on the formation-wide TimeCheck_Last.
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
            //
        }
        private void _0_ChkIsMiss() {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0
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
            // Draws every frame under the bare "0." name, so the formation shows even before slot
            // 0 opens.
            w0.Draw(CName);
        }
        private void _4_ScoreCombo() {
            tmpI = 0;
            // Members w01 to w05 report as combo indices 0 to 4 each frame.
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
