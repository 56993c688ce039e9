/*
 * These classes each drive one stage-four enemy wave. Each wraps a formation object from
 * _07_Wave.G4 and a Combo_In_Wave score tracker sized by that formation's EnyCount. The
 * constructor builds both. Init resets the base timers, creates a 1.2 delay timer, allocates one
 * IsNext flag per enemy and resets the formation and the tracker. Each frame, Draw runs the base
 * timing, a hero-collision gate, the last-wave completion check, the formation's own drawing and
 * the combo linking, in that order. Completion is held in two base-class flags: isCplt1 comes from
 * Delay1 once the formation reports TimeCheck_Last, and isCplt2 comes from the formation's
 * IsLastEnd.
 */
namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1
{
    #region <<< 04 一排 右下到左上 >>>
    /// <summary>
    /// Runs the 一排_右下到左上 formation, whose five enemies w01 to w05 are linked to the combo tracker
    /// one by one each frame.
    /// </summary>
    public class W04_1 : WaveBase // W04_1
    {
        /// <summary>
        /// Every per-frame step and all four status properties read this formation, so it is
        /// created in the constructor before Init or Draw can use it.
        /// </summary>
        private _07_Wave.G4.一排_右下到左上 w0; // w0.傾斜向下Pos 用
        
        /// <summary>
        /// Score and combo tracker for this wave. It is built from the wave score and w0.EnyCount,
        /// so its slots line up with the indices handed out in _4_ScoreCombo.
        /// </summary>
        private _00_Hlp.Score.Combo_In_Wave cb0;
        
        /// <summary>
        /// The four flags forward straight to the formation, so outside code can follow the wave's
        /// first and last enemies without reaching into w0.
        /// </summary>
        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }// 開始了沒
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }    // 結束了沒
        public bool IsLastBegin { get { return w0.IsLastBegin; } }  // 開始了沒
        public bool IsLastEnd { get { return w0.IsLastEnd; } }      // 結束了沒

        // 初始化相關
        public W04_1(float _hp, Microsoft.Xna.Framework.Vector2 _spd, float _prm, int _score)
        {
            // CName is passed to w0.Draw every frame. W08 sets "4.0" and W10 sets "6." here, while
            // the other waves use "0.".
            CName = "0.";
            // 設定遊戲物件
            w0 = new _07_Wave.G4.一排_右下到左上(_hp, _spd, _prm, _score);

            // Must follow the formation's construction, because EnyCount is read from w0.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            // BaseInit runs first so the base-class timers are reset before the delay timer and
            // flags below are rebuilt.
            BaseInit(); // Ott 的初始化

            // A new OTT is built on every Init rather than reused, so calling Init again starts
            // the 1.2 delay from a fresh timer.
            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();
            // The array is reallocated here, so every flag starts false again on each Init, one
            // slot per enemy counted by the formation.
            IsNext = new bool[w0.EnyCount];

            // 生命值復原\位置復原
            w0.Init();

            // The tracker is reset after the formation, so a replayed wave starts its combo count
            // again alongside fresh enemies.
            cb0.Init();
        }

        // Draw相關
        public void Draw()
        {
            // Once IsOver is set, no timing, completion check, drawing or combo linking happens
            // for this wave.
            if (IsOver == true) return;

            // 算時間
            BaseDraw();

            // The order matters: the collision gate and flag update come first, then the
            // completion check, then drawing, then combo linking.
            _1_Chk1();  // 提升難度段落
            // 最後一波檢查
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
       
        }
        private void _0_ChkIsMiss()// 判斷失敗用
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0
                , w0.w02.IsHp0
                , w0.w03.IsHp0
                , w0.w04.IsHp0
                , w0.w05.IsHp0);
        }
        /// <summary>
        /// If the formation currently touches the hero, the method returns without marking
        /// anything. Otherwise it sets only IsNext[0]. Nothing here clears that flag, so it stays
        /// true until Init reallocates the array.
        /// </summary>
        private void _1_Chk1()
        {
            // 現在編隊有沒有與勇者相交
            if (IsBraverCollToStopWave()) return;

            // 1組
            tmpI = 0;
            if (IsNext[tmpI] == false) { IsNext[tmpI] = true; }
            tmpI++;
        }
        /// <summary>
        /// Does nothing until the formation's TimeCheck_Last is true. From then on, each frame
        /// advances Delay1 by Cfg.ItvPlus and stores its result in isCplt1, and isCplt2 is updated
        /// from the formation's IsLastEnd.
        /// </summary>
        private void _2_LastChk(bool _timeChk)
        {
            //  時間
            if (_timeChk == false) return;

            // 延遲
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // 成功了沒呢
            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        private void _3_Draw()
        {
            w0.Draw(CName);

        }
        /// <summary>
        /// Links each enemy's path to cb0 under consecutive indices starting at 0. The last call
        /// uses tmpI without ++ because no index follows it. Here the five enemies take indices 0,
        /// 1, 2, 3 and 4.
        /// </summary>
        private void _4_ScoreCombo()// 設定分數 combo 顯示
        {
            tmpI = 0;
            // w0
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
    #endregion <<< < 04 一排 右下到左上 >>>
    #region <<< 05 万岁冲锋1 分叉2组 >>>
    /// <summary>
    /// Runs the 万岁冲锋1_分叉2组 formation with the same lifecycle as W04_1. Its enemies sit in three
    /// groups of six: w01 to w06, w11 to w16 and w21 to w26.
    /// </summary>
    public class W05 : WaveBase // W05
    {
        private _07_Wave.G4.万岁冲锋1_分叉2组 w0; // w0.傾斜向下Pos 用

        private _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }// 開始了沒
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }    // 結束了沒
        public bool IsLastBegin { get { return w0.IsLastBegin; } }  // 開始了沒
        public bool IsLastEnd { get { return w0.IsLastEnd; } }      // 結束了沒

        // 初始化相關
        public W05(float _hp, Microsoft.Xna.Framework.Vector2 _spd, float _prm, int _score)
        {
            // Same CName as most waves; it is only passed through to w0.Draw.
            CName = "0.";
            // 設定遊戲物件
            w0 = new _07_Wave.G4.万岁冲锋1_分叉2组(_hp, _spd, _prm, _score);

            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit(); // Ott 的初始化

            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();
            // One flag per enemy counted by the formation; only slot 0 is ever set, in _1_Chk1.
            IsNext = new bool[w0.EnyCount];

            // 生命值復原\位置復原
            w0.Init();

            cb0.Init();
        }

        // Draw相關
        public void Draw()
        {
            if (IsOver == true) return;

            // 算時間
            BaseDraw();

            _1_Chk1();  // 提升難度段落
            // 最後一波檢查
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        private void _0_ChkIsMiss()// 判斷失敗用
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0
                , w0.w02.IsHp0
                , w0.w03.IsHp0
                , w0.w04.IsHp0
                , w0.w05.IsHp0
                , w0.w06.IsHp0
                , w0.w11.IsHp0
                , w0.w12.IsHp0
                , w0.w13.IsHp0
                , w0.w14.IsHp0
                , w0.w15.IsHp0
                , w0.w16.IsHp0
                , w0.w21.IsHp0
                , w0.w22.IsHp0
                , w0.w23.IsHp0
                , w0.w24.IsHp0
                , w0.w25.IsHp0
                , w0.w26.IsHp0);
        }
        /// <summary>
        /// Same gate as the other waves: a hero collision skips the flag update for this frame.
        /// </summary>
        private void _1_Chk1()
        {
            // 現在編隊有沒有與勇者相交
            if (IsBraverCollToStopWave()) return;

            // 1組
            tmpI = 0;
            if (IsNext[tmpI] == false) { IsNext[tmpI] = true; }
            tmpI++;
        }
        private void _2_LastChk(bool _timeChk)
        {
            //  時間
            if (_timeChk == false) return;

            // 延遲
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // 成功了沒呢
            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        private void _3_Draw()
        {
            w0.Draw(CName);

        }
        private void _4_ScoreCombo()// 設定分數 combo 顯示
        {
            // Indices run through the groups in order: w01 to w06 take 0 to 5, w11 to w16 take 6
            // to 11, and w21 to w26 take 12 to 17. The highest index used is therefore 17.
            tmpI = 0;
            // w0
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w06.ctrl.init.path.Combo(ref cb0, tmpI++);
            //
            w0.w11.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w12.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w13.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w14.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w15.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w16.ctrl.init.path.Combo(ref cb0, tmpI++);
            //
            w0.w21.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w22.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w23.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w24.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w25.ctrl.init.path.Combo(ref cb0, tmpI++);
            // The final call passes 17 without incrementing, closing the sequence.
            w0.w26.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
    #endregion <<< < 05 万岁冲锋1 分叉2组 >>>
    #region <<< 06_1 左右交替 向下一串 >>>
    /// <summary>
    /// Runs the 左右交替_向下一串 formation, whose four enemies w01 to w04 are linked to the combo tracker
    /// each frame.
    /// </summary>
    public class W06_1 : WaveBase // W06_1
    {
        private _07_Wave.G4.左右交替_向下一串 w0; // w0.傾斜向下Pos 用

        private _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }// 開始了沒
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }    // 結束了沒
        public bool IsLastBegin { get { return w0.IsLastBegin; } }  // 開始了沒
        public bool IsLastEnd { get { return w0.IsLastEnd; } }      // 結束了沒

        // 初始化相關
        public W06_1(float _hp, Microsoft.Xna.Framework.Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            // 設定遊戲物件
            w0 = new _07_Wave.G4.左右交替_向下一串(_hp, _spd, _prm, _score);

            // Sized by the formation's EnyCount, the same way every wave here builds its tracker.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit(); // Ott 的初始化

            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];

            // 生命值復原\位置復原
            w0.Init();

            cb0.Init();
        }

        // Draw相關
        public void Draw()
        {
            if (IsOver == true) return;

            // 算時間
            BaseDraw();

            // Flag update first, so it happens before this frame's drawing.
            _1_Chk1();  // 提升難度段落
            // 最後一波檢查
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        private void _0_ChkIsMiss()// 判斷失敗用
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0
                , w0.w02.IsHp0
                , w0.w03.IsHp0
                , w0.w04.IsHp0);
        }
        private void _1_Chk1()
        {
            // 現在編隊有沒有與勇者相交
            if (IsBraverCollToStopWave()) return;

            // 1組
            tmpI = 0;
            if (IsNext[tmpI] == false) { IsNext[tmpI] = true; }
            tmpI++;
        }
        /// <summary>
        /// From the moment TimeCheck_Last turns true, Delay1 advances once per frame by
        /// Cfg.ItvPlus.
        /// </summary>
        private void _2_LastChk(bool _timeChk)
        {
            //  時間
            if (_timeChk == false) return;

            // 延遲
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // 成功了沒呢
            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        private void _3_Draw()
        {
            w0.Draw(CName);

        }
        private void _4_ScoreCombo()// 設定分數 combo 顯示
        {
            // The four enemies take indices 0 to 3, in declaration order.
            tmpI = 0;
            // w0
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
    #endregion <<< < 06 左右交替 向下一串 >>>
    #region <<< 06_2 左右交替 四角星 >>>
    /// <summary>
    /// Runs the 左右交替_4X星 formation, with four enemies w01 to w04 and otherwise the same flow as
    /// W06_1.
    /// </summary>
    public class W06_2 : WaveBase // W06_2
    {
        private _07_Wave.G4.左右交替_4X星 w0; // w0.傾斜向下Pos 用

        private _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }// 開始了沒
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }    // 結束了沒
        public bool IsLastBegin { get { return w0.IsLastBegin; } }  // 開始了沒
        public bool IsLastEnd { get { return w0.IsLastEnd; } }      // 結束了沒

        // 初始化相關
        public W06_2(float _hp, Microsoft.Xna.Framework.Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            // 設定遊戲物件
            w0 = new _07_Wave.G4.左右交替_4X星(_hp, _spd, _prm, _score);

            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit(); // Ott 的初始化

            // Rebuilt on each Init, like the other waves, so a replay starts a new 1.2 delay.
            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];

            // 生命值復原\位置復原
            w0.Init();

            cb0.Init();
        }

        // Draw相關
        public void Draw()
        {
            if (IsOver == true) return;

            // 算時間
            BaseDraw();

            _1_Chk1();  // 提升難度段落
            // 最後一波檢查
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        private void _0_ChkIsMiss()// 判斷失敗用
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0
                , w0.w02.IsHp0
                , w0.w03.IsHp0
                , w0.w04.IsHp0);
        }
        private void _1_Chk1()
        {
            // 現在編隊有沒有與勇者相交
            if (IsBraverCollToStopWave()) return;

            // 1組
            tmpI = 0;
            if (IsNext[tmpI] == false) { IsNext[tmpI] = true; }
            tmpI++;
        }
        /// <summary>
        /// Completion flags are refreshed only while the formation's TimeCheck_Last is true.
        /// </summary>
        private void _2_LastChk(bool _timeChk)
        {
            //  時間
            if (_timeChk == false) return;

            // 延遲
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // 成功了沒呢
            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        private void _3_Draw()
        {
            w0.Draw(CName);

        }
        private void _4_ScoreCombo()// 設定分數 combo 顯示
        {
            // Indices 0 to 3 go to w01 to w04.
            tmpI = 0;
            // w0
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
    #endregion <<< < 06 左右交替 四角星 >>>
    #region <<< 06_3 左右交替 八角星 >>>
    /// <summary>
    /// Runs the 左右交替_8X星 formation, with four enemies w01 to w04 and the same flow as W06_1.
    /// </summary>
    public class W06_3 : WaveBase // W06_3
    {
        private _07_Wave.G4.左右交替_8X星 w0; // w0.傾斜向下Pos 用

        private _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }// 開始了沒
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }    // 結束了沒
        public bool IsLastBegin { get { return w0.IsLastBegin; } }  // 開始了沒
        public bool IsLastEnd { get { return w0.IsLastEnd; } }      // 結束了沒

        // 初始化相關
        public W06_3(float _hp, Microsoft.Xna.Framework.Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            // 設定遊戲物件
            w0 = new _07_Wave.G4.左右交替_8X星(_hp, _spd, _prm, _score);

            // Built after w0, because the slot count comes from the formation.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);

        }
        public void Init()
        {
            BaseInit(); // Ott 的初始化

            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];

            // 生命值復原\位置復原
            w0.Init();

            cb0.Init();
        }

        // Draw相關
        public void Draw()
        {
            if (IsOver == true) return;

            // 算時間
            BaseDraw();

            _1_Chk1();  // 提升難度段落
            // 最後一波檢查
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        private void _0_ChkIsMiss()// 判斷失敗用
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0
                , w0.w02.IsHp0
                , w0.w03.IsHp0
                , w0.w04.IsHp0);
        }
        private void _1_Chk1()
        {
            // 現在編隊有沒有與勇者相交
            if (IsBraverCollToStopWave()) return;

            // 1組
            tmpI = 0;
            if (IsNext[tmpI] == false) { IsNext[tmpI] = true; }
            tmpI++;
        }
        private void _2_LastChk(bool _timeChk)
        {
            //  時間
            if (_timeChk == false) return;

            // 延遲
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // 成功了沒呢
            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        private void _3_Draw()
        {
            w0.Draw(CName);

        }
        private void _4_ScoreCombo()// 設定分數 combo 顯示
        {
            // Indices 0 to 3 go to w01 to w04.
            tmpI = 0;
            // w0
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
    #endregion <<< < 06 左右交替 八角星 >>>
    #region <<< 07 跟踪导弹1 左右同时 >>>
    /// <summary>
    /// Runs the 上到下_跟踪导弹1左右同时 formation with two enemies, w01 and w02.
    /// </summary>
    public class W07 : WaveBase // W07
    {
        private _07_Wave.G4.上到下_跟踪导弹1左右同时 w0; // w0.傾斜向下Pos 用

        private _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }// 開始了沒
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }    // 結束了沒
        public bool IsLastBegin { get { return w0.IsLastBegin; } }  // 開始了沒
        public bool IsLastEnd { get { return w0.IsLastEnd; } }      // 結束了沒

        // 初始化相關
        public W07(float _hp, Microsoft.Xna.Framework.Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            // 設定遊戲物件
            w0 = new _07_Wave.G4.上到下_跟踪导弹1左右同时(_hp, _spd, _prm, _score);

            // The tracker is sized by the formation's EnyCount.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit(); // Ott 的初始化

            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];

            // 生命值復原\位置復原
            w0.Init();

            cb0.Init();
        }

        // Draw相關
        public void Draw()
        {
            if (IsOver == true) return;

            // 算時間
            BaseDraw();

            _1_Chk1();  // 提升難度段落
            // 最後一波檢查
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        private void _0_ChkIsMiss()// 判斷失敗用
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0
                , w0.w02.IsHp0     
                );
        }
        /// <summary>
        /// A hero collision returns early; otherwise IsNext[0] is set once and stays set.
        /// </summary>
        private void _1_Chk1()
        {
            // 現在編隊有沒有與勇者相交
            if (IsBraverCollToStopWave()) return;

            // 1組
            tmpI = 0;
            if (IsNext[tmpI] == false) { IsNext[tmpI] = true; }
            tmpI++;
        }
        private void _2_LastChk(bool _timeChk)
        {
            //  時間
            if (_timeChk == false) return;

            // 延遲
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // 成功了沒呢
            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        private void _3_Draw()
        {
            w0.Draw(CName);

        }
        private void _4_ScoreCombo()// 設定分數 combo 顯示
        {
            // Only two links are made: w01 gets index 0 and w02 gets index 1.
            tmpI = 0;
            // w0
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
    #endregion <<< < 07 跟踪导弹1 左右同时 >>>
    #region <<< 08 跟踪导弹2 左右依次 >>>
    /// <summary>
    /// Runs the 上到下_跟踪导弹2左右依次 formation with two enemies, w01 and w02. It uses its own CName value.
    /// </summary>
    public class W08 : WaveBase // W08
    {
        private _07_Wave.G4.上到下_跟踪导弹2左右依次 w0; // w0.傾斜向下Pos 用

        private _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }// 開始了沒
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }    // 結束了沒
        public bool IsLastBegin { get { return w0.IsLastBegin; } }  // 開始了沒
        public bool IsLastEnd { get { return w0.IsLastEnd; } }      // 結束了沒

        // 初始化相關
        public W08(float _hp, Microsoft.Xna.Framework.Vector2 _spd, float _prm, int _score)
        {
            // This is the only wave in the file that passes "4.0" to w0.Draw.
            CName = "4.0";
            // 設定遊戲物件
            w0 = new _07_Wave.G4.上到下_跟踪导弹2左右依次(_hp, _spd, _prm, _score);

            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit(); // Ott 的初始化

            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];

            // 生命值復原\位置復原
            w0.Init();

            cb0.Init();
        }

        // Draw相關
        public void Draw()
        {
            if (IsOver == true) return;

            // 算時間
            BaseDraw();

            _1_Chk1();  // 提升難度段落
            // 最後一波檢查
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        private void _0_ChkIsMiss()// 判斷失敗用
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0
                , w0.w02.IsHp0
                );
        }
        private void _1_Chk1()
        {
            // 現在編隊有沒有與勇者相交
            if (IsBraverCollToStopWave()) return;

            // 1組
            tmpI = 0;
            if (IsNext[tmpI] == false) { IsNext[tmpI] = true; }
            tmpI++;
        }
        /// <summary>
        /// Same completion logic as the other waves: a delay after TimeCheck_Last, plus tracking of
        /// IsLastEnd.
        /// </summary>
        private void _2_LastChk(bool _timeChk)
        {
            //  時間
            if (_timeChk == false) return;

            // 延遲
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // 成功了沒呢
            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        private void _3_Draw()
        {
            w0.Draw(CName);

        }
        private void _4_ScoreCombo()// 設定分數 combo 顯示
        {
            // w01 gets index 0 and w02 gets index 1.
            tmpI = 0;
            // w0
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
    #endregion <<< < 08 跟踪导弹2 左右依次 >>>
    #region <<< 09	万岁冲锋2	圈弹	>>>
    /// <summary>
    /// Runs the 万岁冲锋2_圈弹 formation with six enemies, w01 to w06.
    /// </summary>
    public class W09 : WaveBase // W09
    {
        private _07_Wave.G4.万岁冲锋2_圈弹 w0; // w0.傾斜向下Pos 用

        private _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }// 開始了沒
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }    // 結束了沒
        public bool IsLastBegin { get { return w0.IsLastBegin; } }  // 開始了沒
        public bool IsLastEnd { get { return w0.IsLastEnd; } }      // 結束了沒

        // 初始化相關
        public W09(float _hp, Microsoft.Xna.Framework.Vector2 _spd, float _prm, int _score)
        {
            CName = "0.";
            // 設定遊戲物件
            w0 = new _07_Wave.G4.万岁冲锋2_圈弹(_hp, _spd, _prm, _score);
            // The tracker gets the wave score and the formation's EnyCount.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit(); // Ott 的初始化

            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];

            // 生命值復原\位置復原
            w0.Init();

            cb0.Init();
        }

        // Draw相關
        public void Draw()
        {
            if (IsOver == true) return;

            // 算時間
            BaseDraw();

            _1_Chk1();  // 提升難度段落
            // 最後一波檢查
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }
        private void _0_ChkIsMiss()// 判斷失敗用
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
                , w0.w01.IsHp0
                , w0.w02.IsHp0
                , w0.w03.IsHp0
                , w0.w04.IsHp0
                , w0.w05.IsHp0
                , w0.w06.IsHp0
                );
        }
        private void _1_Chk1()
        {
            // 現在編隊有沒有與勇者相交
            if (IsBraverCollToStopWave()) return;

            // 1組
            tmpI = 0;
            if (IsNext[tmpI] == false) { IsNext[tmpI] = true; }
            tmpI++;
        }
        /// <summary>
        /// isCplt1 and isCplt2 keep updating every frame after TimeCheck_Last, not just once.
        /// </summary>
        private void _2_LastChk(bool _timeChk)
        {
            //  時間
            if (_timeChk == false) return;

            // 延遲
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // 成功了沒呢
            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
        private void _3_Draw()
        {
            w0.Draw(CName);

        }
        private void _4_ScoreCombo()// 設定分數 combo 顯示
        {
            // The six enemies take indices 0 to 5.
            tmpI = 0;
            // w0
            w0.w01.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w02.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w03.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w04.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w05.ctrl.init.path.Combo(ref cb0, tmpI++);
            w0.w06.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
    #endregion <<< < 09	万岁冲锋2	圈弹 >>>
    #region <<< 10	奇偶32	>>>
    /// <summary>
    /// Runs the 奇偶32 formation with a slimmer flow. The constructor takes only hp and score, and
    /// Draw handles timing, completion and drawing inline. There is no IsOver check, no collision
    /// gate and no combo linking.
    /// </summary>
    public class W10 : WaveBase // W10
    {
        private _07_Wave.G4.奇偶32 w0; // w0.傾斜向下Pos 用

        private _00_Hlp.Score.Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }// 開始了沒
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }    // 結束了沒
        public bool IsLastBegin { get { return w0.IsLastBegin; } }  // 開始了沒
        public bool IsLastEnd { get { return w0.IsLastEnd; } }      // 結束了沒

        // 初始化相關
        public W10(float _hp, int _score)
        {
            // "6." is passed to w0.Draw each frame.
            CName = "6.";
            // 設定遊戲物件
            w0 = new _07_Wave.G4.奇偶32(_hp);
            // The formation is built from _hp alone, so the score goes only to the combo tracker.
            cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, w0.EnyCount);
        }
        public void Init()
        {
            BaseInit(); // Ott 的初始化

            Delay1 = new AldeRen.OTT(1.2f); Delay1.Init();
            IsNext = new bool[w0.EnyCount];

            // 生命值復原\位置復原
            w0.Init();

            cb0.Init();
        }

        // Draw相關
        public void Draw()
        {
            // 算時間
            BaseDraw();

            // Once both completion flags are true, drawing and the checks stop. BaseDraw above
            // still runs every frame.
            if (isCplt1 && isCplt2) return;

            // The formation is drawn before the completion flags are refreshed in this frame.
            w0.Draw(CName);

            // 最後一波檢查
            if (w0.TimeCheck_Last)
                isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Unlike the other waves, isCplt2 is refreshed every frame here, even before
            // TimeCheck_Last turns true. Only the Delay1 update is gated by TimeCheck_Last.
            AldeRen.IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
            return;
        }
    }
    #endregion <<< < 10	奇偶32 >>>
}
