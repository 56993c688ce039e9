/*
 * Controls a one-bullet boss pattern whose inner object receives the X and Y speeds given to the
 * constructor. While the boss lives, the position of its single bullet m[0] goes to IsLastChk.
 * After HP reaches zero, that bullet is tested once against the boss for storm positions, storm
 * and breakFA are drawn, and either of two timers reaching its limit sets IsOver. During the
 * player's bomb field, the same bullet is tested against the player.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1 {
    using Microsoft.Xna.Framework;
    using AldeRen;
    using System.Collections.Generic;

    public class Blt1_RToL : BltBase, IBlt {
        public Blt.P2_Blt02_1.Blt1_RToL blt;
        /// <summary>
        /// The speeds are forwarded unchanged to the inner bullet object.
        /// </summary>
        public Blt1_RToL(float _spdX, float _spdY) {
            blt = new Blt.P2_Blt02_1.Blt1_RToL(_spdX, _spdY);
        }

        public void Init() {
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0) {
            if (IsOver) return;
            if (_isHp0) {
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
                // Both timers start on the testing frame, and whichever reaches its limit first
                // ends the pattern.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += MovTimeHlp.TElps;
            } else Draw_NoHp0_IsLastOutScreen();
            // 能量弹
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Returns early when the bullet is missing or its X is 9999f. A hit adds the position only
        /// once, since IsStorm then blocks every later test.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP) {
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;
            distX = MathHelper.Distance(blt.m[0].p.X, _pos.X);
            distY = MathHelper.Distance(blt.m[0].p.Y, _pos.Y);
            if (!blt.m[0].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist)) {
                _listP.Add(blt.m[0].p);
                blt.m[0].IsStorm = true;
            }
        }

        /// <summary>
        /// The same guards apply as for the storm test, so IsLastChk never receives a position
        /// whose X is 9999f.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen() {
            if (blt == null) return;
            if (blt.m == null) return;
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;
            IsLastChk(blt.m[0].p);
        }
    }
}
