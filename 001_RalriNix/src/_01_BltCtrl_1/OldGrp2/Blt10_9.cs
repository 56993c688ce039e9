/*
 * Fires three rotating spiral streams of up to 150 bullets each from the point passed to every
 * Draw call. Init marks every bullet unlaunched with the 9999 X sentinel and staggers three
 * rotation counters. Draw advances a shared release timer and the counters, then releases bullets
 * one index at a time. Each MovBullet method launches its bullet from the current point, using the
 * direction its stream's counter holds at that moment, then moves it, draws it and passes its
 * position to Game1.coll._04x04_ForBraver. Init must run first, because a default X of 0 is never
 * treated as unlaunched.
 */
namespace RalriNix._01_BltCtrl_1.OldGrp2 {
    using Microsoft.Xna.Framework;

    public class Blt10_9 : BaseBlt {
        private const int intBNum = 150;
        private const float itv = 1.2f;
        private const int intSpd = 220;
        private const int intRoSpd = 500;
        /// <summary>
        /// Rotation counters kept in the 0–3599 range and used as indexes into AldeRen.Cir.c3600,
        /// one per stream.
        /// </summary>
        private float fRoTimes1;
        private float fRoTimes2;
        private float fRoTimes3;
        /// <summary>
        /// Per-bullet state for stream 1: its position, a computed sprite angle, and the direction
        /// index frozen at launch. Streams 2 and 3 use the same layout.
        /// </summary>
        private Vector2[] v2Pos1 = new Vector2[intBNum];
        private float[] fRo1 = new float[intBNum];
        private int[] intRo1 = new int[intBNum];
        private Vector2[] v2Pos2 = new Vector2[intBNum];
        private float[] fRo2 = new float[intBNum];
        private int[] intRo2 = new int[intBNum];
        private Vector2[] v2Pos3 = new Vector2[intBNum];
        private float[] fRo3 = new float[intBNum];
        private int[] intRo3 = new int[intBNum];

        public void Init() {
            base.BaseInit();
            base.fNeedDrawFinalLmt = 4.2f;
            this.fRoTimes1 = 0f;
            // The counters start 1200 apart and advance at the same rate, so the three streams
            // keep that offset in the 0–3599 range, apart from the overshoot dropped when one
            // wraps.
            this.fRoTimes2 = 1200f;
            this.fRoTimes3 = 2400f;
            for (int i = 0; i < intBNum; i++) {
                // X = 9999 marks a bullet as not yet launched. Only X is set because the launch
                // test reads only X.
                this.v2Pos1[i].X = 9999f;
                this.v2Pos2[i].X = 9999f;
                this.v2Pos3[i].X = 9999f;
            }
        }

        private void MovBullet1(int i, Vector2 v2APos) {
            // On the first call for this bullet it moves to the emitter and copies the current
            // counter as its heading, so later counter changes do not bend its path.
            if (this.v2Pos1[i].X == 9999f) {
                this.v2Pos1[i] = v2APos;
                this.fRo1[i] = -(AldeRen.Cir.c3600.ro[(int) this.fRoTimes1] + AldeRen.Cir.c0360.ro[90]);
                this.intRo1[i] = (int) this.fRoTimes1;
            }
            // The step is direction × Cfg.ItvPlus × 220; streams 2 and 3 scale by MovTimeHlp.TElps
            // instead.
            this.v2Pos1[i].X += AldeRen.Cir.c3600.x[this.intRo1[i]] * Cfg.ItvPlus * intSpd;
            this.v2Pos1[i].Y += AldeRen.Cir.c3600.y[this.intRo1[i]] * Cfg.ItvPlus * intSpd;
            Game1.Ctt.cShot.DrawBig红(this.v2Pos1[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(this.v2Pos1[i]);
        }

        private void MovBullet2(int i, Vector2 v2APos) {
            if (this.v2Pos2[i].X == 9999f) {
                this.v2Pos2[i] = v2APos;
                this.fRo2[i] = -(AldeRen.Cir.c3600.ro[(int) this.fRoTimes2] + AldeRen.Cir.c0360.ro[90]);
                this.intRo2[i] = (int) this.fRoTimes2;
            }
            this.v2Pos2[i].X += AldeRen.Cir.c3600.x[this.intRo2[i]] * AldeRen.MovTimeHlp.TElps * intSpd;
            this.v2Pos2[i].Y += AldeRen.Cir.c3600.y[this.intRo2[i]] * AldeRen.MovTimeHlp.TElps * intSpd;
            Game1.Ctt.cShot.DrawBig红(this.v2Pos2[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(this.v2Pos2[i]);
        }

        private void MovBullet3(int i, Vector2 v2APos) {
            if (this.v2Pos3[i].X == 9999f) {
                this.v2Pos3[i] = v2APos;
                this.fRo3[i] = -(AldeRen.Cir.c3600.ro[(int) this.fRoTimes3] + AldeRen.Cir.c0360.ro[90]);
                this.intRo3[i] = (int) this.fRoTimes3;
            }
            this.v2Pos3[i].X += AldeRen.Cir.c3600.x[this.intRo3[i]] * AldeRen.MovTimeHlp.TElps * intSpd;
            this.v2Pos3[i].Y += AldeRen.Cir.c3600.y[this.intRo3[i]] * AldeRen.MovTimeHlp.TElps * intSpd;
            Game1.Ctt.cShot.DrawBig红(this.v2Pos3[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(this.v2Pos3[i]);
        }

        public void Draw(Vector2 v2APos) {
            if (!base.isOver) {
                // Once isOver is set, the timer and counters stop, so no new bullets are released
                // and the spiral stops turning. The loop below still moves every bullet already
                // released.
                base.fTimes += AldeRen.MovTimeHlp.TElps * 10f;
                this.fRoTimes1 += AldeRen.MovTimeHlp.TElps * intRoSpd;
                // Resetting to 0 keeps the int cast below at 3599 or less; any overshoot past 3599
                // is dropped.
                if (this.fRoTimes1 > 3599f) {
                    this.fRoTimes1 = 0f;
                }
                this.fRoTimes2 += AldeRen.MovTimeHlp.TElps * intRoSpd;
                if (this.fRoTimes2 > 3599f) {
                    this.fRoTimes2 = 0f;
                }
                this.fRoTimes3 += AldeRen.MovTimeHlp.TElps * intRoSpd;
                if (this.fRoTimes3 > 3599f) {
                    this.fRoTimes3 = 0f;
                }
            }
            for (int i = 0; i < intBNum; i++) {
                // Bullet i is released once fTimes passes 1.2 × i. Because fTimes grows 10 per
                // unit of TElps, bullet 10 starts after TElps totals about 1.2, and all 150 are
                // out once fTimes passes 178.8.
                if (base.fTimes > (i * itv)) {
                    this.MovBullet1(i, v2APos);
                    this.MovBullet2(i, v2APos);
                    this.MovBullet3(i, v2APos);
                }
            }
        }
    }
}
