/*
 * Runs a wave of eight Bezier3_32 enemy groups, w01 to w08, entering in sequence. Per frame Draw
 * opens IsNext slots through _1_Chk1, runs the completion check once w08's TimeCheck_Last holds,
 * draws the groups whose slots are open in slot order, then reports all eight to the combo counter
 * cb0. tmpI is a shared index reused by each step, and Init gives IsNext one flag per group before
 * Draw reads it.
 */
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1
{
    public class W00_Dragon32 : WaveBase
    {
        const int EnyCount = 8;

        /// <summary>
        /// The first-group flags come from w01 and the last-group flags from w08, exposing the
        /// chain's start and end.
        /// </summary>
        private _07_Wave.G4.Bezier3_32._01 w01; public bool IsFirstBegin { get { return w01.IsFirstBegin; } }
        private _07_Wave.G4.Bezier3_32._02 w02;
        private _07_Wave.G4.Bezier3_32._03 w03;
        private _07_Wave.G4.Bezier3_32._04 w04;
        private _07_Wave.G4.Bezier3_32._05 w05;
        private _07_Wave.G4.Bezier3_32._06 w06;
        private _07_Wave.G4.Bezier3_32._07 w07;
        private _07_Wave.G4.Bezier3_32._08 w08;
        public bool IsFirstEnd { get { return w01.IsFirstEnd; } }
        public bool IsLastBegin { get { return w08.IsLastBegin; } }
        public bool IsLastEnd { get { return w08.IsLastEnd; } }
        private _00_Hlp.Score.Combo_In_Wave cb0;

        /// <summary>
        /// Each group is built with the same _score and _hp; cb0 gets EnyCount slots, one for each
        /// index 0 to 7 passed in _4_ScoreCombo.
        /// </summary>
        public W00_Dragon32(float _hp, Vector2 _spd, float _prm, int _score)
        {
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

        public void Init()
        {
            BaseInit();
            // Each Init creates a new Delay1 and a new all-false IsNext, so calling it again
            // starts the wave over.
            Delay1 = new OTT(1.2f); Delay1.Init();
            IsNext = new bool[EnyCount];
            w01.Init(1f);
            w02.Init(1f);
            w03.Init(1f);
            w04.Init(1f);
            w05.Init(1f);
            w06.Init(1f);
            w07.Init(1f);
            w08.Init(1f);
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            {
                BaseDraw();
                // Opening slots before drawing lets w01, whose slot 0 is set in _1_Chk1, appear on
                // the very first frame.
                _1_Chk1();
                _2_LastChk(w08.TimeCheck_Last);
                _3_Draw();
                _4_ScoreCombo();
            }
        }
        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w01.eny0.IsHp0, w02.eny0.IsHp0, w03.eny0.IsHp0, w04.eny0.IsHp0,
                w05.eny0.IsHp0, w06.eny0.IsHp0, w07.eny0.IsHp0, w08.eny0.IsHp0);
        }
        void _1_Chk1()
        {
            // A true result from IsBraverCollToStopWave opens nothing this frame; slots set
            // earlier remain and are still drawn.
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (false == IsNext[tmpI]) IsNext[tmpI] = true;

            tmpI++;
            // Slot n waits on group n's TimeCheck_Last, e.g. slot 2 on w02 and slot 7 on w07; a
            // false return from _1_Chk1_Sub stops here, leaving all later slots unchecked this
            // frame.
            if (false == _1_Chk1_Sub(tmpI, w01.TimeCheck_Last)) return;

            tmpI++;
            if (false == _1_Chk1_Sub(tmpI, w02.TimeCheck_Last)) return;

            tmpI++;
            if (false == _1_Chk1_Sub(tmpI, w03.TimeCheck_Last)) return;

            tmpI++;
            if (false == _1_Chk1_Sub(tmpI, w04.TimeCheck_Last)) return;

            tmpI++;
            if (false == _1_Chk1_Sub(tmpI, w05.TimeCheck_Last)) return;

            tmpI++;
            if (false == _1_Chk1_Sub(tmpI, w06.TimeCheck_Last)) return;

            tmpI++;
            if (false == _1_Chk1_Sub(tmpI, w07.TimeCheck_Last)) return;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (false == _timeChk) return;
            // Runs only once w08's TimeCheck_Last is true, so Delay1 does not advance before the
            // last group.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // isCplt2 is derived from the last-end flags of w04 to w08.
            IsCplt.Chk(ref isCplt2, w04.IsLastEnd, w05.IsLastEnd, w06.IsLastEnd, w07.IsLastEnd, w08.IsLastEnd);
        }

        void _3_Draw()
        {
            tmpI = 0;
            // Drawing stops at the first closed slot, so a group appears only when all earlier
            // slots are open; ids go from "0.0" for w01 to "0.7" for w08.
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

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // All eight groups report to cb0 every frame with indices 0 to 7, regardless of
            // IsNext.
            w01.eny0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w02.eny0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w03.eny0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w04.eny0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w05.eny0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w06.eny0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w07.eny0.ctrl.init.path.Combo(ref cb0, tmpI);

            tmpI++;
            w08.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
