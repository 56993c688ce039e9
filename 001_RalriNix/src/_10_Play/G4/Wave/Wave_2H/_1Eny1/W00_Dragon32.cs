/*
 * Runs a wave of eight enemy groups, one per Bezier3_32 class, released one after another and
 * drawn each frame. Init must come first, since it builds the IsNext flags and resets all groups
 * and the combo tracker. Draw then runs, in order, the release chain, a completion check gated on
 * w08, drawing up to the first unreleased slot, and combo scoring. All of these steps reuse the
 * scratch index tmpI and reset it at their start.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PathSys;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1 {
    /// <summary>
    /// 波
    /// </summary>
    public class W00_Dragon32 : WaveBase {

        /// <summary>
        /// One value for the IsNext length and the combo tracker size, matching groups w01 to w08.
        /// </summary>
        const int EnyCount = 8;

        //#ys 实体
        _07_Wave.G4.Bezier3_32._01 w01;
        _07_Wave.G4.Bezier3_32._02 w02;
        _07_Wave.G4.Bezier3_32._03 w03;
        _07_Wave.G4.Bezier3_32._04 w04;
        _07_Wave.G4.Bezier3_32._05 w05;
        _07_Wave.G4.Bezier3_32._06 w06;
        _07_Wave.G4.Bezier3_32._07 w07;
        _07_Wave.G4.Bezier3_32._08 w08;

        _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin {
            get { return w01.IsFirstBegin; }
        }
        public bool IsFirstEnd {
            get { return w01.IsFirstEnd; }
        }

        public bool IsLastBegin {
            get { return w08.IsLastBegin; }
        }
        public bool IsLastEnd {
            get { return w08.IsLastEnd; }
        }

        public W00_Dragon32(float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "0.";

            w01 = new _07_Wave.G4.Bezier3_32._01(_score, _hp);
            w02 = new _07_Wave.G4.Bezier3_32._02(_score, _hp);
            w03 = new _07_Wave.G4.Bezier3_32._03(_score, _hp);
            w04 = new _07_Wave.G4.Bezier3_32._04(_score, _hp);
            w05 = new _07_Wave.G4.Bezier3_32._05(_score, _hp);
            w06 = new _07_Wave.G4.Bezier3_32._06(_score, _hp);
            w07 = new _07_Wave.G4.Bezier3_32._07(_score, _hp);
            w08 = new _07_Wave.G4.Bezier3_32._08(_score, _hp);

            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, EnyCount);
        }

        public void Init() {
            BaseInit();
            Delay1 = new OTT(1.2f);
            Delay1.Init();
            // A fresh all-false array, so a repeated Init hides every group until re-released.
            IsNext = new bool[EnyCount];
            w01.Init(1);
            w02.Init(1);
            w03.Init(1);
            w04.Init(1);
            w05.Init(1);
            w06.Init(1);
            w07.Init(1);
            w08.Init(1);
            cb0.Init();
        }

        public void Draw() {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w08.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss() {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0
                , w05.IsHp0, w06.IsHp0, w07.IsHp0, w08.IsHp0
                );
        }

        /// <summary>
        /// Slot 0 is set at once. Each slot k from 1 to 7 is passed to _1_Chk1_Sub with the
        /// previous group's TimeCheck_Last, and the method returns at the first false result. For
        /// example, a false result for slot 2 with w02's flag leaves slots 3 to 7 unchecked this
        /// frame. The whole chain is skipped while IsBraverCollToStopWave holds.
        /// </summary>
        void _1_Chk1() {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeCheck_Last)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w02.TimeCheck_Last)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.TimeCheck_Last)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w04.TimeCheck_Last)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w05.TimeCheck_Last)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w06.TimeCheck_Last)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w07.TimeCheck_Last)) return;
        }

        /// <summary>
        /// Skipped until w08's TimeCheck_Last is true. After that, each frame advances Delay1, set
        /// to 1.2 in Init, by Cfg.ItvPlus into isCplt1, and feeds w04 to w08's IsLastEnd to
        /// IsCplt.Chk.
        /// </summary>
        void _2_LastChk(bool _timeChk) {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2
                , w04.IsLastEnd
                , w05.IsLastEnd
                , w06.IsLastEnd
                , w07.IsLastEnd
                , w08.IsLastEnd
                );
        }

        /// <summary>
        /// Stops at the first unset IsNext slot. Groups draw under CName plus their slot, e.g.
        /// "0.7" for w08.
        /// </summary>
        void _3_Draw() {
            tmpI = 0;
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
            tmpI++;
            if (IsNext[tmpI]) w08.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
        }

        /// <summary>
        /// Scored every frame, released or not: each group's first enemy path gets cb0 by reference
        /// with indices 0 to 7 in order.
        /// </summary>
        void _4_ScoreCombo() {
            tmpI = 0;
            w01.eny0.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w02.eny0.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w03.eny0.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w04.eny0.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w05.eny0.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w06.eny0.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w07.eny0.ctrl.init.path.Combo(ref cb0, tmpI); ; tmpI++;
            w08.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
