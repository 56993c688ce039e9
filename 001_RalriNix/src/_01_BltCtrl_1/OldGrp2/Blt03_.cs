/*
 * Fires a four-group, five-arm rotating spray of up to 80 bullets per arm, with every arm angle
 * shifted by 450 from the 600-based layout. Init sets the angles and marks every bullet as not yet
 * launched with X = 9999. Draw advances fTimes and turns the arms each frame, then sends every
 * due, still-visible bullet to MovBullet. MovBullet gives a bullet its start point and a fixed
 * heading on its first call, then moves it, draws it and passes it to Game1.coll until it crosses
 * the screen margin. The arm turn rate depends on the bomb state through
 * MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt, while bullet motion scales with TElps.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt03_ : BaseBlt
    {
        private const int intBNum = 80;

        /// <summary>
        /// Angle of each [group, arm] as an index into Cir.c3600. All start values lie within 0 to
        /// 3599.
        /// </summary>
        private float[,] fRoTimes = new float[4, 5];
        private Vector2[, ,] v2Pos = new Vector2[4, 5, intBNum];
        /// <summary>
        /// Heading fixed at launch, truncated from the arm angle.
        /// </summary>
        private int[, ,] intRo = new int[4, 5, intBNum];
        /// <summary>
        /// Cleared when a bullet leaves the margin. Only Init resets it.
        /// </summary>
        private bool[, ,] isNeedDraw = new bool[4, 5, intBNum];

        private const float itv = 3.2f;
        private const int intSpd = 100;
        private const int intRoSpd = 170;
        
        public Blt03_() {}

        public void Init()
        {
            BaseInit();

            fNeedDrawFinalLmt = 4.2f;

            // Arms sit at 600, +65, +130, +195 and -260 from each group base, and groups are 900
            // apart.
            int c2 = 65;
            int c4 = 130;
            int c6 = 195;
            int c8 = 260;
            // 600 + 450 starts arm 0 at 105 degrees; arm 3 starts above 3599 are wrapped by
            // subtracting 3600.
            fRoTimes[0, 0] = 600 + 450;
            fRoTimes[0, 1] = 600 + c2 + 450;
            fRoTimes[0, 2] = 600 + c4 + 450;
            fRoTimes[0, 3] = 600 + c6 + 450;
            fRoTimes[0, 4] = 600 - c8 + 450;

            fRoTimes[1, 0] = 600 + 900 + 450;
            fRoTimes[1, 1] = 600 + c2 + 900 + 450;
            fRoTimes[1, 2] = 600 + c4 + 900 + 450;
            fRoTimes[1, 3] = 600 + c6 + 900 + 450;
            fRoTimes[1, 4] = 600 - c8 + 900 + 450;
            fRoTimes[2, 0] = 600 + 1800 + 450;
            fRoTimes[2, 1] = 600 + c2 + 1800 + 450;
            fRoTimes[2, 2] = 600 + c4 + 1800 + 450;
            fRoTimes[2, 3] = 600 + c6 + 1800 + 450;
            fRoTimes[2, 4] = 600 - c8 + 1800 + 450;
            // For group 3 arm 0, 600 + 2700 + 450 = 3750 becomes 150.
            fRoTimes[3, 0] = 600 + 2700 + 450 - 3600;
            fRoTimes[3, 1] = 600 + c2 + 2700 + 450 - 3600;
            fRoTimes[3, 2] = 600 + c4 + 2700 + 450 - 3600;
            fRoTimes[3, 3] = 600 + c6 + 2700 + 450 - 3600;
            // Arm 4 of group 3 is 600 - 260 + 2700 + 450 = 3490, already below 3600, so it needs
            // no subtraction.
            fRoTimes[3, 4] = 600 - c8 + 2700 + 450;

            for (int i = 0; i < v2Pos.GetLength(0); i++)
            {
                for (int j = 0; j < v2Pos.GetLength(1); j++)
                {
                    for (int k = 0; k < v2Pos.GetLength(2); k++)
                    {
                        // 9999 marks a bullet not yet launched; MovBullet tests for it.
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
                // Once the flag is false, FNeedDrawFinal adds up TElps to 4.2 and then all drawing
                // stops, even for bullets still on screen.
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
                            // Turn per frame is the bomb-dependent factor times 170.
                            fRoTimes[i, j] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * intRoSpd;
                            // Angles above 3599 reset to 0.
                            if (fRoTimes[i, j] > 3599) fRoTimes[i, j] = 0;
                        }
                    }
                }

                for (int i = 0; i < isNeedDraw.GetLength(0); i++)
                {
                    for (int j = 0; j < isNeedDraw.GetLength(1); j++)
                    {
                        // Bullet k is due once fTimes exceeds 3.2 × k. Bullet 79 needs fTimes
                        // above 252.8, which is 25.28 units of TElps.
                        for (int k = 0; k < isNeedDraw.GetLength(2); k++)
                            if (fTimes > k * itv)
                                if (isNeedDraw[i, j, k])
                                {
                                    MovBullet(i, j, k, v2APos);
                                    // Moving any last-index bullet clears isNeedDrawFinalSmall,
                                    // which starts the 4.2 countdown at the top of the next Draw.
                                    if (k == intBNum - 1) isNeedDrawFinalSmall = false;
                                }
                    }
                }

            }
        }



        private void MovBullet(int i, int j, int k, Vector2 v2APos)
        {
            // First call: start at the emitter and fix the arm's current angle as the heading.
            if(v2Pos[i, j, k].X == 9999)
            {
                v2Pos[i, j, k] = v2APos;
                intRo[i, j, k] = (int)fRoTimes[i, j];
            }

            // The cull test comes before the move, so a culled bullet is not drawn that frame.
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
