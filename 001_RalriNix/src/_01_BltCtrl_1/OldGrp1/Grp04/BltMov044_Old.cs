/*
 * Sends out 45 groups of 19 bullets, each group an arc over 19 consecutive indices of the c0360
 * tables, moving outward from the origin passed to Draw. After a 0.7 s wait, group 0 expands at
 * once and each later group starts when the group before it passes radius 40. Each group's start
 * index is fixed when it starts, using intAngle plus the rotation summed so far, so successive
 * arcs turn as they are released. IsArrayDone turns true when the last group starts, and IsDone
 * when that group's last bullet leaves the fixed bounds; after that, Draw does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._01_BltCtrl_1.OldGrp1.Grp03;

namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp04
{
    public class BltMov044_Old
    {

        private static int intBigGroupCount = 45;
        private static int intGroupCount = 19;
        /// <summary>
        /// movSpdPrm is the radius growth per second; intInterval is the radius the previous group
        /// must pass before the next group starts.
        /// </summary>
        private static int movSpdPrm = 300;
        private static int intInterval = 40;

        int intAngle;
        float floatAngle;
        private const float floatAngleParam = 80f;

        float floatBufferTime;
        private const float floatBufferTimeLimit = 0.7f;

        Vector2[,] vector2Pos = new Vector2[intBigGroupCount,intGroupCount];
        int[] intStartAngle = new int[intBigGroupCount];
        float[] movPrm = new float[intBigGroupCount];
        Vector2[,] vector2RanPos = new Vector2[intBigGroupCount, intGroupCount];
        float[,] floatRanMoveSpeedParam = new float[intBigGroupCount, intGroupCount];

        bool isDone;
        public bool IsDone
        {
            get { return isDone; }
        }

        bool isArrayDone;
        public bool IsArrayDone
        {
            get { return isArrayDone; }
        }

        int intTemp;

        public BltMov044_Old(int _intAngle)
        {
            Init(_intAngle);
        }

        public void Init(int _intAngle)
        {
            isDone = false;
            isArrayDone = false;
            floatAngle = 0f;
            floatBufferTime = 0f;
            intAngle = _intAngle;

            for (int i = 0; i < intBigGroupCount; i++)
            {
                // Every group starts at radius 10; 9999 marks a start index that has not been
                // fixed yet.
                movPrm[i] = 10f;
                intStartAngle[i] = 9999;

            for (int j = 0; j < intGroupCount; j++)
            {
                vector2Pos[i, j] = Vector2.Zero;
                // Each bullet gets a position jitter of up to ±8 and a speed factor between 1 and
                // 1.05, so bullets within an arc drift slightly apart.
                vector2RanPos[i, j].X = AldeRen.RanHlp.Flt(-8f, 8f);
                vector2RanPos[i, j].Y = AldeRen.RanHlp.Flt(-8f, 8f);
                floatRanMoveSpeedParam[i, j] = AldeRen.RanHlp.Flt(1f, 1.05f);
            }

            }
        }

        public void Draw(int intXPos, int intYPos)
        {
            if (isDone) return;
            
            if(floatBufferTime < floatBufferTimeLimit)
            {
                floatBufferTime += AldeRen.MovTimeHlp.TElps;
                return;
            }


            // floatAngle keeps growing every frame, but it only matters at the moment a group
            // fixes its start index.
            floatAngle += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
            movPrm[0] += AldeRen.MovTimeHlp.TElps * movSpdPrm;


            // With a speed of 300/s, group 0 goes from 10 past 40 in about 0.1 s, so groups start
            // roughly a tenth of a second apart.
            for (int i = 1; i < intBigGroupCount; i++)
                if (movPrm[i - 1] > intInterval)
                    movPrm[i] += AldeRen.MovTimeHlp.TElps * movSpdPrm;

            DrawBullet(intXPos,intYPos);
        }

        private void DrawBullet(int intXPos,int intYPos)
        {
            // Checks only the last bullet of the last group. It sits at Vector2.Zero until that
            // group starts, which is inside the -20 to 500 bounds, so IsDone cannot turn true
            // early.
            if (vector2Pos[intBigGroupCount - 1, intGroupCount - 1].X > 500f ||
                       vector2Pos[intBigGroupCount - 1, intGroupCount - 1].X < -20f ||
                       vector2Pos[intBigGroupCount - 1, intGroupCount - 1].Y > 500f ||
                       vector2Pos[intBigGroupCount - 1, intGroupCount - 1].Y < -20f)
                isDone = true;

            if (intStartAngle[0] == 9999)
                intStartAngle[0] = intAngle + (int)floatAngle;

            for (int i = 0; i < intGroupCount; i++)
            {
                // Group 0 wraps with a single subtraction, so a start of 350 with i = 15 gives 365
                // - 360 = 5.
                if (intStartAngle[0] + i < 360)
                    intTemp = intStartAngle[0] + i;
                else
                    intTemp = (intStartAngle[0] + i) - 360;

                vector2Pos[0, i].X = AldeRen.Cir.c0360.x[intTemp] * movPrm[0] * floatRanMoveSpeedParam[0, i] + intXPos + vector2RanPos[0, i].X;
                vector2Pos[0, i].Y = AldeRen.Cir.c0360.y[intTemp] * movPrm[0] * floatRanMoveSpeedParam[0, i] + intYPos + vector2RanPos[0, i].Y;
                DrawBullets(0, i);
            }

            for (int i = 1; i < intBigGroupCount; i++)
                if (movPrm[i - 1] > intInterval)
                {
                    if (i == intBigGroupCount - 1) isArrayDone = true;

                    if (intStartAngle[i] == 9999)
                        intStartAngle[i] = intAngle + (int)floatAngle;

                    for (int j = 0; j < intGroupCount; j++)
                    {
                        // Later groups wrap with a full integer modulo, so 725 gives 725 - 2 × 360
                        // = 5.
                        if ((intStartAngle[i] + j) / 360 == 0)
                            intTemp = intStartAngle[i] + j;
                        else
                            intTemp = (intStartAngle[i] + j) - (intStartAngle[i] + j) / 360 * 360;

                        vector2Pos[i, j].X = AldeRen.Cir.c0360.x[intTemp] * movPrm[i] * floatRanMoveSpeedParam[i, j] + intXPos + vector2RanPos[i, j].X;
                        vector2Pos[i, j].Y = AldeRen.Cir.c0360.y[intTemp] * movPrm[i] * floatRanMoveSpeedParam[i, j] + intYPos + vector2RanPos[i, j].Y;
                        DrawBullets(i, j);
                    }

                }
        }

        /// <summary>
        /// Only draws; no collision call is made for these bullets.
        /// </summary>
        private void DrawBullets(int intBGC, int intGC)
        {
            Game1.Ctt.Blt1.Draw_Sub1(Game1.sbBltA, vector2Pos[intBGC, intGC]);
        }
       
    }

}
