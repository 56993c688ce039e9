/*
 * Four enemy waves run the same per-frame routine. Each wave holds six enemy groups and six combo
 * counters. It releases the groups one after another, draws every released group, and feeds each
 * group's enemies into that group's own counter. Init must run before Draw, because Init allocates
 * the IsNext flags that the release and draw steps index and resets every group and counter.
 * Within Draw, release runs before drawing and a completion step waits for the last group's
 * TimeChk. W00 and W01 combine three L-named and three R-named groups and gather IsOver only from
 * the R groups, while W02 and W03 gather it from all six.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G2.Wave.Wave_2H._1Eny1
{
    /// <summary>
    /// 绕圈L直线追Braver弹 x 4
    /// </summary>
    public class W00 : WaveBase
    {
        /// <summary>
        /// Number of enemy groups in this wave; it sizes IsNext, whose indexes 0 to 5 are used by
        /// _3_Draw, so it has to stay at least the number of groups drawn there.
        /// </summary>
        const int EnyCount = 6;
        /// <summary>
        /// Count handed to every combo counter; it matches the 4 passed as the first argument to
        /// each enemy group's constructor.
        /// </summary>
        const int EnyCountCombo = 4;
        /// <summary>
        /// The first three groups share one L-named type, and each is built with the same arguments
        /// (4, 0f).
        /// </summary>
        _06_Eny._3C.G2.绕圈L直线追Braver弹.EN w00 = new _06_Eny._3C.G2.绕圈L直线追Braver弹.EN(4, 0f);
        _06_Eny._3C.G2.绕圈L直线追Braver弹.EN w01 = new _06_Eny._3C.G2.绕圈L直线追Braver弹.EN(4, 0f);
        _06_Eny._3C.G2.绕圈L直线追Braver弹.EN w02 = new _06_Eny._3C.G2.绕圈L直线追Braver弹.EN(4, 0f);
        /// <summary>
        /// Each counter is paired by its digits with one group (cb00 with w00, and so on), and
        /// _4_ScoreCombo keeps that pairing, so the groups never share a counter.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb00 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountCombo);
        _00_Hlp.Score.Combo_In_Wave cb01 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountCombo);
        _00_Hlp.Score.Combo_In_Wave cb02 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountCombo);
        /// <summary>
        /// The last three groups use the R-named counterpart type, and only these three are
        /// gathered for completion in _2_LastChk.
        /// </summary>
        _06_Eny._3C.G2.绕圈R直线追Braver弹.EN w10 = new _06_Eny._3C.G2.绕圈R直线追Braver弹.EN(4, 0f);
        _06_Eny._3C.G2.绕圈R直线追Braver弹.EN w11 = new _06_Eny._3C.G2.绕圈R直线追Braver弹.EN(4, 0f);
        _06_Eny._3C.G2.绕圈R直线追Braver弹.EN w12 = new _06_Eny._3C.G2.绕圈R直线追Braver弹.EN(4, 0f);
        _00_Hlp.Score.Combo_In_Wave cb10 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountCombo);
        _00_Hlp.Score.Combo_In_Wave cb11 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountCombo);
        _00_Hlp.Score.Combo_In_Wave cb12 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountCombo);
        /// <summary>
        /// The constructor sets only the values fixed for this wave; all per-run state is reset
        /// later by Init.
        /// </summary>
        public W00()
        {
            // Prefix for the names handed to each group's Draw; _3_Draw appends the group index,
            // so group 4 is drawn as "0.4".
            CName = "0.";
            prm1 = 0.42f;
            // Delay that runs after the last group has started; it uses this wave's own entry from
            // WaveDelay.
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_H_00);
        }
        /// <summary>
        /// Resets the wave for a run. BaseInit and Delay1.Init come first, then IsNext is rebuilt,
        /// then every group and its counter is reinitialised. Draw indexes IsNext, so Draw must not
        /// run before this.
        /// </summary>
        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // A fresh array starts with all six flags false, so nothing is drawn until _1_Chk1
            // releases group 0.
            IsNext = new bool[EnyCount];
            // Every group receives the same prm1 * nextPrm value; with prm1 = 0.42 and a nextPrm
            // of 1 that value is 0.42. Each group also gets the zero vector and the same score
            // constant that its counter was built with.
            w00.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb00.Init();
            w01.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb01.Init();
            w02.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb02.Init();
            w10.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb10.Init();
            w11.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb11.Init();
            w12.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb12.Init();
        }
        /// <summary>
        /// Per-frame entry point. After the wave is over it does nothing; otherwise the base step
        /// runs, then release, completion, drawing and combo scoring, in that order.
        /// </summary>
        public void Draw()
        {
            // Once IsOver is set, none of the groups or counters are touched again until Init is
            // called.
            if (IsOver) return;
            BaseDraw();
            // Release runs before _3_Draw, so a group released this frame is drawn in the same
            // frame and not one frame late.
            _1_Chk1();
            // The completion step is keyed to the last group's TimeChk, which it reads before this
            // frame's _3_Draw runs.
            _2_LastChk(w12.TimeChk);

            _3_Draw();
            // Scoring runs after drawing, so the counters see each enemy as it stands after this
            // frame's update.
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss(){
            _00_Hlp.IsMissChk.Chk(
                ref ott2ChkIsMissWhenIsOver
                , w00.IsHp0[w00.IsHp0.Length - 1]
                , w01.IsHp0[w01.IsHp0.Length - 1]
                , w02.IsHp0[w02.IsHp0.Length - 1]
                , w10.IsHp0[w10.IsHp0.Length - 1]
                , w11.IsHp0[w11.IsHp0.Length - 1]
                , w12.IsHp0[w12.IsHp0.Length - 1]
            );
        }
        /// <summary>
        /// Releases groups in a strict chain. Group 0 is released unconditionally, and each later
        /// index is passed to _1_Chk1_Sub together with the previous group's TimeChk. The chain
        /// stops at the first false result, so group 3 is only considered once groups 1 and 2 have
        /// passed.
        /// </summary>
        void _1_Chk1()
        {
            // When this returns true, no further group is released this frame, but groups released
            // earlier are still drawn and scored by the later steps.
            if (IsBraverCollToStopWave()) return;
            // tmpI is a shared scratch field that _3_Draw and _4_ScoreCombo also overwrite, so
            // each step resets it before use.
            tmpI = 0;if (!IsNext[tmpI]) IsNext[tmpI] = true;
            // Index 1 is tied to w00's TimeChk, so the second group depends on the first group's
            // timing and not on its own.
            tmpI++;         if (!_1_Chk1_Sub(tmpI, w00.TimeChk))    return;
            tmpI++;         if (!_1_Chk1_Sub(tmpI, w01.TimeChk))    return;
            tmpI++;         if (!_1_Chk1_Sub(tmpI, w02.TimeChk))    return;
            tmpI++;         if (!_1_Chk1_Sub(tmpI, w10.TimeChk))    return;
            // The chain ends at index 5, tied to w11; w12's own TimeChk is consumed by _2_LastChk
            // instead.
            tmpI++;         if (!_1_Chk1_Sub(tmpI, w11.TimeChk))    return;
        }
        /// <summary>
        /// Does nothing until _timeChk is true. From then on, every frame it advances Delay1 into
        /// isCplt1 and gathers IsOver flags into isCplt2, two flags that are presumably read by
        /// WaveBase.
        /// </summary>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            // Cfg.ItvPlus is the step applied on each call, so the delay only starts counting from
            // the first frame on which the last group's TimeChk is true.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Only the three R groups are passed here, so in this wave isCplt2 depends on w10, w11
            // and w12 alone.
            AldeRen.IsCplt.Chk(
                ref isCplt2
                , w10.IsOver
                , w11.IsOver
                , w12.IsOver
            );
        }
        /// <summary>
        /// Draws groups in index order and stops at the first flag that is false. Because release
        /// is chained, the flags are set in order, so this loop draws exactly the released prefix.
        /// </summary>
        void _3_Draw()
        {
            // The name is CName plus the index, giving "0.0" through "0.5" for this wave.
            tmpI = 0;   if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString());    else return;
            tmpI++;     if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString());    else return;
            tmpI++;     if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString());    else return;
            tmpI++;     if (IsNext[tmpI]) w10.Draw(CName + tmpI.ToString());    else return;
            tmpI++;     if (IsNext[tmpI]) w11.Draw(CName + tmpI.ToString());    else return;
            tmpI++;     if (IsNext[tmpI]) w12.Draw(CName + tmpI.ToString());    else return;
        }
        /// <summary>
        /// For each group, every entry of its listCtrl hands its position e to its path's Combo,
        /// together with that group's own counter by ref. The ref lets Combo update the counter
        /// stored in this wave's field directly.
        /// </summary>
        void _4_ScoreCombo()
        {
            // The bound is read from listCtrl.Length, so the loop follows however many entries the
            // group holds and does not use EnyCountCombo.
            for (int e = 0; e < w00.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    // tmpI only mirrors e here; the value passed is the same as e.
                    w00.listCtrl[e].init.path.Combo(ref cb00, tmpI);
                }
            }
            for (int e = 0; e < w01.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w01.listCtrl[e].init.path.Combo(ref cb01, tmpI);
                }
            }
            for (int e = 0; e < w02.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w02.listCtrl[e].init.path.Combo(ref cb02, tmpI);
                }
            }
            for (int e = 0; e < w10.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w10.listCtrl[e].init.path.Combo(ref cb10, tmpI);
                }
            }
            for (int e = 0; e < w11.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w11.listCtrl[e].init.path.Combo(ref cb11, tmpI);
                }
            }
            for (int e = 0; e < w12.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w12.listCtrl[e].init.path.Combo(ref cb12, tmpI);
                }
            }
        }
    }

    /// <summary>
    /// 绕圈L直线追Braver弹 x 4
    /// </summary>
    public class W01 : WaveBase
    {
        const int EnyCount = 6;
        const int EnyCountCombo = 4;
        /// <summary>
        /// Same layout as W00: three L-named groups and three R-named groups, each built with (4,
        /// 0f).
        /// </summary>
        _06_Eny._3C.G2.绕圈L直线追Braver弹.EN w00 = new _06_Eny._3C.G2.绕圈L直线追Braver弹.EN(4, 0f);
        _06_Eny._3C.G2.绕圈L直线追Braver弹.EN w01 = new _06_Eny._3C.G2.绕圈L直线追Braver弹.EN(4, 0f);
        _06_Eny._3C.G2.绕圈L直线追Braver弹.EN w02 = new _06_Eny._3C.G2.绕圈L直线追Braver弹.EN(4, 0f);
        /// <summary>
        /// One counter per group, paired by digits, each built with the shared score constant and a
        /// count of 4.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb00 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountCombo);
        _00_Hlp.Score.Combo_In_Wave cb01 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountCombo);
        _00_Hlp.Score.Combo_In_Wave cb02 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountCombo);
        _06_Eny._3C.G2.绕圈R直线追Braver弹.EN w10 = new _06_Eny._3C.G2.绕圈R直线追Braver弹.EN(4, 0f);
        _06_Eny._3C.G2.绕圈R直线追Braver弹.EN w11 = new _06_Eny._3C.G2.绕圈R直线追Braver弹.EN(4, 0f);
        _06_Eny._3C.G2.绕圈R直线追Braver弹.EN w12 = new _06_Eny._3C.G2.绕圈R直线追Braver弹.EN(4, 0f);
        _00_Hlp.Score.Combo_In_Wave cb10 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountCombo);
        _00_Hlp.Score.Combo_In_Wave cb11 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountCombo);
        _00_Hlp.Score.Combo_In_Wave cb12 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountCombo);
        /// <summary>
        /// This constructor differs from W00 only in taking the g2_H_01 delay entry; CName and prm1
        /// are the same.
        /// </summary>
        public W01()
        {
            CName = "0.";
            prm1 = 0.42f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_H_01);
        }
        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // Fresh flags leave every group unreleased until Draw starts the chain at index 0.
            IsNext = new bool[EnyCount];
            w00.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb00.Init();
            w01.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb01.Init();
            w02.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb02.Init();
            w10.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb10.Init();
            w11.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb11.Init();
            w12.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb12.Init();
        }
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // As in W00, completion waits on the last group, w12, whose TimeChk is not otherwise
            // used in release.
            _2_LastChk(w12.TimeChk);

            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(
                ref ott2ChkIsMissWhenIsOver
                , w00.IsHp0[w00.IsHp0.Length - 1]
                , w01.IsHp0[w01.IsHp0.Length - 1]
                , w02.IsHp0[w02.IsHp0.Length - 1]
                , w10.IsHp0[w10.IsHp0.Length - 1]
                , w11.IsHp0[w11.IsHp0.Length - 1]
                , w12.IsHp0[w12.IsHp0.Length - 1]
            );
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            // Group 0 is released unconditionally. Each later group needs the previous group's
            // TimeChk, and the chain stops at the first false result.
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w10.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w11.TimeChk)) return;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Only w10 to w12 are gathered, so the L groups' IsOver flags do not affect isCplt2
            // here.
            AldeRen.IsCplt.Chk(
                ref isCplt2
                , w10.IsOver
                , w11.IsOver
                , w12.IsOver
            );
        }
        void _3_Draw()
        {
            // Drawn names run "0.0" to "0.5" and stop at the first group that is not yet released.
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w10.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w11.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w12.Draw(CName + tmpI.ToString()); else return;
        }
        void _4_ScoreCombo()
        {
            for (int e = 0; e < w00.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    // Each enemy reports its index within its group to that group's counter; no
                    // counter is shared between groups.
                    w00.listCtrl[e].init.path.Combo(ref cb00, tmpI);
                }
            }
            for (int e = 0; e < w01.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w01.listCtrl[e].init.path.Combo(ref cb01, tmpI);
                }
            }
            for (int e = 0; e < w02.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w02.listCtrl[e].init.path.Combo(ref cb02, tmpI);
                }
            }
            for (int e = 0; e < w10.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w10.listCtrl[e].init.path.Combo(ref cb10, tmpI);
                }
            }
            for (int e = 0; e < w11.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w11.listCtrl[e].init.path.Combo(ref cb11, tmpI);
                }
            }
            for (int e = 0; e < w12.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w12.listCtrl[e].init.path.Combo(ref cb12, tmpI);
                }
            }
        }
    }

    /// <summary>
    /// Six groups, each of its own type L1 to L6, are released in sequence. Unlike the first two
    /// waves, all six are gathered for completion.
    /// </summary>
    public class W02 : WaveBase
    {
        const int EnyCount = 6;
        /// <summary>
        /// Count handed to each of the six counters; it matches the first constructor argument of
        /// every group.
        /// </summary>
        const int EnyCountSub = 4;
        /// <summary>
        /// Each group type is distinct, so each index has its own behaviour, while every
        /// constructor uses the same arguments (4, 0f).
        /// </summary>
        _06_Eny._3C.G2.L1直线一排子弹目标随Braver变化.EN w00 = new _06_Eny._3C.G2.L1直线一排子弹目标随Braver变化.EN(4, 0f);
        _06_Eny._3C.G2.L2直线一排子弹目标随Braver变化.EN w01 = new _06_Eny._3C.G2.L2直线一排子弹目标随Braver变化.EN(4, 0f);
        _06_Eny._3C.G2.L3直线一排子弹目标随Braver变化.EN w02 = new _06_Eny._3C.G2.L3直线一排子弹目标随Braver变化.EN(4, 0f);
        _06_Eny._3C.G2.L4直线一排子弹目标随Braver变化.EN w03 = new _06_Eny._3C.G2.L4直线一排子弹目标随Braver变化.EN(4, 0f);
        _06_Eny._3C.G2.L5直线一排子弹目标随Braver变化.EN w04 = new _06_Eny._3C.G2.L5直线一排子弹目标随Braver变化.EN(4, 0f);
        _06_Eny._3C.G2.L6直线一排子弹目标随Braver变化.EN w05 = new _06_Eny._3C.G2.L6直线一排子弹目标随Braver变化.EN(4, 0f);
        /// <summary>
        /// Counters cb0 to cb5 pair with w00 to w05 by position.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        _00_Hlp.Score.Combo_In_Wave cb1 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        _00_Hlp.Score.Combo_In_Wave cb2 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        _00_Hlp.Score.Combo_In_Wave cb3 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        _00_Hlp.Score.Combo_In_Wave cb4 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        _00_Hlp.Score.Combo_In_Wave cb5 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        /// <summary>
        /// Sets the name prefix "2.", the lower prm1 value 0.37, and this wave's delay entry
        /// g2_H_02.
        /// </summary>
        public W02()
        {
            CName = "2.";
            prm1 = 0.37f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_H_02);
        }
        public void Init()
        {
            BaseInit();
            Delay1.Init();
            IsNext = new bool[EnyCount];
            // With prm1 = 0.37 and a nextPrm of 1, each group receives 0.37; the zero vector and
            // the score constant are the same for all six.
            w00.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb0.Init();
            w01.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb1.Init();
            w02.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb2.Init();
            w03.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb3.Init();
            w04.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb4.Init();
            w05.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb5.Init();
        }
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // Completion waits for the sixth group, w05, which the release chain never reads.
            _2_LastChk(w05.TimeChk);

            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(
                ref ott2ChkIsMissWhenIsOver
                , w00.IsHp0[w00.IsHp0.Length - 1]
                , w01.IsHp0[w01.IsHp0.Length - 1]
                , w02.IsHp0[w02.IsHp0.Length - 1]
                , w03.IsHp0[w03.IsHp0.Length - 1]
                , w04.IsHp0[w04.IsHp0.Length - 1]
                , w05.IsHp0[w05.IsHp0.Length - 1]
            );
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            // Release order is w00 to w05, and each step is gated on the previous group's TimeChk.
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // All six IsOver flags are passed here, so isCplt2 reflects every group in this wave.
            AldeRen.IsCplt.Chk(
                ref isCplt2
                , w00.IsOver
                , w01.IsOver
                , w02.IsOver
                , w03.IsOver
                , w04.IsOver
                , w05.IsOver
            );
        }
        void _3_Draw()
        {
            // Names run "2.0" to "2.5", and drawing stops at the first group that is not released.
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else return;
        }
        void _4_ScoreCombo()
        {
            // Each group's enemies feed only that group's counter, cb0 for w00 through cb5 for
            // w05.
            for (int e = 0; e < w00.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w00.listCtrl[e].init.path.Combo(ref cb0, tmpI);
                }
            }
            for (int e = 0; e < w01.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w01.listCtrl[e].init.path.Combo(ref cb1, tmpI);
                }
            }
            for (int e = 0; e < w02.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w02.listCtrl[e].init.path.Combo(ref cb2, tmpI);
                }
            }
            for (int e = 0; e < w03.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w03.listCtrl[e].init.path.Combo(ref cb3, tmpI);
                }
            }
            for (int e = 0; e < w04.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w04.listCtrl[e].init.path.Combo(ref cb4, tmpI);
                }
            }
            for (int e = 0; e < w05.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w05.listCtrl[e].init.path.Combo(ref cb5, tmpI);
                }
            }
        }
    }

    /// <summary>
    /// The R-named counterpart of W02: six types R1 to R6, released in sequence, and all six
    /// gathered for completion.
    /// </summary>
    public class W03 : WaveBase
    {
        const int EnyCount = 6;
        const int EnyCountSub = 4;
        /// <summary>
        /// Each index has its own R type, and every group is constructed with (4, 0f).
        /// </summary>
        _06_Eny._3C.G2.R1直线一排子弹目标随Braver变化.EN w00 = new _06_Eny._3C.G2.R1直线一排子弹目标随Braver变化.EN(4, 0f);
        _06_Eny._3C.G2.R2直线一排子弹目标随Braver变化.EN w01 = new _06_Eny._3C.G2.R2直线一排子弹目标随Braver变化.EN(4, 0f);
        _06_Eny._3C.G2.R3直线一排子弹目标随Braver变化.EN w02 = new _06_Eny._3C.G2.R3直线一排子弹目标随Braver变化.EN(4, 0f);
        _06_Eny._3C.G2.R4直线一排子弹目标随Braver变化.EN w03 = new _06_Eny._3C.G2.R4直线一排子弹目标随Braver变化.EN(4, 0f);
        _06_Eny._3C.G2.R5直线一排子弹目标随Braver变化.EN w04 = new _06_Eny._3C.G2.R5直线一排子弹目标随Braver变化.EN(4, 0f);
        _06_Eny._3C.G2.R6直线一排子弹目标随Braver变化.EN w05 = new _06_Eny._3C.G2.R6直线一排子弹目标随Braver变化.EN(4, 0f);
        /// <summary>
        /// One counter per group, paired by position, each with the shared score constant and a
        /// count of 4.
        /// </summary>
        _00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        _00_Hlp.Score.Combo_In_Wave cb1 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        _00_Hlp.Score.Combo_In_Wave cb2 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        _00_Hlp.Score.Combo_In_Wave cb3 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        _00_Hlp.Score.Combo_In_Wave cb4 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        _00_Hlp.Score.Combo_In_Wave cb5 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCountSub);
        /// <summary>
        /// Sets the name prefix "3.", prm1 and this wave's delay entry g2_H_03.
        /// </summary>
        public W03()
        {
            CName = "3.";
            prm1 = 0.42000002f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_H_03);
        }
        public void Init()
        {
            BaseInit();
            Delay1.Init();
            // The flags must be rebuilt before Draw, because release and drawing index them
            // directly.
            IsNext = new bool[EnyCount];
            w00.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb0.Init();
            w01.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb1.Init();
            w02.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb2.Init();
            w03.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb3.Init();
            w04.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb4.Init();
            w05.Init(prm1 * nextPrm, Microsoft.Xna.Framework.Vector2.Zero, AldeRen.Score.S00200);
            cb5.Init();
        }
        public void Draw()
        {
            if (IsOver) return;
            BaseDraw();
            _1_Chk1();
            // Completion is keyed to w05's TimeChk. Once that is true, Delay1 advances every
            // frame.
            _2_LastChk(w05.TimeChk);

            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(
                ref ott2ChkIsMissWhenIsOver
                , w00.IsHp0[w00.IsHp0.Length - 1]
                , w01.IsHp0[w01.IsHp0.Length - 1]
                , w02.IsHp0[w02.IsHp0.Length - 1]
                , w03.IsHp0[w03.IsHp0.Length - 1]
                , w04.IsHp0[w04.IsHp0.Length - 1]
                , w05.IsHp0[w05.IsHp0.Length - 1]
            );
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;
            // Group 0 is released unconditionally; groups 1 to 5 each wait on the previous group's
            // TimeChk.
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;
        }
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // isCplt2 is derived from all six groups' IsOver flags.
            AldeRen.IsCplt.Chk(
                ref isCplt2
                , w00.IsOver
                , w01.IsOver
                , w02.IsOver
                , w03.IsOver
                , w04.IsOver
                , w05.IsOver
            );
        }
        void _3_Draw()
        {
            // Names run "3.0" to "3.5", and drawing stops at the first unreleased group.
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
        }
        void _4_ScoreCombo()
        {
            // The per-group loops hand each enemy's index, together with its group's counter, to
            // that enemy's path Combo.
            for (int e = 0; e < w00.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w00.listCtrl[e].init.path.Combo(ref cb0, tmpI);
                }
            }
            for (int e = 0; e < w01.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w01.listCtrl[e].init.path.Combo(ref cb1, tmpI);
                }
            }
            for (int e = 0; e < w02.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w02.listCtrl[e].init.path.Combo(ref cb2, tmpI);
                }
            }
            for (int e = 0; e < w03.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w03.listCtrl[e].init.path.Combo(ref cb3, tmpI);
                }
            }
            for (int e = 0; e < w04.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w04.listCtrl[e].init.path.Combo(ref cb4, tmpI);
                }
            }
            for (int e = 0; e < w05.listCtrl.Length; e++)
            {
                {
                    tmpI = e;
                    w05.listCtrl[e].init.path.Combo(ref cb5, tmpI);
                }
            }
        }
    }
}
