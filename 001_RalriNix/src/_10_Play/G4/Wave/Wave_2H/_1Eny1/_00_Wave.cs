/*
 * Defines wave controllers that each derive from WaveBase, run two enemy groups of the same type
 * built from identical arguments, and share one combo counter sized to both groups' enemies. A
 * caller constructs a wave, calls Init, then calls Draw every frame; Draw does nothing once IsOver
 * is set. Each frame runs the base step, releases the groups through the IsNext flags, advances a
 * 1.2 end delay once a chosen group's last-timing check is true, draws the released groups in
 * order, and feeds every enemy's path into the counter by slot index. Shared fields such as tmpI,
 * IsNext, Delay1 and the isCplt flags come from WaveBase. The classes differ in group type, in
 * which members they read, and in which group gates the end.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._00_Hlp;
using RalriNix._07_Wave.G4;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1
{
    /// <summary>
    /// Wave made of two 一排_右下到左上 groups. Unlike the other two W04 waves, its second release check
    /// reads w1's first member, and its end gate takes both the timing check and the completion
    /// flag from w0.
    /// </summary>
    public class W04_1 : WaveBase
    {
        #region 波次构造

        /// <summary>
        /// 【横竖成品角度从左到右】
        /// <para> 第一组脚本</para>
        /// </summary>
        一排_右下到左上 w0;

        /// <summary>
        /// 【横竖成品角度从左到右】
        /// <para> 第二组脚本</para>
        /// </summary>
        一排_右下到左上 w1;

        /// <summary>
        /// combo计数器
        /// </summary>
        Combo_In_Wave cb0;

        #endregion

        /// <summary>
        /// All four status flags forward to w1, the group drawn second, so callers see that group's
        /// state and never w0's.
        /// </summary>
        public bool IsFirstBegin { get { return w1.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w1.IsFirstEnd; } }
        public bool IsLastBegin { get { return w1.IsLastBegin; } }
        public bool IsLastEnd { get { return w1.IsLastEnd; } }

        #region 构造和初始化

        /// <summary>
        /// Both groups get the same hp, speed, extra parameter and score, so any difference between
        /// them comes from their own setup. The combo counter is sized from the summed EnyCount
        /// here, before Init, so EnyCount must already be valid right after the groups are
        /// constructed.
        /// </summary>
        public W04_1(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // CName is the prefix of the per-group draw names built in _3_Draw: "0." + "0" gives
            // "0.0" for w0 and "0.1" for w1.
            CName = "0.";

            w0 = new 一排_右下到左上(_hp, _spd, _prm, _score);
            w1 = new 一排_右下到左上(_hp, _spd, _prm, _score);

            cb0 = new Combo_In_Wave(_score, w0.EnyCount + w1.EnyCount);
        }

        public void Init()
        {
            // BaseInit runs first, so the base state is reset before this wave replaces Delay1 and
            // IsNext below.
            BaseInit();

            // A fresh 1.2 timer is built on every Init, so calling Init again discards any
            // progress of an earlier end delay.
            Delay1 = new OTT(1.2f);
            Delay1.Init();

            //整体波次的完成性验证
            IsNext = new bool[w0.EnyCount + w1.EnyCount];

            // IsNext was just reallocated with every entry false, so neither group is drawn until
            // _1_Chk1 sets a flag. _3_Draw reads entries 0 and 1, so the combined EnyCount must be
            // at least 2 or indexing throws.
            w0.Init();
            w1.Init();

            // The counter is initialised on each Init, after both groups, not only built once in
            // the constructor.
            cb0.Init();
        }

        #endregion

        #region Draw()
        /// <summary>
        /// Per-frame entry. The release step runs before _3_Draw reads IsNext, so a group can be
        /// drawn on the same frame it is released; scoring comes last and sees the frame after
        /// drawing.
        /// </summary>
        public void Draw()
        {
            if (IsOver)
                return;

            //基类处理
            BaseDraw();

            //第一组脚本,检查布尔变量IsNext。【将脚本的创建和绘制分开处理】
            _1_Chk1();

            //"波次1"中,脚本_2.3.4.5的顺序验证
            _2_LastChk(w0.TimeCheck_Last);

            //绘制
            _3_Draw();

            //累计比率-->combo是否增加
            _4_ScoreCombo();
        }

        /// <summary>
        /// Passes ott2ChkIsMissWhenIsOver by reference together with the zero-hp flags of w0's five
        /// members; w1's members are not part of this check.
        /// </summary>
        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0);
        }

        #region _1_Chk1()
        /// <summary>
        /// Release step for the two groups. When IsBraverCollToStopWave returns true the whole step
        /// is skipped and every IsNext flag keeps its previous value.
        /// </summary>
        void _1_Chk1()
        {
            //阻止布尔变量在本波次制作期间,改变自己。
            if (IsBraverCollToStopWave()) return;

            // Slot 0, which _3_Draw maps to w0, is released on the first frame this step gets past
            // the stop check; the test only avoids rewriting a flag that is already true.
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            // tmpI is now 1, so _1_Chk1_Sub receives the second group's slot together with
            // w1.w01.TimeChk as its timing input.
            tmpI++;

            if (!_1_Chk1_Sub(tmpI, w1.w01.TimeChk))
                return;
        }
        #endregion

        #region _2_LastChk(bool _timeChk)
        /// <summary>
        /// End step, gated by the flag Draw passes in, here w0.TimeCheck_Last. While that flag is
        /// false the delay timer does not advance at all.
        /// </summary>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            // Delay1 advances by Cfg.ItvPlus on each frame the gate is open, and its result is
            // stored in isCplt1.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // isCplt2 is updated by reference from w0.IsLastEnd, whereas the public IsLastEnd
            // property reports w1.
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        #endregion

        #region _3_Draw() : 绘制
        /// <summary>
        /// Draws the groups as a chain: if IsNext[0] is false the method returns before looking at
        /// w1, so w1 is drawn only on frames when w0 is drawn too.
        /// </summary>
        void _3_Draw()
        {
            // tmpI is shared with the release and scoring steps, so each of them resets it to 0
            // before use.
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;   //1.1.1

            // Example: with IsNext[0] and IsNext[1] both true, w0 is drawn as "0.0" and w1 as
            // "0.1".
            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString()); else return;   //1.1.2
        }
        #endregion

        #region _4_ScoreCombo()
        /// <summary>
        /// Hands each enemy's path to cb0 with a running slot index: w0.w01 to w0.w05 take 0 to 4,
        /// and w1.w01 to w1.w05 take 5 to 9. The line order fixes which slot each enemy owns, so
        /// inserting or moving a line shifts every later index.
        /// </summary>
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w05.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion

        #endregion

    }

    /// <summary>
    /// Same flow as W04_1 with 一排_左上到右下 groups, but the second release check reads w0.w01.TimeChk
    /// and the end gate pairs w0.TimeCheck_Last with w1.IsLastEnd.
    /// </summary>
    public class W04_2 : WaveBase
    {
        #region 波次构造

        /// <summary>
        /// 【横竖成品角度从左到右】
        /// <para> 第一组脚本</para>
        /// </summary>
        一排_左上到右下 w0;

        /// <summary>
        /// 【横竖成品角度从左到右】
        /// <para> 第二组脚本</para>
        /// </summary>
        一排_左上到右下 w1;

        /// <summary>
        /// combo计数器
        /// </summary>
        Combo_In_Wave cb0;

        #endregion

        /// <summary>
        /// Forward to w1, the same group whose IsLastEnd feeds isCplt2 in _2_LastChk.
        /// </summary>
        public bool IsFirstBegin { get { return w1.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w1.IsFirstEnd; } }
        public bool IsLastBegin { get { return w1.IsLastBegin; } }
        public bool IsLastEnd { get { return w1.IsLastEnd; } }

        #region 构造和初始化

        /// <summary>
        /// Builds both groups from identical arguments and sizes cb0 from their summed EnyCount
        /// before Init is called.
        /// </summary>
        public W04_2(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";

            w0 = new 一排_左上到右下(_hp, _spd, _prm, _score);
            w1 = new 一排_左上到右下(_hp, _spd, _prm, _score);

            cb0 = new Combo_In_Wave(_score, w0.EnyCount + w1.EnyCount);
        }

        public void Init()
        {
            // BaseInit must come before Delay1 and IsNext are replaced, so the base reset cannot
            // overwrite them.
            BaseInit();

            // Delay1 is recreated at 1.2 on every Init, dropping any earlier progress.
            Delay1 = new OTT(1.2f);
            Delay1.Init();

            //整体波次的完成性验证
            IsNext = new bool[w0.EnyCount + w1.EnyCount];

            // Every IsNext entry is false at this point, so nothing draws until the next _1_Chk1
            // releases slot 0.
            w0.Init();
            w1.Init();

            cb0.Init();
        }

        #endregion

        #region Draw()
        /// <summary>
        /// Runs the base, release, end, draw and score steps in that order each frame until IsOver
        /// is set.
        /// </summary>
        public void Draw()
        {
            if (IsOver)
                return;

            //基类处理
            BaseDraw();

            //第一组脚本,检查布尔变量IsNext。【将脚本的创建和绘制分开处理】
            _1_Chk1();

            //"波次1"中,脚本_2.3.4.5的顺序验证
            _2_LastChk(w0.TimeCheck_Last);

            //绘制
            _3_Draw();

            //累计比率-->combo是否增加
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // Only w0's five zero-hp flags are passed, along with ott2ChkIsMissWhenIsOver by
            // reference.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0);
        }

        #region _1_Chk1()
        /// <summary>
        /// Skipped entirely while IsBraverCollToStopWave is true; otherwise keeps IsNext[0] true
        /// and passes slot 1 with w0.w01.TimeChk to _1_Chk1_Sub.
        /// </summary>
        void _1_Chk1()
        {
            //阻止布尔变量在本波次制作期间,改变自己。
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;

            if (!_1_Chk1_Sub(tmpI, w0.w01.TimeChk))
                return;
        }
        #endregion

        #region _2_LastChk(bool _timeChk)
        /// <summary>
        /// Once w0.TimeCheck_Last is true, ticks Delay1 by Cfg.ItvPlus into isCplt1 and updates
        /// isCplt2 from w1.IsLastEnd.
        /// </summary>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            IsCplt.Chk(ref isCplt2, w1.IsLastEnd);
        }
        #endregion

        #region _3_Draw() : 绘制
        /// <summary>
        /// w1 is reached only when IsNext[0] is true; the draw names come out as "0.0" and "0.1".
        /// </summary>
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;   //1.1.1

            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString()); else return;   //1.1.2
        }
        #endregion

        #region _4_ScoreCombo()
        /// <summary>
        /// Slots 0 to 4 go to w0's members and 5 to 9 to w1's, in line order, resetting tmpI first.
        /// </summary>
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w05.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion

        #endregion

    }

    /// <summary>
    /// Same flow as W04_2 with 一排_左下到右上 groups, including the w0.w01 release timing and the
    /// w1.IsLastEnd completion check.
    /// </summary>
    public class W04_3 : WaveBase
    {
        #region 波次构造

        /// <summary>
        /// 【横竖成品角度从左到右】
        /// <para> 第一组脚本</para>
        /// </summary>
        一排_左下到右上 w0;

        /// <summary>
        /// 【横竖成品角度从左到右】
        /// <para> 第二组脚本</para>
        /// </summary>
        一排_左下到右上 w1;

        /// <summary>
        /// combo计数器
        /// </summary>
        Combo_In_Wave cb0;

        #endregion

        /// <summary>
        /// Status is read from w1 alone.
        /// </summary>
        public bool IsFirstBegin { get { return w1.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w1.IsFirstEnd; } }
        public bool IsLastBegin { get { return w1.IsLastBegin; } }
        public bool IsLastEnd { get { return w1.IsLastEnd; } }

        #region 构造和初始化

        /// <summary>
        /// The groups share hp, speed, parameter and score, and cb0 is sized from their combined
        /// enemy count.
        /// </summary>
        public W04_3(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";

            w0 = new 一排_左下到右上(_hp, _spd, _prm, _score);
            w1 = new 一排_左下到右上(_hp, _spd, _prm, _score);

            cb0 = new Combo_In_Wave(_score, w0.EnyCount + w1.EnyCount);
        }

        public void Init()
        {
            BaseInit();

            // Each Init builds a new 1.2 timer, so a re-run wave waits the full delay again.
            Delay1 = new OTT(1.2f);
            Delay1.Init();

            //整体波次的完成性验证
            IsNext = new bool[w0.EnyCount + w1.EnyCount];

            // IsNext stays all false from here until the first _1_Chk1 after this Init.
            w0.Init();
            w1.Init();

            cb0.Init();
        }

        #endregion

        #region Draw()
        /// <summary>
        /// Skips every step once IsOver is true; otherwise the end gate reads w0.TimeCheck_Last.
        /// </summary>
        public void Draw()
        {
            if (IsOver)
                return;

            //基类处理
            BaseDraw();

            //第一组脚本,检查布尔变量IsNext。【将脚本的创建和绘制分开处理】
            _1_Chk1();

            //"波次1"中,脚本_2.3.4.5的顺序验证
            _2_LastChk(w0.TimeCheck_Last);

            //绘制
            _3_Draw();

            //累计比率-->combo是否增加
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // Checks w0.w01 to w0.w05 only, passing ott2ChkIsMissWhenIsOver by reference.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0);
        }

        #region _1_Chk1()
        /// <summary>
        /// When the stop check is false, IsNext[0] becomes true at once and slot 1 is handed to
        /// _1_Chk1_Sub with w0.w01.TimeChk.
        /// </summary>
        void _1_Chk1()
        {
            //阻止布尔变量在本波次制作期间,改变自己。
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;

            if (!_1_Chk1_Sub(tmpI, w0.w01.TimeChk))
                return;
        }
        #endregion

        #region _2_LastChk(bool _timeChk)
        /// <summary>
        /// Delay1 advances only after w0.TimeCheck_Last is true; isCplt2 then follows w1.IsLastEnd.
        /// </summary>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            IsCplt.Chk(ref isCplt2, w1.IsLastEnd);
        }
        #endregion

        #region _3_Draw() : 绘制
        /// <summary>
        /// Stops at the first slot whose flag is false, so w1 never draws while w0 is held back.
        /// </summary>
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;   //1.1.1

            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString()); else return;   //1.1.2
        }
        #endregion

        #region _4_ScoreCombo()
        /// <summary>
        /// Ten calls with indices 0 to 9, first w0's members and then w1's; tmpI is reset because
        /// other steps reuse it.
        /// </summary>
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w05.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Wave of two 万岁冲锋1_分叉2组 groups whose members read here are w01 to w06, w11 to w16 and w21 to
    /// w26, eighteen per group. The end gate reads w1.TimeCheck_Last while completion follows
    /// w0.IsLastEnd.
    /// </summary>
    public class W05 : WaveBase
    {
        #region 波次构造

        /// <summary>
        /// 【横竖成品角度从左到右】
        /// <para> 第一组脚本</para>
        /// </summary>
        万岁冲锋1_分叉2组 w0;

        /// <summary>
        /// 【横竖成品角度从左到右】
        /// <para> 第二组脚本</para>
        /// </summary>
        万岁冲锋1_分叉2组 w1;

        /// <summary>
        /// combo计数器
        /// </summary>
        Combo_In_Wave cb0;

        #endregion

        /// <summary>
        /// Status forwards to w1 only.
        /// </summary>
        public bool IsFirstBegin { get { return w1.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w1.IsFirstEnd; } }
        public bool IsLastBegin { get { return w1.IsLastBegin; } }
        public bool IsLastEnd { get { return w1.IsLastEnd; } }

        #region 构造和初始化

        /// <summary>
        /// Same construction as the W04 waves: identical arguments for both groups, counter sized
        /// from the summed EnyCount.
        /// </summary>
        public W05(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";

            w0 = new 万岁冲锋1_分叉2组(_hp, _spd, _prm, _score);
            w1 = new 万岁冲锋1_分叉2组(_hp, _spd, _prm, _score);

            cb0 = new Combo_In_Wave(_score, w0.EnyCount + w1.EnyCount);
        }

        public void Init()
        {
            BaseInit();

            // A new 1.2 timer replaces Delay1 on each Init.
            Delay1 = new OTT(1.2f);
            Delay1.Init();

            //整体波次的完成性验证
            IsNext = new bool[w0.EnyCount + w1.EnyCount];

            w0.Init();
            w1.Init();

            cb0.Init();
        }

        #endregion

        #region Draw()
        /// <summary>
        /// Same step order as the W04 waves, except that _2_LastChk is gated by w1's last-timing
        /// check instead of w0's.
        /// </summary>
        public void Draw()
        {
            if (IsOver)
                return;

            //基类处理
            BaseDraw();

            //第一组脚本,检查布尔变量IsNext。【将脚本的创建和绘制分开处理】
            _1_Chk1();

            //"波次1"中,脚本_2.3.4.5的顺序验证
            _2_LastChk(w1.TimeCheck_Last);

            //绘制
            _3_Draw();

            //累计比率-->combo是否增加
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // Passes the zero-hp flags of all eighteen w0 members, in the same member order used
            // for combo slots 0 to 17.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0, w0.w06.IsHp0
                , w0.w11.IsHp0, w0.w12.IsHp0, w0.w13.IsHp0, w0.w14.IsHp0, w0.w15.IsHp0, w0.w16.IsHp0
                , w0.w21.IsHp0, w0.w22.IsHp0, w0.w23.IsHp0, w0.w24.IsHp0, w0.w25.IsHp0, w0.w26.IsHp0
                );
        }

        #region _1_Chk1()
        /// <summary>
        /// Skipped while IsBraverCollToStopWave is true; otherwise releases slot 0 and hands slot 1
        /// with w0.w01.TimeChk to _1_Chk1_Sub.
        /// </summary>
        void _1_Chk1()
        {
            //阻止布尔变量在本波次制作期间,改变自己。
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;

            if (!_1_Chk1_Sub(tmpI, w0.w01.TimeChk))
                return;
        }
        #endregion

        #region _2_LastChk(bool _timeChk)
        /// <summary>
        /// Advances Delay1 by Cfg.ItvPlus only after w1.TimeCheck_Last is true, then updates
        /// isCplt2 from w0.IsLastEnd.
        /// </summary>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        #endregion

        #region _3_Draw() : 绘制
        /// <summary>
        /// w0 draws as "0.0" and w1 as "0.1"; the early return keeps w1 hidden whenever slot 0 is
        /// not released.
        /// </summary>
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;   //1.1.1

            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString()); else return;   //1.1.2
        }
        #endregion

        #region _4_ScoreCombo()
        /// <summary>
        /// Thirty-six calls: w0's members take slots 0 to 17 in w01..w06, w11..w16, w21..w26 order,
        /// and w1's same members take 18 to 35. For example w1.w11 is the 25th call and gets index
        /// 24.
        /// </summary>
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w06.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w11.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w12.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w13.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w14.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w15.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w16.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w21.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w22.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w23.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w24.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w25.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w26.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            // w1's members start here at slot 18, right after w0.w26 used 17.
            w1.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w05.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w06.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w11.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w12.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w13.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w14.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w15.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w16.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w21.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w22.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w23.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w24.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w25.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w26.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Uses 万岁冲锋1_分叉2组_1 groups, reading only members w01 to w06 of each; the rest follows W05,
    /// including the w1 timing gate and w0 completion check.
    /// </summary>
    public class W05_1 : WaveBase
    {
        #region 波次构造

        /// <summary>
        /// 【横竖成品角度从左到右】
        /// <para> 第一组脚本</para>
        /// </summary>
        万岁冲锋1_分叉2组_1 w0;

        /// <summary>
        /// 【横竖成品角度从左到右】
        /// <para> 第二组脚本</para>
        /// </summary>
        万岁冲锋1_分叉2组_1 w1;

        /// <summary>
        /// combo计数器
        /// </summary>
        Combo_In_Wave cb0;

        #endregion

        /// <summary>
        /// Status forwards to w1 only.
        /// </summary>
        public bool IsFirstBegin { get { return w1.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w1.IsFirstEnd; } }
        public bool IsLastBegin { get { return w1.IsLastBegin; } }
        public bool IsLastEnd { get { return w1.IsLastEnd; } }

        #region 构造和初始化

        /// <summary>
        /// Both groups are built from the same arguments, and cb0 is sized from their summed
        /// EnyCount.
        /// </summary>
        public W05_1(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";

            w0 = new 万岁冲锋1_分叉2组_1(_hp, _spd, _prm, _score);
            w1 = new 万岁冲锋1_分叉2组_1(_hp, _spd, _prm, _score);

            cb0 = new Combo_In_Wave(_score, w0.EnyCount + w1.EnyCount);
        }

        public void Init()
        {
            BaseInit();

            // Recreated on each Init so the 1.2 delay starts over.
            Delay1 = new OTT(1.2f);
            Delay1.Init();

            //整体波次的完成性验证
            IsNext = new bool[w0.EnyCount + w1.EnyCount];

            w0.Init();
            w1.Init();

            cb0.Init();
        }

        #endregion

        #region Draw()
        /// <summary>
        /// The end gate here is w1.TimeCheck_Last, as in W05.
        /// </summary>
        public void Draw()
        {
            if (IsOver)
                return;

            //基类处理
            BaseDraw();

            //第一组脚本,检查布尔变量IsNext。【将脚本的创建和绘制分开处理】
            _1_Chk1();

            //"波次1"中,脚本_2.3.4.5的顺序验证
            _2_LastChk(w1.TimeCheck_Last);

            //绘制
            _3_Draw();

            //累计比率-->combo是否增加
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // Checks w0.w01 to w0.w06, passing ott2ChkIsMissWhenIsOver by reference.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0, w0.w06.IsHp0);
        }

        #region _1_Chk1()
        /// <summary>
        /// Releases slot 0 immediately unless the stop check holds, and passes slot 1 with
        /// w0.w01.TimeChk to _1_Chk1_Sub.
        /// </summary>
        void _1_Chk1()
        {
            //阻止布尔变量在本波次制作期间,改变自己。
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;

            if (!_1_Chk1_Sub(tmpI, w0.w01.TimeChk))
                return;
        }
        #endregion

        #region _2_LastChk(bool _timeChk)
        /// <summary>
        /// Ticks Delay1 into isCplt1 once w1's last-timing check is true, then updates isCplt2 from
        /// w0.IsLastEnd.
        /// </summary>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        #endregion

        #region _3_Draw() : 绘制
        /// <summary>
        /// Draw order and early return match the other waves: w0 as "0.0", then w1 as "0.1".
        /// </summary>
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;   //1.1.1

            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString()); else return;   //1.1.2
        }
        #endregion

        #region _4_ScoreCombo()
        /// <summary>
        /// Twelve slots: w0.w01 to w0.w06 take 0 to 5, and w1.w01 to w1.w06 take 6 to 11.
        /// </summary>
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w06.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w05.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w06.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Uses 万岁冲锋1_分叉2组_2 groups and reads members w11 to w16, both for the release timing through
    /// w0.w11.TimeChk and for the miss and combo lists.
    /// </summary>
    public class W05_2 : WaveBase
    {
        #region 波次构造

        /// <summary>
        /// 【横竖成品角度从左到右】
        /// <para> 第一组脚本</para>
        /// </summary>
        万岁冲锋1_分叉2组_2 w0;

        /// <summary>
        /// 【横竖成品角度从左到右】
        /// <para> 第二组脚本</para>
        /// </summary>
        万岁冲锋1_分叉2组_2 w1;

        /// <summary>
        /// combo计数器
        /// </summary>
        Combo_In_Wave cb0;

        #endregion

        /// <summary>
        /// Status forwards to w1 only.
        /// </summary>
        public bool IsFirstBegin { get { return w1.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w1.IsFirstEnd; } }
        public bool IsLastBegin { get { return w1.IsLastBegin; } }
        public bool IsLastEnd { get { return w1.IsLastEnd; } }

        #region 构造和初始化

        /// <summary>
        /// Same construction pattern: identical group arguments and a counter sized from the
        /// combined EnyCount.
        /// </summary>
        public W05_2(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";

            w0 = new 万岁冲锋1_分叉2组_2(_hp, _spd, _prm, _score);
            w1 = new 万岁冲锋1_分叉2组_2(_hp, _spd, _prm, _score);

            cb0 = new Combo_In_Wave(_score, w0.EnyCount + w1.EnyCount);
        }

        public void Init()
        {
            BaseInit();

            // Recreated on every Init at 1.2.
            Delay1 = new OTT(1.2f);
            Delay1.Init();

            //整体波次的完成性验证
            IsNext = new bool[w0.EnyCount + w1.EnyCount];

            w0.Init();
            w1.Init();

            cb0.Init();
        }

        #endregion

        #region Draw()
        /// <summary>
        /// The end gate reads w1.TimeCheck_Last.
        /// </summary>
        public void Draw()
        {
            if (IsOver)
                return;

            //基类处理
            BaseDraw();

            //第一组脚本,检查布尔变量IsNext。【将脚本的创建和绘制分开处理】
            _1_Chk1();

            //"波次1"中,脚本_2.3.4.5的顺序验证
            _2_LastChk(w1.TimeCheck_Last);

            //绘制
            _3_Draw();

            //累计比率-->combo是否增加
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // Only w0.w11 to w0.w16 are checked.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w11.IsHp0, w0.w12.IsHp0, w0.w13.IsHp0, w0.w14.IsHp0, w0.w15.IsHp0, w0.w16.IsHp0);
        }

        #region _1_Chk1()
        /// <summary>
        /// After the stop check, releases slot 0 and passes slot 1 with w0.w11.TimeChk to
        /// _1_Chk1_Sub.
        /// </summary>
        void _1_Chk1()
        {
            //阻止布尔变量在本波次制作期间,改变自己。
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;

            if (!_1_Chk1_Sub(tmpI, w0.w11.TimeChk))
                return;
        }
        #endregion

        #region _2_LastChk(bool _timeChk)
        /// <summary>
        /// Delay1 moves only once w1's last-timing flag is true; completion is read from
        /// w0.IsLastEnd.
        /// </summary>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        #endregion

        #region _3_Draw() : 绘制
        /// <summary>
        /// Stops before w1 when slot 0 is not yet released.
        /// </summary>
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;   //1.1.1

            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString()); else return;   //1.1.2
        }
        #endregion

        #region _4_ScoreCombo()
        /// <summary>
        /// w0.w11 to w0.w16 take slots 0 to 5 and w1.w11 to w1.w16 take 6 to 11; slot numbers start
        /// at 0 whatever the member names are.
        /// </summary>
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w11.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w12.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w13.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w14.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w15.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w16.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w11.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w12.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w13.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w14.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w15.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w16.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Uses 万岁冲锋1_分叉2组_3 groups and reads members w21 to w26; the release timing comes from
    /// w0.w21.TimeChk.
    /// </summary>
    public class W05_3 : WaveBase
    {
        #region 波次构造

        /// <summary>
        /// 【横竖成品角度从左到右】
        /// <para> 第一组脚本</para>
        /// </summary>
        万岁冲锋1_分叉2组_3 w0;

        /// <summary>
        /// 【横竖成品角度从左到右】
        /// <para> 第二组脚本</para>
        /// </summary>
        万岁冲锋1_分叉2组_3 w1;

        /// <summary>
        /// combo计数器
        /// </summary>
        Combo_In_Wave cb0;

        #endregion

        /// <summary>
        /// Status forwards to w1 only.
        /// </summary>
        public bool IsFirstBegin { get { return w1.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w1.IsFirstEnd; } }
        public bool IsLastBegin { get { return w1.IsLastBegin; } }
        public bool IsLastEnd { get { return w1.IsLastEnd; } }

        #region 构造和初始化

        /// <summary>
        /// Same construction pattern as the other waves, with counter size taken from both groups'
        /// EnyCount.
        /// </summary>
        public W05_3(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";

            w0 = new 万岁冲锋1_分叉2组_3(_hp, _spd, _prm, _score);
            w1 = new 万岁冲锋1_分叉2组_3(_hp, _spd, _prm, _score);

            cb0 = new Combo_In_Wave(_score, w0.EnyCount + w1.EnyCount);
        }

        public void Init()
        {
            BaseInit();

            // Recreated on every Init at 1.2.
            Delay1 = new OTT(1.2f);
            Delay1.Init();

            //整体波次的完成性验证
            IsNext = new bool[w0.EnyCount + w1.EnyCount];

            w0.Init();
            w1.Init();

            cb0.Init();
        }

        #endregion

        #region Draw()
        /// <summary>
        /// The end gate reads w1.TimeCheck_Last, as in the other W05 waves.
        /// </summary>
        public void Draw()
        {
            if (IsOver)
                return;

            //基类处理
            BaseDraw();

            //第一组脚本,检查布尔变量IsNext。【将脚本的创建和绘制分开处理】
            _1_Chk1();

            //"波次1"中,脚本_2.3.4.5的顺序验证
            _2_LastChk(w1.TimeCheck_Last);

            //绘制
            _3_Draw();

            //累计比率-->combo是否增加
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // Only w0.w21 to w0.w26 are checked.
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w21.IsHp0, w0.w22.IsHp0, w0.w23.IsHp0, w0.w24.IsHp0, w0.w25.IsHp0, w0.w26.IsHp0);
        }

        #region _1_Chk1()
        /// <summary>
        /// After the stop check, releases slot 0 and passes slot 1 with w0.w21.TimeChk to
        /// _1_Chk1_Sub.
        /// </summary>
        void _1_Chk1()
        {
            //阻止布尔变量在本波次制作期间,改变自己。
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;

            if (!_1_Chk1_Sub(tmpI, w0.w21.TimeChk))
                return;
        }
        #endregion

        #region _2_LastChk(bool _timeChk)
        /// <summary>
        /// Ticks Delay1 by Cfg.ItvPlus once the gate is open, then updates isCplt2 from
        /// w0.IsLastEnd.
        /// </summary>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        #endregion

        #region _3_Draw() : 绘制
        /// <summary>
        /// w1 is drawn only after w0 on the same frame, under names "0.0" and "0.1".
        /// </summary>
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;   //1.1.1

            tmpI++;
            if (IsNext[tmpI]) w1.Draw(CName + tmpI.ToString()); else return;   //1.1.2
        }
        #endregion

        #region _4_ScoreCombo()
        /// <summary>
        /// w0.w21 to w0.w26 get slots 0 to 5 and w1.w21 to w1.w26 get 6 to 11, in line order.
        /// </summary>
        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w21.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w22.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w23.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w24.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w25.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w0.w26.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w21.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w22.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w23.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w24.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w25.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
            w1.w26.ctrl.init.path.Combo(ref cb0, tmpI);
        }
        #endregion

        #endregion
    }
}
