/*
 * Six controllers, B3_1 to B3_6, each wrap the Blt pattern of the same name and run the same logic
 * on each Draw call. While HP remains, only the last cell of the pattern's P grid decides IsOver.
 * Once HP is gone, a one-time sweep gathers bullets near _p into storm.StormPos and awards gems.
 * Later calls draw storm and breakFA while two inherited timers run up to their BltBase limits. A
 * bomb defense field that reports as begun also sweeps bullets near the player into storm.BombPos.
 * The shared P_IsStorm flags keep any bullet from being gathered twice.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4L.B1.Ctrl {
    /// <summary>
    /// 一心不乱
    /// </summary>
    public class B3_1 : BltBase, IBlt {

        /// <summary>
        /// Pattern object whose P grid and P_IsStorm flags are read by both sweeps and the last-out
        /// check. It is created in the constructor and reset again by Init.
        /// </summary>
        RalriNix._06_Eny._4Boss.G4L.B1.Blt.B3_1 blt;

        /// <summary>
        /// Forwards the pattern's own flag; this controller never computes or changes it.
        /// </summary>
        public bool IsLastOutScr { get { return blt.IsLastOutScr; } }

        /// <summary>
        /// _count goes unchanged to the pattern constructor; the controller keeps no copy of it.
        /// </summary>
        public B3_1(int _count) {
            blt = new Blt.B3_1(_count);
        }

        public void Init() {
            BaseInit();
            blt.Init();
        }

        /// <summary>
        /// Scratch indices for the last grid cell. Draw_NoHp0_IsLastOutScreen rewrites them on
        /// every call, so they carry nothing between calls.
        /// </summary>
        int tmpI, tmpJ;
        public void Draw(Vector2 _p, bool _isHp0) {
            // Once IsOver is true, nothing below runs: the pattern, storm, breakFA and both timers
            // all stop advancing.
            if (IsOver) return;
            if (_isHp0) {
                // storm.IsLoadPos makes the big sweep happen only once. The first HP-zero call
                // gathers bullets within Game1.Storm_Big of _p, hands storm.StormPos to breakFA
                // and sets the flag. Later calls only draw, so bullets that come into range
                // afterwards are not gathered by this branch.
                if (!storm.IsLoadPos) {
                    Draw_Hp0_StormColl(_p, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else {
                    // Storm and breakFA stop drawing as soon as the storm timer reaches its limit,
                    // which also sets IsOver at the end of this same call.
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt) {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                // Each timer grows by MovTimeHlp.TElps only while it is below its limit, so it
                // stops at the first value at or past that limit. Example: a timer one TElps below
                // its limit reaches it here, and the checks at the end of Draw then set IsOver in
                // the same call.
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else {
                // With HP remaining, neither timer moves, so only this last-cell check can end the
                // pattern.
                Draw_NoHp0_IsLastOutScreen();
            }
            // This runs whether or not HP is gone, so the bomb field can gather bullets on every
            // call where it reports as begun. It uses the smaller Game1.Storm_Small radius around
            // the player's PReal and fills storm.BombPos instead of StormPos.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // This test comes after the timers are updated, so the pattern is not drawn in the
            // call where the bullet timer reaches its limit.
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                blt.Draw(_p, _isHp0);
            // Either timer at its limit ends the controller. The first one to get there decides,
            // and after that the early return at the top of Draw takes over.
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        /// <summary>
        /// Adds every bullet within _dist of _p to _listP, marks it in P_IsStorm and awards one gem
        /// for each. A bullet already marked is skipped on later calls.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP) {
            // Both arrays must exist, or no bullet is gathered and no gem is given. P_IsStorm is
            // indexed with P's bounds, so it must be at least P's size in both dimensions.
            if (blt.P == null) return;
            if (blt.P_IsStorm == null) return;
            for (int i = 0; i < blt.P.GetLength(0); i++) {
                for (int j = 0; j < blt.P.GetLength(1); j++) {
                    // A cell whose X equals 9999f is skipped before any distance is taken, so it
                    // never joins a list or gives a gem.
                    if (blt.P[i, j].X == 9999f) continue;
                    // distX and distY are per-axis absolute differences, kept in inherited fields.
                    // IsOutScr.IsInStorm compares them against _dist to decide whether the bullet
                    // is in range.
                    distX = MathHelper.Distance(blt.P[i, j].X, _p.X);
                    distY = MathHelper.Distance(blt.P[i, j].Y, _p.Y);
                    // Both the HP-zero sweep and the bomb sweep test and set the same P_IsStorm
                    // flags. A bullet taken by the bomb earlier is therefore not gathered again
                    // when HP reaches zero, and the reverse.
                    if (!blt.P_IsStorm[i, j] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.P[i, j]);
                        blt.P_IsStorm[i, j] = true;
                        // One AddGem(1) call per newly gathered bullet; a sweep that gathers 12
                        // bullets makes 12 calls and adds 12 gems.
                        Game1.score.AddGem(1);
                    }
                }
            }
        }
        void Draw_NoHp0_IsLastOutScreen() {
            if (blt.P == null) return;
            if (blt.P_IsStorm == null) return;
            // Picks the grid's last cell, [rows-1, cols-1]; for a 4 by 8 grid that is [3, 7]. Both
            // dimensions must be at least one.
            tmpI = blt.P.GetLength(0) - 1;
            tmpJ = blt.P.GetLength(1) - 1;
            // Only after that cell's X differs from 9999f does ChkLastOutScreen.Chk500 decide
            // IsOver from its position. The result is assigned directly, so false keeps the
            // controller running.
            if (blt.P[tmpI, tmpJ].X != 9999f)
                IsOver = ChkLastOutScreen.Chk500(blt.P[tmpI, tmpJ]);
        }
    }


    /// <summary>
    /// 不動明王     
    /// </summary>
    public class B3_2 : BltBase, IBlt {
        /// <summary>
        /// Runs the same flow as B3_1 for Blt.B3_2. Both sweeps and the last-out check read this
        /// object's P grid and P_IsStorm flags.
        /// </summary>
        RalriNix._06_Eny._4Boss.G4L.B1.Blt.B3_2 blt;

        public bool IsLastOutScr { get { return blt.IsLastOutScr; } }

        public B3_2(int _count) {
            blt = new Blt.B3_2(_count);
        }

        public void Init() {
            BaseInit();
            blt.Init();
        }

        int tmpI, tmpJ;
        /// <summary>
        /// Same order as B3_1 on each call: return on IsOver, then the HP-zero storm or the
        /// last-cell check, then the bomb sweep, the pattern draw and the two timer limits.
        /// </summary>
        public void Draw(Vector2 _p, bool _isHp0) {
            if (IsOver) return;
            if (_isHp0) {
                if (!storm.IsLoadPos) {
                    Draw_Hp0_StormColl(_p, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else {
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt) {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else {
                Draw_NoHp0_IsLastOutScreen();
            }
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                blt.Draw(_p, _isHp0);
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        /// <summary>
        /// Testing the flag before adding keeps a bullet already taken by the other sweep from
        /// adding a second gem.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP) {
            if (blt.P == null) return;
            if (blt.P_IsStorm == null) return;
            for (int i = 0; i < blt.P.GetLength(0); i++) {
                for (int j = 0; j < blt.P.GetLength(1); j++) {
                    if (blt.P[i, j].X == 9999f) continue;
                    distX = MathHelper.Distance(blt.P[i, j].X, _p.X);
                    distY = MathHelper.Distance(blt.P[i, j].Y, _p.Y);
                    if (!blt.P_IsStorm[i, j] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.P[i, j]);
                        blt.P_IsStorm[i, j] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }
        }
        void Draw_NoHp0_IsLastOutScreen() {
            if (blt.P == null) return;
            if (blt.P_IsStorm == null) return;
            // Last cell [rows-1, cols-1] of P; Chk500 decides IsOver only once that cell's X
            // differs from 9999f.
            tmpI = blt.P.GetLength(0) - 1;
            tmpJ = blt.P.GetLength(1) - 1;
            if (blt.P[tmpI, tmpJ].X != 9999f)
                IsOver = ChkLastOutScreen.Chk500(blt.P[tmpI, tmpJ]);
        }
    }


    /// <summary>
     /// 一刀両断     
     /// </summary>
    public class B3_3 : BltBase, IBlt {
        /// <summary>
        /// Same controller flow as B3_1, here for the Blt.B3_3 pattern and its P grid.
        /// </summary>
        RalriNix._06_Eny._4Boss.G4L.B1.Blt.B3_3 blt;

        public bool IsLastOutScr { get { return blt.IsLastOutScr; } }

        public B3_3(int _count) {
            blt = new Blt.B3_3(_count);
        }

        public void Init() {
            BaseInit();
            blt.Init();
        }

        int tmpI, tmpJ;
        /// <summary>
        /// The HP-zero sweep runs once, guarded by storm.IsLoadPos, while the bomb sweep can repeat
        /// on any call where the field reports as begun.
        /// </summary>
        public void Draw(Vector2 _p, bool _isHp0) {
            if (IsOver) return;
            if (_isHp0) {
                if (!storm.IsLoadPos) {
                    Draw_Hp0_StormColl(_p, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else {
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt) {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else {
                Draw_NoHp0_IsLastOutScreen();
            }
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                blt.Draw(_p, _isHp0);
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        /// <summary>
        /// Cells with X equal to 9999f and already-flagged cells are passed over, so each bullet
        /// gives at most one gem.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP) {
            if (blt.P == null) return;
            if (blt.P_IsStorm == null) return;
            for (int i = 0; i < blt.P.GetLength(0); i++) {
                for (int j = 0; j < blt.P.GetLength(1); j++) {
                    if (blt.P[i, j].X == 9999f) continue;
                    distX = MathHelper.Distance(blt.P[i, j].X, _p.X);
                    distY = MathHelper.Distance(blt.P[i, j].Y, _p.Y);
                    if (!blt.P_IsStorm[i, j] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.P[i, j]);
                        blt.P_IsStorm[i, j] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }
        }
        void Draw_NoHp0_IsLastOutScreen() {
            if (blt.P == null) return;
            if (blt.P_IsStorm == null) return;
            // For a 2 by 6 grid this selects [1, 5]; both dimensions must be non-zero.
            tmpI = blt.P.GetLength(0) - 1;
            tmpJ = blt.P.GetLength(1) - 1;
            if (blt.P[tmpI, tmpJ].X != 9999f)
                IsOver = ChkLastOutScreen.Chk500(blt.P[tmpI, tmpJ]);
        }
    }


    /// <summary>
    /// 四面楚歌
    /// </summary>
    public class B3_4 : BltBase, IBlt {

        /// <summary>
        /// Same controller flow as B3_1, here for the Blt.B3_4 pattern.
        /// </summary>
        RalriNix._06_Eny._4Boss.G4L.B1.Blt.B3_4 blt;

        public bool IsLastOutScr { get { return blt.IsLastOutScr; } }

        public B3_4(int _count) {
            blt = new Blt.B3_4(_count);
        }

        public void Init() {
            BaseInit();
            blt.Init();
        }

        int tmpI, tmpJ;
        /// <summary>
        /// Either timer reaching its BltBase limit sets IsOver, and with HP remaining only Chk500
        /// on the last cell can do it.
        /// </summary>
        public void Draw(Vector2 _p, bool _isHp0) {
            if (IsOver) return;
            if (_isHp0) {
                if (!storm.IsLoadPos) {
                    Draw_Hp0_StormColl(_p, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else {
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt) {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else {
                Draw_NoHp0_IsLastOutScreen();
            }
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                blt.Draw(_p, _isHp0);
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        /// <summary>
        /// Both loops run over P's bounds, which P_IsStorm must match or exceed.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP) {
            if (blt.P == null) return;
            if (blt.P_IsStorm == null) return;
            for (int i = 0; i < blt.P.GetLength(0); i++) {
                for (int j = 0; j < blt.P.GetLength(1); j++) {
                    if (blt.P[i, j].X == 9999f) continue;
                    distX = MathHelper.Distance(blt.P[i, j].X, _p.X);
                    distY = MathHelper.Distance(blt.P[i, j].Y, _p.Y);
                    if (!blt.P_IsStorm[i, j] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.P[i, j]);
                        blt.P_IsStorm[i, j] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }
        }
        void Draw_NoHp0_IsLastOutScreen() {
            if (blt.P == null) return;
            if (blt.P_IsStorm == null) return;
            // Last-cell indices are recomputed on each call from the current grid size.
            tmpI = blt.P.GetLength(0) - 1;
            tmpJ = blt.P.GetLength(1) - 1;
            if (blt.P[tmpI, tmpJ].X != 9999f)
                IsOver = ChkLastOutScreen.Chk500(blt.P[tmpI, tmpJ]);
        }
    }


    /// <summary>
    /// 五光十色
    /// </summary>
    public class B3_5 : BltBase, IBlt {

        /// <summary>
        /// Same controller flow as B3_1, here for the Blt.B3_5 pattern.
        /// </summary>
        RalriNix._06_Eny._4Boss.G4L.B1.Blt.B3_5 blt;

        public bool IsLastOutScr { get { return blt.IsLastOutScr; } }

        public B3_5(int _count) {
            blt = new Blt.B3_5(_count);
        }

        public void Init() {
            BaseInit();
            blt.Init();
        }

        int tmpI, tmpJ;
        /// <summary>
        /// The timers advance only on HP-zero calls, and each one stops once it is at or past its
        /// limit.
        /// </summary>
        public void Draw(Vector2 _p, bool _isHp0) {
            if (IsOver) return;
            if (_isHp0) {
                if (!storm.IsLoadPos) {
                    Draw_Hp0_StormColl(_p, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else {
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt) {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else {
                Draw_NoHp0_IsLastOutScreen();
            }
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                blt.Draw(_p, _isHp0);
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        /// <summary>
        /// A bullet in range is appended to _listP, flagged, and counted as one gem in that order.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP) {
            if (blt.P == null) return;
            if (blt.P_IsStorm == null) return;
            for (int i = 0; i < blt.P.GetLength(0); i++) {
                for (int j = 0; j < blt.P.GetLength(1); j++) {
                    if (blt.P[i, j].X == 9999f) continue;
                    distX = MathHelper.Distance(blt.P[i, j].X, _p.X);
                    distY = MathHelper.Distance(blt.P[i, j].Y, _p.Y);
                    if (!blt.P_IsStorm[i, j] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.P[i, j]);
                        blt.P_IsStorm[i, j] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }
        }
        void Draw_NoHp0_IsLastOutScreen() {
            if (blt.P == null) return;
            if (blt.P_IsStorm == null) return;
            // Chk500 is consulted only after the last cell's X stops being 9999f.
            tmpI = blt.P.GetLength(0) - 1;
            tmpJ = blt.P.GetLength(1) - 1;
            if (blt.P[tmpI, tmpJ].X != 9999f)
                IsOver = ChkLastOutScreen.Chk500(blt.P[tmpI, tmpJ]);
        }
    }


    /// <summary>
    /// 東西南北     
    /// </summary>
    public class B3_6 : BltBase, IBlt {

        /// <summary>
        /// Same controller flow as B3_1, here for the Blt.B3_6 pattern, the last controller in this
        /// group.
        /// </summary>
        RalriNix._06_Eny._4Boss.G4L.B1.Blt.B3_6 blt;

        public bool IsLastOutScr { get { return blt.IsLastOutScr; } }

        public B3_6(int _count) {
            blt = new Blt.B3_6(_count);
        }

        public void Init() {
            BaseInit();
            blt.Init();
        }

        int tmpI, tmpJ;
        /// <summary>
        /// After the call that sets IsOver, this method does nothing more, including timer updates
        /// and drawing.
        /// </summary>
        public void Draw(Vector2 _p, bool _isHp0) {
            if (IsOver) return;
            if (_isHp0) {
                if (!storm.IsLoadPos) {
                    Draw_Hp0_StormColl(_p, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else {
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt) {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else {
                Draw_NoHp0_IsLastOutScreen();
            }
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                blt.Draw(_p, _isHp0);
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        /// <summary>
        /// StormPos is filled by the single HP-zero sweep with radius Storm_Big, and BombPos by
        /// bomb sweeps with radius Storm_Small.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP) {
            if (blt.P == null) return;
            if (blt.P_IsStorm == null) return;
            for (int i = 0; i < blt.P.GetLength(0); i++) {
                for (int j = 0; j < blt.P.GetLength(1); j++) {
                    if (blt.P[i, j].X == 9999f) continue;
                    distX = MathHelper.Distance(blt.P[i, j].X, _p.X);
                    distY = MathHelper.Distance(blt.P[i, j].Y, _p.Y);
                    if (!blt.P_IsStorm[i, j] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.P[i, j]);
                        blt.P_IsStorm[i, j] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }
        }
        void Draw_NoHp0_IsLastOutScreen() {
            if (blt.P == null) return;
            if (blt.P_IsStorm == null) return;
            // Example: for a 5 by 3 grid the check reads cell [4, 2].
            tmpI = blt.P.GetLength(0) - 1;
            tmpJ = blt.P.GetLength(1) - 1;
            if (blt.P[tmpI, tmpJ].X != 9999f)
                IsOver = ChkLastOutScreen.Chk500(blt.P[tmpI, tmpJ]);
        }

    }
}
