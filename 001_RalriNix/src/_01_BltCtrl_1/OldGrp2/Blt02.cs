/*
 * Fires a four-group, five-arm rotating spray of up to 30 bullets per arm from the emitter point
 * passed to Draw, then stops drawing after a delay once the last bullets move. Init sets each
 * arm's start angle and marks every bullet as not yet launched with X = 9999. Draw runs once per
 * frame: it advances the inherited fTimes, turns every arm angle, then calls MovBullet for each
 * bullet whose launch time has come. MovBullet launches a bullet at the emitter with its arm's
 * current angle fixed as its heading, then moves it along that heading until it leaves the screen
 * margin. Init must run before the first Draw.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt02 : BaseBlt
    {
        /// <summary>
        /// Bullets per arm. Index k runs 0 to 29, and moving bullet k = 29 clears
        /// isNeedDrawFinalSmall.
        /// </summary>
        private const int intBNum = 30;

        /// <summary>
        /// Current angle of each [group, arm] as an index into the Cir.c3600 tables. It turns every
        /// frame and resets to 0 above 3599.
        /// </summary>
        private float[,] fRoTimes = new float[4, 5];
        private Vector2[, ,] v2Pos = new Vector2[4, 5, intBNum];
        /// <summary>
        /// Heading each bullet takes at launch: the arm angle at that moment, truncated to int. It
        /// never changes afterwards.
        /// </summary>
        private int[, ,] intRo = new int[4, 5, intBNum];
        /// <summary>
        /// Set false once a bullet is past the screen margin. Only Init sets it true again.
        /// </summary>
        private bool[, ,] isNeedDraw = new bool[4, 5, intBNum];

        private const float itv = 3.2f;
        private const int intSpd = 300;
        private const int intRoSpd = 170;
        
        public Blt02() {}

        public void Init()
        {
            BaseInit();

            fNeedDrawFinalLmt = 4.2f;

            // Groups are 900 apart. The five arms sit at 600, +65, +130, +195 and -260 from the
            // group base, so group 1 arm 4 starts at 600 - 260 + 900 = 1240.
            int c2 = 65;
            int c4 = 130;
            int c6 = 195;
            int c8 = 260;
            fRoTimes[0, 0] = 600;
            fRoTimes[0, 1] = 600 + c2;
            fRoTimes[0, 2] = 600 + c4;
            fRoTimes[0, 3] = 600 + c6;
            fRoTimes[0, 4] = 600 - c8;
            fRoTimes[1, 0] = 600 + 900;
            fRoTimes[1, 1] = 600 + c2 + 900;
            fRoTimes[1, 2] = 600 + c4 + 900;
            fRoTimes[1, 3] = 600 + c6 + 900;
            fRoTimes[1, 4] = 600 - c8 + 900;
            fRoTimes[2, 0] = 2400;
            fRoTimes[2, 1] = 600 + c2 + 1800;
            fRoTimes[2, 2] = 600 + c4 + 1800;
            fRoTimes[2, 3] = 600 + c6 + 1800;
            fRoTimes[2, 4] = 600 - c8 + 1800;
            fRoTimes[3, 0] = 3300;
            fRoTimes[3, 1] = 600 + c2 + 2700;
            fRoTimes[3, 2] = 600 + c4 + 2700;
            fRoTimes[3, 3] = 600 + c6 + 2700;
            fRoTimes[3, 4] = 600 - c8 + 2700;

            for (int i = 0; i < v2Pos.GetLength(0); i++)
            {
                for (int j = 0; j < v2Pos.GetLength(1); j++)
                {
                    for (int k = 0; k < v2Pos.GetLength(2); k++)
                    {
                        // 9999 is the not-yet-launched marker that MovBullet tests.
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
                // Once the flag is false (the code clears it when a last-index bullet moves),
                // FNeedDrawFinal adds up TElps until it reaches 4.2. Then the whole pattern stops
                // drawing, including bullets still on screen.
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

                // While isOver is set, fTimes and the arm angles freeze, so no further bullet
                // becomes due. Bullets already due keep moving.
                if (!isOver)
                {
                    fTimes += MovTimeHlp.TElps * 10; //fTimes是[每次加0.00001秒]=[单位时间内比正常多加了10倍]=[每秒十倍]
                    for (int i = 0; i < fRoTimes.GetLength(0); i++)
                    {
                        for (int j = 0; j < fRoTimes.GetLength(1); j++)
                        {
                            // At 170 per unit of TElps, a full 3600-step turn takes about 21.2
                            // units. Resetting to 0 drops any fraction beyond 3599.
                            fRoTimes[i, j] += MovTimeHlp.TElps * intRoSpd;
                            if (fRoTimes[i, j] > 3599) fRoTimes[i, j] = 0;
                        }
                    }
                }

                for (int i = 0; i < isNeedDraw.GetLength(0); i++)
                {
                    for (int j = 0; j < isNeedDraw.GetLength(1); j++)
                    {
                        // Bullet k becomes due once fTimes exceeds k × 3.2. Because fTimes grows
                        // by 10 × TElps, bullet 10 comes due after TElps has summed to 3.2.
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
            // On a bullet's first call, place it at the emitter and fix the arm's current angle,
            // truncated, as its heading.
            if(v2Pos[i, j, k].X == 9999)
            {
                v2Pos[i, j, k] = v2APos;
                intRo[i, j, k] = (int)fRoTimes[i, j];
            }

            // The bounds test runs before the move, so a bullet is neither moved nor drawn in the
            // frame it is culled. The margin is 20 × Res.W past every screen edge.
            if (v2Pos[i, j, k].X > Res.ScrW + 20 * Res.W
                || v2Pos[i, j, k].X < -20 * Res.W
                || v2Pos[i, j, k].Y > Res.ScrH + 20 * Res.W
                || v2Pos[i, j, k].Y < -20 * Res.W)
            {
                isNeedDraw[i, j, k] = false;
            }
            else
            {
                // Step per frame is table component × TElps × 300.
                v2Pos[i, j, k].X += Cir.c3600.x[intRo[i, j, k]] * MovTimeHlp.TElps * intSpd;
                v2Pos[i, j, k].Y += Cir.c3600.y[intRo[i, j, k]] * MovTimeHlp.TElps * intSpd;

                Game1.Ctt.cShot.DrawBig紫(v2Pos[i, j, k], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(v2Pos[i, j, k]);
            }
        }
    }
}
