/*
 * Controls a boss bullet pattern laid out as groups in blt.list, each holding an array m of
 * bullets with a position p and an IsStorm flag. The constructor's speeds go to the inner object.
 * While the boss lives, the final bullet of the final group is passed to IsLastChk. After HP hits
 * zero, bullets near the boss are gathered once, storm and breakFA are drawn, and two counters run
 * until either limit sets IsOver. During the player's bomb field, bullets near the player are
 * gathered as well.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt02_1 {
    using Microsoft.Xna.Framework;
    using AldeRen;
    using System.Collections.Generic;

    public class Blt2_LToRs : BltBase, IBlt {
        public Blt.P2_Blt02_1.Blt2_LToRs blt;
        /// <summary>
        /// These hold the indices of the final group and of its final bullet.
        /// </summary>
        private int tmpX, tmpY;
        public Blt2_LToRs(float _spdX, float _spdY) {
            blt = new Blt.P2_Blt02_1.Blt2_LToRs(_spdX, _spdY);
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
                // Counting begins on the gathering frame. For example, TElps of 30 against a limit
                // of 100 reads 30, 60, 90, 120 and stops the pattern at 120.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += MovTimeHlp.TElps;
            } else Draw_NoHp0_IsLastOutScreen();
            // 能量弹
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP) {
            if (blt == null) return;
            if (blt.list == null) return;
            // Walks every group and every bullet, ignoring any whose p.X is 9999f. Because the
            // IsStorm flag is set on a match, no bullet enters the storm list or the bomb list
            // twice.
            for (int e = 0; e < blt.list.Length; e++)
                for (int i = 0; i < blt.list[e].m.Length; i++)
                    if (blt.list[e].m[i].p.X != 9999f) {
                        distX = MathHelper.Distance(blt.list[e].m[i].p.X, _pos.X);
                        distY = MathHelper.Distance(blt.list[e].m[i].p.Y, _pos.Y);
                        if (!blt.list[e].m[i].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist)) {
                            _listP.Add(blt.list[e].m[i].p);
                            blt.list[e].m[i].IsStorm = true;
                        }
                    }
        }

        private void Draw_NoHp0_IsLastOutScreen() {
            if (blt == null) return;
            if (blt.list == null) return;
            tmpX = blt.list.Length - 1; // 长
            // For 3 groups of 20 bullets, this picks list[2].m[19].
            tmpY = blt.list[tmpX].m.Length - 1; // 宽
            if (blt.list[tmpX].m[tmpY] == null) return;
            if (blt.list[tmpX].m[tmpY].p.X == 9999f) return;
            IsLastChk(blt.list[tmpX].m[tmpY].p);
        }
    }
}
