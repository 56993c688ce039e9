/*
 * Runs one boss bullet pattern each frame. While the boss lives, it passes the bottom-right cell
 * of the two-dimensional V2Pos grid to IsLastChk. Once HP is zero, it gathers bullets that
 * IsOutScr.IsInStorm places within Game1.Storm_Big of the boss into storm positions, draws storm
 * and breakFA, and advances two counters by MovTimeHlp.TElps until either limit sets IsOver. The
 * per-cell IsStorm flag keeps any bullet from being gathered twice.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt00 {
    using Microsoft.Xna.Framework;
    using AldeRen;
    using System.Collections.Generic;

    public class Blt : BltBase, IBlt {
        public global::RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P2_Blt00.Blt blt = new global::RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P2_Blt00.Blt();
        public Blt() {
        }

        public void Init() {
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0) {
            if (IsOver) return;
            if (_isHp0) {
                // Positions are gathered only once, because IsLoadPos is set afterwards, so storm
                // and breakFA start drawing on the next frame.
                if (!storm.IsLoadPos) {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                } else {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                // Both counters also advance on the gathering frame. Example: a limit of 100 with
                // TElps of 30 gives 30, 60, 90, 120, and on the 120 frame blt.Draw is skipped and
                // IsOver is set.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            } else Draw_NoHp0_IsLastOutScreen();

            // 能量弹
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Cells whose X is 9999f are skipped. A cell judged in range is added to _listP and
        /// flagged, so neither the HP-zero scan nor the bomb-field scan adds it again.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP) {
            if (blt == null) return;
            if (blt.V2Pos == null) return;
            for (int e = 0; e < blt.V2Pos.GetLength(0); e++)
                for (int i = 0; i < blt.V2Pos.GetLength(1); i++)
                    if (blt.V2Pos != null)
                        if (blt.V2Pos[e, i].X != 9999f) {
                            distX = MathHelper.Distance(blt.V2Pos[e, i].X, _pos.X);
                            distY = MathHelper.Distance(blt.V2Pos[e, i].Y, _pos.Y);
                            if (!blt.IsStorm[e, i] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                                _listP.Add(blt.V2Pos[e, i]);
                                blt.IsStorm[e, i] = true;
                            }
                        }
        }

        private void Draw_NoHp0_IsLastOutScreen() {
            // The last bullet is the cell at [rows-1, cols-1], for example [3, 9] in a 4 by 10
            // grid.
            V2Temp = blt.V2Pos[blt.V2Pos.GetLength(0) - 1, blt.V2Pos.GetLength(1) - 1];
            IsLastChk(V2Temp);
        }
    }
}
