/*
 * Three near-identical wave controllers, each wrapping one wave object of a different type (Wav,
 * Wav4X, Wav8X) with enemies w01 to w04, plus a Combo_In_Wave sized from that wave's EnyCount.
 * Init must run before Draw, because it creates the IsNext array and the Delay1 timer that Draw
 * reads. Each Draw call first checks IsOver and does nothing if it is set. Otherwise it runs the
 * base step and marks slot 0. It then advances the completion checks once the wave reports its
 * last time check, draws the wave under CName, and reports each enemy's path to the shared combo
 * counter with that enemy's index.
 */
using Microsoft.Xna.Framework;

using RalriNix._00_Hlp.Score;
using AldeRen;
using PathSys;

using Wav = RalriNix._07_Wave.G4.左右交替_向下一串;
using Wav4X = RalriNix._07_Wave.G4.左右交替_4X星;
using Wav8X = RalriNix._07_Wave.G4.左右交替_8X星;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1
{
    public class W06_1 : WaveBase
    {
        Wav w0;
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        /// <summary>
        /// Hp, speed, the float parameter and score go straight into the wrapped wave. The combo
        /// tracker is then sized from the wave's own EnyCount, so the wave has to exist before cb0
        /// is built.
        /// </summary>
        public W06_1(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new Wav(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            // Delay1 is rebuilt with 1.2 on every Init, so each run starts the end delay from a
            // new timer rather than one left over from an earlier run.
            Delay1 = new OTT(1.2f);
            Delay1.Init();
            // IsNext is reallocated with EnyCount entries, all false, which clears any release
            // marks from a previous run.
            IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            // Once IsOver is set, nothing below runs for the rest of the frame, including BaseDraw
            // and combo scoring.
            if (IsOver == true) return;
            BaseDraw();
            // The steps run in a fixed order: release check, completion check, drawing, then combo
            // scoring, so scoring happens after the wave has been drawn this frame.
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(
                ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0
            );
        }

        private void _1_Chk1()
        {
            // When IsBraverCollToStopWave returns true, slot 0 is not marked this frame.
            if (IsBraverCollToStopWave() == true) return;
            tmpI = 0;
            // Only the first entry of IsNext is ever set here; the trailing increment just leaves
            // tmpI at 1.
            if (IsNext[tmpI] == false) IsNext[tmpI] = true; tmpI++;
        }
        private void _2_LastChk(bool _timeChk)
        {
            // Until the wave's TimeCheck_Last is true, neither Delay1 nor isCplt2 is touched.
            if (_timeChk == false) return;
            // From then on, Delay1 advances by Cfg.ItvPlus each frame and its result becomes
            // isCplt1, while isCplt2 is updated by reference from the wave's IsLastEnd.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        private void _3_Draw()
        {
            w0.Draw(CName);
        }
        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Every enemy path reports into the same cb0 under its own index: w01 gets 0, w02 gets
            // 1, w03 gets 2 and w04 gets 3. Adding an enemy means adding a line with the next
            // index.
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

    /// <summary>
    /// Same flow as W06_1, but it wraps Wav4X; the combo indices and completion checks are the
    /// same.
    /// </summary>
    public class W06_2 : WaveBase
    {
        Wav4X w0;
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        public W06_2(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new Wav4X(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f);
            Delay1.Init();
            IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver == true) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(
                ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0
            );
        }

        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave() == true) return;
            tmpI = 0;
            if (IsNext[tmpI] == false) IsNext[tmpI] = true; tmpI++;
        }
        private void _2_LastChk(bool _timeChk)
        {
            if (_timeChk == false) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        private void _3_Draw()
        {
            w0.Draw(CName);
        }
        private void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

    /// <summary>
    /// Same flow as W06_1, but it wraps Wav8X; the combo indices and completion checks are the
    /// same.
    /// </summary>
    public class W06_3 : WaveBase
    {
        Wav8X w0;
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        public W06_3(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new Wav8X(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f);
            Delay1.Init();
            IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver == true) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(
                ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0
            );
        }
        
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave() == true) return;
            tmpI = 0;
            if (IsNext[tmpI] == false) IsNext[tmpI] = true; tmpI++;
        }
        private void _2_LastChk(bool _timeChk)
        {
            if (_timeChk == false) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        private void _3_Draw()
        {
            w0.Draw(CName);
        }
        private void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
