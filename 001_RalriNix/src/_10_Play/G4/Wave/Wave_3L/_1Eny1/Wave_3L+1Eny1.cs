/*
 * Drives several enemy waves of one stage. Each class wraps one or more wave objects from
 * RalriNix._07_Wave.G4, plus a Combo_In_Wave tracker and the state it inherits from WaveBase. Init
 * must run before Draw, because Init builds the IsNext launch flags and the Delay1 stagger timer
 * that Draw reads. Unless IsOver is set, each Draw call runs BaseDraw, then opens launch slots in
 * _1_Chk1, advances the end check in _2_LastChk, draws the open slots and passes enemy paths to
 * the combo tracker. The classes differ in how many slots they open, which time check gates each
 * slot and whether drawing consults the flags.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1
{
    /// <summary>
    /// Launches eight single-path Bezier3_32 waves one after another. Each of w01 to w07 must pass
    /// its TimeCheck_Last before the next slot opens, so slot k is drawn only after slots 0 to k-1
    /// are open.
    /// </summary>
    public class W00_Dragon32 : WaveBase
    {
        /// <summary>
        /// Number of launch slots and combo entries. It has to match the eight wave fields, because
        /// IsNext is sized from it while _3_Draw and _4_ScoreCombo index slots 0 to 7 by hand.
        /// </summary>
        const int EnyCount = 8;
        /// <summary>
        /// One Bezier3_32 wave per slot: w01 fills slot 0, and so on up to w08 in slot 7.
        /// </summary>
        RalriNix._07_Wave.G4.Bezier3_32._01 w01;
        RalriNix._07_Wave.G4.Bezier3_32._02 w02;
        RalriNix._07_Wave.G4.Bezier3_32._03 w03;
        RalriNix._07_Wave.G4.Bezier3_32._04 w04;
        RalriNix._07_Wave.G4.Bezier3_32._05 w05;
        RalriNix._07_Wave.G4.Bezier3_32._06 w06;
        RalriNix._07_Wave.G4.Bezier3_32._07 w07;
        RalriNix._07_Wave.G4.Bezier3_32._08 w08;
        /// <summary>
        /// Combo tracker shared by all eight paths. Each path reports to it by ref under its slot
        /// index.
        /// </summary>
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        /// <summary>
        /// The first-enemy flags come from w01 and the last-enemy flags from w08, so callers see
        /// the eight waves as one wave that spans the first launch to the last.
        /// </summary>
        public bool IsFirstBegin { get { return w01.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w01.IsFirstEnd; } }
        public bool IsLastBegin { get { return w08.IsLastBegin; } }
        public bool IsLastEnd { get { return w08.IsLastEnd; } }
        /// <summary>
        /// Only _score and _hp reach the Bezier waves, and every wave gets the same pair. The
        /// tracker is sized to EnyCount.
        /// </summary>
        public W00_Dragon32(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // Prefix for draw names. _3_Draw appends the slot index, giving "0.0" through "0.7".
            CName = "0.";
            w01 = new RalriNix._07_Wave.G4.Bezier3_32._01(_score, _hp);
            w02 = new RalriNix._07_Wave.G4.Bezier3_32._02(_score, _hp);
            w03 = new RalriNix._07_Wave.G4.Bezier3_32._03(_score, _hp);
            w04 = new RalriNix._07_Wave.G4.Bezier3_32._04(_score, _hp);
            w05 = new RalriNix._07_Wave.G4.Bezier3_32._05(_score, _hp);
            w06 = new RalriNix._07_Wave.G4.Bezier3_32._06(_score, _hp);
            w07 = new RalriNix._07_Wave.G4.Bezier3_32._07(_score, _hp);
            w08 = new RalriNix._07_Wave.G4.Bezier3_32._08(_score, _hp);
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, EnyCount);
        }

        public void Init()
        {
            BaseInit();
            // A new OTT is built on every Init, so initialising again also starts a fresh 1.2f
            // stagger timer for _2_LastChk.
            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();

            // A new array on each Init clears any flags left from a previous run, and every slot
            // starts false.
            IsNext = new bool[EnyCount];

            // Every Bezier wave is initialised with the same 1f argument.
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
            // Once IsOver is set, nothing below runs, not even BaseDraw, so the wave neither draws
            // nor reports combos.
            if (IsOver)
            {
                return;
            }

            BaseDraw();

            //启动下一个Eny
            _1_Chk1();
            // _1_Chk1 runs before _3_Draw, so a slot opened this frame is drawn in the same frame.
            // The end check is gated on w08, the last path to launch.
            _2_LastChk(w08.TimeCheck_Last);

            //Draw
            _3_Draw();

            // All eight paths report to the combo tracker on every frame, whether or not their
            // slot has opened.
            _4_ScoreCombo();
        }

        /// <summary>
        /// Hands the IsHp0 flags of all eight waves, in slot order, to IsMissChk.Chk, which updates
        /// ott2ChkIsMissWhenIsOver through ref.
        /// </summary>
        void _0_ChkIsMiss()
        {
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w01.IsHp0,
                w02.IsHp0,
                w03.IsHp0,
                w04.IsHp0,
                w05.IsHp0,
                w06.IsHp0,
                w07.IsHp0,
                w08.IsHp0
                );
        }

        void _1_Chk1()
        {
            // When IsBraverCollToStopWave returns true, no slot is opened this frame, not even
            // slot 0. Slots already open keep drawing, because _3_Draw reads only IsNext.
            if (IsBraverCollToStopWave()) { return; }

            //i.0
            tmpI = 0;
            // Slot 0 has no time gate and opens on the first frame that gets past the collision
            // check.
            if (!IsNext[tmpI])
            {
                IsNext[tmpI] = true;
            }

            //i.1, 2, 3
            tmpI++;
            // Slot k is gated by the TimeCheck_Last of the wave in slot k-1. Suppose the calls for
            // slots 1 and 2 return true and the call for slot 3 (gated by w03) returns false:
            // slots 4 to 7 are then not checked this frame.
            if (!_1_Chk1_Sub(tmpI, w01.TimeCheck_Last)) { return; }
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w02.TimeCheck_Last)) { return; }
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.TimeCheck_Last)) { return; }
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w04.TimeCheck_Last)) { return; }
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w05.TimeCheck_Last)) { return; } //5
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w06.TimeCheck_Last)) { return; }
            tmpI++;
            // Slot 7, which draws w08, is gated by w07. The time check of w08 itself is used only
            // by _2_LastChk.
            if (!_1_Chk1_Sub(tmpI, w07.TimeCheck_Last)) { return; }
        }

        void _2_LastChk(bool _timeChk)
        {
            // Until the final path's time check passes, neither the stagger timer nor the
            // completion check advances.
            if (!_timeChk)
            {
                return;
            }

            //错开时间完毕
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Only the IsLastEnd flags of w04 to w08 are passed here, in that order. IsCplt.Chk
            // updates isCplt2 through ref.
            IsCplt.Chk(ref isCplt2, w04.IsLastEnd, w05.IsLastEnd, w06.IsLastEnd, w07.IsLastEnd, w08.IsLastEnd);
        }

        void _3_Draw()
        {
            //0
            tmpI = 0;
            // Drawing stops at the first slot that is not open, which relies on slots opening
            // strictly in order. Each draw name is CName plus the slot index, so w04 draws as
            // "0.3".
            if (IsNext[tmpI]) { w01.Draw(CName + tmpI.ToString()); }
            else { return; }

            //1
            tmpI++;
            if (IsNext[tmpI]) { w02.Draw(CName + tmpI.ToString()); }
            else { return; }

            //2
            tmpI++;
            if (IsNext[tmpI]) { w03.Draw(CName + tmpI.ToString()); }
            else { return; }

            //3
            tmpI++;
            if (IsNext[tmpI]) { w04.Draw(CName + tmpI.ToString()); }
            else { return; }

            //4
            tmpI++;
            if (IsNext[tmpI]) { w05.Draw(CName + tmpI.ToString()); }
            else { return; }

            //5
            tmpI++;
            if (IsNext[tmpI]) { w06.Draw(CName + tmpI.ToString()); }
            else { return; }

            //6
            tmpI++;
            if (IsNext[tmpI]) { w07.Draw(CName + tmpI.ToString()); }
            else { return; }

            //7
            tmpI++;
            if (IsNext[tmpI]) { w08.Draw(CName + tmpI.ToString()); }
            else { return; }

            tmpI++;
        }

        void _4_ScoreCombo()
        {
            //i
            tmpI = 0;
            // Each path reports to the shared cb0 with its slot index, 0 for w01 up to 7 for w08,
            // in the same order used for launching and drawing.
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
    /// <summary>
    /// Wraps one 圆周向圆心1 group whose enemies are held in listEN. Each enemy after the first opens
    /// once the enemy before it passes its TimeChk. The last enemy's TimeChk gates the end check.
    /// </summary>
    public class W01 : WaveBase
    {
        RalriNix._07_Wave.G4.圆周向圆心1 w0;
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }
        /// <summary>
        /// The group receives all four arguments, and the tracker is sized from the group's
        /// EnyCount.
        /// </summary>
        public W01(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new RalriNix._07_Wave.G4.圆周向圆心1(_hp, _spd, _prm, _score);
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();

            // IsNext is sized by EnyCount, but the loops below walk listEN. EnyCount must be at
            // least listEN.Count, or slot indexes run past the end of the array.
            IsNext = new bool[w0.EnyCount];

            w0.Init();

            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver)
            {
                return;
            }

            BaseDraw();

            //启动下一个Eny
            _1_Chk1();
            // listEN must not be empty: with no enemies, the index Count - 1 is -1.
            _2_LastChk(w0.listEN[w0.listEN.Count - 1].TimeChk);

            //Draw
            _3_Draw();

            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // Only the last enemy's IsHp0 reaches the miss check.
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.listEN[w0.listEN.Count - 1].IsHp0
                );
        }

        void _1_Chk1()
        {
            // While this returns true, no new enemy opens, and the enemies already open keep
            // drawing.
            if (IsBraverCollToStopWave()) { return; }

            //i.0
            tmpI = 0;
            if (!IsNext[tmpI])
            {
                IsNext[tmpI] = true;
            }

            //1.1, 2, 3, 4...n-1;
            tmpI++;
            // Each of the first Count-1 enemies must pass its time check in list order. The first
            // one that fails ends launching for this frame. Enemy e gates slot e + 1, and tmpI
            // stays 1 for the whole loop.
            for (int e = 0; e < w0.listEN.Count - 1; e++) //前EnyCount - 2个敌机的启动时间, 看的是前一个Eny走过指定时间
            {
                // With four enemies, the loop makes calls for slots 1, 2 and 3, gated by enemies
                // 0, 1 and 2. The fourth enemy's TimeChk is left to _2_LastChk.
                if (!_1_Chk1_Sub(e + 1, w0.listEN[e].TimeChk)) { return; }
            }
            tmpI++;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk)
            {
                return;
            }

            //错开时间完毕
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Completion here depends only on the group's own IsLastEnd.
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }

        void _3_Draw()
        {
            tmpI = 0;
            // tmpI and c advance together, so enemy c draws as "0." plus c. The loop stops at the
            // first slot that is not open.
            for (int c = 0; c < w0.listEN.Count; c++)
            {
                if (IsNext[tmpI]) { w0.listEN[c].Draw(CName + tmpI.ToString()); }
                else { return; }

                tmpI++;
            }
        }

        void _4_ScoreCombo()
        {
            // Every enemy in listEN reports to cb0 with its list index on every frame, launched or
            // not.
            for (int c = 0; c < w0.listEN.Count; c++)
            {
                tmpI = c;
                w0.listEN[c].ctrl.init.path.Combo(ref cb0, tmpI);
            }
        }
    }
    /// <summary>
    /// Wraps a single 左5排右5排中5排 formation as one slot. The slot opens on the first frame past the
    /// collision check, and the whole formation then draws under the name "0.0".
    /// </summary>
    public class W01_1 : WaveBase
    {
        RalriNix._07_Wave.G4.左5排右5排中5排 w0;
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }
        public W01_1(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            // This formation takes hp, speed and score. The tracker is sized for one entry,
            // matching the single Combo call in _4_ScoreCombo.
            w0 = new RalriNix._07_Wave.G4.左5排右5排中5排(_hp, _spd, _score);
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, 1);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();
            IsNext = new bool[1];

            // Vector2 multiplication scales each component, so pBg becomes (374 * Res.V2.X, -15 *
            // Res.V2.Y), and edPos is built the same way from (334, 100).
            pBg = new Vector2(374f, -15f) * Res.V2;
            edPos = new Vector2(334f, 100f) * Res.V2;

            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver)
            {
                return;
            }

            BaseDraw();

            //启动下一个Eny
            _1_Chk1();
            // The end check follows the formation's own TimeCheck_Last.
            _2_LastChk(w0.TimeCheck_Last);

            //Draw
            _3_Draw();

            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // Only the IsHp0 of the inner w0 member reaches the miss check.
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w0.IsHp0
                );
        }

        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }

            //i.0
            tmpI = 0;
            if (!IsNext[tmpI])
            {
                IsNext[tmpI] = true;
            }
            tmpI++;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk)
            {
                return;
            }

            //错开时间完毕
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }

        void _3_Draw()
        {
            tmpI = 0;
            // With a single slot, this draws the whole formation or nothing.
            if (IsNext[tmpI]) { w0.Draw(CName + tmpI.ToString()); }
            else { return; }

            tmpI++;
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Combo is reported only for the path of the inner w0 member, at index 0.
            w0.w0.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
    /// <summary>
    /// Wraps one 圆周向圆心2 group. Slot 0 opens at once, and the middle slots are all gated by the
    /// group's single TimeCheck_Last. Drawing looks only at slot 0.
    /// </summary>
    public class W02 : WaveBase
    {
        RalriNix._07_Wave.G4.圆周向圆心2 w0;
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }
        public W02(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new RalriNix._07_Wave.G4.圆周向圆心2(_hp, _spd, _prm, _score);
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();

            IsNext = new bool[w0.EnyCount];

            w0.Init();

            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver)
            {
                return;
            }

            BaseDraw();

            //启动下一个Eny
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);

            //Draw
            _3_Draw();

            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // Reads the last enemy in listEN, so the list must not be empty.
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.listEN[w0.listEN.Count - 1].IsHp0
                );
        }

        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }

            //i.0
            tmpI = 0;
            if (!IsNext[tmpI])
            {
                IsNext[tmpI] = true;
            }

            //1.1, 2, 3, 4...n-1;
            for (int e = 1; e < w0.EnyCount - 1; e++)
            {
                // Every call uses the same w0.TimeCheck_Last rather than a per-enemy check. The
                // loop covers slots 1 to EnyCount - 2. With EnyCount 8 that means slots 1 to 6,
                // and slot 7 is never passed. With an EnyCount of 2 or less the loop does not run.
                if (!_1_Chk1_Sub(e, w0.TimeCheck_Last)) { return; }
            }
            tmpI++;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk)
            {
                return;
            }

            //错开时间完毕
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }

        void _3_Draw()
        {
            tmpI = 0;
            // Once slot 0 is open, the group draws as a whole under "0.0". The other slots set by
            // _1_Chk1 do not change what is drawn here.
            if (IsNext[tmpI]) { w0.Draw(CName + tmpI.ToString()); }
        }

        void _4_ScoreCombo()
        {
            // Indexes listEN up to EnyCount - 1, so the list must hold at least EnyCount enemies.
            for (int c = 0; c < w0.EnyCount; c++)
            {
                tmpI = c;
                w0.listEN[c].ctrl.init.path.Combo(ref cb0, tmpI);
            }
        }
    }
    /// <summary>
    /// Wraps one 一排_左上到右下 row of five members, w01 to w05, as a single slot. The row draws as one
    /// unit under "0.0", and the members report combos under indices 0 to 4.
    /// </summary>
    public class W03 : WaveBase
    {
        RalriNix._07_Wave.G4.一排_左上到右下 w0;
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }
        public W03(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new RalriNix._07_Wave.G4.一排_左上到右下(_hp, _spd, _prm, _score);
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();
            // One flag is enough, because _1_Chk1 and _3_Draw use only slot 0.
            IsNext = new bool[1];

            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver)
            {
                return;
            }

            BaseDraw();

            //启动下一个Eny
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);

            //Draw
            _3_Draw();

            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // The five members' IsHp0 flags go to the miss check in row order.
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0
                );
        }

        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }

            //i.0
            tmpI = 0;
            // Unlike the multi-slot classes, this method does not advance tmpI after opening slot
            // 0.
            if (!IsNext[tmpI])
            {
                IsNext[tmpI] = true;
            }
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk)
            {
                return;
            }

            //错开时间完毕
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }

        void _3_Draw()
        {
            tmpI = 0;
            // The whole row is drawn only after slot 0 has opened.
            if (IsNext[tmpI]) { w0.Draw(CName + tmpI.ToString()); }
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // A member's place in the row is its combo index: w01 reports as 0 and w05 as 4.
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
    /// <summary>
    /// Follows the same flow as W03 for a 一排_右上到左下 row: one slot, drawn whole under "0.0", with
    /// five members reporting combo and miss state in order.
    /// </summary>
    public class W03_1 : WaveBase
    {
        RalriNix._07_Wave.G4.一排_右上到左下 w0;
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }
        public W03_1(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new RalriNix._07_Wave.G4.一排_右上到左下(_hp, _spd, _prm, _score);
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();
            IsNext = new bool[1];

            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver)
            {
                return;
            }

            BaseDraw();

            //启动下一个Eny
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);

            //Draw
            _3_Draw();

            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // Miss state is collected from w01 to w05 in row order.
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0
                );
        }

        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }

            //i.0
            tmpI = 0;
            if (!IsNext[tmpI])
            {
                IsNext[tmpI] = true;
            }
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk)
            {
                return;
            }

            //错开时间完毕
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }

        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI]) { w0.Draw(CName + tmpI.ToString()); }
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
    /// <summary>
    /// Uses the same 一排_右上到左下 row type as W03_1. It differs in sizing IsNext by EnyCount and in
    /// drawing the row on every frame under the bare prefix "0.", without consulting IsNext.
    /// </summary>
    public class W04 : WaveBase
    {
        RalriNix._07_Wave.G4.一排_右上到左下 w0;
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }
        public W04(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new RalriNix._07_Wave.G4.一排_右上到左下(_hp, _spd, _prm, _score);
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();

            // Only slot 0 of this array is ever written, in _1_Chk1.
            IsNext = new bool[w0.EnyCount];

            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver)
            {
                return;
            }

            BaseDraw();

            //启动下一个Eny
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);

            //Draw
            _3_Draw();

            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0
                );
        }

        void _1_Chk1()
        {
            // A stop here only keeps slot 0 shut. Because _3_Draw ignores IsNext, the row is still
            // drawn.
            if (IsBraverCollToStopWave()) { return; }

            //i.0
            tmpI = 0;
            if (!IsNext[tmpI])
            {
                IsNext[tmpI] = true;
            }

            tmpI++;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk)
            {
                return;
            }

            //错开时间完毕
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Completion follows the row's IsLastEnd, and is checked only after its TimeCheck_Last
            // has passed.
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }

        void _3_Draw()
        {
            //此时绘制只能把所有的Eny都绘出来
            w0.Draw(CName);
        }

        void _4_ScoreCombo()
        {
            //i
            tmpI = 0;
            // Combo indices run 0 to 4 across w01 to w05 on every frame.
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
    /// <summary>
    /// Follows the same flow as W04 for a 一排_右下到左上 row: the row draws on every frame under "0.",
    /// only slot 0 is flagged, and w01 to w05 report combos as 0 to 4.
    /// </summary>
    public class W04_1 : WaveBase
    {
        RalriNix._07_Wave.G4.一排_右下到左上 w0;
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }
        public W04_1(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new RalriNix._07_Wave.G4.一排_右下到左上(_hp, _spd, _prm, _score);
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();

            IsNext = new bool[w0.EnyCount];

            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver)
            {
                return;
            }

            BaseDraw();

            //启动下一个Eny
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);

            //Draw
            _3_Draw();

            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0
                );
        }

        void _1_Chk1()
        {
            // A stop here leaves slot 0 shut, but the row is still drawn each frame.
            if (IsBraverCollToStopWave()) { return; }

            //i.0
            tmpI = 0;
            if (!IsNext[tmpI])
            {
                IsNext[tmpI] = true;
            }

            tmpI++;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk)
            {
                return;
            }

            //错开时间完毕
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }

        void _3_Draw()
        {
            //此时绘制只能把所有的Eny都绘出来
            w0.Draw(CName);
        }

        void _4_ScoreCombo()
        {
            //i
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
    /// <summary>
    /// Follows the same flow as W04, but wraps the 一排_左上到右下 row type that W03 uses. Unlike W03, it
    /// draws unconditionally under "0." and sizes IsNext by EnyCount.
    /// </summary>
    public class W04_2 : WaveBase
    {
        RalriNix._07_Wave.G4.一排_左上到右下 w0;
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }
        public W04_2(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new RalriNix._07_Wave.G4.一排_左上到右下(_hp, _spd, _prm, _score);
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();

            IsNext = new bool[w0.EnyCount];

            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver)
            {
                return;
            }

            BaseDraw();

            //启动下一个Eny
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);

            //Draw
            _3_Draw();

            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0
                );
        }

        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }

            //i.0
            tmpI = 0;
            if (!IsNext[tmpI])
            {
                IsNext[tmpI] = true;
            }

            tmpI++;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk)
            {
                return;
            }

            //错开时间完毕
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // The stagger timer and completion check advance only on frames where the row's
            // TimeCheck_Last is true.
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }

        void _3_Draw()
        {
            //此时绘制只能把所有的Eny都绘出来
            w0.Draw(CName);
        }

        void _4_ScoreCombo()
        {
            //i
            tmpI = 0;
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
    /// <summary>
    /// Follows the same flow as W04 for a 一排_左下到右上 row.
    /// </summary>
    public class W04_3 : WaveBase
    {
        RalriNix._07_Wave.G4.一排_左下到右上 w0;
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }
        public W04_3(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            w0 = new RalriNix._07_Wave.G4.一排_左下到右上(_hp, _spd, _prm, _score);
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();

            IsNext = new bool[w0.EnyCount];

            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            if (IsOver)
            {
                return;
            }

            BaseDraw();

            //启动下一个Eny
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);

            //Draw
            _3_Draw();

            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            // The five members' IsHp0 flags go to the miss check in order, w01 to w05.
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                w0.w01.IsHp0, w0.w02.IsHp0, w0.w03.IsHp0, w0.w04.IsHp0, w0.w05.IsHp0
                );
        }

        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) { return; }

            //i.0
            tmpI = 0;
            if (!IsNext[tmpI])
            {
                IsNext[tmpI] = true;
            }

            tmpI++;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk)
            {
                return;
            }

            //错开时间完毕
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Completion follows the row's IsLastEnd, and is checked only after its TimeCheck_Last
            // has passed.
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }

        void _3_Draw()
        {
            //此时绘制只能把所有的Eny都绘出来
            w0.Draw(CName);
        }

        void _4_ScoreCombo()
        {
            //i
            tmpI = 0;
            // Each member reports to cb0 under its place in the row, from 0 for w01 to 4 for w05.
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
