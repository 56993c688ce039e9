/*
 * Defines nine waves, W01 through W09. Each one wraps a single enemy formation w0 and a combo
 * tracker cb0 on top of WaveBase. Every class runs the same cycle: the constructor builds the
 * formation from hp, speed, a float parameter and a score; Init allocates IsNext and Delay1 and
 * resets w0 and cb0; then Draw is called once per frame. Draw unlocks the formation and checks for
 * completion while the formation's time flag is up. It then draws the formation under a name built
 * from CName and passes each enemy's path to cb0 for combo scoring. The classes differ in
 * formation type, CName prefix, combo score source and which enemies the completion check reads.
 */
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._07_Wave.G3.PTP;
using RalriNix._07_Wave.G3.圆;
using AldeRen;

namespace RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1
{
    /// <summary>
    /// The fixed count of 5 is passed to both the formation constructor and cb0, so both are sized
    /// with the same number.
    /// </summary>
    public class W01 : WaveBase
    {
        const int EnyCount = 5;
        public _02_1逆 w0;
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        /// <summary>
        /// A field initializer runs before the constructor body, so w0 does not exist yet; that is
        /// why it uses the constant EnyCount. Its combo score is fixed to Score.S00200 instead of
        /// the _score argument.
        /// </summary>
        Combo_In_Wave cb0 = new Combo_In_Wave(Score.S00200, EnyCount);

        public W01(float _hp, Microsoft.Xna.Framework.Vector2 _spd,
            float _prm, int _score)
        {
            // _3_Draw appends tmpI to this prefix, giving the draw name "2.0".
            CName = "2.";
            w0 = new _02_1逆(_hp, _spd, _prm, EnyCount, _score);
        }
        /// <summary>
        /// Must run before the first Draw. IsNext is only allocated here, and _3_Draw reads
        /// IsNext[0] on every frame, so calling Draw without Init throws a NullReferenceException.
        /// </summary>
        public void Init()
        {
            BaseInit();

            // Delay1 is replaced with a new 0.2f OTT on each Init, so a reused wave does not carry
            // the earlier instance into _2_LastChk.
            Delay1 = new OTT(0.2f); Delay1.Init();

            // One slot, since only stage 0 is ever unlocked. Recreating the array also resets it
            // to false.
            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            // Once IsOver is set, nothing below runs, so the formation is neither drawn nor
            // scored.
            if (IsOver) return;

            BaseDraw();

            _1_Chk1();
            // While w0.TimeCheck_Last is false, _2_LastChk returns at once and Delay1 is not
            // advanced.
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // Passes ott2ChkIsMissWhenIsOver by reference along with the formation's HP-zero flag,
            // so IsMissChk.Chk can update that field.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.IsHp0);
        }
        void _1_Chk1()
        {
            // On frames where IsBraverCollToStopWave returns true, the stage is not unlocked. Once
            // IsNext[0] is true it stays true until the next Init, because nothing here clears it.
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // The Delay1 result is stored in isCplt1 on every frame the time flag is up.
            // IsCplt.Chk then receives isCplt2 by reference together with the end flag.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        void _3_Draw()
        {
            tmpI = 0;
            // Nothing is drawn until _1_Chk1 has unlocked slot 0.
            if (IsNext[tmpI])
                w0.Draw(CName + tmpI.ToString());
        }
        void _4_ScoreCombo()
        {
            // Iterates w0.list.Count rather than EnyCount. tmpI mirrors c, so enemy k reports
            // index k; with five entries that is 0 through 4.
            for (int c = 0; c < w0.list.Count; c++)
            {
                tmpI = c;
                w0.list[c].ctrl.init.path.Combo(ref cb0, tmpI); 
            }
        }
    }

