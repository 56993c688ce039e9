/*
 * Wave controllers that each drive one enemy group (w0) plus a combo scorer (cb0) built from the
 * given score and the group's EnyCount. A wave is constructed, given Init once, then Draw every
 * frame. Draw exits while IsOver is set. Otherwise it runs the base drawing, arms the first IsNext
 * slot unless IsBraverCollToStopWave stops the wave, checks completion through Delay1 and the
 * group's IsLastEnd, draws the group under CName, and feeds each enemy's path into cb0 at a fixed
 * index. W10 uses a shorter Draw without the IsOver, IsNext and combo steps.
 */
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._07_Wave.G4;
using AldeRen;
using Microsoft.Xna.Framework;
using PathSys;

namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1
{
    #region 冲锋队
    // 万岁冲锋_简单
    public class W05 : WaveBase
    {
        // 波控制,组合波
        万岁冲锋1_分叉2组 w0;
        /// <summary>
        /// Combo tracker shared by every enemy of w0. It is created with the wave score and
        /// w0.EnyCount, so the group must exist first; the constructor therefore builds w0 before
        /// it on the same line.
        /// </summary>
        Combo_In_Wave cb0;

        /// <summary>
        /// These four flags forward the group's own begin and end state, so they can only be read
        /// after the constructor has assigned w0.
        /// </summary>
        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        /// <summary>
        /// 万岁冲锋1_分叉2组,第一段波组合
        /// </summary>
        /// <param name="_hp">给定攻击波的HP</param>
        /// <param name="_spd">给定波的速度</param>
        /// <param name="_prm">给定波的差值</param>
        /// <param name="_score">给定得分</param>
        public W05(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // CName is handed to w0.Draw on every frame; most waves here use "0.".
            CName = "0.";
            // Order matters: cb0 reads w0.EnyCount, so w0 must be constructed first. All four
            // arguments go to the group unchanged, and only _score is also given to cb0.
            w0 = new 万岁冲锋1_分叉2组(_hp, _spd, _prm, _score); cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        #region 初始化
        /// <summary>
        /// Must run before the first Draw, because IsNext and Delay1 are created here rather than
        /// in the constructor. Calling it again replaces both and reinitialises w0 and cb0, which
        /// resets the wave's progress.
        /// </summary>
        public void Init()
        {
            BaseInit();
            // A fresh OTT is built with 1.2f and initialised on each Init. _2_LastChk later passes
            // it to IsPlus to set isCplt1.
            Delay1 = new OTT(1.2f); Delay1.Init();
            // One flag per enemy in the group. _1_Chk1 reads index 0, so a group whose EnyCount is
            // zero would make that read throw IndexOutOfRangeException.
            IsNext = new bool[w0.EnyCount];
            // w0 and cb0 are reset after the base state, so the group starts from its own initial
            // setup with a fresh combo record.
            w0.Init(); cb0.Init();
        }
        #endregion
        #region 绘制
        /// <summary>
        /// Per-frame entry, with the steps in a fixed order. The start flag is armed before the
        /// completion check, and the group is drawn before its paths are scored, so combo results
        /// see this frame's state.
        /// </summary>
        public void Draw()
        {
            // Once IsOver is set nothing below runs, so the group is neither drawn nor scored any
            // more.
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        /// <summary>
        /// Passes the IsHp0 flag of all 18 enemies (the w0x, w1x and w2x rows) to IsMissChk.Chk.
        /// The ott2ChkIsMissWhenIsOver timer goes by reference, so the call can change the value
        /// held by the wave.
        /// </summary>
        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0, w0.w06.IsHp0,
                w0.w11.IsHp0, w0.w12.IsHp0, w0.w13.IsHp0, w0.w14.IsHp0, w0.w15.IsHp0, w0.w16.IsHp0,
                w0.w21.IsHp0, w0.w22.IsHp0, w0.w23.IsHp0, w0.w24.IsHp0, w0.w25.IsHp0, w0.w26.IsHp0);
        }
        /// <summary>
        /// Arms IsNext[0] on the first frame that IsBraverCollToStopWave returns false. On frames
        /// where it returns true nothing is armed, but the rest of Draw still runs.
        /// </summary>
        void _1_Chk1()
        {
            // tmpI is reset so that the slot read below is always the first one.
            if (IsBraverCollToStopWave()) return; tmpI = 0;
            // The guard makes the write happen once; later frames find the flag already true and
            // leave it. Only slot 0 is ever set here.
            if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;// 迎敌1
        }
        // 持续时间检测,做完后的检测
        void _2_LastChk(bool _timeChk)
        {
            // Nothing is checked until the group reports TimeCheck_Last, so until then isCplt1 and
            // isCplt2 keep their previous values.
            if (!_timeChk) return;
            // isCplt1 comes from IsPlus over Delay1 with Cfg.ItvPlus, and isCplt2 from IsCplt.Chk
            // on w0.IsLastEnd. This is the same pair of base fields that W10's Draw tests to stop
            // drawing.
            IsPlus(out isCplt1, Delay1, Cfg.ItvPlus); AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        void _3_Draw() { w0.Draw(CName); }
        /// <summary>
        /// Gives each enemy's path the shared cb0 and a slot number, so combo credit for an enemy
        /// always lands in the same slot of the tracker.
        /// </summary>
        void _4_ScoreCombo()
        {
            // tmpI counts slots from zero; each call below uses the current value and then
            // advances it.
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w06.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w11.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w12.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w13.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w14.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w15.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w16.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w21.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w22.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w23.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w24.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w25.ctrl.init.path.Combo(ref cb0, tmpI++);
            // The last call passes tmpI without incrementing because no slot follows. Here the
            // indices run 0 to 17: w01 to w06 take 0 to 5, w11 to w16 take 6 to 11, and w21 to w26
            // take 12 to 17.
            w0.w26.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
    // 万岁冲锋_简单_1
    public class W05_1 : WaveBase
    {
        // 波控制,组合波
        万岁冲锋1_分叉2组_1 w0;
        /// <summary>
        /// Same wiring as in W05, but w0 is the _1 variant of the group, and only six enemies, w01
        /// to w06, are scored and miss-checked.
        /// </summary>
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        /// <summary>
        /// 万岁冲锋1_分叉2组,第一段波组合
        /// </summary>
        /// <param name="_hp">给定攻击波的HP</param>
        /// <param name="_spd">给定波的速度</param>
        /// <param name="_prm">给定波的差值</param>
        /// <param name="_score">给定得分</param>
        public W05_1(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            // The _1 group is built from the same four arguments, and cb0 takes its slot count
            // from that group's EnyCount.
            w0 = new 万岁冲锋1_分叉2组_1(_hp, _spd, _prm, _score); cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        #region 初始化
        /// <summary>
        /// Same sequence as W05.Init, and it must likewise precede the first Draw.
        /// </summary>
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f); Delay1.Init();
            // The length of IsNext follows this group's EnyCount, not the 18 enemies handled in
            // W05.
            IsNext = new bool[w0.EnyCount];
            w0.Init(); cb0.Init();
        }
        #endregion
        #region 绘制
        public void Draw()
        {
            // Step order is the same as in W05: start flag, completion check, drawing, then combo
            // scoring of six paths.
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        /// <summary>
        /// Only the first row, w01 to w06, is passed to IsMissChk.Chk here.
        /// </summary>
        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0, w0.w06.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return; tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;// 迎敌1
        }
        // 持续时间检测,做完后的检测
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Completion uses the same two tests as W05, with isCplt2 following this group's
            // IsLastEnd.
            IsPlus(out isCplt1, Delay1, Cfg.ItvPlus); AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        void _3_Draw() { w0.Draw(CName); }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI++);
            // Slots 0 to 5 map to w01 to w06 in order, so the last call again skips the increment.
            w0.w06.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
    // 万岁冲锋_简单_2
    public class W05_2 : WaveBase
    {
        // 波控制,组合波
        万岁冲锋1_分叉2组_2 w0;
        /// <summary>
        /// The _2 group is scored through its w11 to w16 members, so cb0 slots 0 to 5 belong to
        /// that row rather than to w01 to w06.
        /// </summary>
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        /// <summary>
        /// 万岁冲锋1_分叉2组,第一段波组合
        /// </summary>
        /// <param name="_hp">给定攻击波的HP</param>
        /// <param name="_spd">给定波的速度</param>
        /// <param name="_prm">给定波的差值</param>
        /// <param name="_score">给定得分</param>
        public W05_2(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            // As in the other waves, w0 must exist before cb0 reads its EnyCount.
            w0 = new 万岁冲锋1_分叉2组_2(_hp, _spd, _prm, _score); cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        #region 初始化
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];
            w0.Init(); cb0.Init();
        }
        #endregion
        #region 绘制
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            // Only the second row, w11 to w16, feeds the miss check in this wave.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w11.IsHp0, w0.w12.IsHp0, w0.w13.IsHp0, w0.w14.IsHp0, w0.w15.IsHp0, w0.w16.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return; tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;// 迎敌1
        }
        // 持续时间检测,做完后的检测
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            IsPlus(out isCplt1, Delay1, Cfg.ItvPlus); AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        void _3_Draw() { w0.Draw(CName); }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w11.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w12.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w13.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w14.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w15.ctrl.init.path.Combo(ref cb0, tmpI++);
            // The index restarts at zero for w11, so slot numbers here differ from W05, where w11
            // takes slot 6 and w16 takes slot 11.
            w0.w16.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
    // 万岁冲锋_简单_3
    public class W05_3 : WaveBase
    {
        // 波控制,组合波
        万岁冲锋1_分叉2组_3 w0;
        /// <summary>
        /// Like W05_2, but the _3 group is used and the w21 to w26 row is checked and scored.
        /// </summary>
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        /// <summary>
        /// 万岁冲锋1_分叉2组,第一段波组合
        /// </summary>
        /// <param name="_hp">给定攻击波的HP</param>
        /// <param name="_spd">给定波的速度</param>
        /// <param name="_prm">给定波的差值</param>
        /// <param name="_score">给定得分</param>
        public W05_3(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new 万岁冲锋1_分叉2组_3(_hp, _spd, _prm, _score); cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        #region 初始化
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];
            w0.Init(); cb0.Init();
        }
        #endregion
        #region 绘制
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            // Only w21 to w26 reach the miss check.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w21.IsHp0, w0.w22.IsHp0, w0.w23.IsHp0, w0.w24.IsHp0, w0.w25.IsHp0, w0.w26.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return; tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;// 迎敌1
        }
        // 持续时间检测,做完后的检测
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            IsPlus(out isCplt1, Delay1, Cfg.ItvPlus); AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        void _3_Draw() { w0.Draw(CName); }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w21.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w22.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w23.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w24.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w25.ctrl.init.path.Combo(ref cb0, tmpI++);
            // w21 to w26 take slots 0 to 5 here, while in W05 the same names take slots 12 to 17.
            w0.w26.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
    // 万岁冲锋_简单_水平交替下行
    public class W06_1 : WaveBase
    {
        // 波控制,组合波
        左右交替_向下一串 w0;
        /// <summary>
        /// Four-member wave: w01 to w04 are the only enemies checked and scored.
        /// </summary>
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        /// <summary>
        /// 左右交替_向下一串,第一段波组合
        /// </summary>
        /// <param name="_hp">给定攻击波的HP</param>
        /// <param name="_spd">给定波的速度</param>
        /// <param name="_prm">给定波的差值</param>
        /// <param name="_score">给定得分</param>
        public W06_1(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            // cb0 is sized from this group's EnyCount, while the scoring below addresses four
            // slots.
            w0 = new 左右交替_向下一串(_hp, _spd, _prm, _score); cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        #region 初始化
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];
            w0.Init(); cb0.Init();
        }
        #endregion
        #region 绘制
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            // Four IsHp0 flags are passed, one per member.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return; tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;// 迎敌1
        }
        // 持续时间检测,做完后的检测
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            IsPlus(out isCplt1, Delay1, Cfg.ItvPlus); AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        void _3_Draw() { w0.Draw(CName); }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI++);
            // Slots 0 to 3 map to w01 to w04 in order.
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
    // 万岁冲锋_简单_左右交替下行_4X星
    public class W06_2 : WaveBase
    {
        // 波控制,组合波
        左右交替_4X星 w0;
        /// <summary>
        /// Same four-member layout as W06_1 with a different group type, so the Draw steps and slot
        /// numbers match.
        /// </summary>
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        /// <summary>
        /// 万岁冲锋_简单_左右交替下行_4X星,第一段波组合
        /// </summary>
        /// <param name="_hp">给定攻击波的HP</param>
        /// <param name="_spd">给定波的速度</param>
        /// <param name="_prm">给定波的差值</param>
        /// <param name="_score">给定得分</param>
        public W06_2(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new 左右交替_4X星(_hp, _spd, _prm, _score); cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        #region 初始化
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];
            w0.Init(); cb0.Init();
        }
        #endregion
        #region 绘制
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return; tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;// 迎敌1
        }
        // 持续时间检测,做完后的检测
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            IsPlus(out isCplt1, Delay1, Cfg.ItvPlus); AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        void _3_Draw() { w0.Draw(CName); }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
    // 万岁冲锋_简单_左右交替下行_8X星
    public class W06_3 : WaveBase
    {
        // 波控制,组合波
        左右交替_8X星 w0;
        /// <summary>
        /// This group is also read through just w01 to w04, so the four-slot scoring and four-flag
        /// miss check are unchanged from W06_1.
        /// </summary>
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        /// <summary>
        /// 万岁冲锋_简单_左右交替下行_8X星,第一段波组合
        /// </summary>
        /// <param name="_hp">给定攻击波的HP</param>
        /// <param name="_spd">给定波的速度</param>
        /// <param name="_prm">给定波的差值</param>
        /// <param name="_score">给定得分</param>
        public W06_3(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new 左右交替_8X星(_hp, _spd, _prm, _score); cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        #region 初始化
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];
            w0.Init(); cb0.Init();
        }
        #endregion
        #region 绘制
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return; tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;// 迎敌1
        }
        // 持续时间检测,做完后的检测
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            IsPlus(out isCplt1, Delay1, Cfg.ItvPlus); AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        void _3_Draw() { w0.Draw(CName); }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
    #endregion

    #region 左右交错
    /// <summary>
    /// Two-member wave: its group is scored and miss-checked through w01 and w02 only.
    /// </summary>
    public class W07 : WaveBase
    {
        // 波控制,组合波
        上到下_跟踪导弹1左右同时 w0;
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        /// <summary>
        /// 上到下_跟踪导弹1左右同时,第一段波组合
        /// </summary>
        /// <param name="_hp">给定攻击波的HP</param>
        /// <param name="_spd">给定波的速度</param>
        /// <param name="_prm">给定波的差值</param>
        /// <param name="_score">给定得分</param>
        public W07(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            // cb0 takes its slot count from this group's EnyCount, while the scoring below
            // addresses only slots 0 and 1.
            w0 = new 上到下_跟踪导弹1左右同时(_hp, _spd, _prm, _score); cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        #region 初始化
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];
            w0.Init(); cb0.Init();
        }
        #endregion
        #region 绘制
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return; tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;// 迎敌1
        }
        // 持续时间检测,做完后的检测
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            IsPlus(out isCplt1, Delay1, Cfg.ItvPlus); AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        void _3_Draw() { w0.Draw(CName); }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            // w01 takes slot 0 and w02 takes slot 1.
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
    #endregion
    #region 圈弹
    /// <summary>
    /// Same two-member shape as W07 with a different group type; its CName also differs.
    /// </summary>
    public class W08 : WaveBase
    {
        // 波控制,组合波
        上到下_跟踪导弹2左右依次 w0;
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        /// <summary>
        /// 上到下_跟踪导弹2左右依次,第一段波组合
        /// </summary>
        /// <param name="_hp">给定攻击波的HP</param>
        /// <param name="_spd">给定波的速度</param>
        /// <param name="_prm">给定波的差值</param>
        /// <param name="_score">给定得分</param>
        public W08(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // CName is "4.0" here instead of "0.", so w0.Draw receives a different name string
            // than in the other waves.
            CName = "4.0";
            w0 = new 上到下_跟踪导弹2左右依次(_hp, _spd, _prm, _score); cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        #region 初始化
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];
            w0.Init(); cb0.Init();
        }
        #endregion
        #region 绘制
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return; tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;// 迎敌1
        }
        // 持续时间检测,做完后的检测
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            IsPlus(out isCplt1, Delay1, Cfg.ItvPlus); AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        void _3_Draw() { w0.Draw(CName); }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
    /// <summary>
    /// Six-member wave (w01 to w06) whose steps and slot numbers match W05_1; only the group type
    /// differs.
    /// </summary>
    public class W09 : WaveBase
    {
        // 波控制,组合波
        万岁冲锋2_圈弹 w0;
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        /// <summary>
        /// 万岁冲锋2_圈弹,第一段波组合
        /// </summary>
        /// <param name="_hp">给定攻击波的HP</param>
        /// <param name="_spd">给定波的速度</param>
        /// <param name="_prm">给定波的差值</param>
        /// <param name="_score">给定得分</param>
        public W09(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new 万岁冲锋2_圈弹(_hp, _spd, _prm, _score); cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        #region 初始化
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];
            w0.Init(); cb0.Init();
        }
        #endregion
        #region 绘制
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            // Six IsHp0 flags, w01 to w06, go to the miss check.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0, w0.w06.IsHp0);
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return; tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;// 迎敌1
        }
        // 持续时间检测,做完后的检测
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            IsPlus(out isCplt1, Delay1, Cfg.ItvPlus); AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        void _3_Draw() { w0.Draw(CName); }
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI++);
            // Slots 0 to 5, with w06 last.
            w0.w06.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion
    }
    #endregion

    #region 幅跳冲锋队
    /// <summary>
    /// Built from HP and score only: the group is given just the HP, and _score goes solely to cb0.
    /// </summary>
    public class W10 : WaveBase
    {
        // 波控制,组合波
        奇偶32 w0;
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        /// <summary>
        /// 奇偶32,第一段波组合
        /// </summary>
        /// <param name="_hp">给定攻击波的HP</param>
        /// <param name="_score">给定得分</param>
        public W10(float _hp, int _score)
        {
            // "6." is the name string this wave passes to w0.Draw.
            CName = "6.";
            w0 = new 奇偶32(_hp); cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }
        #region 初始化
        /// <summary>
        /// Init matches the other waves exactly, allocating IsNext and initialising cb0 along with
        /// Delay1 and w0.
        /// </summary>
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];
            w0.Init(); cb0.Init();
        }
        #endregion
        #region 绘制
        /// <summary>
        /// Unlike the other waves, Draw does not test IsOver. It always runs BaseDraw first, and
        /// then skips the group once both isCplt1 and isCplt2 are true.
        /// </summary>
        public void Draw()
        {
            BaseDraw();
            // Both flags must be true to stop. If only the delay has elapsed, or only IsLastEnd
            // has been seen, the group keeps being drawn.
            if (isCplt1 && isCplt2) return;
            w0.Draw(CName);
            // The if has no braces, so only IsPlus waits for TimeCheck_Last. The IsCplt.Chk call
            // after it on the same line runs on every frame that reaches this point.
            if (w0.TimeCheck_Last) IsPlus(out isCplt1, Delay1, Cfg.ItvPlus); AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        #endregion
    }
    #endregion
}
