/*
 * Fires nine-arm rotating sprays of up to 80 bullets per arm from the emitter point passed to
 * Draw, in four groups; the last three groups share the same start angles. Init sets the angles
 * and marks every bullet as not yet launched with X = 9999. Draw advances fTimes, turns the arms
 * by TElps, and calls MovBullet for every due, still-visible bullet. MovBullet fixes a bullet's
 * start point and heading on its first call, then moves it, draws it and passes it to Game1.coll
 * until it passes the screen margin. A countdown of 4.2 units of TElps, which begins after a
 * last-index bullet moves, ends all drawing.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt03_L : BaseBlt
    {
        private const int intBNum = 80;

        /// <summary>
        /// Angle of each [group, arm] as an index into Cir.c3600. It turns every frame and resets
        /// to 0 above 3599.
        /// </summary>
        private float[,] fRoTimes = new float[4, 9];
        private Vector2[, ,] v2Pos = new Vector2[4, 9, intBNum];
        /// <summary>
        /// Heading fixed at launch, truncated from the arm angle.
        /// </summary>
        private int[, ,] intRo = new int[4, 9, intBNum];
        /// <summary>
        /// Cleared once a bullet passes the margin. Only Init sets it again.
        /// </summary>
        private bool[, ,] isNeedDraw = new bool[4, 9, intBNum];

        private const float itv = 2.2f;
        private const int intSpd = 100;
        private const int intRoSpd = 170;
        
        public Blt03_L() { }

        public void Init()
        {
            BaseInit();

            fNeedDrawFinalLmt = 4.2f;

            // Group 0 fans around 350, from 90 to 610. Groups 1 to 3 each fan around 800, from 540
            // to 1060. Because they turn at equal rates, those three stay identical, and their
            // bullets leave the same point on the same heading.
            int c2 = 65;
            int c4 = 130;
            int c6 = 195;
            int c8 = 260;
            fRoTimes[0, 0] = 350;
            fRoTimes[0, 1] = 350 + c2;
            fRoTimes[0, 2] = 350 + c4;
            fRoTimes[0, 3] = 350 + c6;
            fRoTimes[0, 4] = 350 + c8;
            fRoTimes[0, 5] = 350 - c2;
            fRoTimes[0, 6] = 350 - c4;
            fRoTimes[0, 7] = 350 - c6;
            fRoTimes[0, 8] = 350 - c8;

            fRoTimes[1, 0] = 350 + 450;
            fRoTimes[1, 1] = 350 + c2 + 450;
            fRoTimes[1, 2] = 350 + c4 + 450;
            fRoTimes[1, 3] = 350 + c6 + 450;
            fRoTimes[1, 4] = 350 + c8 + 450;
            fRoTimes[1, 5] = 350 - c2 + 450;
            fRoTimes[1, 6] = 350 - c4 + 450;
            fRoTimes[1, 7] = 350 - c6 + 450;
            fRoTimes[1, 8] = 350 - c8 + 450;
            fRoTimes[2, 0] = 350 + 450;
            fRoTimes[2, 1] = 350 + c2 + 450;
            fRoTimes[2, 2] = 350 + c4 + 450;
            fRoTimes[2, 3] = 350 + c6 + 450;
            fRoTimes[2, 4] = 350 + c8 + 450;
            fRoTimes[2, 5] = 350 - c2 + 450;
            fRoTimes[2, 6] = 350 - c4 + 450;
            fRoTimes[2, 7] = 350 - c6 + 450;
            fRoTimes[2, 8] = 350 - c8 + 450;
            fRoTimes[3, 0] = 350 + 450;
            fRoTimes[3, 1] = 350 + c2 + 450;
            fRoTimes[3, 2] = 350 + c4 + 450;
            fRoTimes[3, 3] = 350 + c6 + 450;
            fRoTimes[3, 4] = 350 + c8 + 450;
            fRoTimes[3, 5] = 350 - c2 + 450;
            fRoTimes[3, 6] = 350 - c4 + 450;
            fRoTimes[3, 7] = 350 - c6 + 450;
            fRoTimes[3, 8] = 350 - c8 + 450;

            for (int i = 0; i < v2Pos.GetLength(0); i++)
            {
                for (int j = 0; j < v2Pos.GetLength(1); j++)
                {
                    for (int k = 0; k < v2Pos.GetLength(2); k++)
                    {
                        // X = 9999 marks a bullet not yet launched.
                        v2Pos[i, j, k].X = 9999;
                        isNeedDraw[i, j, k] = true;
                    }
                }
            }
        }


        public void Draw(Vector2 v2APos)
        {
            if (isNeedDrawFinal)
            {
                // After a last-index bullet moves, the flag is false, so FNeedDrawFinal counts
                // TElps to 4.2 and then drawing stops for the whole pattern.
                if (!isNeedDrawFinalSmall)
                {
                    if (FNeedDrawFinal < fNeedDrawFinalLmt)
                    {
                        FNeedDrawFinal += MovTimeHlp.TElps;
                    }
                    else
                    {
                        isNeedDrawFinal = false;
                    }
                }
                
                // isOver freezes fTimes and the arm angles. Bullets already due keep moving.
                if (!isOver)
                {
                    fTimes += MovTimeHlp.TElps * 10; //fTimes是[每次加0.00001秒]=[单位时间内比正常多加了10倍]=[每秒十倍]
                    for (int i = 0; i < fRoTimes.GetLength(0); i++)
                    {
                        for (int j = 0; j < fRoTimes.GetLength(1); j++)
                        {
                            // Turn is TElps × 170 per frame and does not depend on bomb state in
                            // this class. The fraction beyond 3599 is dropped at the reset.
                            fRoTimes[i, j] += MovTimeHlp.TElps * intRoSpd;
                            if (fRoTimes[i, j] > 3599) fRoTimes[i, j] = 0;
                        }
                    }
                }

                for (int i = 0; i < isNeedDraw.GetLength(0); i++)
                {
                    for (int j = 0; j < isNeedDraw.GetLength(1); j++)
                    {
                        // Bullet k is due once fTimes exceeds 2.2 × k. For example, bullet 10
                        // waits for fTimes above 22, which is 2.2 units of TElps.
                        for (int k = 0; k < isNeedDraw.GetLength(2); k++)
                            if (fTimes > k * itv)
                                if (isNeedDraw[i, j, k])
                                {
                                    MovBullet(i, j, k, v2APos);
                                    if (k == intBNum - 1) isNeedDrawFinalSmall = false;
                                }
                    }
                }
            }
        }

        private void MovBullet(int i, int j, int k, Vector2 v2APos)
        {
            // First call: start at the emitter and fix the arm's current angle, truncated, as the
            // heading.
            if (v2Pos[i, j, k].X == 9999)
            {
                v2Pos[i, j, k] = v2APos;
                intRo[i, j, k] = (int)fRoTimes[i, j];
            }

            // The cull test comes before the move, with a margin of 20 × Res.W past each edge.
            if (v2Pos[i, j, k].X > Res.ScrW + 20 * Res.W
                || v2Pos[i, j, k].X < -20 * Res.W
                || v2Pos[i, j, k].Y > Res.ScrH + 20 * Res.W
                || v2Pos[i, j, k].Y < -20 * Res.W)
            {
                isNeedDraw[i, j, k] = false;
            }
            else
            {
                // Step per frame is table component × TElps × 100.
                v2Pos[i, j, k].X += Cir.c3600.x[intRo[i, j, k]] * MovTimeHlp.TElps * intSpd;
                v2Pos[i, j, k].Y += Cir.c3600.y[intRo[i, j, k]] * MovTimeHlp.TElps * intSpd;

                Game1.Ctt.cShot.DrawBig紫(v2Pos[i, j, k], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(v2Pos[i, j, k]);
            }
        }
    }
}
