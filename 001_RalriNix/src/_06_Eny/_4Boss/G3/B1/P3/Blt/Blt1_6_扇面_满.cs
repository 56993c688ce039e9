/*
 * Launches 40 bullets from each of 64 emitters whose angles form an 8 by 8 grid, every bullet
 * starting from the enemy position at its launch. Each emitter angle in roTimes is an index into
 * the c3600 direction table and turns at roSpd per unit of Cfg.ItvPlus / Res.W. Bullet k of every
 * emitter launches when fTimes passes k * 2.2; it copies the emitter's angle at that moment and
 * then travels straight. Because the angle keeps turning between launches, the bullets of one
 * emitter spread over an arc. Slots with Pos.X equal to 9999 are unlaunched, and IsStorm cells are
 * skipped.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using AldeRen.Ptp;
using static AldeRen.Cir;

namespace RalriNix._06_Eny._4Boss.G3.B1.P3.Blt
{
    //--------------------------------------------------
    public class Blt1_6_扇面_满
    {
        const int BNum = 40;

        float fTimes;

        /// <summary>
        /// fTimes grows ten times faster than Cfg.ItvPlus / Res.W, so bullet k launches after k *
        /// 0.22 of those units, and each emitter turns about 37.4 table steps between bullets.
        /// </summary>
        const float itv = 2.2f;
        /// <summary>
        /// Travel speed per Cfg.ItvPlus, the same for every bullet and not scaled by Res.W.
        /// </summary>
        const float spd = 100f;

        /// <summary>
        /// Table steps per unit of Cfg.ItvPlus / Res.W by which each emitter angle advances.
        /// </summary>
        const float roSpd = 170;
        /// <summary>
        /// Current angle of each emitter as a c3600 index; fractions accumulate here and are
        /// truncated only when a bullet copies the value.
        /// </summary>
        float[,] roTimes = new float[8, 8];
        //--------------------------------------------------
        public Vector2[,,] Pos = new Vector2[8, 8, BNum];
        public bool[,,] IsStorm = new bool[8, 8, BNum];

        /// <summary>
        /// Launch angle of each bullet, fixed once the bullet is launched.
        /// </summary>
        int[,,] ro = new int[8, 8, BNum];
        /// <summary>
        /// One shot sound per row i; Init replaces this with a BNum-length array, and only indices
        /// 0 to 7 are read.
        /// </summary>
        bool[] isPlaySE = new bool[8];

        //--------------------------------------------------
        public Blt1_6_扇面_满()
        {

        }

        //--------------------------------------------------
        public void Init()
        {
            fTimes = 0;

            // A fresh array is assigned, so outside code holding the previous IsStorm must re-read
            // the field after Init.
            IsStorm = new bool[8, 8, BNum];

            //--------------
            int a = 0;
            // Column offsets: columns 0 to 3 add 0, 67, 134 and 201 to 350, columns 5 to 7
            // subtract 67, 134 and 201, and column 4 subtracts 268, so row 0 starts at 350, 417,
            // 484, 551, 82, 283, 216 and 149.
            int b = 67;
            int c = 134;
            int d = 201;
            int e = 268;

            roTimes[0, 0] = 350 + a;
            roTimes[0, 1] = 350 + b;
            roTimes[0, 2] = 350 + c;
            roTimes[0, 3] = 350 + d;
            roTimes[0, 4] = 350 - e;
            roTimes[0, 5] = 350 - b;
            roTimes[0, 6] = 350 - c;
            roTimes[0, 7] = 350 - d;

            // Each further row adds another 450, so row r starts 450 * r steps after row 0.
            roTimes[1, 0] = 350 + a + 450;
            roTimes[1, 1] = 350 + b + 450;
            roTimes[1, 2] = 350 + c + 450;
            roTimes[1, 3] = 350 + d + 450;
            roTimes[1, 4] = 350 - e + 450;
            roTimes[1, 5] = 350 - b + 450;
            roTimes[1, 6] = 350 - c + 450;
            roTimes[1, 7] = 350 - d + 450;

            roTimes[2, 0] = 350 + a + 450 + 450;
            roTimes[2, 1] = 350 + b + 450 + 450;
            roTimes[2, 2] = 350 + c + 450 + 450;
            roTimes[2, 3] = 350 + d + 450 + 450;
            roTimes[2, 4] = 350 - e + 450 + 450;
            roTimes[2, 5] = 350 - b + 450 + 450;
            roTimes[2, 6] = 350 - c + 450 + 450;
            roTimes[2, 7] = 350 - d + 450 + 450;

            roTimes[3, 0] = 350 + a + 450 + 450 + 450;
            roTimes[3, 1] = 350 + b + 450 + 450 + 450;
            roTimes[3, 2] = 350 + c + 450 + 450 + 450;
            roTimes[3, 3] = 350 + d + 450 + 450 + 450;
            roTimes[3, 4] = 350 - e + 450 + 450 + 450;
            roTimes[3, 5] = 350 - b + 450 + 450 + 450;
            roTimes[3, 6] = 350 - c + 450 + 450 + 450;
            roTimes[3, 7] = 350 - d + 450 + 450 + 450;

            roTimes[4, 0] = 350 + a + 450 + 450 + 450 + 450;
            roTimes[4, 1] = 350 + b + 450 + 450 + 450 + 450;
            roTimes[4, 2] = 350 + c + 450 + 450 + 450 + 450;
            roTimes[4, 3] = 350 + d + 450 + 450 + 450 + 450;
            roTimes[4, 4] = 350 - e + 450 + 450 + 450 + 450;
            roTimes[4, 5] = 350 - b + 450 + 450 + 450 + 450;
            roTimes[4, 6] = 350 - c + 450 + 450 + 450 + 450;
            roTimes[4, 7] = 350 - d + 450 + 450 + 450 + 450;

            roTimes[5, 0] = 350 + a + 450 + 450 + 450 + 450 + 450;
            roTimes[5, 1] = 350 + b + 450 + 450 + 450 + 450 + 450;
            roTimes[5, 2] = 350 + c + 450 + 450 + 450 + 450 + 450;
            roTimes[5, 3] = 350 + d + 450 + 450 + 450 + 450 + 450;
            roTimes[5, 4] = 350 - e + 450 + 450 + 450 + 450 + 450;
            roTimes[5, 5] = 350 - b + 450 + 450 + 450 + 450 + 450;
            roTimes[5, 6] = 350 - c + 450 + 450 + 450 + 450 + 450;
            roTimes[5, 7] = 350 - d + 450 + 450 + 450 + 450 + 450;

            roTimes[6, 0] = 350 + a + 450 + 450 + 450 + 450 + 450 + 450;
            roTimes[6, 1] = 350 + b + 450 + 450 + 450 + 450 + 450 + 450;
            roTimes[6, 2] = 350 + c + 450 + 450 + 450 + 450 + 450 + 450;
            roTimes[6, 3] = 350 + d + 450 + 450 + 450 + 450 + 450 + 450;
            roTimes[6, 4] = 350 - e + 450 + 450 + 450 + 450 + 450 + 450;
            roTimes[6, 5] = 350 - b + 450 + 450 + 450 + 450 + 450 + 450;
            roTimes[6, 6] = 350 - c + 450 + 450 + 450 + 450 + 450 + 450;
            roTimes[6, 7] = 350 - d + 450 + 450 + 450 + 450 + 450 + 450;

            // Some row 7 values exceed 3599 (350 + 134 + 3150 = 3634 for column 2); the first Draw
            // resets them to 0 before any bullet reads them.
            roTimes[7, 0] = 350 + a + 450 + 450 + 450 + 450 + 450 + 450 + 450;
            roTimes[7, 1] = 350 + b + 450 + 450 + 450 + 450 + 450 + 450 + 450;
            roTimes[7, 2] = 350 + c + 450 + 450 + 450 + 450 + 450 + 450 + 450;
            roTimes[7, 3] = 350 + d + 450 + 450 + 450 + 450 + 450 + 450 + 450;
            roTimes[7, 4] = 350 - e + 450 + 450 + 450 + 450 + 450 + 450 + 450;
            roTimes[7, 5] = 350 - b + 450 + 450 + 450 + 450 + 450 + 450 + 450;
            roTimes[7, 6] = 350 - c + 450 + 450 + 450 + 450 + 450 + 450 + 450;
            roTimes[7, 7] = 350 - d + 450 + 450 + 450 + 450 + 450 + 450 + 450;

            //--------------

            for (int i = 0; i < Pos.GetLength(0); i++)
                for (int j = 0; j < Pos.GetLength(1); j++)
                    for (int k = 0; k < Pos.GetLength(2); k++)
                        Pos[i, j, k].X = 9999;

            isPlaySE = new bool[BNum];
        }

        //--------------------------------------------------
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // While HP is zero the launch clock stops, but emitter angles keep turning and
            // launched bullets keep moving.
            if (!_isHp0)
                fTimes += (Cfg.ItvPlus / Res.W) * 10;


            for (int i = 0; i < roTimes.GetLength(0); i++)
            {
                for (int j = 0; j < roTimes.GetLength(1); j++)
                {
                    roTimes[i, j] += (Cfg.ItvPlus / Res.W) * roSpd;
                    // The wrap sets the angle to 0 instead of subtracting 3600, so the overshoot
                    // is dropped; the truncated index still stays within 0 to 3599.
                    if (roTimes[i, j] > 3599)
                        roTimes[i, j] = 0;


                    for (int k = 0; k < Pos.GetLength(2); k++)
                    {
                        // The IsStorm test comes before the launch test, so a flagged bullet never
                        // ends the loop and is not moved, drawn or checked again until Init.
                        if (IsStorm[i, j, k])
                            continue;

                        // Bullets launch in k order, so the first one not yet due ends this
                        // emitter's loop, and all 64 emitters launch their k-th bullet on the same
                        // frame.
                        if (fTimes > k * itv)
                        {
                            MovBullet(i, j, k, _enyPos);

                            // Plays at most once per row, on the frame that row's first bullet
                            // comes due.
                            if (!isPlaySE[i])
                            {
                                isPlaySE[i] = true;
                                Game1.SE.PlaySE_EnyShot1(0.20f);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }

        //--------------------------------------------------
        void MovBullet(int i, int j, int k, Vector2 _enyPos)
        {
            // On launch the bullet takes the enemy position and the emitter's truncated current
            // angle, and it also moves in that same frame.
            if (Pos[i, j, k].X == 9999)
            {
                Pos[i, j, k] = _enyPos;
                ro[i, j, k] = (int)roTimes[i, j];
            }
            Pos[i, j, k].X += (c3600.x[ro[i, j, k]] * Cfg.ItvPlus) * spd;
            Pos[i, j, k].Y += (c3600.y[ro[i, j, k]] * Cfg.ItvPlus) * spd;

            // Drawn through DrawBig紫 on Game1.sbBltA, and a 4x4 hit check against Braver is
            // registered at the same point.
            Game1.Ctt.cShot.DrawBig紫(Pos[i, j, k], Game1.sbBltA);

            Game1.coll._04x04_ForBraver(Pos[i, j, k]);
        }
    }
}
