/*
 * Builds lookup tables once, in the static constructor: evenly spaced unit-circle points and
 * rotated ellipse outlines. It also measures the direction between two points in whole degrees.
 * Each circle table is a CirModel holding N angles with their sine, cosine and combined Vector2
 * values. Each ellipse table holds 72 copies of one outline, rotated in 5-degree steps. The
 * builders work through shared static scratch fields, so only the arrays they return should be
 * kept. GetRoBy2Point picks a quadrant via QuadrantHlp, then one of four formulas turns the angle
 * between the segment and the vertical into a value from 0 to 359.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;

namespace AldeRen
{
    /// <summary>
    /// A circle of N points: x[i] = sin(2πi/N), y[i] = cos(2πi/N), ro[i] = 2πi/N radians and cir[i]
    /// = (x[i], y[i]). All four arrays have length N and share indexing.
    /// </summary>
    public class CirModel
    {
        public float[] x;
        public float[] y;
        public float[] ro;
        public Vector2[] cir;
    }

    public static class Cir
    {
        /// <summary>
        /// Multiplying by this turns radians into degrees in the GetRoBy2Point formulas, for
        /// example acos(0.8) ≈ 0.6435 × 57.2958 ≈ 36.87.
        /// </summary>
        static float rToA = 180 / (float)Math.PI;     //  57.295776      
        /// <summary>
        /// Same value as rToA, but used as a divisor to turn degrees into radians: 90 / 57.2958 ≈
        /// π/2.
        /// </summary>
        static float aToR = 180 / (float)Math.PI;     //  57.295776

        #region -----------
        /// <summary>
        /// Scratch targets of cirX, cirY, cirRo and cirV2. Each call replaces the array, so after
        /// the static constructor these fields point at the 3600-point results.
        /// </summary>
        static float[] fX;
        static float[] fY;
        static float[] fRo;
        static Vector2[] v2Cir;

        /// <summary>
        /// Point count reused by every line of the circle section in the static constructor.
        /// </summary>
        static int tmp = 0;
        /// <summary>
        /// The digits give the point count passed in the static constructor; for example, c0045 has
        /// 45 points spaced 8 degrees apart.
        /// </summary>
        public static CirModel
            c0004 = new CirModel(),
            c0006 = new CirModel(),
            c0008 = new CirModel(),
            c0012 = new CirModel(),
            c0016 = new CirModel(),
            c0024 = new CirModel(),
            c0026 = new CirModel(),
            c0028 = new CirModel(),
            c0030 = new CirModel(),
            c0032 = new CirModel(),
            c0045 = new CirModel(),
            c0048 = new CirModel(),
            c0064 = new CirModel(),
            c0072 = new CirModel(),
            c0090 = new CirModel(),
            c0100 = new CirModel(),
            c0120 = new CirModel(),
            c0180 = new CirModel(),
            c0225 = new CirModel(),
            c0270 = new CirModel(),
            c0360 = new CirModel(),
            c0720 = new CirModel(),
            c0740 = new CirModel(),
            c1080 = new CirModel(),
            c1800 = new CirModel(),
            c3000 = new CirModel(),
            c3600 = new CirModel();
        #endregion
        #region 72种 旋转的椭圆 ---------------
        /// <summary>
        /// 72种 旋转的椭圆 每 5度 一个
        /// </summary>
        public static Vector2[][]
            Elps10_12_0008 = new Vector2[72][],
            Elps10_12_0016 = new Vector2[72][],
            Elps10_12_0024 = new Vector2[72][],
            Elps10_12_0032 = new Vector2[72][],
            Elps10_12_0040 = new Vector2[72][],
            Elps10_12_0048 = new Vector2[72][],
            Elps10_12_0056 = new Vector2[72][],
            Elps10_12_0064 = new Vector2[72][],
            Elps10_12_0072 = new Vector2[72][],
            Elps10_12_0320 = new Vector2[72][],
            Elps10_25_0740 = new Vector2[72][],
            Elps10_12_1200 = new Vector2[72][],
            Elps10_12_2400 = new Vector2[72][],
            Elps10_25_3700 = new Vector2[72][],
            Elps10_12_7400 = new Vector2[72][];
        #endregion

            
        #region 椭圆 用 画 -------------------

        /// <summary>椭圆各点的临时列表</summary>
        public static List<Vector2> ellipseList = new List<Vector2>();
        /// <summary>
        /// Scratch outputs of CreateEllipse. ElpsTempX/Y hold the last point computed, and v2Array
        /// refers to the most recently returned array.
        /// </summary>
        public static float ElpsTempX;
        public static float ElpsTempY;
        public static Vector2[] v2Array;

        /// <summary>
        /// Written only by make64PointOval64_2, with 360 entries each.
        /// </summary>
        static float[] OvalX64_2 = new float[360];
        static float[] OvalY64_2 = new float[360];
        /// <summary>
        /// Per-step increments for PosX and PosY in make64PointOval64_2. They are the sine and
        /// cosine of 30 scaled by 0.1, and Math.Sin and Math.Cos take that 30 as radians.
        /// </summary>
        static float DirX = (float)Math.Sin(30f) * 0.1f;
        static float DirY = (float)Math.Cos(30f) * 0.1f;
        #endregion

        /// <summary>
        /// Runs once, before the first use of any Cir member, and builds 27 circle tables and 15 ×
        /// 72 ellipse arrays. Field initializers such as ellipseList and aToR run before this body,
        /// and CreateEllipse relies on them.
        /// </summary>
        static Cir()
        {
            #region 东西南北上下前后左右 各点 --------
            // Example for 4 points: x = {0, 1, 0, −1} and y = {1, 0, −1, 0} up to float rounding,
            // with ro = {0, π/2, π, 3π/2}. So index 0 points along +Y and the indexes advance
            // toward +X.
            tmp = 4; c0004.x = cirX(tmp); c0004.y = cirY(tmp); c0004.cir = cirV2(tmp); c0004.ro = cirRo(tmp);
            tmp = 6; c0006.x = cirX(tmp); c0006.y = cirY(tmp); c0006.cir = cirV2(tmp); c0006.ro = cirRo(tmp);
            tmp = 8; c0008.x = cirX(tmp); c0008.y = cirY(tmp); c0008.cir = cirV2(tmp); c0008.ro = cirRo(tmp);
            tmp = 12; c0012.x = cirX(tmp); c0012.y = cirY(tmp); c0012.cir = cirV2(tmp); c0012.ro = cirRo(tmp);
            tmp = 16; c0016.x = cirX(tmp); c0016.y = cirY(tmp); c0016.cir = cirV2(tmp); c0016.ro = cirRo(tmp);
            tmp = 24; c0024.x = cirX(tmp); c0024.y = cirY(tmp); c0024.cir = cirV2(tmp); c0024.ro = cirRo(tmp);
            tmp = 26; c0026.x = cirX(tmp); c0026.y = cirY(tmp); c0026.cir = cirV2(tmp); c0026.ro = cirRo(tmp);
            tmp = 28; c0028.x = cirX(tmp); c0028.y = cirY(tmp); c0028.cir = cirV2(tmp); c0028.ro = cirRo(tmp);
            tmp = 30; c0030.x = cirX(tmp); c0030.y = cirY(tmp); c0030.cir = cirV2(tmp); c0030.ro = cirRo(tmp);
            tmp = 32; c0032.x = cirX(tmp); c0032.y = cirY(tmp); c0032.cir = cirV2(tmp); c0032.ro = cirRo(tmp);
            tmp = 45; c0045.x = cirX(tmp); c0045.y = cirY(tmp); c0045.cir = cirV2(tmp); c0045.ro = cirRo(tmp);
            tmp = 48; c0048.x = cirX(tmp); c0048.y = cirY(tmp); c0048.cir = cirV2(tmp); c0048.ro = cirRo(tmp);
            tmp = 64; c0064.x = cirX(tmp); c0064.y = cirY(tmp); c0064.cir = cirV2(tmp); c0064.ro = cirRo(tmp);
            tmp = 72; c0072.x = cirX(tmp); c0072.y = cirY(tmp); c0072.cir = cirV2(tmp); c0072.ro = cirRo(tmp);
            tmp = 90; c0090.x = cirX(tmp); c0090.y = cirY(tmp); c0090.cir = cirV2(tmp); c0090.ro = cirRo(tmp);
            tmp = 100; c0100.x = cirX(tmp); c0100.y = cirY(tmp); c0100.cir = cirV2(tmp); c0100.ro = cirRo(tmp);
            tmp = 120; c0120.x = cirX(tmp); c0120.y = cirY(tmp); c0120.cir = cirV2(tmp); c0120.ro = cirRo(tmp);
            tmp = 180; c0180.x = cirX(tmp); c0180.y = cirY(tmp); c0180.cir = cirV2(tmp); c0180.ro = cirRo(tmp);
            tmp = 225; c0225.x = cirX(tmp); c0225.y = cirY(tmp); c0225.cir = cirV2(tmp); c0225.ro = cirRo(tmp);
            tmp = 270; c0270.x = cirX(tmp); c0270.y = cirY(tmp); c0270.cir = cirV2(tmp); c0270.ro = cirRo(tmp);
            tmp = 360; c0360.x = cirX(tmp); c0360.y = cirY(tmp); c0360.cir = cirV2(tmp); c0360.ro = cirRo(tmp);
            tmp = 720; c0720.x = cirX(tmp); c0720.y = cirY(tmp); c0720.cir = cirV2(tmp); c0720.ro = cirRo(tmp);
            tmp = 740; c0740.x = cirX(tmp); c0740.y = cirY(tmp); c0740.cir = cirV2(tmp); c0740.ro = cirRo(tmp);
            tmp = 1080; c1080.x = cirX(tmp); c1080.y = cirY(tmp); c1080.cir = cirV2(tmp); c1080.ro = cirRo(tmp);
            tmp = 1800; c1800.x = cirX(tmp); c1800.y = cirY(tmp); c1800.cir = cirV2(tmp); c1800.ro = cirRo(tmp);
            tmp = 3000; c3000.x = cirX(tmp); c3000.y = cirY(tmp); c3000.cir = cirV2(tmp); c3000.ro = cirRo(tmp);
            tmp = 3600; c3600.x = cirX(tmp); c3600.y = cirY(tmp); c3600.cir = cirV2(tmp); c3600.ro = cirRo(tmp);
            #endregion

            #region 72种 旋转的椭圆 ---------------
            // Index c holds the outline rotated by c × 5 degrees, converted to radians by dividing
            // by aToR. For example, c = 18 gives 90° ≈ 1.5708; indexes 0–71 span 0–355 degrees.
            for (int c = 0; c < 72; c++)
            {
                // The first size argument scales X and the second scales Y before rotation, so at
                // c = 0 these outlines reach 1 along X and 1.3 along Y.
                Elps10_12_0008[c] = CreateEllipse(1f, 1.3f, c * 5f / aToR, 8);
                Elps10_12_0016[c] = CreateEllipse(1f, 1.3f, c * 5f / aToR, 16);
                Elps10_12_0024[c] = CreateEllipse(1f, 1.3f, c * 5f / aToR, 24);
                Elps10_12_0032[c] = CreateEllipse(1f, 1.3f, c * 5f / aToR, 32);
                Elps10_12_0040[c] = CreateEllipse(1f, 1.3f, c * 5f / aToR, 40);
                Elps10_12_0048[c] = CreateEllipse(1f, 1.3f, c * 5f / aToR, 48);
                Elps10_12_0056[c] = CreateEllipse(1f, 1.3f, c * 5f / aToR, 56);
                Elps10_12_0064[c] = CreateEllipse(1f, 1.3f, c * 5f / aToR, 64);
                Elps10_12_0072[c] = CreateEllipse(1f, 1.3f, c * 5f / aToR, 72);
                Elps10_12_0320[c] = CreateEllipse(1f, 1.3f, c * 5f / aToR, 320);

                // From this set through the 3700-point set the Y extent is 2.5 instead of 1.3; the
                // 7400-point set goes back to 1.3.
                Elps10_25_0740[c] = CreateEllipse(1f, 2.5f, c * 5f / aToR, 740);
                
                Elps10_12_1200[c] = CreateEllipse(1f, 2.5f, c * 5f / aToR, 1200);
                Elps10_12_2400[c] = CreateEllipse(1f, 2.5f, c * 5f / aToR, 2400);
                Elps10_25_3700[c] = CreateEllipse(1f, 2.5f, c * 5f / aToR, 3700);

                Elps10_12_7400[c] = CreateEllipse(1f, 1.3f, c * 5f / aToR, 7400);
            }
            #endregion
        }

        
        #region 点计算 --------------
        private static float[] cirX(int _num)
        {
            // A new array is allocated on each call and then returned. Each CirModel therefore
            // keeps its own array, while fX is overwritten by the next call.
            fX = new float[_num];
            for (int c = 0; c < _num; c++)
                fX[c] = (float)Math.Sin((float)(c * 2) / (float)_num * Math.PI);
            return fX;
        }

        private static float[] cirY(int _num)
        {
            fY = new float[_num];
            for (int c = 0; c < _num; c++)
                fY[c] = (float)Math.Cos((float)(c * 2) / (float)_num * Math.PI);
            return fY;
        }
        
        private static float[] cirRo(int _num)
        {
            fRo = new float[_num];
            for (int c = 0; c < _num; c++)
                fRo[c] = (float)((float)(c * 2) / (float)_num * Math.PI);
            return fRo;
        }

        private static Vector2[] cirV2(int _num)
        {
            v2Cir = new Vector2[_num];
            for (int c = 0; c < _num; c++)
            {
                // Uses the same formulas as cirX and cirY, so cir[i] equals (x[i], y[i]) in every
                // CirModel.
                v2Cir[c].X = (float)Math.Sin((float)(c * 2) / (float)_num * Math.PI);
                v2Cir[c].Y = (float)Math.Cos((float)(c * 2) / (float)_num * Math.PI);            
            }
            return v2Cir;
        }
        #endregion

        #region 用头 ---------
        /// <summary>
        /// Phase accumulators for make64PointOval64_2. Nothing resets them, so each call continues
        /// from where the previous one stopped.
        /// </summary>
        private static float PosX;
        private static float PosY;
        #endregion
        #region 360点的椭圆 ------------
        private static void make64PointOval64_2()
        {
            // Fills all 360 entries, advancing the X and Y phases by DirX and DirY for each entry.
            for (int c = 0; c < 360; c++)
            {
                OvalX64_2[c] = (float)(Math.Sin((double)PosX));
                OvalY64_2[c] = (float)(Math.Cos((double)PosY));
                PosX += DirX;
                PosY += DirY;
            }
        }
        #endregion

        #region 椭圆 ---------------

        private static Vector2[] CreateEllipse(
            float semimajor_axis, float semiminor_axis, float angle_offset, int sides)
        {
            // ellipseList is shared across calls, so it must be emptied before a new outline is
            // built.
            ellipseList.Clear();

            float circle = 2f * (float)Math.PI;
            // Angular step between points; for example, 8 sides gives 2π / 8 ≈ 0.7854 radians.
            float incr = circle / sides;
            float xCenter = 0f;
            float yCenter = 0f;

            // The loop count comes from repeatedly adding incr to a float, so it can produce sides
            // or sides + 1 points before the extra point below.
            for (float angle = 0f; angle < circle; angle += incr)
            {
                ElpsTempX = xCenter + semimajor_axis * (float)Math.Cos(angle);
                ElpsTempY = yCenter + semiminor_axis * (float)Math.Sin(angle);
                ellipseList.Add(new Vector2(ElpsTempX, ElpsTempY));
            }

            // One more point is appended at angle incr, the same angle as the second loop point,
            // before rotation is applied.
            ElpsTempX = xCenter + semimajor_axis * (float)Math.Cos(incr);
            ElpsTempY = yCenter + semiminor_axis * (float)Math.Sin(incr);
            ellipseList.Add(new Vector2(ElpsTempX, ElpsTempY));

            // Rotation about the Z axis by angle_offset radians. Vector2.Transform applies it
            // around the origin, which is also the outline's centre here.
            var rotation = Matrix.CreateRotationZ(angle_offset);

            for (int i = 0; i < ellipseList.Count; i++)
                ellipseList[i] = Vector2.Transform(ellipseList[i], rotation);

            // A fresh array on each call keeps earlier returned outlines intact, even though the
            // v2Array field is reused.
            v2Array = new Vector2[ellipseList.Count];

            for (int i = 0; i < ellipseList.Count; i++)
            {
                v2Array[i].X = ellipseList[i].X;
                v2Array[i].Y = ellipseList[i].Y;
            }

            return v2Array;
        }

        private static void TextPointCirque()
        {
            float a = 0;
            float b = (float)Math.Sin((double)a);
            float c = (float)Math.Cos((double)a);
        }

        #endregion

        // 2点间的方向取得
        #region 取得方向 -------------   
        private static double a;
        private static int b;
        private static EQuadrant qForRoBy2Point;
        /// <summary>
        /// Returns a direction in whole degrees from 0 to 359. QuadrantHlp.SetQuadrant chooses the
        /// formula, and any value outside Q1–Q4 uses the Q4 formula.
        /// </summary>
        public static int GetRoBy2Point(Vector2 BgPos, Vector2 EdPos)
        {
            int ag = 0;

            qForRoBy2Point = QuadrantHlp.SetQuadrant(BgPos, EdPos);

            switch (qForRoBy2Point)
            {
                case EQuadrant.Q1:
                    ag = GetRoBy2PointQ1(BgPos, EdPos);
                    break;
                case EQuadrant.Q2:
                    ag =  GetRoBy2PointQ2(BgPos, EdPos);
                    break;
                case EQuadrant.Q3:
                    ag =  GetRoBy2PointQ3(BgPos, EdPos);
                    break;
                case EQuadrant.Q4:
                    ag =  GetRoBy2PointQ4(BgPos, EdPos);
                    break;
                default:
                    ag =  GetRoBy2PointQ4(BgPos, EdPos);
                    break;
            }

            return ag;
        }

        /// <summary>
        /// Scratch state overwritten on every GetRoBy2Point call; only the returned int carries the
        /// result out.
        /// </summary>
        static double distance斜边;
        static double distance直角边1;
        static double distance直角边2;
        static Vector2 p3;
        /// <summary>
        /// Returns 180 − θ truncated, where θ is the angle between the segment and the vertical.
        /// For a segment of length 5 with a vertical leg of 4, θ ≈ 36.87 and the result is 143.
        /// </summary>
        private static int GetRoBy2PointQ1(Vector2 _p1, Vector2 _p2)
        {
            distance斜边 = GetDistanceFor2Point(_p1, _p2);

            // p3 shares p2's X and p1's Y, so the distance from p2 to p3 is the vertical leg |p2.Y
            // − p1.Y|.
            p3 = new Vector2(_p2.X, _p1.Y);
            distance直角边1 = GetDistanceFor2Point(_p2, p3);

            distance直角边2 =
                Math.Sqrt(distance斜边 * distance斜边 - distance直角边1 * distance直角边1);

            // The acos of vertical leg over hypotenuse, converted by rToA, gives θ between 0 and
            // 90 degrees.
            a = 360d - Math.Acos(distance直角边1 / distance斜边) * rToA - 180d;
            b = (int)a;

            // The cast truncates toward zero. Values of 360 or more and negative values then
            // become 0.
            if (!(b < 360)) b = 0;
            if (b < 0) b = 0;
            return b;
        }

        /// <summary>
        /// Returns 270 − θ truncated; the 5/4 example gives 233.
        /// </summary>
        private static int GetRoBy2PointQ2(Vector2 _p1, Vector2 _p2)
        {
            distance斜边 = GetDistanceFor2Point(_p1, _p2);

            p3 = new Vector2(_p2.X, _p1.Y);
            distance直角边1 = GetDistanceFor2Point(_p2, p3);

            distance直角边2 =
                Math.Sqrt(distance斜边 * distance斜边 - distance直角边1 * distance直角边1);

            a = 360d - Math.Acos(distance直角边1 / distance斜边) * rToA - 90d;
            b = (int)a;

            if (!(b < 360)) b = 0;
            if (b < 0) b = 0;
            return b;
        }

        /// <summary>
        /// Returns 360 − θ truncated; the 5/4 example gives 323. A purely vertical segment (θ = 0)
        /// yields 360, which the range check turns into 0.
        /// </summary>
        private static int GetRoBy2PointQ3(Vector2 _p1, Vector2 _p2)
        {
            distance斜边 = GetDistanceFor2Point(_p1, _p2);

            p3 = new Vector2(_p2.X, _p1.Y);
            distance直角边1 = GetDistanceFor2Point(_p2, p3);

            distance直角边2 =
                Math.Sqrt(distance斜边 * distance斜边 - distance直角边1 * distance直角边1);

            a = 360d - Math.Acos(distance直角边1 / distance斜边) * rToA - 0d;
            b = (int)a;

            if (!(b < 360)) b = 0;
            if (b < 0) b = 0;
            return b;
        }

        /// <summary>
        /// Returns θ itself, from 0 to 90; the 5/4 example gives 36.
        /// </summary>
        private static int GetRoBy2PointQ4(Vector2 _p1, Vector2 _p2)
        {
            distance斜边 = GetDistanceFor2Point(_p1, _p2);

            p3 = new Vector2(_p2.X, _p1.Y);
            distance直角边1 = GetDistanceFor2Point(_p2, p3);

            distance直角边2 =
                Math.Sqrt(distance斜边 * distance斜边 - distance直角边1 * distance直角边1);

            a = 0d + Math.Acos(distance直角边1 / distance斜边) * rToA;
            b = (int)a;

            if (!(b < 360)) b = 0;
            if (b < 0) b = 0;
            return b;
        }

        /// <summary>
        /// Euclidean distance: the squares are taken in float, then the sum and square root in
        /// double. For (0,0) and (3,4) it returns 5.
        /// </summary>
        private static double GetDistanceFor2Point(Vector2 _p1, Vector2 _p2)
        {
            return Math.Sqrt(
                (double)(Math.Abs(_p1.X - _p2.X) * Math.Abs(_p1.X - _p2.X)) 
                + (double)(Math.Abs(_p1.Y - _p2.Y) * Math.Abs(_p1.Y - _p2.Y)));
        }
        #endregion
    }
}
