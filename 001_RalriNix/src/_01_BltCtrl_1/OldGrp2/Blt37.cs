/*
 * Releases up to 40 streams of purple diamonds from the boss, one every 0.65 units of elapsed time
 * after Init. Each stream has a leader that starts at the boss and flies along a random angle. It
 * also has 79 followers, released one per 0.015 units from wherever the leader is at that moment,
 * each on its own random angle at half the leader's speed. A 9999 in X marks a bullet not yet
 * placed, and a 9999 in fRo marks a rotation not yet computed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using RalriNix._00_Hlp;



namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt37
    {
        private const int intBGNum = 40;
        private const int intBNum = 80;
        private bool isOver;
        private float fTime;
        private const float fGInterval = 0.65f;
        private const float fBInterval = 0.015f;
        /// <summary>
        /// Per-bullet speed factor from 4.8 to 5.3, chosen in Init; movement is applied per call
        /// and is not scaled by elapsed time.
        /// </summary>
        private float[,] fRanSpeedParam = new float[intBGNum, intBNum];

        private Vector2[,] v2Pos = new Vector2[intBGNum, intBNum];
        private int[,] intRanRo = new int[intBGNum, intBNum];
        /// <summary>
        /// Time since each stream's leader was placed, used to release its followers.
        /// </summary>
        private float[] fTimes = new float[intBGNum];
        private float[,] fRo = new float[intBGNum, intBNum];
        /// <summary>
        /// Cleared once a follower is below Y 500; the leader has no such flag and is never
        /// dropped.
        /// </summary>
        private bool[,] isNeedDraw1 = new bool[intBGNum, intBNum];

        public void Init()
        {
            isOver = false;
            fTime = 0;
            for (int i = 0; i < intBGNum; i++)
            {
                fTimes[i] = 0;
                for (int j = 0; j < intBNum; j++)
                {
                    v2Pos[i, j].X = 9999;
                    fRo[i, j] = 9999;
                    fRanSpeedParam[i, j] = AldeRen.RanHlp.Flt(4.8f, 5.3f);
                    isNeedDraw1[i, j] = true;
                }
            }
        }

        public void Draw()
        {
            if (!isOver) fTime += AldeRen.MovTimeHlp.TElps;
            // Stream i starts once fTime passes i × 0.65; for example, stream 3 starts after 1.95.
            for (int i = 0; i < intBGNum; i++) if (fTime > i * fGInterval) drawBG(i);
        }

        private void drawBG(int i)
        {
            // The call that places the leader draws nothing; the leader moves and draws from the
            // next call on.
            if (v2Pos[i, 0].X != 9999)
            {
                v2Pos[i, 0].X += AldeRen.Cir.c0360.x[intRanRo[i, 0]] * fRanSpeedParam[i, 0];
                v2Pos[i, 0].Y += AldeRen.Cir.c0360.y[intRanRo[i, 0]] * fRanSpeedParam[i, 0];
                // The rotation is the leader's table angle plus the table's entry 90, negated, and
                // it is computed once and cached.
                if (fRo[i, 0] == 9999) fRo[i, 0] = -(AldeRen.Cir.c0360.ro[intRanRo[i, 0]] + AldeRen.Cir.c0360.ro[90]);
                Game1.Ctt.c.draw菱形紫(v2Pos[i, 0], fRo[i, 0], Game1.sbBltA);


                fTimes[i] += AldeRen.MovTimeHlp.TElps;
                // Follower j comes out once fTimes[i] passes j × 0.015, so all 79 are out after
                // about 1.19.
                for (int j = 1; j < intBNum; j++)
                    if (fTimes[i] > j * fBInterval)
                        if (isNeedDraw1[i, j])
                        {
                            drawB(i, j);
                        }
            }
            else
            {
                v2Pos[i, 0] = Game1.BossPtc.PBoss;
                // The leader's angle index is drawn from the random helper with bounds 0, 20, 340
                // and 360.
                intRanRo[i, 0] = AldeRen.RanHlp.Int(0, 20, 340, 360);
            }
        }
        private void drawB(int i, int j)
        {
            if (v2Pos[i, j].X != 9999)
            {
                // The check runs before the move, so a follower past 500 still moves and draws
                // once more and is skipped from then on.
                if (v2Pos[i, j].Y > 500) isNeedDraw1[i, j] = false;

                v2Pos[i, j].X += AldeRen.Cir.c0360.x[intRanRo[i, j]] * fRanSpeedParam[i, j] *0.5f;
                v2Pos[i, j].Y += AldeRen.Cir.c0360.y[intRanRo[i, j]] * fRanSpeedParam[i, j] *0.5f;
                if (fRo[i, j] == 9999) fRo[i, j] = -(AldeRen.Cir.c0360.ro[intRanRo[i, j]] + AldeRen.Cir.c0360.ro[90]);
                Game1.Ctt.c.draw菱形紫(v2Pos[i, j], fRo[i, j], Game1.sbBltA);
            }
            else
            {
                // A follower starts at the leader's current position, so later followers start
                // further along the leader's path.
                v2Pos[i, j] = v2Pos[i, 0];
                intRanRo[i, j] = AldeRen.RanHlp.Int(0, 45, 315, 360);
            }
        }
    }
}
