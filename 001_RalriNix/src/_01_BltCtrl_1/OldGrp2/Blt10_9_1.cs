/*
 * Fires four rotating bullet streams of 150 bullets each from the point passed to Draw, and
 * retires each bullet once it leaves the screen. Init puts every position at the 9999 sentinel,
 * marks all bullets drawable and staggers four rotation counters 900 apart. Draw does nothing
 * unless base.isNeedDrawFinal is set. Each call advances the release timer and the counters unless
 * the enemy flag is raised, then runs the MovBullet method of every released, still drawable
 * bullet. That method launches the bullet on its first call with its stream's current heading,
 * then either retires it or moves it, draws it and passes it to Game1.coll._04x04_ForBraver.
 */
namespace RalriNix._01_BltCtrl_1.OldGrp2 {
    using Microsoft.Xna.Framework;

    public class Blt10_9_1 : BaseBlt {
        private const int intBNum = 150;
        private const float itv = 2.9f;
        private const int intSpd = 210;
        private const int intRoSpd = 500;
        /// <summary>
        /// Four counters in the 0–3599 range. At launch, a bullet copies its stream's counter into
        /// the matching intRo array.
        /// </summary>
        private float fRoTimes1;
        private float fRoTimes2;
        private float fRoTimes3;
        private float fRoTimes4;
        private Vector2[] v2Pos1 = new Vector2[intBNum];
        private float[] fRo1 = new float[intBNum];
        private int[] intRo1 = new int[intBNum];
        /// <summary>
        /// Cleared once AldeRen.IsOutScr.Chk100 reports the bullet's position; Draw then stops
        /// calling MovBullet for it. Only Init sets it back.
        /// </summary>
        private bool[] isNeedDraw1 = new bool[intBNum];
        private Vector2[] v2Pos2 = new Vector2[intBNum];
        private float[] fRo2 = new float[intBNum];
        private int[] intRo2 = new int[intBNum];
        private bool[] isNeedDraw2 = new bool[intBNum];
        private Vector2[] v2Pos3 = new Vector2[intBNum];
        private float[] fRo3 = new float[intBNum];
        private int[] intRo3 = new int[intBNum];
        private bool[] isNeedDraw3 = new bool[intBNum];
        private Vector2[] v2Pos4 = new Vector2[intBNum];
        private float[] fRo4 = new float[intBNum];
        private int[] intRo4 = new int[intBNum];
        private bool[] isNeedDraw4 = new bool[intBNum];

        public void Init() {
            base.BaseInit();
            base.fNeedDrawFinalLmt = 4.2f;
            this.fRoTimes1 = 0f;
            this.fRoTimes2 = 900f;
            this.fRoTimes3 = 1800f;
            this.fRoTimes4 = 2700f;
            for (int i = 0; i < intBNum; i++) {
                // Both axes get the sentinel, though the launch test reads only X. Without Init, X
                // would default to 0 and never trigger a launch, and isNeedDraw would be false, so
                // Init must precede Draw.
                this.v2Pos1[i] = new Vector2(9999f, 9999f);
                this.v2Pos2[i] = new Vector2(9999f, 9999f);
                this.v2Pos3[i] = new Vector2(9999f, 9999f);
                this.v2Pos4[i] = new Vector2(9999f, 9999f);
                this.isNeedDraw1[i] = true;
                this.isNeedDraw2[i] = true;
                this.isNeedDraw3[i] = true;
                this.isNeedDraw4[i] = true;
            }
        }

