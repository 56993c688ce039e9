/*
 * Draws a bullet pattern of expanding rings that launch one after another from a point the caller
 * passes in each frame, after a one-second delay. Draw first waits for that delay, then chains the
 * rings: right ring 0 starts at once, and each later ring starts when the ring before it has grown
 * past intInterval, alternating right and left. drawRight and drawLeft grow their ring's radius,
 * pin each bullet's origin on its first frame and draw every bullet. Init must run before Draw;
 * the constructor calls it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix;

namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp04
{
    public class BltMov042_Old
    {
        /// <summary>
        /// Counts up by MovTimeHlp.TElps until it reaches floatTempLimit (1 after Init); after that
        /// it stops changing and the rings are processed.
        /// </summary>
        private float floatTemp;//弾生成用時間。期待する数値で割ることにより大体のタイミングを掴む。
        private float floatTempLimit;//弾を止める地点

        /// <summary>
        /// Once true, Draw returns at once on every call until Init runs again.
        /// </summary>
        private bool isOver;//上から降ってくる弾丸が見えなくなったらあきらめる。

        //右に回るやつ
        private float[] floatSpeedRight = new float[intBigGroupCount];//回転する大きさ
        /// <summary>
        /// Origin of each bullet, indexed [ring, bullet]; 9999 in X means the bullet has no origin
        /// yet and takes the caller's position on its first drawn frame.
        /// </summary>
        private Microsoft.Xna.Framework.Vector2[,] vector2PosRight = new Microsoft.Xna.Framework.Vector2[intBigGroupCount, intGroupCount];//現在地
        private Microsoft.Xna.Framework.Vector2[,] vector2PosAmendRight = new Vector2[intBigGroupCount, intGroupCount];//出現地修正値
        private float[,] floatRotationAmendRight = new float[intBigGroupCount, intGroupCount];//弾の向きの微細なずれ
        private float[,] floatSpeedAmendRight = new float[intBigGroupCount, intGroupCount];//スピード修正値

        //左に回るやつ
        private float[] floatSpeedLeft = new float[intBigGroupCount];//回転する大きさ
        private Microsoft.Xna.Framework.Vector2[,] vector2PosLeft = new Microsoft.Xna.Framework.Vector2[intBigGroupCount, intGroupCount];//現在地
        private Microsoft.Xna.Framework.Vector2[,] vector2PosAmendLeft = new Microsoft.Xna.Framework.Vector2[intBigGroupCount, intGroupCount];//出現地修正値
        private float[,] floatRotationAmendLeft = new float[intBigGroupCount, intGroupCount];//弾の向きの微細なずれ
        private float[,] floatSpeedAmendLeft = new float[intBigGroupCount, intGroupCount];//スピード修正値

        /// <summary>
        /// Scratch position reused for every bullet, since each one is drawn and passed on before
        /// the next overwrites it.
        /// </summary>
        private Vector2 vector2TempPos = new Vector2();//GetDrawをやりやすくするためのやつ

        /// <summary>
        /// These statics size the instance arrays above; static initializers run before any
        /// instance field initializer, so the sizes are 10 and 40 when the arrays are made.
        /// </summary>
        private static int intBigGroupCount = 10;//1フレームの間に生成される上から降ってくる弾の個数
        private static int intGroupCount = 40;//弾幕の丸の数
        private static int intSpeedParam = 420;//スピードの総パラメーター
        private static int intInterval = 90;//右からの弾と左からの弾の発射間隔のやつ

        private static int intEndRight = intGroupCount;
        /// <summary>
        /// Evaluates to 320, so left rings read table entries 320 to 359 while right rings read
        /// entries 0 to 39.
        /// </summary>
        private static int intStartLeft = 360 - intGroupCount;

        public BltMov042_Old()
        {
            Init();
        }

        /// <summary>
        /// Resets the timer and ring radii, clears every origin to the 9999 sentinel and rolls new
        /// random offset, rotation and speed jitter for each bullet.
        /// </summary>
        public void Init()
        {
            floatTemp = 0f;

            floatTempLimit = 1f;

            isOver = false;

            for (int i = 0; i < intBigGroupCount; i++)
            {
                floatSpeedRight[i] = 0f;
                floatSpeedLeft[i] = 0f;

                for (int j = 0; j < intGroupCount; j++)
                {
                    // The sentinel is checked only on X, so the Y value here is never read as a
                    // flag.
                    vector2PosRight[i, j].X = 9999f;
                    vector2PosRight[i, j].Y = 9999f;

                    vector2PosAmendRight[i, j].X = RanHlp.Flt(0.05f, 0.18f);
                    vector2PosAmendRight[i, j].Y = RanHlp.Flt(0.05f, 0.18f);

                    floatRotationAmendRight[i, j] = RanHlp.Flt(0.01f, 0.05f);

                    floatSpeedAmendRight[i, j] = RanHlp.Flt(1f, 1.3f);

                    vector2PosLeft[i, j].X = 9999f;
                    vector2PosLeft[i, j].Y = 9999f;

                    vector2PosAmendLeft[i, j].X = RanHlp.Flt(0.01f, 0.1f);
                    vector2PosAmendLeft[i, j].Y = RanHlp.Flt(0.01f, 0.1f);

                    floatRotationAmendLeft[i, j] = RanHlp.Flt(0.01f, 0.05f);

                    floatSpeedAmendLeft[i, j] = RanHlp.Flt(1f, 1.2f);
                }
            }

        }

        public void Draw(int intX, int intY)
        {
            // On the frame the delay runs out nothing is drawn; drawing starts on the next call.
            if (floatTemp < floatTempLimit) floatTemp += MovTimeHlp.TElps;
            else
            {
                // Estimates the Y of the first bullet in the last left ring from its radius,
                // jitter and the caller's intY; past 700 the pattern is given up, though this
                // frame still draws.
                if (!isOver)
                {
                    if (Cir.c0360.y[0] * floatSpeedLeft[intBigGroupCount - 1] * floatSpeedAmendLeft[intBigGroupCount - 1, 0]
                        + vector2PosAmendLeft[intBigGroupCount - 1, 0].Y + intY > 700f)
                    {
                        isOver = true;
                    }
                }
                else return;

                // Each ring starts only after the previous one in the order R0, L0, R1, L1 ... has
                // passed radius 90; at 420 per TElps unit that is about 90 / 420 ≈ 0.21 time units
                // per ring.
                drawRight(0, intX, intY);
                if (floatSpeedRight[0] > intInterval) drawLeft(0, intX, intY);

                for (int i = 0; i < intBigGroupCount - 1; i++)
                {
                    if (floatSpeedLeft[i] > intInterval) drawRight(1 + i, intX, intY);
                    if (floatSpeedRight[1 + i] > intInterval) drawLeft(1 + i, intX, intY);
                }
            }
        }

        private void drawRight(int intBGC, int intX, int intY)//bgc = ブル・グループ・カウント
        {
            // Radius grows by TElps × 420 every call, so it keeps growing as long as the ring is
            // drawn.
            floatSpeedRight[intBGC] += MovTimeHlp.TElps * intSpeedParam;
            for (int i = 0; i < intGroupCount; i++)
            {
                // Pins the origin on the first call only; later moves of the caller's point do not
                // drag a ring that is already out.
                if (vector2PosRight[intBGC, i].X == 9999f)
                {
                    vector2PosRight[intBGC, i].X = intX;
                    vector2PosRight[intBGC, i].Y = intY;
                }

                // Position = table entry × radius × speed jitter + offset + origin; e.g. entry
                // 0.5, radius 100, jitter 1.2, offset 0.1 and origin 200 give 260.1.
                vector2TempPos.X = Cir.c0360.x[i] * floatSpeedRight[intBGC] * floatSpeedAmendRight[intBGC, i] + vector2PosAmendRight[intBGC, i].X + vector2PosRight[intBGC, i].X;
                vector2TempPos.Y = Cir.c0360.y[i] * floatSpeedRight[intBGC] * floatSpeedAmendRight[intBGC, i] + vector2PosAmendRight[intBGC, i].Y + vector2PosRight[intBGC, i].Y;

                // Rotation is the table angle for the bullet's own entry, negated and shifted by
                // entry 90.
                Game1.Ctt.c.draw菱形紫(vector2TempPos, -Cir.c0360.ro[i] + Cir.c0360.ro[90], Game1.sbBltA);
                CollisionDetect(vector2TempPos);
            }
        }

        private void drawLeft(int intBGC, int intX, int intY)
        {
            floatSpeedLeft[intBGC] += MovTimeHlp.TElps * intSpeedParam;
            for (int i = 0; i < intGroupCount; i++)
            {
                if (vector2PosLeft[intBGC, i].X == 9999f)
                {
                    vector2PosLeft[intBGC, i].X = intX;
                    vector2PosLeft[intBGC, i].Y = intY;
                }

                // Same formula as drawRight, but every table lookup is offset by intStartLeft
                // while the jitter arrays keep using the 0 to 39 index.
                vector2TempPos.X = Cir.c0360.x[i + intStartLeft] * floatSpeedLeft[intBGC] * floatSpeedAmendLeft[intBGC, i] + vector2PosAmendLeft[intBGC, i].X + vector2PosLeft[intBGC, i].X;
                vector2TempPos.Y = Cir.c0360.y[i + intStartLeft] * floatSpeedLeft[intBGC] * floatSpeedAmendLeft[intBGC, i] + vector2PosAmendLeft[intBGC, i].Y + vector2PosLeft[intBGC, i].Y;

                Game1.Ctt.c.draw菱形紫(vector2TempPos, -Cir.c0360.ro[i + intStartLeft] + Cir.c0360.ro[90], Game1.sbBltA);
                CollisionDetect(vector2TempPos);
            }
        }

        private void CollisionDetect(Vector2 vector2Pos)
        {
        }

    }
}
