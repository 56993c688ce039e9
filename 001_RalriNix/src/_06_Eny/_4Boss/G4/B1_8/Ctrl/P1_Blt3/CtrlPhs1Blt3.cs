/*
 * Runs one boss phase's bullet patterns through four wrapper classes that share one per-frame Draw
 * routine. While the boss lives, Draw only checks each pattern's last bullet. After hp0 is
 * reported, a one-shot pass collects bullets near the enemy into storm.StormPos, and later calls
 * draw the storm and breakFA effects while two lifetime counters grow by MovTimeHlp.TElps. In
 * every call where MovTimeHlp.IsBeginDefenseField is true, the same collection also runs around
 * Game1.Braver.PReal into storm.BombPos. Both passes share the per-bullet IsStorm flags, so a
 * flagged bullet is never added again to either list.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P1_Blt3
{
    using RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt3;
    using AldeRen;
    using Microsoft.Xna.Framework;

    /// <summary>
    /// Wraps one BltMov007 pattern whose bullets sit in the 2D arrays Pos and IsStorm. The Draw
    /// sequence here is the one the other three classes repeat with different pattern types.
    /// </summary>
    public class Blt1_1 : BltBase, IBlt
    {
        /// <summary>
        /// Created together with the object, but public, so outside code can replace it; the null
        /// guards in the collection methods cover that case.
        /// </summary>
        public BltMov007 blt = new BltMov007();
        public Blt1_1() { }

        #region IBlt メンバ
        public void Init(){
            BaseInit();
            blt.Init();
        }
        /// <summary>
        /// Per-frame step, and the order matters. The hp0 branch advances the counters before the
        /// bullet draw test, so in the call where the bullet counter reaches its limit the bullets
        /// are not drawn. IsOver is set at the end of that same call, so every later call returns
        /// at once. Either counter reaching its limit sets IsOver, so the smaller limit ends both
        /// the bullets and the storm. While _isHp0 stays false neither counter moves.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // bltが終了していたらすぐ抜け
            if (IsOver) return;

            if (_isHp0)
            {
                // The first hp0 call only collects: bullets within Game1.Storm_Big of _enyPos go
                // into storm.StormPos, breakFA is given that list, and IsLoadPos is latched true
                // so collection does not repeat. The storm is drawn from the next call on; if the
                // first hp0 call is frame N, storm.Draw first runs in frame N+1.
                if (storm.IsLoadPos == false)
                {
                    // アップデートが終わっていないときは弾の位置を設定
                    this.Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // アップデートが終わったらストームを描画
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                // 弾の寿命カウンタを進める
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) {
                    // The counter is not clamped. Example: with a limit of 60, a counter at 59.5
                    // and TElps of 1, it becomes 60.5, and the check at the end of Draw then sets
                    // IsOver.
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                // ストームの寿命カウンタを進める
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    // Counted apart from the bullet counter. Both gain the same TElps in each hp0
                    // call while below their limits, so they part only through their limits.
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                // While the boss is alive, only the pattern's last bullet is examined, through
                // IsLastChk.
                this.Draw_NoHp0_IsLastOutScreen();
            }

            //--------------------------------------------------
            // レインボーチャージ時の衝突時レーザー位置ログ記録
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                this.Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            //--------------------------------------------------
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                this.blt.Draw(_enyPos, _isHp0);
                
            // 弾の寿命カウンタが生存時間を超えていたら
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
                    
            // ストームの寿命カウンタが生存時間を超えていたら
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        #endregion

        /// <summary>
        /// Appends every bullet within _dist of _p to _listP and flags it in IsStorm. The list is
        /// never cleared here; a later call adds only bullets not yet flagged. IsStorm must have the same
        /// dimensions as Pos.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _p, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            // These guards return without touching _listP. The hp0 caller still assigns
            // breakFA.ListPos and latches IsLoadPos, so the collection stays empty for the rest of
            // the sequence.
            if (this.blt == null) return;
            if (this.blt.Pos == null) return;
            // Row-major walk: for a 2x3 Pos the cells are visited [0,0], [0,1], [0,2], [1,0] and
            // so on, and _listP receives hits in that order.
            for (int i = 0; i < this.blt.Pos.GetLength(0); i++)
            {
                for (int j = 0; j < this.blt.Pos.GetLength(1); j++)
                {
                    Vector2 v2 = this.blt.Pos[i, j];
                    // Cells whose X is exactly 9999 get no distance test and are never flagged.
                    if (this.blt.Pos[i, j].X != 9999)
                    {
                        // 座標間距離
                        distX = MathHelper.Distance(this.blt.Pos[i, j].X, _p.X);
                        // MathHelper.Distance gives the absolute difference, so distX and distY
                        // are non-negative per-axis gaps. IsOutScr.IsInStorm then decides from
                        // them and _dist whether the bullet is caught.
                        distY = MathHelper.Distance(this.blt.Pos[i, j].Y, _p.Y);

                        // 接触チェック
                        if (!this.blt.IsStorm[i, j] && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            // A bullet already flagged is skipped, so a later call does not append
                            // it again.
                            _listP.Add(this.blt.Pos[i, j]);

                            // The same IsStorm array serves the enemy-centred pass and the bomb
                            // pass. A bullet added to StormPos is therefore not later added to
                            // BombPos, nor the reverse.
                            this.blt.IsStorm[i, j] = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads only the last cell of Pos; for a 4x8 array that is Pos[3,7].
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (this.blt == null) return;
            if (this.blt.Pos == null) return;
            V2Temp = this.blt.Pos[blt.Pos.GetLength(0) - 1, blt.Pos.GetLength(1) - 1];
            IsLastChk(V2Temp);
        }
    }
    /// <summary>
    /// Wraps a BltMov022_Old pattern whose bullets are held in three parallel 1D arrays, P1, P2 and
    /// P3, each with its own flag array. Draw follows the same sequence as Blt1_1.
    /// </summary>
    public class Blt1_2 : BltBase, IBlt
    {
        /// <summary>
        /// Private, unlike the other wrappers' pattern fields, so only this class can reach its
        /// Init and Draw.
        /// </summary>
        private BltMov022_Old blt = new BltMov022_Old();
        public Blt1_2() { }

        #region IBlt メンバ
        public void Init()
        {
            BaseInit();
            this.blt.Init();
        }
        /// <summary>
        /// Same frame order as Blt1_1.Draw: the counters move only under hp0, and either limit sets
        /// IsOver.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // bltが終了していたらすぐ抜け
            if (IsOver) return;

            if (_isHp0)
            {
                // Collection here uses this class's own Draw_Hp0_StormColl, which covers all three
                // P arrays.
                if (storm.IsLoadPos == false)
                {
                    // アップデートが終わっていないときは弾の位置を設定
                    this.Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // アップデートが終わったらストームを描画
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                // 弾の寿命カウンタを進める
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                // ストームの寿命カウンタを進める
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                this.Draw_NoHp0_IsLastOutScreen();
            }

            //--------------------------------------------------
            // レインボーチャージ時の衝突時レーザー位置ログ記録
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                this.Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            //--------------------------------------------------
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                this.blt.Draw(_enyPos, _isHp0);

            // 弾の寿命カウンタが生存時間を超えていたら
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;

            // ストームの寿命カウンタが生存時間を超えていたら
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        #endregion

        /// <summary>
        /// Index j is shared by the three arrays, so one pass tests up to three bullets per index;
        /// with BNum 5 that is at most 15 tests. A P2 bullet can be added even when P1 at the same
        /// j is skipped.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _p, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            // A null in any one P array stops the whole pass, so no slot is collected even if the
            // other two arrays are set.
            if (this.blt == null) return;
            if (this.blt.P1 == null) return;
            if (this.blt.P2 == null) return;
            if (this.blt.P3 == null) return;
            // The loop is bounded by BNum, not by array lengths, so P1, P2, P3 and IsStorm1 to
            // IsStorm3 each need at least BNum entries.
            for (int j = 0; j < this.blt.BNum; j++)
            {
                Vector2 v2 = this.blt.P1[j];
                // Uses the same 9999 skip as Blt1_1, applied per array slot.
                if (this.blt.P1[j].X != 9999)
                {
                    // 座標間距離
                    distX = MathHelper.Distance(this.blt.P1[j].X, _p.X);
                    distY = MathHelper.Distance(this.blt.P1[j].Y, _p.Y);

                    // 接触チェック
                    if (!this.blt.IsStorm1[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(this.blt.P1[j]);

                        // Flagging here keeps this P1 bullet out of any later StormPos or BombPos
                        // pass.
                        this.blt.IsStorm1[j] = true;
                    }
                }

                // P2 and P3 repeat the P1 test with their own flags, so within one j, hits are
                // appended P1 first, then P2, then P3.
                v2 = this.blt.P2[j];
                if (this.blt.P2[j].X != 9999)
                {
                    // 座標間距離
                    distX = MathHelper.Distance(this.blt.P2[j].X, _p.X);
                    distY = MathHelper.Distance(this.blt.P2[j].Y, _p.Y);

                    // 接触チェック
                    if (!this.blt.IsStorm2[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(this.blt.P2[j]);

                        this.blt.IsStorm2[j] = true;
                    }
                }

                v2 = this.blt.P3[j];
                if (this.blt.P3[j].X != 9999)
                {
                    // 座標間距離
                    distX = MathHelper.Distance(this.blt.P3[j].X, _p.X);
                    distY = MathHelper.Distance(this.blt.P3[j].Y, _p.Y);

                    // 接触チェック
                    if (!this.blt.IsStorm3[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(this.blt.P3[j]);

                        this.blt.IsStorm3[j] = true;
                    }
                }
            }
        }
        /// <summary>
        /// Reads only P1's last entry; for a 10-entry P1 that is P1[9]. P1 must be non-null and
        /// non-empty before any Draw with _isHp0 false.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt.P1[blt.P1.Length - 1];
            IsLastChk(V2Temp);
        }
    }

    /// <summary>
    /// Wraps two patterns, blt1 and blt2, each with fifteen models, model01 to model15, and
    /// matching flag arrays IsStorm01 to IsStorm15.
    /// </summary>
    public class Blt2 : BltBase, IBlt
    {
        /// <summary>左から</summary>
        public G1_BossBlt_4_L blt1 = new G1_BossBlt_4_L();
        /// <summary>右から</summary>
        public G1_BossBlt_4_R blt2 = new G1_BossBlt_4_R();
        public Blt2() { }

        #region IBlt メンバ
        public void Init()
        {
            BaseInit();
            this.blt1.Init();
            this.blt2.Init();
        }
        /// <summary>
        /// Same frame order as Blt1_1.Draw, except that two patterns are drawn.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // bltが終了していたらすぐ抜け
            if (IsOver) return;

            if (_isHp0)
            {
                if (storm.IsLoadPos == false)
                {
                    // アップデートが終わっていないときは弾の位置を設定
                    this.Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // アップデートが終わったらストームを描画
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                // 弾の寿命カウンタを進める
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                // ストームの寿命カウンタを進める
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                this.Draw_NoHp0_IsLastOutScreen();
            }

            //--------------------------------------------------
            // レインボーチャージ時の衝突時レーザー位置ログ記録
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                this.Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            //--------------------------------------------------
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                // Both patterns share one bullet counter, so they stop drawing in the same call.
                this.blt1.Draw_Boss(_enyPos, _isHp0);
                this.blt2.Draw_Boss(_enyPos, _isHp0);
            }

            // 弾の寿命カウンタが生存時間を超えていたら
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;

            // ストームの寿命カウンタが生存時間を超えていたら
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        #endregion

        /// <summary>
        /// Tests all thirty models at each index j. The loop count comes from blt1.model01 alone,
        /// so every model of both patterns must hold at least that many positions and flags.
        /// Example: with 12 positions per model, one pass makes up to 360 tests.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _p, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (this.blt1 == null) return;
            // Only the model01 arrays are tested for null here; the other models are expected to
            // have Pos set.
            if (this.blt1.model01.Pos == null) return;
            if (this.blt2 == null) return;
            if (this.blt2.model01.Pos == null) return;
            for (int j = 0; j < this.blt1.model01.Pos.Length; j++)
            {
                Vector2 v2 = this.blt1.model01.Pos[j];
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model01, _p, this.blt1.IsStorm01, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model02, _p, this.blt1.IsStorm02, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model03, _p, this.blt1.IsStorm03, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model04, _p, this.blt1.IsStorm04, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model05, _p, this.blt1.IsStorm05, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model06, _p, this.blt1.IsStorm06, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model07, _p, this.blt1.IsStorm07, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model08, _p, this.blt1.IsStorm08, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model09, _p, this.blt1.IsStorm09, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model10, _p, this.blt1.IsStorm10, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model11, _p, this.blt1.IsStorm11, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model12, _p, this.blt1.IsStorm12, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model13, _p, this.blt1.IsStorm13, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model14, _p, this.blt1.IsStorm14, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model15, _p, this.blt1.IsStorm15, j, _listP, _dist);
                // The right pattern is tested after the left one at the same j, so hits are
                // appended left model01 to model15 first, then right model01 to model15.
                v2 = this.blt2.model01.Pos[j];
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model01, _p, this.blt2.IsStorm01, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model02, _p, this.blt2.IsStorm02, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model03, _p, this.blt2.IsStorm03, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model04, _p, this.blt2.IsStorm04, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model05, _p, this.blt2.IsStorm05, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model06, _p, this.blt2.IsStorm06, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model07, _p, this.blt2.IsStorm07, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model08, _p, this.blt2.IsStorm08, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model09, _p, this.blt2.IsStorm09, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model10, _p, this.blt2.IsStorm10, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model11, _p, this.blt2.IsStorm11, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model12, _p, this.blt2.IsStorm12, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model13, _p, this.blt2.IsStorm13, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model14, _p, this.blt2.IsStorm14, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.model15, _p, this.blt2.IsStorm15, j, _listP, _dist);
            }
        }

        /// <summary>
        /// The _blt argument only selects this overload; the body uses _model, _IsStorm and index
        /// i. It applies the same 9999 skip, distance test and add-and-flag rule as Blt1_1.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(G1_BossBlt_4_L _blt, G1_BossBlt_4_L_BltModel _model, 
            Vector2 _pos, bool[] _IsStorm, int i, System.Collections.Generic.List<Vector2> _listP, float _dist)
        {
            if (_model.Pos[i].X != 9999)
            {
                distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);

                if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_model.Pos[i]);
                    // _IsStorm is the pattern's own array object, since arrays are reference
                    // types. The flag set here therefore stays on blt1 or blt2 for later passes.
                    _IsStorm[i] = true;
                }
            }
        }
        /// <summary>
        /// Overload for the right-side pattern. Its models share the G1_BossBlt_4_L_BltModel type,
        /// so the body matches the left-side one.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(G1_BossBlt_4_R _blt, G1_BossBlt_4_L_BltModel _model, 
            Vector2 _pos, bool[] _IsStorm, int i, System.Collections.Generic.List<Vector2> _listP, float _dist)
        {
            if (_model.Pos[i].X != 9999)
            {
                distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);

                if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_model.Pos[i]);
                    _IsStorm[i] = true;
                }
            }
        }
        /// <summary>
        /// Uses only the last position of blt1.model01; blt2 and the other models are not examined
        /// here.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt1.model01.Pos[blt1.model01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }
    }
    /// <summary>
    /// Wraps one G1_BossBlt_5_L pattern of thirty-nine models, m01 to m39, each with a flag array
    /// from IsStorm01 to IsStorm39.
    /// </summary>
    public class Blt3_1 : BltBase, IBlt
    {
        /// <summary>中心から左、右に散る</summary>
        public G1_BossBlt_5_L blt1 = new G1_BossBlt_5_L();
        public Blt3_1() { }

        #region IBlt メンバ
        public void Init()
        {
            BaseInit();
            this.blt1.Init();
        }
        /// <summary>
        /// Same frame order as Blt1_1.Draw, with a single pattern.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // bltが終了していたらすぐ抜け
            if (IsOver) return;

            if (_isHp0)
            {
                if (storm.IsLoadPos == false)
                {
                    // アップデートが終わっていないときは弾の位置を設定
                    this.Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // アップデートが終わったらストームを描画
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                // 弾の寿命カウンタを進める
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                // ストームの寿命カウンタを進める
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                this.Draw_NoHp0_IsLastOutScreen();
            }

            //--------------------------------------------------
            // レインボーチャージ時の衝突時レーザー位置ログ記録
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                this.Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            //--------------------------------------------------
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                // Only one Draw_Boss call is gated by the bullet counter here, unlike the two in
                // Blt2.
                this.blt1.Draw_Boss(_enyPos, _isHp0);
            }

            // 弾の寿命カウンタが生存時間を超えていたら
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;

            // ストームの寿命カウンタが生存時間を超えていたら
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        #endregion

        /// <summary>
        /// The loop count comes from m01's Pos length, so all 39 models and flag arrays need at
        /// least that many entries. With 8 positions per model, a pass makes up to 312 tests.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            // Only m01 is tested for a null Pos; the other models are expected to be set.
            if (this.blt1 == null) return;
            if (this.blt1.m01.Pos == null) return;
            for (int j = 0; j < this.blt1.m01.Pos.Length; j++)
            {
                Vector2 v2 = this.blt1.m01.Pos[j];
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m01, _pos, this.blt1.IsStorm01, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m02, _pos, this.blt1.IsStorm02, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m03, _pos, this.blt1.IsStorm03, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m04, _pos, this.blt1.IsStorm04, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m05, _pos, this.blt1.IsStorm05, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m06, _pos, this.blt1.IsStorm06, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m07, _pos, this.blt1.IsStorm07, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m08, _pos, this.blt1.IsStorm08, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m09, _pos, this.blt1.IsStorm09, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m10, _pos, this.blt1.IsStorm10, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m11, _pos, this.blt1.IsStorm11, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m12, _pos, this.blt1.IsStorm12, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m13, _pos, this.blt1.IsStorm13, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m14, _pos, this.blt1.IsStorm14, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m15, _pos, this.blt1.IsStorm15, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m16, _pos, this.blt1.IsStorm16, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m17, _pos, this.blt1.IsStorm17, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m18, _pos, this.blt1.IsStorm18, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m19, _pos, this.blt1.IsStorm19, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m20, _pos, this.blt1.IsStorm20, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m21, _pos, this.blt1.IsStorm21, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m22, _pos, this.blt1.IsStorm22, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m23, _pos, this.blt1.IsStorm23, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m24, _pos, this.blt1.IsStorm24, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m25, _pos, this.blt1.IsStorm25, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m26, _pos, this.blt1.IsStorm26, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m27, _pos, this.blt1.IsStorm27, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m28, _pos, this.blt1.IsStorm28, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m29, _pos, this.blt1.IsStorm29, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m30, _pos, this.blt1.IsStorm30, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m31, _pos, this.blt1.IsStorm31, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m32, _pos, this.blt1.IsStorm32, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m33, _pos, this.blt1.IsStorm33, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m34, _pos, this.blt1.IsStorm34, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m35, _pos, this.blt1.IsStorm35, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m36, _pos, this.blt1.IsStorm36, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m37, _pos, this.blt1.IsStorm37, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m38, _pos, this.blt1.IsStorm38, j, _listP, _dist);
                // Within one j, hits are appended in model order m01 to m39, so _listP is grouped
                // by index first and by model second.
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m39, _pos, this.blt1.IsStorm39, j, _listP, _dist);
            }
        }

        /// <summary>
        /// Same rule as the Blt2 helpers; _blt only picks this overload for G1_BossBlt_5_L, and the
        /// models are G1_BossBlt_4_L_BltModel here too.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(G1_BossBlt_5_L _blt, G1_BossBlt_4_L_BltModel _model,
            Vector2 _pos, bool[] _IsStorm, int i, System.Collections.Generic.List<Vector2> _listP, float _dist)
        {
            if (_model.Pos[i].X != 9999)
            {
                distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);

                if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_model.Pos[i]);
                    _IsStorm[i] = true;
                }
            }
        }
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Last position of m01 alone; for an 8-entry Pos that is m01.Pos[7].
            V2Temp = blt1.m01.Pos[blt1.m01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
