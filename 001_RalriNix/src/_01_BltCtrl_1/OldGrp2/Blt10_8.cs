/*
 * Fires up to 100 rings of 24 diamond bullets from the position passed to Draw, after a start-up
 * wait of 3 units of TElps. After the wait, a new ring launches each time the clock passes a
 * further 5, which is every 0.5 units of TElps. Each bullet takes direction j of the 24-entry
 * table, moves 3 per call and is retired for good once it leaves the -20..500 box. Init resets the
 * wait, the clock, the 9999 launch markers and the random start offsets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;



namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt10_8
    {
        /// <summary>
        /// 1Waveのボスの表示時間
        /// </summary>
        private float fTimes;

        private bool isOver;

        private const int intBGNum = 100;
        private const int intBNum = 24;
        private const float itv = 5f;
        private const float fSpdPrm = 3f;

        private float fBufferTime;
        /// <summary>
        /// Length of the start-up wait in units of TElps.
        /// </summary>
        private float fBufferTimeLimit = 3f;

        private int intRanRo;


        private Vector2[,] v2Pos1 = new Vector2[intBGNum, intBNum];
        private bool[,] isNeedDraw1 = new bool[intBGNum, intBNum];
        private float[,] fRo1 = new float[intBGNum, intBNum];
        private int[,] intRo1 = new int[intBGNum, intBNum];

        private Vector2[,] v2RanAmend = new Vector2[intBGNum, intBNum];

        private Rectangle recTemp = new Rectangle(9999, 9999, 2, 2);

        internal void Init()
        {
            fTimes = 0;
            isOver = false;
            fBufferTime = 0f;

            intRanRo = AldeRen.RanHlp.Int(0, 10);

            for (int i = 0; i < intBGNum; i++)
            {
                for (int j = 0; j < intBNum; j++)
                {
                    v2Pos1[i, j].X = 9999;
                    this.isNeedDraw1[i, j] = true;




                    v2RanAmend[i, j].X = AldeRen.RanHlp.Flt(-6f, 6f);
                    v2RanAmend[i, j].Y = AldeRen.RanHlp.Flt(-6f, 6f);



                }
            }
        }

        internal void Draw(Vector2 v2BossPos)
        {
            // During the wait nothing is moved or drawn; the frame that crosses the limit still
            // returns, so bullets first appear on the following call.
            if (fBufferTime < fBufferTimeLimit)
            {
                fBufferTime += AldeRen.MovTimeHlp.TElps;
                return;
            }

            if (!isOver)

                fTimes += (AldeRen.MovTimeHlp.TElps * 10f);


            for (int i = 0; i < intBGNum; i++)
            {
                // Ring i needs a clock above 5 * i, so ring 0 launches on the first call after the
                // wait with a positive TElps, ring 1 at 0.5 units and the last ring, 99, at 49.5.
                if (fTimes > i * itv)
                {

                    for (int j = 0; j < intBNum; j++)
                    {
                        if (isNeedDraw1[i, j])
                        {

                            if (v2Pos1[i, j].X == 9999)
                            {
                                // Origin and sprite rotation are set once at launch; the 9999 test
                                // makes sure of that.
                                v2Pos1[i, j] = v2BossPos + v2RanAmend[i, j];

                                fRo1[i, j] = -(AldeRen.Cir.c0024.ro[j]
                                + AldeRen.Cir.c0360.ro[90]);
                            }

                            // Retiring clears isNeedDraw1, so a bullet outside the box is skipped
                            // on every later call until Init.
                            if (v2Pos1[i, j].X > 500 ||
                                v2Pos1[i, j].X < -20 ||
                                v2Pos1[i, j].Y > 500 ||
                                v2Pos1[i, j].Y < -20)
                            {
                                isNeedDraw1[i, j] = false;
                            }
                            else
                            {
                                v2Pos1[i, j].X += AldeRen.Cir.c0024.x[j] * fSpdPrm;
                                v2Pos1[i, j].Y += AldeRen.Cir.c0024.y[j] * fSpdPrm;

                                DrawBullet(v2Pos1[i, j], fRo1[i, j], 6);

                                DetectBCollision(v2Pos1[i, j]);
                            }

                        }
                    }
                }
            }
        }

        private void DrawBullet(Vector2 v2Pos, float _ro, int intColor)
        {
            Game1.Ctt.c.draw菱形紫(v2Pos, _ro, Game1.sbBltA);
        }

        private void DetectBCollision(Vector2 v2Pos)
        {
        }


    }
}
