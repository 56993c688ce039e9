/*
 * Emits 50 groups of five arrows, starting one new group about every sixth of a second after a 0.7
 * second wait, with each arrow flying outward on its own c0028 direction. Init must run first,
 * because it sets the 9999 spawn marker, the random speeds and offsets, and the animation object
 * for each group. Draw is called each frame with the spawn point. Each group fixes its origin from
 * the point given on its first drawn frame.
 */
using Microsoft.Xna.Framework;
using ContentSys.FA;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt34
    {
        const int intBulletGroupCount = 50; 

        Vector2[] v2BPos = new Vector2[intBulletGroupCount];
        /// <summary>
        /// Three random ±15 offsets per group, shared by its right and left arrows.
        /// </summary>
        Vector2[,] v2BPosAmend = new Vector2[intBulletGroupCount, 3];
        float[] fBSpeed = new float[intBulletGroupCount];
        /// <summary>
        /// Per-group rate in units per second, drawn from RanHlp.Int(90, 100).
        /// </summary>
        float[] intBSpeedParam = new float[intBulletGroupCount];
        StctFrmAnime1[] structFAArrow = new StctFrmAnime1[intBulletGroupCount];

        float floatSpeed = 0; 

        
        float floatBufferTime ;
        const float floatBufferTimeLimit = .7f;

        int intBulletGroupCount_Before;

        /// <summary>
        /// Direction indexes into c0028: 0 to 2 for the right arrows, and 26 and 27 for the left
        /// ones.
        /// </summary>
        const int intStartAngle_Right = 0;
        const int intEndAngle_Right = 2;
        const int intStartAngle_Left = 26;
        const int intEndAngle_Left = 27;
        
        const float floatInterval = 5;
        float floatRotationTemp;

        Vector2 vector2Temp = new Vector2();

        public void Init()
        {
            floatSpeed = 0; 
            floatBufferTime = 0; 
            intBulletGroupCount_Before = 0; 

            for (int i = 0; i < intBulletGroupCount; i++)
            {
                v2BPos[i].X = 9999;
                v2BPos[i].Y = 9999;

                fBSpeed[i] = 0;

                intBSpeedParam[i] = AldeRen.RanHlp.Int(90, 100);

                structFAArrow[i] = new StctFrmAnime1(125f, 4, 0, 416, 88, 24, EFrmAnimeUpdateType.LToR);

                for (int j = 0; j < v2BPosAmend.GetLength(1); j++)
                {
                    v2BPosAmend[i, j].X = AldeRen.RanHlp.Flt(-15, 15);
                    v2BPosAmend[i, j].Y = AldeRen.RanHlp.Flt(-15, 15);
                }
            }
        }

        public void Draw(int intXPos, int intYPos)
        {
            if (floatBufferTime < floatBufferTimeLimit)
            {
                floatBufferTime += AldeRen.MovTimeHlp.TElps;
                return;
            }

            // floatSpeed grows by 30 per second, and group i starts once it passes i*5, so a new
            // group appears every 1/6 second. Group 0 starts on the first frame after the wait.
            // intBulletGroupCount_Before ends each frame holding the highest group index drawn.
            floatSpeed += AldeRen.MovTimeHlp.TElps * 30;
            for (int i = 0; i < intBulletGroupCount; i++)
                if (floatSpeed > i * floatInterval)
                {
                    intBulletGroupCount_Before = i;
                    DrawBullet(i, intXPos, intYPos);
                }

        }

        private void DrawBullet(int i, int intXPos, int intYPos)
        {
            structFAArrow[i].Update(AldeRen.MovTimeHlp.TElps * 1900);

            // fBSpeed is the distance travelled rather than a speed. It scales the direction
            // below, so arrows move at a steady 90 to 100 units per second away from the origin.
            fBSpeed[i] += AldeRen.MovTimeHlp.TElps * intBSpeedParam[i];

            // The origin is taken only once, so a group stays where it spawned even if the
            // caller's point moves.
            if (v2BPos[i].X == 9999)
            {
                v2BPos[i].X = intXPos;
                v2BPos[i].Y = intYPos;
            }

            for (int j = intStartAngle_Right; !(j > intEndAngle_Right); j++)
            {
                vector2Temp.X = AldeRen.Cir.c0028.x[j] * fBSpeed[i] + v2BPos[i].X + v2BPosAmend[i, j].X;
                vector2Temp.Y = AldeRen.Cir.c0028.y[j] * fBSpeed[i] + v2BPos[i].Y + v2BPosAmend[i, j].Y +18;

                // Rotation is the table angle at index 7 minus the arrow's own table angle.
                floatRotationTemp = AldeRen.Cir.c0028.ro[7] - AldeRen.Cir.c0028.ro[j]; 

                DrawBullets(i, vector2Temp, floatRotationTemp);
            }

            for (int j = intStartAngle_Left; !(j > intEndAngle_Left); j++)
            {
                // j - 26 maps the two left arrows onto offsets 0 and 1, the same offsets the first
                // two right arrows use. The +18 below shifts every arrow 18 units down from the
                // origin, as it does for the right arrows.
                vector2Temp.X = AldeRen.Cir.c0028.x[j] * fBSpeed[i] + v2BPos[i].X + v2BPosAmend[i, j - intStartAngle_Left].X;
                vector2Temp.Y = AldeRen.Cir.c0028.y[j] * fBSpeed[i] + v2BPos[i].Y + v2BPosAmend[i, j - intStartAngle_Left].Y +18;

                floatRotationTemp = AldeRen.Cir.c0028.ro[7] - AldeRen.Cir.c0028.ro[j]; 

                DrawBullets(i, vector2Temp, floatRotationTemp);
            }




        }

        void DrawBullets(int intBGC, Vector2 _pos, float _ro)
        {
            Game1.Ctt.c.draw菱形紫(_pos, _ro, Game1.sbBltA);
        }
    }
}
