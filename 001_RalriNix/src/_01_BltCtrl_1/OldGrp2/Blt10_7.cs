/*
 * Fires up to 100 rings of 64 diamond bullets from the position passed to Draw, one ring each time
 * the clock passes a further 5, which is every 0.5 units of TElps. Each bullet gets a small random
 * start offset from Init, takes direction j of the 64-entry table and moves 2.5 per call until it
 * leaves the -20..500 box. At that point its isNeedDraw1 flag retires it for good. Init must run
 * first to set the 9999 markers and the flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;



namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt10_7
    {

        /// <summary>
        /// 1Waveのボスの表示時間
        /// </summary>
        private float fTimes;

        private bool isOver;

        private const int intBGNum = 100;
        private const int intBNum = 64;
        private const float itv = 5f;
        private const float fSpdPrm = 2.5f;

        private int intRanRo;


        /// <summary>
        /// An X of 9999 marks a slot not yet launched.
        /// </summary>
        private Vector2[,] v2Pos1 = new Vector2[intBGNum, intBNum];
        private bool[,] isNeedDraw1 = new bool[intBGNum, intBNum];
        private float[,] fRo1 = new float[intBGNum, intBNum];
        private int[,] intRo1 = new int[intBGNum, intBNum];

        private Vector2[,] v2RanAmend = new Vector2[intBGNum, intBNum];

        private Rectangle recTemp = new Rectangle(9999, 9999, 2, 2);

        public void Init()
        {
            fTimes = 0;
            isOver = false;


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

        public void Draw(Vector2 v2BossPos)
        {

            // The clock stops while isOver is true, holding back new rings; bullets already
            // launched keep moving.
            if(!isOver)
            
                fTimes += (AldeRen.MovTimeHlp.TElps * 10f);
            

            for (int i = 0; i < intBGNum; i++)
            {
                if (fTimes > i * itv)
                {

                    for (int j = 0; j < intBNum; j++)
                    {
                        if (isNeedDraw1[i, j])
                        {

                            if (v2Pos1[i, j].X == 9999)
                            {
                                // The boss position is read only at launch, so later boss movement
                                // does not change the bullet's origin.
                                v2Pos1[i, j] = v2BossPos + v2RanAmend[i, j];

                                fRo1[i, j] = -(AldeRen.Cir.c0064.ro[j]
                                + AldeRen.Cir.c0360.ro[90]);
                            }

                            // The box test runs before the move, so a bullet can be drawn once
                            // just past the edge before it is retired on the next call.
                            if (v2Pos1[i, j].X > 500 ||
                                v2Pos1[i, j].X < -20 ||
                                v2Pos1[i, j].Y > 500 ||
                                v2Pos1[i, j].Y < -20)
                            {
                                isNeedDraw1[i, j] = false;
                            }
                            else
                            {
                                v2Pos1[i, j].X += AldeRen.Cir.c0064.x[j] * fSpdPrm;
                                v2Pos1[i, j].Y += AldeRen.Cir.c0064.y[j] * fSpdPrm;

                                DrawBullet(v2Pos1[i, j], fRo1[i, j], 4);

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
