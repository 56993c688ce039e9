/*
 * Wraps the inner Blt1 bullet pattern in the same per-frame cycle as the other controllers. While
 * the boss lives, the last-bullet step runs each frame. After HP reaches zero, storm positions are
 * loaded once, storm and breakFA are drawn, and two counters advanced by MovTimeHlp.TElps end the
 * pattern by setting IsOver.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt01 {
    using Microsoft.Xna.Framework;
    using AldeRen;
    using System.Collections.Generic;

    public class Blt1 : BltBase, IBlt {
        public Blt.P2_Blt01.Blt1 blt = new Blt.P2_Blt01.Blt1();
        public Blt1() {
        }

        public void Init() {
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0) {
            if (IsOver) return;
            if (_isHp0) {
                // storm.IsLoadPos makes loading a one-time step, and drawing of storm and breakFA
                // starts the frame after.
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
                // The counters grow even on the loading frame, and the first one to reach its
                // limit sets IsOver below.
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

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP) {
            if (blt == null) {
            }
        }

        private void Draw_NoHp0_IsLastOutScreen() {
            if (blt == null) {
            }
        }
    }
}
