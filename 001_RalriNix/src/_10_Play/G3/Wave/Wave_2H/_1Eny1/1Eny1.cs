/*
 * Defines enemy waves on top of WaveBase, each driven one frame at a time by its Draw method after
 * Init has run once. Each wave wraps one or two prebuilt formations and keeps one IsNext flag per
 * release slot. Draw runs a fixed sequence: BaseDraw, release of slots, a completion check gated
 * on the last enemy's TimeChk, drawing of released slots in order, then combo scoring through each
 * enemy's path. The scratch field tmpI is shared by all these steps, so each step resets it to 0
 * before counting slots. Init must come first, because it allocates IsNext and the Delay1 timer
 * that later steps read.
 */
using Microsoft.Xna.Framework;

using AldeRen;
using ContentSys;
using PathSys;

using RalriNix._07_Wave.G3.PTP;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1
{
    /// <summary>
    /// Wraps one _02三个左中上出现 formation whose enemies w0.w0, w0.w1 and w0.w2 are checked, drawn as a
    /// unit and scored.
    /// </summary>
    public class W12_3 : WaveBase
    {
        /// <summary>
        /// Handed to the formation's constructor after multiplying by AldeRen.Res.H, so with Res.H
        /// = 2 the formation receives 110.
        /// </summary>
        private const float yAdj = 55;

        _02三个左中上出现 w0;
        /// <summary>
        /// Combo tracker sized from the formation's EnyCount; each frame every enemy's path reports
        /// into it with its slot index.
        /// </summary>
        Combo_In_Wave cb0;

        /// <summary>
        /// Forwards the formation's flag so the stage driver can react to this wave without
        /// reaching into w0.
        /// </summary>
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W12_3(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // Prefix for the name passed to the formation's Draw; slot 0 turns it into "1.0".
            CName = "1.";
            w0 = new _02三个左中上出现(_hp, _spd, _prm, yAdj * AldeRen.Res.H, _score);
            // Built after w0 because it reads w0.EnyCount.
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            // BaseInit runs first; the timer and flags below are then created fresh, so calling
            // Init again restarts this wave's release and completion state.
            BaseInit();
            Delay1 = new AldeRen.OTT(0.2f);
            Delay1.Init();
            // One flag only: the whole formation is released at once and drawn as one unit. A new
            // bool array starts all false.
            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            // Once the wave is over, nothing below runs: no drawing, no completion check and no
            // scoring.
            if (IsOver)    return;
            BaseDraw();
            // Release runs before drawing so a slot released this frame is drawn in the same
            // frame; scoring comes last, after the enemies have been drawn.
            _1_Chk1();
            _2_LastChk(w0.w2.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            // Passes the zero-HP flags of the three enemies to IsMissChk.Chk together with the
            // ott2ChkIsMissWhenIsOver field, which it receives by ref and may update.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.IsHp0_0, w0.IsHp0_1, w0.IsHp0_2);
        }

        // Draw()
        private void _1_Chk1()
        {
            // While this returns true no release flag changes; a slot already released keeps being
            // drawn by _3_Draw.
            if (IsBraverCollToStopWave())   return;

            tmpI = 0;
            // Once set, the flag stays true until Init allocates a new array.
            if (!IsNext[tmpI])              IsNext[tmpI] = true;
        }

        // Draw()
        private void _2_LastChk(bool _timeChk)
        {
            // Nothing is checked until the last enemy, w0.w2, reports TimeChk.
            if (!_timeChk)  return;

            // Delay1 was created with 0.2f in Init and is advanced by Cfg.ItvPlus on each call
            // from here on; its result goes to isCplt1.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
        
            // Refreshes isCplt2 through IsCplt.Chk from the IsOver flags of all three enemies.
            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
        }

        // Draw()
        private void _3_Draw()
        {
            tmpI = 0;
            // Draws the whole formation under the name "1.0"; before slot 0 is released nothing is
            // drawn.
            if (IsNext[tmpI])           w0.Draw(CName + tmpI.ToString());      else return;
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Indices 0, 1 and 2 follow enemy order w0, w1, w2. cb0 is passed by ref so Combo can
            // change the field itself, not just a copy.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; 
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; 
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

    /// <summary>
    /// Same frame flow as W12_3, wrapping one _02三个右中上出现 formation of three scored enemies.
    /// </summary>
    public class W12_4 : WaveBase
    {
        /// <summary>
        /// Passed to the formation's constructor as is, with no Res.H factor.
        /// </summary>
        private const float yAdj = 110;

        _02三个右中上出现 w0;
        Combo_In_Wave cb0;

        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W12_4(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // Draw names become "2.0" for the single slot.
            CName = "2.";
            w0 = new _02三个右中上出现(_hp, _spd, _prm, yAdj, _score);
            // Needs w0 built first for its EnyCount.
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(0.2f);
            Delay1.Init();
            // Single release slot for the whole formation, all false after Init.
            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // Completion checks start only once w0.w2, the third enemy, reports TimeChk.
            _2_LastChk(w0.w2.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            // Reads the zero-HP flag from each of the three enemies directly, not from properties
            // on the formation.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0);
        }

        // Draw()
        private void _1_Chk1()
        {
            // A true result freezes release for this frame only; the check repeats on every Draw.
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }

        // Draw()
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // Updates isCplt2 from the three enemies' IsOver flags, after Delay1 has been ticked.
            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
        }

        // Draw()
        private void _3_Draw()
        {
            tmpI = 0;
            // Drawing is skipped until slot 0 has been released.
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
            
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Slot indices 0 to 2 must stay in step with the enemy order w0, w1, w2.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

    /// <summary>
    /// Same flow as W12_3 with the _02三个左中上出现 formation placed lower, at yAdj = 200.
    /// </summary>
    public class W12_5 : WaveBase
    {
        private const float yAdj = 200;

        _02三个左中上出现 w0;
        Combo_In_Wave cb0;

        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W12_5(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "2.";
            // yAdj is multiplied by Res.H here; with Res.H = 1.5 the formation receives 300.
            w0 = new _02三个左中上出现(_hp, _spd, _prm, yAdj * AldeRen.Res.H, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(0.2f);
            Delay1.Init();
            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver)     return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.w2.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            // Zero-HP flags of the three enemies, in enemy order.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0);
        }

        // Draw()
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }

        // Draw()
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            // Only reached after w0.w2.TimeChk is true; each call adds Cfg.ItvPlus to the 0.2f
            // timer.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
        }

        // Draw()
        private void _3_Draw()
        {
            tmpI = 0;
            // The formation is drawn under the name "2.0".
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;

        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Each call reports one enemy with its slot index into the same tracker.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

    /// <summary>
    /// Same flow as W12_4 with yAdj = 200 handed to the _02三个右中上出现 formation.
    /// </summary>
    public class W12_6 : WaveBase
    {
        private const float yAdj = 200;

        _02三个右中上出现 w0;
        Combo_In_Wave cb0;

        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W12_6(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "2.";
            // The raw 200 is passed, with no Res.H factor.
            w0 = new _02三个右中上出现(_hp, _spd, _prm, yAdj, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(0.2f);
            Delay1.Init();
            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // Completion is gated on the third enemy's TimeChk.
            _2_LastChk(w0.w2.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0);
        }

        // Draw()
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }

        // Draw()
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // isCplt2 is recomputed from IsOver of w0.w0 to w0.w2 on every call once the gate is
            // open.
            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
        }

        // Draw()
        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;

        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Indices 0 to 2 in enemy order.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

    /// <summary>
    /// Same flow as W12_3 with yAdj = 250 scaled by Res.H.
    /// </summary>
    public class W12_7 : WaveBase
    {
        private const float yAdj = 250;

        _02三个左中上出现 w0;
        Combo_In_Wave cb0;

        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W12_7(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "2.";
            // With Res.H = 1 the formation gets 250; with Res.H = 2 it gets 500.
            w0 = new _02三个左中上出现(_hp, _spd, _prm, yAdj * AldeRen.Res.H, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(0.2f);
            Delay1.Init();
            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver)     return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.w2.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            // Uses the formation's own IsHp0_0 to IsHp0_2 properties rather than each enemy's
            // IsHp0.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.IsHp0_0, w0.IsHp0_1, w0.IsHp0_2);
        }

        // Draw()
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }

        // Draw()
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
        }

        // Draw()
        private void _3_Draw()
        {
            tmpI = 0;
            // A single draw call covers all three enemies of the formation.
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

    /// <summary>
    /// Same flow as W12_4 with yAdj = 150 passed unscaled to the _02三个右中上出现 formation.
    /// </summary>
    public class W16 : WaveBase
    {
        private const float yAdj = 150;

        _02三个右中上出现 w0;
        Combo_In_Wave cb0;

        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W16(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "2.";
            w0 = new _02三个右中上出现(_hp, _spd, _prm, yAdj, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(0.2f);
            Delay1.Init();
            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // Gate for the completion check: the third enemy's TimeChk.
            _2_LastChk(w0.w2.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0);
        }

        // Draw()
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }

        // Draw()
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // Refreshes isCplt2 from the three enemies' IsOver flags.
            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
        }

        // Draw()
        private void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;

        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Slot indices 0, 1, 2 in enemy order.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

    /// <summary>
    /// Wraps two ring formations of six enemies each, _06_1逆 and _06_2顺, with one combo tracker per
    /// ring; the second ring is released after the first ring's last enemy.
    /// </summary>
    public class W17 : WaveBase
    {
        _07_Wave.G3.圆._06_1逆 w0;
        Combo_In_Wave cb0;

        _07_Wave.G3.圆._06_2顺 w1;
        Combo_In_Wave cb1;

        /// <summary>
        /// Only the first ring's flag is exposed.
        /// </summary>
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        /// <summary>
        /// Field initializers run before the constructor body, so r and center are already set when
        /// both rings are built with them.
        /// </summary>
        float r = 160;
        /// <summary>
        /// Both rings share this center: the screen's horizontal middle at y = 40 × Res.H, so y =
        /// 60 when Res.H is 1.5.
        /// </summary>
        Vector2 center = new Vector2(Res.ScrCenter.X, 40 * Res.H);

        public W17(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "1.";
            // Both rings receive the same hp, speed, _prm, radius, center and score.
            w0 = new _07_Wave.G3.圆._06_1逆(_hp, _spd, _prm, r, center, _score);
            w1 = new _07_Wave.G3.圆._06_2顺(_hp, _spd, _prm, r, center, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
            // Each tracker is sized from its own ring's EnyCount.
            cb1 = new Combo_In_Wave(_score, w1.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(0.2f);
            Delay1.Init();
            // Slot 0 is the first ring and slot 1 the second; each ring is drawn as a unit.
            IsNext = new bool[2];
            w0.Init();
            cb0.Init();
            w1.Init();
            cb1.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // Completion is gated on w0.w5.TimeChk, the last enemy of the first ring.
            _2_LastChk(w0.w5.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            // Passes all twelve zero-HP flags, first ring then second, with the shared
            // ott2ChkIsMissWhenIsOver by ref.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, 
                w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0, w0.w3.IsHp0, w0.w4.IsHp0, w0.w5.IsHp0,
                w1.w0.IsHp0, w1.w1.IsHp0, w1.w2.IsHp0, w1.w3.IsHp0, w1.w4.IsHp0, w1.w5.IsHp0
                );
        }

        // Draw()
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            // Slot 1 is handled by _1_Chk1_Sub with w0.w5.TimeChk; a false result ends the method.
            if (!_1_Chk1_Sub(tmpI, w0.w5.TimeChk))  return;
        }

        // Draw()
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // Only w0.w2 to w0.w5 feed isCplt2; the second ring's IsOver flags are not read.
            IsCplt.Chk(ref isCplt2, w0.w2.IsOver, w0.w3.IsOver, w0.w4.IsOver, w0.w5.IsOver);
        }

        // Draw()
        private void _3_Draw()
        {
            tmpI = 0;
            // Slot 0 draws the first ring as "1.0"; if it is not released, the method returns
            // before looking at slot 1.
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            // The second ring, "1.1", is drawn only when both slots are released.
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString());
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // The first ring reports into cb0 with indices 0 to 5.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w3.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w4.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w5.ctrl.init.path.Combo(ref cb0, tmpI);

            // The counter restarts at 0 because the second ring has its own tracker, cb1.
            tmpI = 0;
            w1.w0.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w1.w1.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w1.w2.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w1.w3.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w1.w4.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w1.w5.ctrl.init.path.Combo(ref cb1, tmpI);
        }
    }

    /// <summary>
    /// Releases the enemies of two rings one by one in alternating order, w0.w0, w1.w0, w0.w1 and
    /// so on, into one combined combo tracker.
    /// </summary>
    public class W18 : WaveBase
    {
        /// <summary>
        /// Public, so outside code can read this ring's enemies directly.
        /// </summary>
        public _07_Wave.G3.圆._06_1逆 w0;
        _07_Wave.G3.圆._06_2顺 w1;
        Combo_In_Wave cb0;

        /// <summary>
        /// All four begin and end flags come from the first ring only.
        /// </summary>
        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }

        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        float r = 160;
        /// <summary>
        /// Same shared radius and center as in W17; set before the constructor body runs.
        /// </summary>
        Vector2 center = new Vector2(Res.ScrCenter.X, 40 * Res.H);


        public W18(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "2.";
            w0 = new _07_Wave.G3.圆._06_1逆(_hp, _spd, _prm, r, center, _score);
            w1 = new _07_Wave.G3.圆._06_2顺(_hp, _spd, _prm, r, center, _score);
            // One tracker covers both rings, sized by the sum of their EnyCount values.
            cb0 = new Combo_In_Wave(_score, w0.EnyCount + w1.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(0.2f);
            Delay1.Init();
            // One flag per enemy; slots 0 to 11 are used below, so the two counts must add up to
            // at least 12 or indexing throws.
            IsNext = new bool[w0.EnyCount + w1.EnyCount];
            w0.Init();
            w1.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // Completion is gated on w0.w5, slot 10; slot 11 (w1.w5) may still be pending at that
            // point.
            _2_LastChk(w0.w5.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            // Zero-HP flags of all twelve enemies, first ring then second.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, 
                w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0, w0.w3.IsHp0, w0.w4.IsHp0, w0.w5.IsHp0,
                w1.w0.IsHp0, w1.w1.IsHp0, w1.w2.IsHp0, w1.w3.IsHp0, w1.w4.IsHp0, w1.w5.IsHp0
                );
        }

        // Draw()
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            // Slot 0 is released directly. Each later slot k goes through _1_Chk1_Sub with the
            // TimeChk of the enemy in slot k−1; for example slot 3, w1.w1, is tied to
            // w0.w1.TimeChk, the enemy in slot 2.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            // A false result stops the chain, so later slots are not looked at this frame.
            if (!_1_Chk1_Sub(tmpI, w0.w0.TimeChk))  return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w1.w0.TimeChk))  return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w1.TimeChk))  return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w1.w1.TimeChk))  return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w2.TimeChk))  return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w1.w2.TimeChk))  return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w3.TimeChk))  return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w1.w3.TimeChk))  return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w4.TimeChk))  return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w1.w4.TimeChk))  return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w5.TimeChk))  return;
        }

        // Draw()
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // isCplt2 is derived from the six enemies of the first ring only.
            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver, w0.w3.IsOver, w0.w4.IsOver, w0.w5.IsOver);
        }

        // Draw()
        private void _3_Draw()
        {
            tmpI = 0;
            // Draws slots in release order, named "2.0" up to "2.11", and stops at the first slot
            // not yet released.
            if (IsNext[tmpI]) w0.w0.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w1.w0.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w1.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w1.w1.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w2.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w1.w2.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w3.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w1.w3.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w4.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w1.w4.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w5.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            // The last slot, w1.w5, is released through w0.w5.TimeChk in _1_Chk1.
            if (IsNext[tmpI]) w1.w5.Draw(CName + tmpI.ToString());
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Combo indices 0 to 11 follow the same alternating order as the draw slots.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w1.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w1.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w1.w2.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w3.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w1.w3.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w4.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w1.w4.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w5.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w1.w5.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

    /// <summary>
    /// Wraps one _03六个依次出现两段 formation whose six enemies are released one after another and drawn
    /// individually.
    /// </summary>
    public class W19 : WaveBase
    {
        _07_Wave.G3.PTP._03六个依次出现两段 w0;
        Combo_In_Wave cb0;

        /// <summary>
        /// All four begin and end flags are forwarded from the formation.
        /// </summary>
        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }

        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        public W19(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // Draw names run from "3.0" to "3.5".
            CName = "3.";
            w0 = new _07_Wave.G3.PTP._03六个依次出现两段(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(0.2f);
            Delay1.Init();
            // Sized by EnyCount; slots 0 to 5 are used, so it must be at least 6.
            IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // Completion is gated on w0.w5.TimeChk, the last enemy.
            _2_LastChk(w0.w5.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        private void _0_ChkIsMiss()
        {
            // Zero-HP flags of the six enemies in order.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0, w0.w3.IsHp0, w0.w4.IsHp0, w0.w5.IsHp0);
        }

        // Draw()
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            // Slot 0 is released directly; slot k+1 goes through _1_Chk1_Sub with w0.wk.TimeChk,
            // so slot 5 depends on w0.w4.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w0.TimeChk))  return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w1.TimeChk))  return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w2.TimeChk))  return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w3.TimeChk))  return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w0.w4.TimeChk))  return;
        }

        // Draw()
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // isCplt2 comes from IsOver of all six enemies.
            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver, w0.w3.IsOver, w0.w4.IsOver, w0.w5.IsOver);
        }

        // Draw()
        private void _3_Draw()
        {
            tmpI = 0;
            // Each enemy is drawn under its own name; drawing stops at the first unreleased slot.
            if (IsNext[tmpI]) w0.w0.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w1.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w2.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w3.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w4.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
            if (IsNext[tmpI]) w0.w5.Draw(CName + tmpI.ToString());
        }

        private void _4_ScoreCombo()
        {
            tmpI = 0;
            // Indices 0 to 5 match the draw slots, all reported into the single tracker cb0.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w1.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w3.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w4.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w0.w5.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
