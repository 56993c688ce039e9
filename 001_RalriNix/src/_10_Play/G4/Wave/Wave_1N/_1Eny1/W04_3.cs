/*
 * Wraps the formation 一排_左下到右上 as one wave. Init must come before Draw. Each Draw opens slot 0 and
 * starts completion tracking once the formation's TimeCheck_Last is true. It then draws the whole
 * formation under the bare name "0." and reports members w01 to w05 to the combo tracker as
 * indices 0 to 4.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1 {
    public class W04_3 : WaveBase {
        private _07_Wave.G4.一排_左下到右上 w0;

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

        public W04_3(
            float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "0.";
            //
            w0 = new _07_Wave.G4.一排_左下到右上(_hp, _spd, _prm, _score);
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
            // Nothing runs after IsOver is set, scoring included.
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
            if (IsBraverCollToStopWave()) return;
            //
            tmpI = 0;
            // Only slot 0 is opened; no later slot is checked.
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
            // Drawn every frame regardless of IsNext, with no slot index appended to the name.
            w0.Draw(CName);
        }
        private void _4_ScoreCombo() {
            tmpI = 0;
            // Indices follow member order, w01 as 0 to w05 as 4, in a tracker sized by
            // w0.EnyCount.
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
}