    /// <summary>
    /// Same cycle as W01, over a formation that exposes four enemies, w0 to w3, as separate
    /// members.
    /// </summary>
    public class W02 : WaveBase
    {
        public 往返向下_右左右左 w0;
        Combo_In_Wave cb0;
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W02(float _hp, Microsoft.Xna.Framework.Vector2 _spd,
            float _prm, int _score)
        {
            CName = "3.";
            w0 = new 往返向下_右左右左(_hp, _spd, _prm, _score);
            // Built after w0 because its size comes from w0.EnyCount; as a field initializer it
            // would read w0 while still null. The combo score stays Score.S00200.
            cb0 = new Combo_In_Wave(Score.S00200, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();

            _1_Chk1();
            // The trigger is w3.TimeChk, so completion checking starts only when the fourth
            // enemy's flag is up.
            _2_LastChk(w0.w3.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // Passes the HP-zero flags of all four enemies in order w0 to w3.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0, w0.w3.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Completion reads all four enemies' IsOver flags, not just the one that supplied the
            // time flag.
            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver, w0.w3.IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else { }
        }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Indices are assigned by hand, one per enemy: w0 gets 0, w1 gets 1, w2 gets 2 and w3
            // gets 3.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w3.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

    /// <summary>
    /// Same structure as W02 with formation 往返向下_左右左右 and prefix "4.".
    /// </summary>
    public class W03 : WaveBase
    {
        public 往返向下_左右左右 w0;
        Combo_In_Wave cb0;
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W03(float _hp, Microsoft.Xna.Framework.Vector2 _spd,
            float _prm, int _score)
        {
            CName = "4.";
            w0 = new 往返向下_左右左右(_hp, _spd, _prm, _score);
            // Same ordering need as W02, but the combo score comes from the _score argument rather
            // than Score.S00200.
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();

            _1_Chk1();
            // As in W02, the fourth enemy's TimeChk gates completion.
            _2_LastChk(w0.w3.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0, w0.w3.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Reads all four IsOver flags, as in W02.
            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver, w0.w3.IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else { }
        }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Hand-assigned indices 0 to 3, one per enemy.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w3.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

    /// <summary>
    /// The formation keeps its enemies in listEN. Here w0 is private, so outside code reaches it
    /// only through IsLastBegin.
    /// </summary>
    public class W04 : WaveBase
    {
        圆周向Braver1_右半圆8个 w0;
        Combo_In_Wave cb0;
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W04(float _hp, Microsoft.Xna.Framework.Vector2 _spd,
            float _prm, int _score)
        {
            // Produces the draw name "5.1.0".
            CName = "5.1.";
            w0 = new 圆周向Braver1_右半圆8个(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();

            _1_Chk1();
            // Reads the last element of listEN, so listEN must be non-empty whenever Draw runs.
            _2_LastChk(w0.listEN[w0.listEN.Count - 1].TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Completion looks only at the last four entries of listEN, so the list needs at least
            // four. With eight entries these are indexes 4, 5, 6 and 7.
            IsCplt.Chk(ref isCplt2, w0.listEN[w0.listEN.Count - 4].IsOver,
                w0.listEN[w0.listEN.Count - 3].IsOver,
                w0.listEN[w0.listEN.Count - 2].IsOver,
                w0.listEN[w0.listEN.Count - 1].IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else { }
        }
        void _4_ScoreCombo()
        {
            // Loops up to w0.EnyCount while indexing listEN, so listEN must hold at least EnyCount
            // items. Each enemy's list position is its combo index.
            for (int c = 0; c < w0.EnyCount; c++)
            {
                tmpI = c;
                w0.listEN[c].ctrl.init.path.Combo(ref cb0, tmpI);
            }
        }
    }

    /// <summary>
    /// Same structure as W04 with formation 圆周向Braver1_左半圆8个 and prefix "5.2.".
    /// </summary>
    public class W05 : WaveBase
    {
        圆周向Braver1_左半圆8个 w0;
        Combo_In_Wave cb0;
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W05(float _hp, Microsoft.Xna.Framework.Vector2 _spd,
            float _prm, int _score)
        {
            CName = "5.2.";
            w0 = new 圆周向Braver1_左半圆8个(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();

            _1_Chk1();
            // Needs a non-empty listEN, as in W04.
            _2_LastChk(w0.listEN[w0.listEN.Count - 1].TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Same last-four rule as W04: at least four entries are required.
            IsCplt.Chk(ref isCplt2, w0.listEN[w0.listEN.Count - 4].IsOver,
                w0.listEN[w0.listEN.Count - 3].IsOver,
                w0.listEN[w0.listEN.Count - 2].IsOver,
                w0.listEN[w0.listEN.Count - 1].IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else { }
        }
        void _4_ScoreCombo()
        {
            // Bounded by EnyCount, so listEN must hold at least that many items.
            for (int c = 0; c < w0.EnyCount; c++)
            {
                tmpI = c;
                w0.listEN[c].ctrl.init.path.Combo(ref cb0, tmpI);
            }
        }
    }

    /// <summary>
    /// Same structure as W04 and W05 with formation 圆周向Braver2 and prefix "6."; here w0 is public.
    /// </summary>
    public class W06 : WaveBase
    {
        public 圆周向Braver2 w0;
        Combo_In_Wave cb0;
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W06(float _hp, Microsoft.Xna.Framework.Vector2 _spd,
            float _prm, int _score)
        {
            CName = "6.";
            w0 = new 圆周向Braver2(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();

            _1_Chk1();
            // The last listEN entry's TimeChk is the trigger, so the list must not be empty.
            _2_LastChk(w0.listEN[w0.listEN.Count - 1].TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Completion again reads only the final four listEN entries.
            IsCplt.Chk(ref isCplt2, w0.listEN[w0.listEN.Count - 4].IsOver,
                w0.listEN[w0.listEN.Count - 3].IsOver,
                w0.listEN[w0.listEN.Count - 2].IsOver,
                w0.listEN[w0.listEN.Count - 1].IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else { }
        }
        void _4_ScoreCombo()
        {
            // Combo index equals list position, from 0 up to EnyCount minus one.
            for (int c = 0; c < w0.EnyCount; c++)
            {
                tmpI = c;
                w0.listEN[c].ctrl.init.path.Combo(ref cb0, tmpI);
            }
        }
    }

    /// <summary>
    /// The formation exposes three enemies, w0, w1 and w2; the last one, w2, supplies the time
    /// flag.
    /// </summary>
    public class W07 : WaveBase
    {
        public _01三个左上出现 w0;
        Combo_In_Wave cb0;
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W07(float _hp, Microsoft.Xna.Framework.Vector2 _spd,
            float _prm, int _score)
        {
            CName = "7.1.";
            w0 = new _01三个左上出现(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();

            _1_Chk1();
            // Completion checking waits for w2's TimeChk.
            _2_LastChk(w0.w2.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // Passes the three enemies' HP-zero flags in order.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // All three IsOver flags are checked together.
            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else { }
        }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Hand-assigned indices 0, 1 and 2.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

    /// <summary>
    /// Same structure as W07 with formation _01三个右上出现 and prefix "7.2.".
    /// </summary>
    public class W08 : WaveBase
    {
        _01三个右上出现 w0;
        Combo_In_Wave cb0;
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W08(float _hp, Microsoft.Xna.Framework.Vector2 _spd,
            float _prm, int _score)
        {
            CName = "7.2.";
            w0 = new _01三个右上出现(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();

            _1_Chk1();
            // w2's TimeChk gates completion, as in W07.
            _2_LastChk(w0.w2.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Reads all three IsOver flags.
            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else { }
        }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Indices 0 to 2, one per enemy.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

    /// <summary>
    /// Same structure as W07 and W08 with formation _01三个中上出现 and prefix "7.3.".
    /// </summary>
    public class W09 : WaveBase
    {
        _01三个中上出现 w0;
        Combo_In_Wave cb0;
        public bool IsLastBegin { get { return w0.IsLastBegin; } }

        public W09(float _hp, Microsoft.Xna.Framework.Vector2 _spd,
            float _prm, int _score)
        {
            CName = "7.3.";
            w0 = new _01三个中上出现(_hp, _spd, _prm, _score);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f); Delay1.Init();

            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();

            _1_Chk1();
            // Completion checking starts only once w2's flag is up.
            _2_LastChk(w0.w2.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0, w0.w1.IsHp0, w0.w2.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // All three enemies' IsOver flags are passed.
            IsCplt.Chk(ref isCplt2, w0.w0.IsOver, w0.w1.IsOver, w0.w2.IsOver);
        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else { }
        }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Hand-assigned indices 0, 1 and 2 go to cb0.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w1.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w2.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
