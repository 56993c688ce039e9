/*
 * Sprays three spiral streams of up to 500 diamond bullets each from the boss, one bullet per
 * stream every 0.019 units of TElps. Three angle counters rotate through the 3600-entry circle
 * table a third of a lap apart. Each bullet takes its stream's current angle when launched and
 * then flies in a straight line at a fixed step per frame. Init resets the counters to 0, 1200 and
 * 2400 and marks all bullets unlaunched with an X of 9999; Draw does all the launching, moving and
 * drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt10_4
    {
        /// <summary>
        /// 1Waveのボスの表示時間
        /// </summary>
        private float fTimes;


        /// <summary>
        /// Bullets per stream; once all 500 have launched, no more appear.
        /// </summary>
        private const int intBNum = 500;
        private const float itv = 0.19f;
        private const float fSpdPrm = 3f;
        /// <summary>
        /// The angle counters advance by 3700 index steps per unit of TElps, a little over one lap
        /// of 3600.
        /// </summary>
        private const int RoSpdPrm = 3700;

        private float fRoTimes1 = 0f;
        private float fRoTimes2;
        private float fRoTimes3;

        private Vector2[] v2Pos1 = new Vector2[intBNum];
        private float[] fRo1 = new float[intBNum];
        private int[] intRo1 = new int[intBNum];

        private Vector2[] v2Pos2 = new Vector2[intBNum];
        private float[] fRo2 = new float[intBNum];
        private int[] intRo2 = new int[intBNum];

        private Vector2[] v2Pos3 = new Vector2[intBNum];
        private float[] fRo3 = new float[intBNum];
        private int[] intRo3 = new int[intBNum];

        public void Init()
        {
            fTimes = 0;
            fRoTimes1 = 0;
            fRoTimes2 = 1200f;
            fRoTimes3 = 2400f;
            


            for (int i = 0; i < intBNum; i++)
            {
                v2Pos1[i].X = 9999;
                v2Pos2[i].X = 9999;
                v2Pos3[i].X = 9999;
            }
        }

        public void Draw()
        {
            
            // The clock runs ten times faster than TElps, so the 0.19 launch spacing equals 0.019
            // units of TElps; bullet 0 launches on the first frame with a positive TElps.
            fTimes += (AldeRen.MovTimeHlp.TElps * 10f);

            fRoTimes1 += AldeRen.MovTimeHlp.TElps * RoSpdPrm;
            // Resetting to 0 rather than subtracting 3600 keeps the cast index within 0..3599 but
            // drops the overshoot; for example, 3590 plus 30 goes to 0, not 20.
            if (fRoTimes1 > 3599) fRoTimes1 = 0f;
            fRoTimes2 += AldeRen.MovTimeHlp.TElps * RoSpdPrm;
            if (fRoTimes2 > 3599) fRoTimes2 = 0f;
            fRoTimes3 += AldeRen.MovTimeHlp.TElps * RoSpdPrm;
            if (fRoTimes3 > 3599) fRoTimes3 = 0f;

            

            for (int i = 0; i < intBNum; i++)
            {

                    if (fTimes > i * itv)
                    {

                        if (v2Pos1[i].X == 9999)
                        {
                            // Launch fixes the bullet's origin, sprite rotation and table index
                            // from the stream's counter at that moment; the 9999 test makes this
                            // happen only once.
                            v2Pos1[i] = Game1.BossPtc.PBoss;
                            fRo1[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes1]
                            + AldeRen.Cir.c0360.ro[90]);

                            intRo1[i] = (int)fRoTimes1;
                        }

                        // Bullets outside -20..500 on either axis are neither moved nor drawn;
                        // nothing records that, so the test repeats every frame, and such bullets
                        // never come back.
                        if (v2Pos1[i].X > 500 ||
                            v2Pos1[i].X < -20 ||
                            v2Pos1[i].Y > 500 ||
                            v2Pos1[i].Y < -20)
                        {
                        }
                        else
                        {
                            // The step is 3 per frame and is not scaled by TElps, so bullet speed
                            // follows the frame rate.
                            v2Pos1[i].X += AldeRen.Cir.c3600.x[intRo1[i]] * fSpdPrm;
                            v2Pos1[i].Y += AldeRen.Cir.c3600.y[intRo1[i]] * fSpdPrm;

                            DrawBullet(v2Pos1[i], fRo1[i], 0);
                        }




                        // The second and third streams repeat the same steps with their own
                        // counters, offset by 1200 and 2400.
                        if (v2Pos2[i].X == 9999)
                        {
                            v2Pos2[i] = Game1.BossPtc.PBoss;
                            fRo2[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes2]
                            + AldeRen.Cir.c0360.ro[90]);

                            intRo2[i] = (int)fRoTimes2;
                        }

                        if (v2Pos2[i].X > 500 ||
                            v2Pos2[i].X < -20 ||
                            v2Pos2[i].Y > 500 ||
                            v2Pos2[i].Y < -20)
                        {
                        }
                        else
                        {
                            v2Pos2[i].X += AldeRen.Cir.c3600.x[intRo2[i]] * fSpdPrm;
                            v2Pos2[i].Y += AldeRen.Cir.c3600.y[intRo2[i]] * fSpdPrm;

                            DrawBullet(v2Pos2[i], fRo2[i], 0);


                        }





                        if (v2Pos3[i].X == 9999)
                        {
                            v2Pos3[i] = Game1.BossPtc.PBoss;
                            fRo3[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes3]
                            + AldeRen.Cir.c0360.ro[90]);

                            intRo3[i] = (int)fRoTimes3;
                        }

                        if (v2Pos3[i].X > 500 ||
                            v2Pos3[i].X < -20 ||
                            v2Pos3[i].Y > 500 ||
                            v2Pos3[i].Y < -20)
                        {

                        }
                        else
                        {
                            v2Pos3[i].X += AldeRen.Cir.c3600.x[intRo3[i]] * fSpdPrm;
                            v2Pos3[i].Y += AldeRen.Cir.c3600.y[intRo3[i]] * fSpdPrm;

                            DrawBullet(v2Pos3[i], fRo3[i], 0);


                        }

                    }
            }

        }

        private void DrawBullet(Vector2 v2Pos, float _ro, int intColor)
        {
            Game1.Ctt.c.draw菱形紫(v2Pos, _ro, Game1.sbBltA);
        }
    }
}