        private void MovBullet1(int i, Vector2 v2APos) {
            // On the first call the bullet starts at the emitter and keeps the counter value as
            // its fixed heading.
            if (this.v2Pos1[i].X == 9999f) {
                this.v2Pos1[i] = v2APos;
                this.fRo1[i] = -(AldeRen.Cir.c3600.ro[(int) this.fRoTimes1] + AldeRen.Cir.c0360.ro[90]);
                this.intRo1[i] = (int) this.fRoTimes1;
            }
            // The screen test runs before the move. A bullet that moves off screen is still drawn
            // once at its new position, then retired on the next call without being drawn.
            if (AldeRen.IsOutScr.Chk100(this.v2Pos1[i])) {
                this.isNeedDraw1[i] = false;
            } else {
                this.v2Pos1[i].X += AldeRen.Cir.c3600.x[this.intRo1[i]] * AldeRen.MovTimeHlp.TElps * intSpd;
                this.v2Pos1[i].Y += AldeRen.Cir.c3600.y[this.intRo1[i]] * AldeRen.MovTimeHlp.TElps * intSpd;
                Game1.Ctt.cShot.DrawBig红(this.v2Pos1[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(this.v2Pos1[i]);
            }
        }

        private void MovBullet2(int i, Vector2 v2APos) {
            if (this.v2Pos2[i].X == 9999f) {
                this.v2Pos2[i] = v2APos;
                this.fRo2[i] = -(AldeRen.Cir.c3600.ro[(int) this.fRoTimes2] + AldeRen.Cir.c0360.ro[90]);
                this.intRo2[i] = (int) this.fRoTimes2;
            }
            if (AldeRen.IsOutScr.Chk100(this.v2Pos2[i])) {
                this.isNeedDraw2[i] = false;
            } else {
                this.v2Pos2[i].X += AldeRen.Cir.c3600.x[this.intRo2[i]] * AldeRen.MovTimeHlp.TElps * intSpd;
                this.v2Pos2[i].Y += AldeRen.Cir.c3600.y[this.intRo2[i]] * AldeRen.MovTimeHlp.TElps * intSpd;
                Game1.Ctt.cShot.DrawBig红(this.v2Pos2[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(this.v2Pos2[i]);
            }
        }

        private void MovBullet3(int i, Vector2 v2APos) {
            if (this.v2Pos3[i].X == 9999f) {
                this.v2Pos3[i] = v2APos;
                this.fRo3[i] = -(AldeRen.Cir.c3600.ro[(int) this.fRoTimes3] + AldeRen.Cir.c0360.ro[90]);
                this.intRo3[i] = (int) this.fRoTimes3;
            }
            if (AldeRen.IsOutScr.Chk100(this.v2Pos3[i])) {
                this.isNeedDraw3[i] = false;
            } else {
                this.v2Pos3[i].X += AldeRen.Cir.c3600.x[this.intRo3[i]] * AldeRen.MovTimeHlp.TElps * intSpd;
                this.v2Pos3[i].Y += AldeRen.Cir.c3600.y[this.intRo3[i]] * AldeRen.MovTimeHlp.TElps * intSpd;
                Game1.Ctt.cShot.DrawBig红(this.v2Pos3[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(this.v2Pos3[i]);
            }
        }

        private void MovBullet4(int i, Vector2 v2APos) {
            if (this.v2Pos4[i].X == 9999f) {
                this.v2Pos4[i] = v2APos;
                this.fRo4[i] = -(AldeRen.Cir.c3600.ro[(int) this.fRoTimes4] + AldeRen.Cir.c0360.ro[90]);
                this.intRo4[i] = (int) this.fRoTimes4;
            }
            if (AldeRen.IsOutScr.Chk100(this.v2Pos4[i])) {
                this.isNeedDraw4[i] = false;
            } else {
                this.v2Pos4[i].X += AldeRen.Cir.c3600.x[this.intRo4[i]] * AldeRen.MovTimeHlp.TElps * intSpd;
                this.v2Pos4[i].Y += AldeRen.Cir.c3600.y[this.intRo4[i]] * AldeRen.MovTimeHlp.TElps * intSpd;
                Game1.Ctt.cShot.DrawBig红(this.v2Pos4[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(this.v2Pos4[i]);
            }
        }

        /// <summary>
        /// isEnyHP0 freezes the release timer and the rotation counters, so no new bullets start
        /// and the spiral stops turning. Bullets already out keep moving.
        /// </summary>
        public void Draw(Vector2 v2APos, bool isEnyHP0) {
            if (base.isNeedDrawFinal) {
                if (!base.isNeedDrawFinalSmall) {
                    // While isNeedDrawFinalSmall is false, FNeedDrawFinal climbs by Cfg.ItvPlus /
                    // AldeRen.Res.W per call until it reaches the 4.2 limit set in Init.
                    if (base.FNeedDrawFinal < base.fNeedDrawFinalLmt) {
                        base.FNeedDrawFinal += Cfg.ItvPlus / AldeRen.Res.W;
                    } else {
                        base.isNeedDrawFinal = true;
                    }
                }
                if (!isEnyHP0) {
                    // The release timer runs on TElps, but the counters below advance by
                    // (Cfg.ItvPlus / Res.W) × 500 per call, so the two follow different clocks.
                    base.fTimes += AldeRen.MovTimeHlp.TElps * 10f;
                    this.fRoTimes1 += (Cfg.ItvPlus / AldeRen.Res.W) * intRoSpd;
                    // Resetting to 0 keeps the int cast at launch within 0–3599.
                    if (this.fRoTimes1 > 3599f) {
                        this.fRoTimes1 = 0f;
                    }
                    this.fRoTimes2 += (Cfg.ItvPlus / AldeRen.Res.W) * intRoSpd;
                    if (this.fRoTimes2 > 3599f) {
                        this.fRoTimes2 = 0f;
                    }
                    this.fRoTimes3 += (Cfg.ItvPlus / AldeRen.Res.W) * intRoSpd;
                    if (this.fRoTimes3 > 3599f) {
                        this.fRoTimes3 = 0f;
                    }
                    this.fRoTimes4 += (Cfg.ItvPlus / AldeRen.Res.W) * intRoSpd;
                    if (this.fRoTimes4 > 3599f) {
                        this.fRoTimes4 = 0f;
                    }
                }
                for (int i = 0; i < intBNum; i++) {
                    // Bullet i starts once fTimes passes 2.9 × i. With fTimes growing 10 per unit
                    // of TElps, bullet 4 waits for fTimes above 11.6, about 1.16 units of TElps,
                    // and bullet 149 waits for 432.1.
                    if (base.fTimes > (i * itv)) {
                        if (this.isNeedDraw1[i]) {
                            this.MovBullet1(i, v2APos);
                        }
                        if (this.isNeedDraw2[i]) {
                            this.MovBullet2(i, v2APos);
                        }
                        if (this.isNeedDraw3[i]) {
                            this.MovBullet3(i, v2APos);
                        }
                        if (this.isNeedDraw4[i]) {
                            this.MovBullet4(i, v2APos);
                        }
                        // 149 is the last index (intBNum − 1). Once that bullet is released,
                        // isNeedDrawFinalSmall is cleared on every call.
                        if (i == 149) {
                            base.isNeedDrawFinalSmall = false;
                        }
                    }
                }
            }
        }
    }
}
