/*
 * Runs a wave made of eight separate Bezier1_16 sub-waves, _01 to _08, each built with the same
 * score and hp. Init must run before Draw: it rebuilds the 1.2 delay, clears the IsNext reveal
 * flags, and initialises every sub-wave and the combo tracker. Each Draw then opens reveal slots
 * in order and starts completion tracking once w08's last timing check is true. It then draws the
 * revealed leading run of sub-waves and feeds all eight enemies into cb0 with indices 0 to 7. The
 * wave's first-enemy flags come from w01 and its last-enemy flags from w08.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1
{
    public class W00_Dragon16 : WaveBase
    {
        const int EnyCount = 8;

        private _07_Wave.G4.Bezier1_16._01 w01;
        private _07_Wave.G4.Bezier1_16._02 w02;
        private _07_Wave.G4.Bezier1_16._03 w03;
        private _07_Wave.G4.Bezier1_16._04 w04;
        private _07_Wave.G4.Bezier1_16._05 w05;
        private _07_Wave.G4.Bezier1_16._06 w06;
        private _07_Wave.G4.Bezier1_16._07 w07;
        private _07_Wave.G4.Bezier1_16._08 w08;

        /// <summary>
        /// Shared combo tracker sized for eight enemies; each sub-wave's path reports into it under
        /// its own index, 0 for w01 to 7 for w08.
        /// </summary>
        private _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w01.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w01.IsFirstEnd; } }
        public bool IsLastBegin { get { return w08.IsLastBegin; } }
        public bool IsLastEnd { get { return w08.IsLastEnd; } }

        //

        public W00_Dragon16(float _hp, Vector2 _spd, float _prm, int _score) {
            // Draw-name prefix; each sub-wave is drawn as this prefix plus its slot index, so w03
            // draws as "0.2".
            CName = "0.";
            //
            w01 = new _07_Wave.G4.Bezier1_16._01(_score, _hp);
            w02 = new _07_Wave.G4.Bezier1_16._02(_score, _hp);
            w03 = new _07_Wave.G4.Bezier1_16._03(_score, _hp);
            w04 = new _07_Wave.G4.Bezier1_16._04(_score, _hp);
            w05 = new _07_Wave.G4.Bezier1_16._05(_score, _hp);
            w06 = new _07_Wave.G4.Bezier1_16._06(_score, _hp);
            w07 = new _07_Wave.G4.Bezier1_16._07(_score, _hp);
            w08 = new _07_Wave.G4.Bezier1_16._08(_score, _hp);
            //

            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, 8);
            //

        }
        //
        public void Init() {
            // Delay and flags are rebuilt after BaseInit, so calling Init again restarts the
            // reveal with every slot false.
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f);
            Delay1.Init();

            IsNext = new bool[8];
            //
            w01.Init(1f);
            w02.Init(1f);
            w03.Init(1f);
            w04.Init(1f);
            w05.Init(1f);
            w06.Init(1f);
            w07.Init(1f);
            w08.Init(1f);
            //

            cb0.Init();

        }
        //
        public void Draw() {
            // Once IsOver is set, the whole frame is skipped, combo scoring included.
            if (IsOver) return;
            BaseDraw();
            //
            _1_Chk1();
            _2_LastChk(w08.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
            //
        }
        private void _0_ChkIsMiss() {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w01.eny0.IsHp0, w02.eny0.IsHp0, w03.eny0.IsHp0, w04.eny0.IsHp0, w05.eny0.IsHp0
                , w06.eny0.IsHp0, w07.eny0.IsHp0, w08.eny0.IsHp0
                );
        }
        private void _1_Chk1() {
            // While this holds, no new slots open this frame, but flags already set stay set and
            // those sub-waves keep drawing.
            if (IsBraverCollToStopWave()) return;
            //
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            ++tmpI;
            // Slot i is gated on the preceding sub-wave's TimeCheck_Last: slot 1 on w01, slot 7 on
            // w07. A false result ends the chain, so later slots are not examined this frame, and
            // w08 gates no slot.
            if (!_1_Chk1_Sub(tmpI, w01.TimeCheck_Last)) return;
            ++tmpI;
            if (!_1_Chk1_Sub(tmpI, w02.TimeCheck_Last)) return;
            ++tmpI;
            if (!_1_Chk1_Sub(tmpI, w03.TimeCheck_Last)) return;
            ++tmpI;
            if (!_1_Chk1_Sub(tmpI, w04.TimeCheck_Last)) return;
            ++tmpI;
            if (!_1_Chk1_Sub(tmpI, w05.TimeCheck_Last)) return;
            ++tmpI;
            if (!_1_Chk1_Sub(tmpI, w06.TimeCheck_Last)) return;
            ++tmpI;
            if (!_1_Chk1_Sub(tmpI, w07.TimeCheck_Last)) return;
            //

        }
        private void _2_LastChk(bool _timeChk) {
            if (!_timeChk) return;
            //
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Only w04 to w08 are checked for their last enemy ending; w01 to w03 take no part in
            // isCplt2.
            AldeRen.IsCplt.Chk(ref isCplt2
                , w04.IsLastEnd, w05.IsLastEnd, w06.IsLastEnd, w07.IsLastEnd, w08.IsLastEnd
                );
        }
        private void _3_Draw() {
            tmpI = 0;
            // Drawing stops at the first closed slot: with IsNext {true, true, false, ...} w01
            // draws as "0.0", w02 as "0.1", then it returns.
            if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
            ++tmpI;
            if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
            ++tmpI;
            if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;
            ++tmpI;
            if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return;
            ++tmpI;
            if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else return;
            ++tmpI;
            if (IsNext[tmpI]) w06.Draw(CName + tmpI.ToString()); else return;
            ++tmpI;
            if (IsNext[tmpI]) w07.Draw(CName + tmpI.ToString()); else return;
            ++tmpI;
            if (IsNext[tmpI]) w08.Draw(CName + tmpI.ToString()); else return;
            //
        }
        private void _4_ScoreCombo() {
            tmpI = 0;
            // Runs for all eight sub-waves every frame, whether or not their slot is open.
            w01.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w02.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w03.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w04.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w05.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w06.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w07.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            ++tmpI;
            w08.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            //
        }
    }
}
