/*
 * Sprays 100 groups of 10 purple bullets from the boss position in a narrow band of directions,
 * with group i joining as a shared timer grows. Init must run first to give each bullet its
 * sentinel X, random direction index, start offset and speed. Draw then releases groups and moves
 * every bullet of each active group.
 */
namespace RalriNix._01_BltCtrl_1.OldGrp2 {
    using RalriNix;
    using AldeRen;
    using Microsoft.Xna.Framework;

    public class Blt14 {
        private const int intInterval = 20;
        private const int intBGNum = 100;
        private const int intBNum = 10;
        private float[] fTimes = new float[intBGNum];
        private Vector2[,] v2RanPosAmend = new Vector2[intBGNum, intBNum];
        private Vector2[,] v2BPos = new Vector2[intBGNum, intBNum];
        private int[,] intRanRo = new int[intBGNum, intBNum];
        private float[,] fSpdPrm = new float[intBGNum, intBNum];
        private float fTempRo;

        public void Init() {
            for (int i = 0; i < intBGNum; i++) {
                this.fTimes[i] = 0f;
                for (int j = 0; j < intBNum; j++) {
                    this.v2BPos[i, j].X = 9999f;
                    // Each bullet gets a fixed direction index into AldeRen.Cir.c3600, a start
                    // offset of up to ±5 by ±10 from the boss, and a per-call step of 3.8–4.
                    this.intRanRo[i, j] = RanHlp.Int(0, 30, 3569, 3599);
                    this.v2RanPosAmend[i, j].X = RanHlp.Flt(-5f, 5f);
                    this.v2RanPosAmend[i, j].Y = RanHlp.Flt(-10f, 10f);
                    this.fSpdPrm[i, j] = RanHlp.Flt(3.8f, 4f);
                }
            }
        }

        private void DrawBullet(Vector2 v2Pos, float fRo) {
            Game1.Ctt.cShot.DrawBig紫(v2Pos, Game1.sbBltA);
        }

        private void DrawBullets(int i) {
            // The whole group stops moving and being drawn once its first bullet's Y passes 550.
            if (this.v2BPos[i, 0].Y <= 550f) {
                for (int j = 0; j < intBNum; j++) {
                    if (this.v2BPos[i, j].X == 9999f) {
                        this.v2BPos[i, j].X = Game1.BossPtc.FBossPosX + this.v2RanPosAmend[i, j].X;
                        this.v2BPos[i, j].Y = Game1.BossPtc.FBossPosY + this.v2RanPosAmend[i, j].Y;
                    }
                    // The step is not scaled by elapsed time, so the speed is per call.
                    this.v2BPos[i, j].X += AldeRen.Cir.c3600.x[this.intRanRo[i, j]] * this.fSpdPrm[i, j];
                    this.v2BPos[i, j].Y += AldeRen.Cir.c3600.y[this.intRanRo[i, j]] * this.fSpdPrm[i, j];
                    this.fTempRo = -(AldeRen.Cir.c3600.ro[this.intRanRo[i, j]] + AldeRen.Cir.c0360.ro[90]);
                    this.DrawBullet(this.v2BPos[i, j], this.fTempRo);
                }
            }
        }

        public void Draw() {
            for (int i = 0; i < intBGNum; i++) {
                // Only fTimes[0] is compared. It grows 2 per unit of TElps, so group i joins once
                // TElps totals i, and group 0 starts on the first call.
                if (this.fTimes[0] >= (i * 2)) {
                    this.fTimes[i] += MovTimeHlp.TElps * 2f;
                    this.DrawBullets(i);
                }
            }
        }
    }
}
