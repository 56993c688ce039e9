/*
 * Emits 60 groups of paired diamond bullets from the boss. One bullet of each pair turns with an
 * increasing direction index and the other with a decreasing one, and each bullet speeds up as its
 * own timer grows. Init clears the flags and sets the sentinel positions and start angles. Draw
 * releases, moves and draws the bullets, and raises IsNextWave 3 units of TElps after the first
 * bullet launches. It sets IsOver once the last bullet launches and Chk300 reports its position,
 * after which Draw does nothing.
 */
namespace RalriNix._01_BltCtrl_1.OldGrp2 {
    using RalriNix;
    using AldeRen;
    using Microsoft.Xna.Framework;
    using System;

    public class Blt16_1 {
        public bool IsOver;
        private float IsNextWave_Time;
        private const float IsNextWave_TimeLmt = 3f;
        public bool IsNextWave;
        private const float itv = 8f;
        private const float spdPrm = 310f;
        private const int spdRoPrm = 300;
        private const int BGNum = 60;
        private const int BNum = 50;
        private const int perRadius = 60;
        /// <summary>
        /// fTimes[i, j] is both bullet j's speed and, for j = 0, the release clock of group i.
        /// </summary>
        private float[,] fTimes = new float[BGNum, BNum];
        private float[,] fRo1 = new float[BGNum, BNum];
        public Vector2[,] Pos1 = new Vector2[BGNum, BNum];
        /// <summary>
        /// Public flags: a set flag makes Draw skip that bullet. Init replaces both arrays with
        /// fresh all-false ones.
        /// </summary>
        public bool[,] IsStorm1 = new bool[BGNum, BNum];
        private float[,] fRo2 = new float[BGNum, BNum];
        public Vector2[,] Pos2 = new Vector2[BGNum, BNum];
        public bool[,] IsStorm2 = new bool[BGNum, BNum];
        private int tempRo;
        private float fTempRo;

        public void Init() {
            this.IsOver = false;
            this.IsNextWave = false;
            this.IsNextWave_Time = 0f;
            this.IsStorm1 = new bool[BGNum, BNum];
            this.IsStorm2 = new bool[BGNum, BNum];
            for (int i = 0; i < BGNum; i++) {
                for (int j = 0; j < BNum; j++) {
                    this.fTimes[i, j] = 0f;
                    // Groups start 60 index steps apart, so the 60 groups span the full 0–3599
                    // range.
                    this.fRo1[i, j] = i * 60;
                    this.Pos1[i, j].X = 9999f;
                    this.fRo2[i, j] = i * 60;
                    this.Pos2[i, j].X = 9999f;
                }
            }
        }

        private void DrawBlt1(Vector2 _pos, int _BG, int _B) {
            // The heading changes on every call, so the paths curve. It wraps to 0 at 3600.
            this.fRo1[_BG, _B] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * spdRoPrm;
            if (this.fRo1[_BG, _B] >= 3600f) {
                this.fRo1[_BG, _B] = 0f;
            }
            // Convert.ToInt32 rounds to nearest, so a value such as 3599.6 gives 3600, which is
            // then mapped to index 0.
            this.tempRo = Convert.ToInt32(this.fRo1[_BG, _B]);
            if (this.tempRo == 3600) {
                this.tempRo = 0;
            }
            if (this.Pos1[_BG, _B].X == 9999f) {
                this.Pos1[_BG, _B].X = Game1.BossPtc.FBossPosX;
                this.Pos1[_BG, _B].Y = Game1.BossPtc.FBossPosY;
            }
            // The step is direction × fTimes × TElps, so the bullet speeds up as fTimes grows.
            this.Pos1[_BG, _B].X += (AldeRen.Cir.c3600.x[this.tempRo] * this.fTimes[_BG, _B]) * MovTimeHlp.TElps;
            this.Pos1[_BG, _B].Y += (AldeRen.Cir.c3600.y[this.tempRo] * this.fTimes[_BG, _B]) * MovTimeHlp.TElps;
            this.fTempRo = -(AldeRen.Cir.c3600.ro[this.tempRo] + AldeRen.Cir.c0360.ro[90]);
            Game1.Ctt.c.draw菱形紫(this.Pos1[_BG, _B], this.fTempRo, Game1.sbBltA);
            Game1.coll._04x04_ForBraver(this.Pos1[_BG, _B]);
        }

        private void DrawBlt2(Vector2 _pos, int _BG, int _B) {
            this.fRo2[_BG, _B] -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * spdRoPrm;
            // The counter-rotating twin counts down and wraps to 3600, and 3600 is then read as
            // index 0.
            if (this.fRo2[_BG, _B] <= 0f) {
                this.fRo2[_BG, _B] = 3600f;
            }
            this.tempRo = Convert.ToInt32(this.fRo2[_BG, _B]);
            if (this.tempRo == 3600) {
                this.tempRo = 0;
            }
            if (this.Pos2[_BG, _B].X == 9999f) {
                this.Pos2[_BG, _B].X = Game1.BossPtc.FBossPosX;
                this.Pos2[_BG, _B].Y = Game1.BossPtc.FBossPosY;
            }
            this.Pos2[_BG, _B].X += (AldeRen.Cir.c3600.x[this.tempRo] * this.fTimes[_BG, _B]) * MovTimeHlp.TElps;
            this.Pos2[_BG, _B].Y += (AldeRen.Cir.c3600.y[this.tempRo] * this.fTimes[_BG, _B]) * MovTimeHlp.TElps;
            this.fTempRo = -(AldeRen.Cir.c3600.ro[this.tempRo] + AldeRen.Cir.c0360.ro[90]);
            Game1.Ctt.c.draw菱形紫(this.Pos2[_BG, _B], this.fTempRo, Game1.sbBltA);
            Game1.coll._04x04_ForBraver(this.Pos2[_BG, _B]);
        }

        public void Draw(Vector2 _pos, bool _isHp0) {
            if (!this.IsOver) {
                for (int i = 0; i < BGNum; i++) {
                    for (int j = 0; j < BNum; j++) {
                        // Bullet j of group i joins once fTimes[i, 0] reaches 8 × j. At 310 ×
                        // Cfg.ItvPlus / Res.W per call, j = 49 needs that ratio to sum to 392 /
                        // 310, about 1.26.
                        if (this.fTimes[i, 0] >= (j * itv)) {
                            // While _isHp0 is set, speeds and release clocks stop growing, but
                            // released bullets still move at their current speed.
                            if (!_isHp0) {
                                this.fTimes[i, j] += (Cfg.ItvPlus / Res.W) * spdPrm;
                            }
                            if (!this.IsStorm1[i, j]) {
                                this.DrawBlt1(_pos, i, j);
                            }
                            if (!this.IsStorm2[i, j]) {
                                this.DrawBlt2(_pos, i, j);
                            }
                        }
                    }
                }
                // Pos1[0, 0] leaves the sentinel on its first draw, which starts the next-wave
                // timer.
                if ((this.Pos1 != null) && (this.Pos1[0, 0].X != 9999f)) {
                    this.IsNextWave_Time += MovTimeHlp.TElps;
                    if (this.IsNextWave_Time > IsNextWave_TimeLmt) {
                        this.IsNextWave = true;
                    }
                }
                // [59, 49] is the last group and bullet; the wave ends only after it has launched
                // and Chk300 reports its position.
                if ((this.Pos1 != null) && (this.Pos1[59, 49].X != 9999f)) {
                    if (IsOutScr.Chk300(this.Pos1[59, 49])) {
                        this.IsOver = true;
                    }
                }
            }
        }
    }
}
