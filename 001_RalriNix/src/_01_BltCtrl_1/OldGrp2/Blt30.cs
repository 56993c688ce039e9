/*
 * Fires a chain of twenty 40-bullet fans from a given point, alternating between right-hand and
 * left-hand fans. Draw waits until the summed TElps reaches the buffer limit, then grows and draws
 * the fans on each call. Right fan 0 runs from the start, and each further fan starts once the fan
 * before it in the order R0, L0, R1, L1, … R9, L9 has spread past 90 units. A fan takes intX and
 * intY as its centre on its first drawn call and keeps it. The pattern stops when left fan 9's
 * first bullet would pass Y = 700.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using ContentSys;
using PathSys;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt30
    {
        #region 属性
        // 计数 -　大属性粒子数*组数 = 总数
        private static int intBigGroupCount = 10;
        /// <summary>
        /// Bullets per fan. Right fans use Cir.c0360 indices 0 to 39 and left fans 320 to 359.
        /// </summary>
        private static int intGroupCount = 40;

        // 右方组总数，左方从第0 - 40 bullet范围变为321 ~ 360 union范围
        private static int intSpeedParam = 420;
        /// <summary>
        /// Spread a fan must pass before the next one starts. At intSpeedParam 420, that takes just
        /// over 90 / 420 ≈ 0.21 of summed TElps.
        /// </summary>
        private static int intInterval = 90;
        private static int intEndRight = intGroupCount;
        /// <summary>
        /// 360 - 40 = 320, the first table index of the left fans.
        /// </summary>
        private static int intStartLeft = 360 - intGroupCount;

        // 速度角度
        // 右方
        private float[] floatSpeedRight = new float[intBigGroupCount];

        /// <summary>
        /// Per-bullet fan centres; 9999 marks a bullet whose centre is not set yet.
        /// </summary>
        private Vector2[,] vector2PosRight = new Vector2[intBigGroupCount, intGroupCount];
        /// <summary>
        /// Fixed random offsets between 0.05 and 0.18, scaled by Res.W. The left-fan offsets (0.01
        /// to 0.1) are not scaled.
        /// </summary>
        private Vector2[,] vector2PosAmendRight = new Vector2[intBigGroupCount, intGroupCount];
        private float[,] floatRotationAmendRight = new float[intBigGroupCount, intGroupCount];
        /// <summary>
        /// Per-bullet multipliers on the fan spread, 1 to 1.3 on the right and 1 to 1.2 on the
        /// left, so bullets of one fan drift apart as it grows.
        /// </summary>
        private float[,] floatSpeedAmendRight = new float[intBigGroupCount, intGroupCount];

        // 左方
        private float[] floatSpeedLeft = new float[intBigGroupCount];
        private Vector2[,] vector2PosLeft = new Vector2[intBigGroupCount, intGroupCount];
        private Vector2[,] vector2PosAmendLeft = new Vector2[intBigGroupCount, intGroupCount];
        private float[,] floatRotationAmendLeft = new float[intBigGroupCount, intGroupCount];
        private float[,] floatSpeedAmendLeft = new float[intBigGroupCount, intGroupCount];

        // 缓冲时间
        private float fBufferTime = 0f;
        private float fBufferTimeLmt = 1f;

        // 临时
        Vector2 vector2TempPos;

        /// <summary>
        /// Once true, Draw returns at once until Init runs again.
        /// </summary>
        private bool isOver;
        #endregion

        #region 方法
        internal Blt30()
        {
            Init();
        }

        #region 初始化
        public void Init()
        {
            #region 初始化 - 常规
            fBufferTime = 0f;
            fBufferTimeLmt = 1f;
            isOver = false;
            #endregion
            #region 初始化 - 特殊
            for (int i = 0; i < intBigGroupCount; i++)
            {
                // 右
                floatSpeedRight[i] = 0f;
                for (int j = 0; j < intGroupCount; j++)
                {
                    vector2PosRight[i,j].X = 9999f;
                    vector2PosRight[i, j].Y = 9999f;
                    vector2PosAmendRight[i, j].X = AldeRen.RanHlp.Flt(0.05f, 0.18f) * AldeRen.Res.W;
                    vector2PosAmendRight[i, j].Y = AldeRen.RanHlp.Flt(0.05f, 0.18f) * AldeRen.Res.W;
                    floatRotationAmendRight[i, j] = AldeRen.RanHlp.Flt(0.01f, 0.05f);
                    floatSpeedAmendRight[i, j] = AldeRen.RanHlp.Flt(1, 1.3f);
                    // 左
                    floatSpeedLeft[i] = 0f;
                    vector2PosLeft[i, j].X = 9999f;
                    vector2PosLeft[i, j].Y = 9999f;
                    vector2PosAmendLeft[i, j].X = AldeRen.RanHlp.Flt(0.01f, 0.1f);
                    vector2PosAmendLeft[i, j].Y = AldeRen.RanHlp.Flt(0.01f, 0.1f);
                    floatRotationAmendLeft[i, j] = AldeRen.RanHlp.Flt(0.01f, 0.05f);
                    floatSpeedAmendLeft[i, j] = AldeRen.RanHlp.Flt(1f, 1.2f);
                }
            }
            #endregion
        }
        #endregion

        #region 绘制左右
        internal void Draw(int intX, int intY)
        {
            // The buffer timer is added to only while it is below the limit, so after that every
            // call goes straight to the fans.
            if (fBufferTime < fBufferTimeLmt)
            {
                fBufferTime += AldeRen.MovTimeHlp.TElps;
            }
            #region 右左游动
            else
            {
                if (!isOver)
                {
                    #region 最后一组出界则结束
                    // Estimates the Y of bullet 0 in left fan 9 from the current intY, not from
                    // the centre that fan stored. The call that sets isOver still draws; later
                    // calls return at once.
                    if (AldeRen.Cir.c0360.y[intStartLeft] * floatSpeedLeft[intBigGroupCount - 1] * floatSpeedAmendLeft[intBigGroupCount - 1, 0] 
                        + vector2PosAmendLeft[intBigGroupCount - 1, 0].Y + intY > 700f)
                    {
                        isOver = true;
                    }
                    #endregion
                }
                else
                {
                    return;
                }
                #region 子弹绘制右左
                drawRight(0,intX, intY);
                // Each fan starts once its predecessor has spread past intInterval and keeps being
                // drawn after that, since the predecessor's spread only grows.
                if (floatSpeedRight[0] > intInterval) drawLeft(0, intX, intY);
                for (int i = 0; i < intBigGroupCount - 1; i++)
                {
                    // For i = 0 this starts R1 after L0, and the next test starts L1 after R1; the
                    // chain ends with L9.
                    if (floatSpeedLeft[i] > intInterval) drawRight(1 + i, intX, intY);
                    if (floatSpeedRight[1 + i] > intInterval) drawLeft(1 + i, intX, intY);
                }
                #endregion
            }
            #endregion


        }

        /// <summary>
        /// 右侧图片绘制，更加覆盖
        /// </summary>
        private void drawRight(int intBGC, int intX, int intY)
        {
            // The spread grows before drawing, so a fan's first drawn bullets already sit TElps *
            // 420 from the centre, times their multiplier.
            floatSpeedRight[intBGC] += AldeRen.MovTimeHlp.TElps * intSpeedParam;
            for (int i = 0; i < intGroupCount; i++)
            {
                // The first drawn call fixes the centre from intX and intY.
                if (vector2PosRight[intBGC, i].X == 9999f)
                {
                    vector2PosRight[intBGC, i].X = intX;
                    vector2PosRight[intBGC, i].Y = intY;
                }
                // Bullet i lies along direction i of Cir.c0360, at spread × multiplier from the
                // centre, plus its fixed offset. For example, spread 100 and multiplier 1.2 put it
                // 120 along that direction.
                vector2TempPos.X = AldeRen.Cir.c0360.x[i] * floatSpeedRight[intBGC] * floatSpeedAmendRight[intBGC, i]
                    + vector2PosAmendRight[intBGC, i].X + vector2PosRight[intBGC, i].X;
                vector2TempPos.Y = AldeRen.Cir.c0360.y[i] * floatSpeedRight[intBGC] * floatSpeedAmendRight[intBGC, i]
                    + vector2PosAmendRight[intBGC, i].Y + vector2PosRight[intBGC, i].Y;
                // The sprite rotation is the negated table rotation for i plus the table rotation
                // for index 90.
                Game1.Ctt.c.draw菱形紫(vector2TempPos, -AldeRen.Cir.c0360.ro[i] + AldeRen.Cir.c0360.ro[90], Game1.sbBltA);
                #region 碰撞检测
                CollisionDetect(vector2TempPos);
                #endregion
            }
        }

        /// <summary>
        /// 左侧大子弹组,更加覆盖
        /// </summary>
        /// <param name="intBGC"></param>
        private void drawLeft(int intBGC, int intX, int intY)
        {
            floatSpeedLeft[intBGC] += AldeRen.MovTimeHlp.TElps * intSpeedParam;
            for (int i = 0; i < intGroupCount; i++)
            {
                if (vector2PosLeft[intBGC, i].X == 9999f)
                {
                    vector2PosLeft[intBGC, i].X = intX;
                    vector2PosLeft[intBGC, i].Y = intY;
                }
                // Same as drawRight but over table indices 320 to 359 (i + intStartLeft).
                vector2TempPos.X = AldeRen.Cir.c0360.x[i + intStartLeft] * floatSpeedLeft[intBGC] * floatSpeedAmendLeft[intBGC, i]
                    + vector2PosAmendLeft[intBGC, i].X + vector2PosLeft[intBGC, i].X;
                vector2TempPos.Y = AldeRen.Cir.c0360.y[i + intStartLeft] * floatSpeedLeft[intBGC] * floatSpeedAmendLeft[intBGC, i]
                    + vector2PosAmendLeft[intBGC, i].Y + vector2PosLeft[intBGC, i].Y;
                Game1.Ctt.c.draw菱形紫(vector2TempPos, -AldeRen.Cir.c0360.ro[i + intStartLeft]+ AldeRen.Cir.c0360.ro[90], Game1.sbBltA);
                #region 碰撞检测
                CollisionDetect(vector2TempPos);
                #endregion
            }
        }

        private void CollisionDetect(Vector2 vector2Pos)
        {
        }
        #endregion

        #endregion
    }
}
