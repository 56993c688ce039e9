/*
 * Defines nine enemy waves, W13 to W21. Each is a WaveBase that owns one or two enemy-group
 * objects and one or two Combo_In_Wave counters, all built in the constructor from the hp, speed,
 * parameter and score it is given. Init must run before Draw: it resets the base, creates the 0.2
 * delay Delay1 and a fresh IsNext array, then initializes the groups and counters. Each frame,
 * Draw returns at once when IsOver is set. Otherwise it calls BaseDraw and then four steps in
 * fixed order: switch on IsNext slots, run the end check once a chosen member's TimeChk holds,
 * draw the active slots in order, and feed every member's path into the combo counter by index.
 * The end check writes isCplt1 from Delay1 and isCplt2 from the members' IsOver flags.
 */
#region using


using Microsoft.Xna.Framework;

using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;

using RalriNix._07_Wave.G3.PTP;
using RalriNix._07_Wave.G3.圆;

using AldeRen;

#endregion

namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    ///--------------------------
    public class W13 : WaveBase
    {
        #region 7.构造函数

        /// <summary>
        /// The formation is built before the counter because the counter is sized from w0.EnyCount,
        /// so swapping these two lines would read a null w0.
        /// </summary>
        public W13(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // CName prefixes every draw label, so this wave's members are drawn under labels
            // starting "1.".
            CName = "1.";
            // The vertical offset passed in is yAdj scaled by Res.H; with yAdj 100 and a Res.H of
            // 1.5 the group receives 150.
            w0 = new _02三个左中上出现(_hp, _spd, _prm, yAdj * Res.H, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        #endregion

        private const float yAdj = 100;

        private _02三个左中上出现 w0 = null;
        private Combo_In_Wave cb0 = null;

        /// <summary>
        /// Exposes w0's IsLastBegin directly, with no caching, so callers always see the
        /// formation's current value.
        /// </summary>
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        #region Init

        /// <summary>
        /// Must run before the first Draw, since Draw reads IsNext and Delay1. A repeat call
        /// replaces both, which puts every slot back to false and gives a new delay.
        /// </summary>
        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            // One slot is enough because the whole formation is drawn as a single unit from slot
            // 0.
            IsNext = new bool[1];

            w0.Init();
            cb0.Init();
        }

        #endregion

        #region Draw

        /// <summary>
        /// Slots are switched on before drawing, so a group activated this frame is also drawn this
        /// frame. The end check runs before drawing, and scoring runs last.
        /// </summary>
        public void Draw()
        {
            // Once the wave is over, nothing below runs, including BaseDraw and combo scoring.
            if (IsOver) return;

            #region block

            BaseDraw();
            {
                _1_Chk1();
                _2_LastChk(w0.w2.TimeChk);
                _3_Draw();
                _4_ScoreCombo();
            }

            #endregion
        }

        private void _0_ChkIsMiss()
        {
            // Passes the formation's three hp-zero flags, IsHp0_0 to IsHp0_2, to IsMissChk.Chk,
            // with ott2ChkIsMissWhenIsOver by reference so that call can update it.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.IsHp0_0, w0.IsHp0_1, w0.IsHp0_2);
        }

        private void _1_Chk1()
        {
            #region block
            {
                // While IsBraverCollToStopWave is true, no slot is switched on. Slots already true
                // stay true, since nothing in this class sets them back to false.
                if (IsBraverCollToStopWave()) return;

                int i = 0;
                // In effect this sets slot 0 on the first frame the stop check allows; the test
                // only skips a repeated write.
                if (!IsNext[i]) IsNext[i] = true;
            }
            #endregion
        }

        private void _2_LastChk(bool _timeChk)
        {
            #region block
            {
                // The end check stays idle until the third member, w2, passes its TimeChk, so
                // Delay1 is not advanced before then.
                if (!_timeChk) return;

                // Delay1 is stepped by Cfg.ItvPlus only on frames past the time check, and its
                // result is kept in isCplt1.
                isCplt1 = Delay1.Update(Cfg.ItvPlus);

                // isCplt2 goes by reference together with all three members' IsOver flags, so
                // IsCplt.Chk can keep the completion state across frames.
                IsCplt.Chk(ref isCplt2,
                    w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
            }
            #endregion
        }

        private void _3_Draw()
        {
            #region block
            {
                int i = 0;
                // The label is CName joined with the slot number, so this group is drawn as "1.0".
                if (IsNext[i]) w0.Draw(CName + i);
            }
            #endregion
        }

        private void _4_ScoreCombo()
        {
            #region block
            {
                int i = 0;
                // Combo is fed every frame for each member, active or not, with i giving the
                // member's position 0 to 2 within cb0.
                w0.w0.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w1.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w2.ctrl.init.path.Combo(ref cb0, i);
            }
            #endregion
        }

        #endregion


    }

    ///--------------------------
    public class W14 : WaveBase
    {
        #region 7.构造函数

        /// <summary>
        /// Same structure as W13, but with the right-side formation and the label prefix "2.".
        /// </summary>
        public W14(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "2.";
            // Here yAdj goes in without a Res.H factor, so the formation receives exactly 100.
            w0 = new _02三个右中上出现(_hp, _spd, _prm, yAdj, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        #endregion

        private const float yAdj = 100;

        private _02三个右中上出现 w0 = null;

        private Combo_In_Wave cb0 = null;

        #region Init

        /// <summary>
        /// Same rule as W13: call before Draw; a repeat call clears the single slot and makes a new
        /// Delay1.
        /// </summary>
        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            IsNext = new bool[1];

            w0.Init();
            cb0.Init();
        }

        #endregion

        #region Draw

        public void Draw()
        {
            // An over wave skips BaseDraw, drawing and scoring alike.
            if (IsOver) return;

            #region block

            BaseDraw();
            {
                _1_Chk1();
                _2_LastChk(w0.w2.TimeChk);
                _3_Draw();
                _4_ScoreCombo();
            }

            #endregion
        }

        private void _0_ChkIsMiss()
        {
            // Here the hp-zero flags come from each member's own IsHp0, not from properties on the
            // formation.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0);
        }

        private void _1_Chk1()
        {
            #region block
            {
                // A true stop check leaves slot 0 as it is for this frame.
                if (IsBraverCollToStopWave()) return;

                int i = 0;
                if (!IsNext[i]) IsNext[i] = true;
            }
            #endregion
        }

        private void _2_LastChk(bool _timeChk)
        {
            #region block
            {
                // The end check starts only after w2's TimeChk holds.
                if (!_timeChk) return;

                isCplt1 = Delay1.Update(Cfg.ItvPlus);

                IsCplt.Chk(ref isCplt2,
                    w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
            }
            #endregion
        }

        private void _3_Draw()
        {
            #region block
            {
                int i = 0;
                // Drawn as one unit under the label "2.0".
                if (IsNext[i]) w0.Draw(CName + i);
            }
            #endregion
        }

        private void _4_ScoreCombo()
        {
            #region block
            {
                int i = 0;
                // Indices 0, 1 and 2 place the three members in cb0 in the same order as their
                // IsOver flags.
                w0.w0.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w1.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w2.ctrl.init.path.Combo(ref cb0, i);
            }
            #endregion
        }

        #endregion

    }

    ///--------------------------
    public class W15 : WaveBase
    {
        #region 7.构造函数

        /// <summary>
        /// Same layout as W13 on the left-side formation, with a larger vertical offset.
        /// </summary>
        public W15(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "1.";
            // yAdj is 150 here and is passed without a Res.H factor.
            w0 = new _02三个左中上出现(_hp, _spd, _prm, yAdj, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        #endregion

        private const float yAdj = 150;

        private _02三个左中上出现 w0 = null;
        private Combo_In_Wave cb0 = null;

        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        #region Init

        /// <summary>
        /// Call before Draw; it rebuilds IsNext and Delay1 on each call.
        /// </summary>
        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            IsNext = new bool[1];

            w0.Init();
            cb0.Init();
        }

        #endregion

        #region Draw

        public void Draw()
        {
            if (IsOver) return;

            #region block

            BaseDraw();
            {
                _1_Chk1();
                // As in W13, the end check waits on the third member's TimeChk.
                _2_LastChk(w0.w2.TimeChk);
                _3_Draw();
                _4_ScoreCombo();
            }

            #endregion
        }

        private void _0_ChkIsMiss()
        {
            // The hp-zero flags are read from each member's own IsHp0.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0);
        }

        private void _1_Chk1()
        {
            #region block
            {
                // No slot is switched on while the stop check holds.
                if (IsBraverCollToStopWave()) return;

                int i = 0;
                if (!IsNext[i]) IsNext[i] = true;
            }
            #endregion
        }

        private void _2_LastChk(bool _timeChk)
        {
            #region block
            {
                if (!_timeChk) return;

                // isCplt1 is refreshed only on frames where w2's time check has passed.
                isCplt1 = Delay1.Update(Cfg.ItvPlus);

                IsCplt.Chk(ref isCplt2,
                    w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
            }
            #endregion
        }

        private void _3_Draw()
        {
            #region block
            {
                int i = 0;
                // The label here is "1.0", the same as in W13.
                if (IsNext[i]) w0.Draw(CName + i);
            }
            #endregion
        }

        private void _4_ScoreCombo()
        {
            #region block
            {
                int i = 0;
                // Each member scores into cb0 under its fixed index, in the order w0, w1, w2.
                w0.w0.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w1.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w2.ctrl.init.path.Combo(ref cb0, i);
            }
            #endregion
        }

        #endregion

    }

    ///--------------------------
    public class W16 : WaveBase
    {
        #region 7.构造函数

        /// <summary>
        /// Right-side counterpart of W15, with the offset 150 and the prefix "2.".
        /// </summary>
        public W16(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "2.";
            // As in W14 and W15, the offset is not scaled by Res.H.
            w0 = new _02三个右中上出现(_hp, _spd, _prm, yAdj, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        #endregion

        private const float yAdj = 150;

        private _02三个右中上出现 w0 = null;

        private Combo_In_Wave cb0 = null;

        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        #region Init

        public void Init()
        {
            BaseInit();

            // The 0.2 delay is recreated on every Init, so the end timing restarts along with the
            // slots.
            Delay1 = new OTT(0.2f); Delay1.Init();

            IsNext = new bool[1];

            w0.Init();
            cb0.Init();
        }

        #endregion

        #region Draw

        public void Draw()
        {
            if (IsOver) return;

            #region block

            BaseDraw();
            {
                _1_Chk1();
                // The end check is tied to w2's TimeChk.
                _2_LastChk(w0.w2.TimeChk);
                _3_Draw();
                _4_ScoreCombo();
            }

            #endregion
        }

        private void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0);
        }

        private void _1_Chk1()
        {
            #region block
            {
                // Slot 0 waits for the stop check to clear.
                if (IsBraverCollToStopWave()) return;

                int i = 0;
                if (!IsNext[i]) IsNext[i] = true;
            }
            #endregion
        }

        private void _2_LastChk(bool _timeChk)
        {
            #region block
            {
                if (!_timeChk) return;

                isCplt1 = Delay1.Update(Cfg.ItvPlus);

                // All three IsOver flags go to IsCplt.Chk together with isCplt2.
                IsCplt.Chk(ref isCplt2,
                    w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
            }
            #endregion
        }

        private void _3_Draw()
        {
            #region block
            {
                int i = 0;
                // Drawn as a single unit labelled "2.0".
                if (IsNext[i]) w0.Draw(CName + i);
            }
            #endregion
        }

        private void _4_ScoreCombo()
        {
            #region block
            {
                int i = 0;
                // Feeds the three members into cb0 at indices 0 to 2 every frame.
                w0.w0.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w1.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w2.ctrl.init.path.Combo(ref cb0, i);
            }
            #endregion
        }

        #endregion

    }

    ///--------------------------
    public class W17 : WaveBase
    {
        #region 7.构造函数

        /// <summary>
        /// Two rings use the same radius and centre. r and center are field initializers, so they
        /// already hold their values when the constructor body reads them.
        /// </summary>
        public W17(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "1.";
            w0 = new _06_1逆(_hp, _spd, _prm, r, center, _score);
            w1 = new _06_2顺(_hp, _spd, _prm, r, center, _score);
            // Each ring gets its own counter, sized from that ring's EnyCount, which matches the
            // separate index runs in _4_ScoreCombo.
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
            cb1 = new Combo_In_Wave(_score, w1.EnyCount);
        }

        #endregion

        /// <summary>
        /// 圆圈发射
        /// </summary>
        private _06_1逆 w0 = null;
        private Combo_In_Wave cb0 = null;

        /// <summary>
        /// 圆圈发射
        /// </summary>
        private _06_2顺 w1 = null;
        private Combo_In_Wave cb1 = null;

        /// <summary>
        /// Radius shared by both rings, passed unscaled.
        /// </summary>
        private float r = 160;
        /// <summary>
        /// The centre lies at the screen centre horizontally and 40 * Res.H from the top; with a
        /// Res.H of 2 that is 80.
        /// </summary>
        private Vector2 center = new Vector2(Res.ScrCenter.X, 40 * Res.H);

        #region Init

        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            // Slot 0 gates the first ring and slot 1 the second.
            IsNext = new bool[2];

            w0.Init(); cb0.Init();
            // Each ring is initialized before its own counter.
            w1.Init(); cb1.Init();
        }

        #endregion

        #region Draw

        public void Draw()
        {
            if (IsOver) return;

            #region block

            BaseDraw();
            {
                _1_Chk1();
                // The end check waits on w0's sixth member, w5, not on anything in w1.
                _2_LastChk(w0.w5.TimeChk);
                _3_Draw();
                _4_ScoreCombo();
            }

            #endregion
        }

        private void _0_ChkIsMiss()
        {
            // All twelve hp-zero flags, six per ring, are passed in ring order.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0, w0.w3.IsHp0, w0.w4.IsHp0, w0.w5.IsHp0,
                w1.w0.IsHp0, w1.w1.IsHp0, w1.w2.IsHp0, w1.w3.IsHp0, w1.w4.IsHp0, w1.w5.IsHp0);
        }

        private void _1_Chk1()
        {
            #region block
            {
                if (IsBraverCollToStopWave()) return;

                int i = 0;
                // Slot 0 turns on as soon as the stop check allows, and i then moves to 1 for the
                // second ring.
                if (!IsNext[i]) IsNext[i] = true; i++;
                // Slot 1 is handed to _1_Chk1_Sub with w0.w5.TimeChk. The early return has nothing
                // after it here.
                if (!_1_Chk1_Sub(i, w0.w5.TimeChk)) return;
            }
            #endregion
        }

        private void _2_LastChk(bool _timeChk)
        {
            #region block
            {
                if (!_timeChk) return;

                isCplt1 = Delay1.Update(Cfg.ItvPlus);

                // Only w0's members w2 to w5 are passed as IsOver flags.
                IsCplt.Chk(ref isCplt2,
                    w0.w2.IsOver, w0.w3.IsOver, w0.w4.IsOver, w0.w5.IsOver);
            }
            #endregion
        }

        private void _3_Draw()
        {
            #region block
            {
                int i = 0;
                // Drawing stops at the first inactive slot, so the second ring is never drawn
                // while slot 0 is false. The ring labels are "1.0" and "1.1".
                if (IsNext[i]) w0.Draw(CName + i); else return;
                i++;
                if (IsNext[i]) w1.Draw(CName + i);
            }
            #endregion
        }

        private void _4_ScoreCombo()
        {
            #region block
            {
                int i = 0;
                // w0's six members score into cb0 at indices 0 to 5.
                w0.w0.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w1.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w2.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w3.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w4.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w5.ctrl.init.path.Combo(ref cb0, i);

                // The index restarts at 0 for the second ring, which scores into its own counter
                // cb1.
                i = 0;
                w1.w0.ctrl.init.path.Combo(ref cb1, i); i++;
                w1.w1.ctrl.init.path.Combo(ref cb1, i); i++;
                w1.w2.ctrl.init.path.Combo(ref cb1, i); i++;
                w1.w3.ctrl.init.path.Combo(ref cb1, i); i++;
                w1.w4.ctrl.init.path.Combo(ref cb1, i); i++;
                w1.w5.ctrl.init.path.Combo(ref cb1, i);
            }
            #endregion
        }

        #endregion

    }

    ///--------------------------
    public class W18 : WaveBase
    {
        #region 7.构造函数

        /// <summary>
        /// Both rings share one counter sized by the sum of their EnyCount values, because the
        /// combo indices below run across both rings in one sequence.
        /// </summary>
        public W18(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "2.";
            w0 = new _06_1逆(_hp, _spd, _prm, r, center, _score);
            w1 = new _06_2顺(_hp, _spd, _prm, r, center, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount + w1.EnyCount);
        }

        #endregion

        /// <summary>
        /// 圆圈发射
        /// </summary>
        public _06_1逆 w0 = null;

        /// <summary>
        /// 圆圈发射
        /// </summary>
        private _06_2顺 w1 = null;
        private Combo_In_Wave cb0 = null;

        /// <summary>
        /// These four flags are read from w0 only, so w1's progress never changes them.
        /// </summary>
        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        private float r = 160;
        private Vector2 center = new Vector2(Res.ScrCenter.X, 40 * Res.H);

        #region Init

        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            // Slots alternate between the rings and the indexing reaches 11, so the two counts
            // together must be at least 12.
            IsNext = new bool[w0.EnyCount + w1.EnyCount];

            w0.Init(); w1.Init(); cb0.Init();
        }

        #endregion

        #region Draw

        public void Draw()
        {
            if (IsOver) return;

            #region block

            BaseDraw();
            {
                _1_Chk1();
                // The end check waits on w0.w5's TimeChk.
                _2_LastChk(w0.w5.TimeChk);
                _3_Draw();
                _4_ScoreCombo();
            }

            #endregion
        }

        private void _0_ChkIsMiss()
        {
            // The hp-zero flags are listed ring by ring, unlike the interleaved slot order.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0, w0.w3.IsHp0, w0.w4.IsHp0, w0.w5.IsHp0,
                w1.w0.IsHp0, w1.w1.IsHp0, w1.w2.IsHp0, w1.w3.IsHp0, w1.w4.IsHp0, w1.w5.IsHp0);
        }

        private void _1_Chk1()
        {
            #region block
            {
                // While the stop check holds, no slot in the chain moves forward.
                if (IsBraverCollToStopWave()) return;

                int i = 0;
                if (!IsNext[i]) IsNext[i] = true; i++;
                // From slot 1 on, each slot is paired with the TimeChk of the member drawn in the
                // slot before it: slot 1 with w0.w0, slot 2 with w1.w0, and so on up to slot 11
                // with w0.w5. A false result returns at once, so later slots are not reached that
                // frame.
                if (!_1_Chk1_Sub(i, w0.w0.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w1.w0.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w0.w1.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w1.w1.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w0.w2.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w1.w2.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w0.w3.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w1.w3.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w0.w4.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w1.w4.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w0.w5.TimeChk)) return;
            }
            #endregion
        }

        private void _2_LastChk(bool _timeChk)
        {
            #region block
            {
                if (!_timeChk) return;

                isCplt1 = Delay1.Update(Cfg.ItvPlus);

                // Completion looks only at w0's six IsOver flags; w1's members do not hold it
                // back.
                IsCplt.Chk(ref isCplt2,
                    w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver, w0.w3.IsOver, w0.w4.IsOver, w0.w5.IsOver);
            }
            #endregion
        }

        private void _3_Draw()
        {
            #region block
            {
                int i = 0;
                // Slots alternate between the rings: slot i draws w0.wk when i is even and w1.wk
                // when it is odd, with k = i / 2. For example, slot 7 draws w1.w3 labelled "2.7".
                // The first false slot stops all later draws.
                if (IsNext[i]) w0.w0.Draw(CName + i); else return;
                i++; if (IsNext[i]) w1.w0.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w1.Draw(CName + i); else return;
                i++; if (IsNext[i]) w1.w1.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w2.Draw(CName + i); else return;
                i++; if (IsNext[i]) w1.w2.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w3.Draw(CName + i); else return;
                i++; if (IsNext[i]) w1.w3.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w4.Draw(CName + i); else return;
                i++; if (IsNext[i]) w1.w4.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w5.Draw(CName + i); else return;
                i++; if (IsNext[i]) w1.w5.Draw(CName + i);
            }
            #endregion
        }

        private void _4_ScoreCombo()
        {
            #region block
            {
                int i = 0;
                // Combo indices follow the same alternation as the draw slots, running 0 to 11
                // into the shared cb0.
                w0.w0.ctrl.init.path.Combo(ref cb0, i); i++;
                w1.w0.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w1.ctrl.init.path.Combo(ref cb0, i); i++;
                w1.w1.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w2.ctrl.init.path.Combo(ref cb0, i); i++;
                w1.w2.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w3.ctrl.init.path.Combo(ref cb0, i); i++;
                w1.w3.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w4.ctrl.init.path.Combo(ref cb0, i); i++;
                w1.w4.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w5.ctrl.init.path.Combo(ref cb0, i); i++;
                w1.w5.ctrl.init.path.Combo(ref cb0, i);
            }
            #endregion
        }

        #endregion

    }

    ///--------------------------
    public class W19 : WaveBase
    {
        #region 7.构造函数

        /// <summary>
        /// A single six-member formation drawn member by member, with the label prefix "3.".
        /// </summary>
        public W19(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "3.";
            // No position arguments are passed; this formation gets only hp, speed, parameter and
            // score.
            w0 = new _03六个依次出现两段(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        #endregion

        private _03六个依次出现两段 w0 = null;
        private Combo_In_Wave cb0 = null;

        /// <summary>
        /// All four flags are forwarded straight from the formation.
        /// </summary>
        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        #region Init

        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            // One slot per member. Slots 0 to 5 are indexed, so EnyCount must be at least 6.
            IsNext = new bool[w0.EnyCount];

            w0.Init(); cb0.Init();
        }

        #endregion

        #region Draw

        public void Draw()
        {
            if (IsOver) return;

            #region block

            BaseDraw();
            {
                _1_Chk1();
                // The end check waits on the last member, w5.
                _2_LastChk(w0.w5.TimeChk);
                _3_Draw();
                _4_ScoreCombo();
            }

            #endregion
        }

        private void _0_ChkIsMiss()
        {
            // The six hp-zero flags are passed in member order.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0, w0.w3.IsHp0, w0.w4.IsHp0, w0.w5.IsHp0);
        }

        private void _1_Chk1()
        {
            #region block
            {
                if (IsBraverCollToStopWave()) return;

                int i = 0;
                // The first member is switched on as soon as the stop check allows.
                if (!IsNext[i]) IsNext[i] = true;
                i++;
                // Slot i is paired with w0.w(i-1).TimeChk, so a member comes up only after the one
                // before it passes its check; for example, slot 3 waits on w2.
                if (!_1_Chk1_Sub(i, w0.w0.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w0.w1.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w0.w2.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w0.w3.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w0.w4.TimeChk)) return;
            }
            #endregion
        }

        private void _2_LastChk(bool _timeChk)
        {
            #region block
            {
                if (!_timeChk) return;

                isCplt1 = Delay1.Update(Cfg.ItvPlus);

                // All six IsOver flags feed the completion state.
                IsCplt.Chk(ref isCplt2,
                    w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver, w0.w3.IsOver, w0.w4.IsOver, w0.w5.IsOver);
            }
            #endregion
        }

        private void _3_Draw()
        {
            #region block
            {
                int i = 0;
                // Members draw one by one, and the first false slot stops the rest. With slots 0
                // to 2 on, w0.w0 to w0.w2 are drawn as "3.0" to "3.2".
                if (IsNext[i]) w0.w0.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w1.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w2.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w3.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w4.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w5.Draw(CName + i);
            }
            #endregion
        }

        private void _4_ScoreCombo()
        {
            #region block
            {
                int i = 0;
                // Each member scores at its own index, 0 to 5, in cb0 every frame.
                w0.w0.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w1.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w2.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w3.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w4.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w5.ctrl.init.path.Combo(ref cb0, i);
            }
            #endregion
        }

        #endregion

    }

    ///--------------------------
    public class W20 : WaveBase
    {
        #region 7.构造函数

        /// <summary>
        /// Same as W19 except for the label prefix "4.".
        /// </summary>
        public W20(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "4.";
            w0 = new _03六个依次出现两段(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        #endregion

        private _03六个依次出现两段 w0 = null;
        private Combo_In_Wave cb0 = null;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        #region Init

        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            // Sized from EnyCount; slots up to 5 are indexed.
            IsNext = new bool[w0.EnyCount];

            w0.Init(); cb0.Init();
        }

        #endregion

        #region Draw

        public void Draw()
        {
            if (IsOver) return;

            #region block

            BaseDraw();
            {
                _1_Chk1();
                // The end check waits on w5's TimeChk.
                _2_LastChk(w0.w5.TimeChk);
                _3_Draw();
                _4_ScoreCombo();
            }

            #endregion
        }

        private void _0_ChkIsMiss()
        {
            // The six hp-zero flags are passed in member order.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0, w0.w3.IsHp0, w0.w4.IsHp0, w0.w5.IsHp0);
        }

        private void _1_Chk1()
        {
            #region block
            {
                // While the stop check holds, the chain does not move forward.
                if (IsBraverCollToStopWave()) return;

                int i = 0;
                if (!IsNext[i]) IsNext[i] = true;
                i++;
                // Each slot from 1 on waits on the previous member's TimeChk and returns at the
                // first false one.
                if (!_1_Chk1_Sub(i, w0.w0.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w0.w1.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w0.w2.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w0.w3.TimeChk)) return;
                i++;
                if (!_1_Chk1_Sub(i, w0.w4.TimeChk)) return;
            }
            #endregion
        }

        private void _2_LastChk(bool _timeChk)
        {
            #region block
            {
                if (!_timeChk) return;

                isCplt1 = Delay1.Update(Cfg.ItvPlus);

                // All six IsOver flags are passed together with isCplt2.
                IsCplt.Chk(ref isCplt2,
                    w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver, w0.w3.IsOver, w0.w4.IsOver, w0.w5.IsOver);
            }
            #endregion
        }

        private void _3_Draw()
        {
            #region block
            {
                int i = 0;
                // Drawing stops at the first inactive slot; labels run from "4.0" to "4.5".
                if (IsNext[i]) w0.w0.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w1.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w2.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w3.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w4.Draw(CName + i); else return;
                i++; if (IsNext[i]) w0.w5.Draw(CName + i);
            }
            #endregion
        }

        private void _4_ScoreCombo()
        {
            #region block
            {
                int i = 0;
                // Indices 0 to 5 match the draw order.
                w0.w0.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w1.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w2.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w3.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w4.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w5.ctrl.init.path.Combo(ref cb0, i);
            }
            #endregion
        }

        #endregion

    }

    ///--------------------------
    public class W21 : WaveBase
    {
        #region 7.构造函数

        /// <summary>
        /// The three-member formation is drawn as one unit, with the label prefix "4.".
        /// </summary>
        public W21(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "4.";
            w0 = new _04三向下直行(_hp, _spd, _prm, _score);
            // The counter is sized for the three indices, 0 to 2, passed to Combo below.
            cb0 = new Combo_In_Wave(_score, 3);
        }

        #endregion

        private const int EnyCount = 1;

        /// <summary>
        /// 三向下直行
        /// </summary>
        private _04三向下直行 w0 = null;

        private Combo_In_Wave cb0 = null;

        /// <summary>
        /// Forwarded from the formation.
        /// </summary>
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        #region Init

        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            IsNext = new bool[6];

            w0.Init();
            cb0.Init();
        }

        #endregion

        #region Draw

        /// <summary>
        /// Runs the same four steps as the other waves, after the IsOver check and BaseDraw.
        /// </summary>
        public void Draw()
        {
            if (IsOver) return;

            #region block

            BaseDraw();
            {
                _1_Chk1();
                // Here the end check waits on the second member w1's TimeChk.
                _2_LastChk(w0.w1.TimeChk);
                _3_Draw();
                _4_ScoreCombo();
            }

            #endregion
        }

        private void _0_ChkIsMiss()
        {
            // Passes the three members' hp-zero flags.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0);
        }

        private void _1_Chk1()
        {
            #region block
            {
                // Slot 0 stays as it is while the stop check holds.
                if (IsBraverCollToStopWave()) return;

                int i = 0;
                // Slot 0 turns on the first frame the stop check allows.
                if (!IsNext[i]) IsNext[i] = true;
            }
            #endregion
        }

        private void _2_LastChk(bool _timeChk)
        {
            #region block
            {
                if (!_timeChk) return;

                // Delay1 is stepped only after w1's time check has passed.
                isCplt1 = Delay1.Update(Cfg.ItvPlus);

                // Only w0.w0's IsOver is passed to IsCplt.Chk.
                IsCplt.Chk(ref isCplt2,
                    w0.w0.IsOver);
            }
            #endregion
        }

        private void _3_Draw()
        {
            #region block
            {
                int i = 0;
                // The whole formation draws as one unit labelled "4.0".
                if (IsNext[i]) w0.Draw(CName + i);
            }
            #endregion
        }

        private void _4_ScoreCombo()
        {
            #region block
            {
                int i = 0;
                // Feeds the members into cb0 at indices 0 to 2 every frame.
                w0.w0.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w1.ctrl.init.path.Combo(ref cb0, i); i++;
                w0.w2.ctrl.init.path.Combo(ref cb0, i);
            }
            #endregion
        }

        #endregion

    }

}
