/*
 * B4_1 and B4_2 drive patterns made of a main array P plus two small-bullet grids, P_Small1 and
 * P_Small2, with the same call flow as the B3 controllers. After IsOver, Draw returns at once. At
 * HP zero, one sweep around the boss fills storm.StormPos, and later calls draw storm and breakFA
 * under two timers. Otherwise the last cell of P_Small1 decides the end through
 * ChkLastOutScreen.Chk300. A bomb defense field that reports as begun sweeps bullets near the
 * player into storm.BombPos. Each array has its own flag array, so no bullet gives two gems.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4L.B1.Ctrl {
    /// <summary>
    /// 正真正銘（仮） [4_A,B]
    /// </summary>
    public class B4_1 : BltBase, IBlt {

        /// <summary>
        /// Holds P with its P_Storm flags, plus P_Small1 and P_Small2 with p_Small1_Storm and
        /// p_Small2_Storm. Every sweep reads these arrays and marks the flags.
        /// </summary>
        RalriNix._06_Eny._4Boss.G4L.B1.Blt.B4_1 blt;

        public B4_1(int _count) {
            blt = new Blt.B4_1(_count);
        }

        public void Init() {
            BaseInit();
            blt.Init();
        }

        int tmpI, tmpJ;
        /// <summary>
        /// Same order as the B3 controllers: return on IsOver, then HP-zero storm handling and
        /// timers or the last-cell check, then the bomb sweep, the pattern draw and the limit
        /// checks.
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
                // Example: a timer one TElps below its limit reaches it here, so in this same call
                // blt.Draw is skipped and IsOver is set.
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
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
        void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP) {
            // Only the three position arrays are null-checked. The flag arrays P_Storm,
            // p_Small1_Storm and p_Small2_Storm must already exist and be at least as large as the
            // arrays they mark.
            if (blt.P == null) return;
            if (blt.P_Small1 == null) return;
            if (blt.P_Small2 == null) return;
            for (int i = 0; i < blt.P.Length; i++) {
                // Main bullets whose X equals 9999f are skipped without a distance test.
                if (blt.P[i].X == 9999f) continue;
                distX = MathHelper.Distance(blt.P[i].X, _p.X);
                distY = MathHelper.Distance(blt.P[i].Y, _p.Y);
                if (!blt.P_Storm[i] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                    _listP.Add(blt.P[i]);
                    blt.P_Storm[i] = true;
                    Game1.score.AddGem(1);
                }
            }
            // Small bullets in both grids count only when IsInStorm accepts them against _dist.
            // Each one in range adds one gem and is marked, so a later sweep skips it.
            for (int i = 0; i < blt.P_Small1.GetLength(0); i++) {
                // Both small grids are walked with P_Small1's bounds, so P_Small2 and both small
                // flag grids must be at least that large in each dimension.
                for (int j = 0; j < blt.P_Small1.GetLength(1); j++) {
                    if (blt.P_Small1[i, j].X != 9999f) {
                        distX = MathHelper.Distance(blt.P_Small1[i, j].X, _p.X);
                        distY = MathHelper.Distance(blt.P_Small1[i, j].Y, _p.Y);
                        if (!blt.p_Small1_Storm[i, j] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                            _listP.Add(blt.P_Small1[i, j]);
                            blt.p_Small1_Storm[i, j] = true;
                            Game1.score.AddGem(1);
                        }
                    }
                    // A P_Small2 cell is tested on its own, apart from the P_Small1 cell at the
                    // same index, so one [i, j] can give two gems.
                    if (blt.P_Small2[i, j].X != 9999f) {
                        distX = MathHelper.Distance(blt.P_Small2[i, j].X, _p.X);
                        distY = MathHelper.Distance(blt.P_Small2[i, j].Y, _p.Y);
                        if (!blt.p_Small2_Storm[i, j] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                            _listP.Add(blt.P_Small2[i, j]);
                            blt.p_Small2_Storm[i, j] = true;
                            Game1.score.AddGem(1);
                        }
                    }
                }
            }
        }
        void Draw_NoHp0_IsLastOutScreen() {
            if (blt.P == null) return;
            if (blt.P_Small1 == null) return;
            // Reads the last cell of P_Small1, for example [2, 4] in a 3 by 5 grid. The main array
            // P is not consulted here.
            tmpI = blt.P_Small1.GetLength(0) - 1;
            tmpJ = blt.P_Small1.GetLength(1) - 1;
            if (blt.P_Small1[tmpI, tmpJ].X != 9999f) {
                // Inside this branch the condition already holds, so IsLastSend is set to true;
                // Chk300 then decides IsOver from that cell's position.
                IsLastSend = blt.P_Small1[tmpI, tmpJ].X != 9999f;
                IsOver = ChkLastOutScreen.Chk300(blt.P_Small1[tmpI, tmpJ]);
            }
        }

    }


    /// <summary>
    /// 大行進         
    /// </summary>
    public class B4_2 : BltBase, IBlt {

        /// <summary>
        /// Same controller flow as B4_1, here for the Blt.B4_2 pattern with the same three arrays.
        /// </summary>
        RalriNix._06_Eny._4Boss.G4L.B1.Blt.B4_2 blt;

        public B4_2(int _count) {
            blt = new Blt.B4_2(_count);
        }

        public void Init() {
            BaseInit();
            blt.Init();
        }

        int tmpI, tmpJ;
        /// <summary>
        /// With HP remaining, the timers stay still and only the Chk300 check on P_Small1 can end
        /// the pattern.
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
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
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
        /// Main bullets and small bullets in both grids are range-checked against _dist; a marked
        /// bullet is skipped.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP) {
            // As in B4_1, only the position arrays are checked for null before the sweep.
            if (blt.P == null) return;
            if (blt.P_Small1 == null) return;
            if (blt.P_Small2 == null) return;
            for (int i = 0; i < blt.P.Length; i++) {
                if (blt.P[i].X == 9999f) continue;
                distX = MathHelper.Distance(blt.P[i].X, _p.X);
                distY = MathHelper.Distance(blt.P[i].Y, _p.Y);
                if (!blt.P_Storm[i] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                    _listP.Add(blt.P[i]);
                    blt.P_Storm[i] = true;
                    Game1.score.AddGem(1);
                }
            }
            // P_Small1's dimensions bound both small grids and their flags.
            for (int i = 0; i < blt.P_Small1.GetLength(0); i++) {
                for (int j = 0; j < blt.P_Small1.GetLength(1); j++) {
                    if (blt.P_Small1[i, j].X != 9999f) {
                        distX = MathHelper.Distance(blt.P_Small1[i, j].X, _p.X);
                        distY = MathHelper.Distance(blt.P_Small1[i, j].Y, _p.Y);
                        if (!blt.p_Small1_Storm[i, j] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                            _listP.Add(blt.P_Small1[i, j]);
                            blt.p_Small1_Storm[i, j] = true;
                            Game1.score.AddGem(1);
                        }
                    }
                    if (blt.P_Small2[i, j].X != 9999f) {
                        distX = MathHelper.Distance(blt.P_Small2[i, j].X, _p.X);
                        distY = MathHelper.Distance(blt.P_Small2[i, j].Y, _p.Y);
                        if (!blt.p_Small2_Storm[i, j] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                            _listP.Add(blt.P_Small2[i, j]);
                            blt.p_Small2_Storm[i, j] = true;
                            Game1.score.AddGem(1);
                        }
                    }
                }
            }
        }
        void Draw_NoHp0_IsLastOutScreen() {
            if (blt.P == null) return;
            if (blt.P_Small1 == null) return;
            // For a 4 by 6 P_Small1 this reads cell [3, 5]; both dimensions must be at least one.
            tmpI = blt.P_Small1.GetLength(0) - 1;
            tmpJ = blt.P_Small1.GetLength(1) - 1;
            if (blt.P_Small1[tmpI, tmpJ].X != 9999f) {
                // Within this branch IsLastSend is set to true, and Chk300 on the same cell then
                // decides IsOver.
                IsLastSend = blt.P_Small1[tmpI, tmpJ].X != 9999f;
                IsOver = ChkLastOutScreen.Chk300(blt.P_Small1[tmpI, tmpJ]);
            }
        }
    }
}
