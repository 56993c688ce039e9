/*
 * Decides whether a position has left the play area, or a margin beyond it, and clamps positions
 * back into it. WMin, WMax, HMin and HMax are fixed from Res.W and Res.H when the type
 * initializes. Init stores ResScale_V2 and derives sixteen widened bounds per side from those
 * edges and the passed screen height, plus a separate 50-unit box around the whole screen. The Chk
 * methods, the 50-unit tests and AdjPosIfOutScr read these derived fields, which are all 0 before
 * Init runs.
 */
using Microsoft.Xna.Framework;

namespace AldeRen
{
    /// <summary>
    /// 是否出屏
    /// </summary>
    public static class IsOutScr
    {
        /// <summary>
        /// Left edges: WMin moved left by the margin in the name times ResScale_V2.X, e.g.
        /// f0050_WMin = WMin - 50 * ResScale_V2.X.
        /// </summary>
        static float f0000_WMin;
        static float f0010_WMin;
        static float f0020_WMin;
        static float f0030_WMin;
        static float f0050_WMin;
        static float f0100_WMin;
        static float f0150_WMin;
        static float f0200_WMin;
        static float f0230_WMin;
        static float f0300_WMin;
        static float f0350_WMin;
        static float f0500_WMin;
        static float f0600_WMin;
        static float f0700_WMin;
        static float f1000_WMin;
        static float f3000_WMin;

        /// <summary>
        /// Right edges: WMax moved right by the same margins, scaled by ResScale_V2.X.
        /// </summary>
        static float f0000_WMax;
        static float f0010_WMax;
        static float f0020_WMax;
        static float f0030_WMax;
        static float f0050_WMax;
        static float f0100_WMax;
        static float f0150_WMax;
        static float f0200_WMax;
        static float f0230_WMax;
        static float f0300_WMax;
        static float f0350_WMax;
        static float f0500_WMax;
        static float f0600_WMax;
        static float f0700_WMax;
        static float f1000_WMax;
        static float f3000_WMax;

        /// <summary>
        /// Top edges: 0 moved up to negative values by each margin, scaled by ResScale_V2.Y.
        /// </summary>
        static float f0000_HMin;
        static float f0010_HMin;
        static float f0020_HMin;
        static float f0030_HMin;
        static float f0050_HMin;
        static float f0100_HMin;
        static float f0150_HMin;
        static float f0200_HMin;
        static float f0230_HMin;
        static float f0300_HMin;
        static float f0350_HMin;
        static float f0500_HMin;
        static float f0600_HMin;
        static float f0700_HMin;
        static float f1000_HMin;
        static float f3000_HMin;

        /// <summary>
        /// Bottom edges: the _scr_H passed to Init moved down by each margin, scaled by
        /// ResScale_V2.Y. They need not match HMax, which comes from Res.H.
        /// </summary>
        static float f0000_HMax;
        static float f0010_HMax;
        static float f0020_HMax;
        static float f0030_HMax;
        static float f0050_HMax;
        static float f0100_HMax;
        static float f0150_HMax;
        static float f0200_HMax;
        static float f0230_HMax;
        static float f0300_HMax;
        static float f0350_HMax;
        static float f0500_HMax;
        static float f0600_HMax;
        static float f0700_HMax;
        static float f1000_HMax;
        static float f3000_HMax;

        /// <summary>
        /// Read-only views of the zero-margin rectangle, used by AdjPosIfOutScr.
        /// </summary>
        public static float F0000_WMin { get { return f0000_WMin; } }
        public static float F0000_WMax { get { return f0000_WMax; } }
        public static float F0000_HMin { get { return f0000_HMin; } }
        public static float F0000_HMax { get { return f0000_HMax; } }

        #region Init
        /// <summary>
        /// WMin and WMax come from Res.W when the type is initialized, not from _scr_W. _scr_W only
        /// sets the X50 upper bound, while _scr_H sets the bottom edges. ResScale_V2 must be
        /// assigned before the Init_ helpers, because each margin is scaled by it.
        /// </summary>
        public static void Init(float _scr_W, float _scr_H, Vector2 _ResScale_V2)
        {
            // On the first call an unassigned ResScale_V2 is (0, 0), which would collapse every
            // margin onto the bare edge.
            ResScale_V2 = _ResScale_V2;

            Init_左边界();
            Init_右边界(_scr_W);
            Init_上边界();
            Init_下边界(_scr_H);

            // The X 50 margins are scaled by ResScale_V2.X; the Y ones by ResScale_V2.Y.
            f50Reduce = -50f * ResScale_V2.X;
            f50 = 50f * ResScale_V2.X;


            // The X box is measured from 0 and _scr_W, not from WMin and WMax. With _scr_W 800 and
            // ResScale_V2.X 1 it spans -50 to 850.
            x50_min = f50Reduce;
            // The upper bound is the screen width plus the margin.
            x50_max = _scr_W + f50;
            // Y works the same way with ResScale_V2.Y; with _scr_H 480 and a scale of 1 the box is
            // -50 to 530.
            y50_min = -50f * ResScale_V2.Y;
            y50_max = _scr_H + 50f * ResScale_V2.Y;
        }
        static void Init_左边界()
        {
            // Margin 0 is WMin itself. Larger margins lie further left, so a point must travel
            // further out before the matching Chk reports it.
            f0000_WMin = WMin;
            f0010_WMin = WMin - 10 * ResScale_V2.X;
            f0020_WMin = WMin - 20 * ResScale_V2.X;
            f0030_WMin = WMin - 30 * ResScale_V2.X;
            f0050_WMin = WMin - 50 * ResScale_V2.X;
            f0100_WMin = WMin - 100 * ResScale_V2.X;
            f0150_WMin = WMin - 150 * ResScale_V2.X;
            f0200_WMin = WMin - 200 * ResScale_V2.X;
            f0230_WMin = WMin - 230 * ResScale_V2.X;
            f0300_WMin = WMin - 300 * ResScale_V2.X;
            f0350_WMin = WMin - 350 * ResScale_V2.X;
            f0500_WMin = WMin - 500 * ResScale_V2.X;
            f0600_WMin = WMin - 600 * ResScale_V2.X;
            f0700_WMin = WMin - 700 * ResScale_V2.X;
            f1000_WMin = WMin - 1000 * ResScale_V2.X;
            f3000_WMin = WMin - 3000 * ResScale_V2.X;
        }
        static void Init_右边界(float _scr_W)
        {

            f0000_WMax = WMax;
            f0000_WMax = WMax + 0 * ResScale_V2.X;
            f0010_WMax = WMax + 10 * ResScale_V2.X;
            f0020_WMax = WMax + 20 * ResScale_V2.X;
            f0030_WMax = WMax + 30 * ResScale_V2.X;
            f0050_WMax = WMax + 50 * ResScale_V2.X;
            f0100_WMax = WMax + 100 * ResScale_V2.X;
            f0150_WMax = WMax + 150 * ResScale_V2.X;
            f0200_WMax = WMax + 200 * ResScale_V2.X;
            f0230_WMax = WMax + 230 * ResScale_V2.X;
            f0300_WMax = WMax + 300 * ResScale_V2.X;
            f0350_WMax = WMax + 350 * ResScale_V2.X;
            f0500_WMax = WMax + 500 * ResScale_V2.X;
            f0600_WMax = WMax + 600 * ResScale_V2.X;
            f0700_WMax = WMax + 700 * ResScale_V2.X;
            f1000_WMax = WMax + 1000 * ResScale_V2.X;
            f3000_WMax = WMax + 3000 * ResScale_V2.X;
        }
        static void Init_上边界()
        {
            // The top edge is the literal 0, which equals HMin since HMin is 0 * Res.H.
            f0000_HMin = 0;
            f0010_HMin = 0 - 10 * ResScale_V2.Y;
            f0020_HMin = 0 - 20 * ResScale_V2.Y;
            f0030_HMin = 0 - 30 * ResScale_V2.Y;
            f0050_HMin = 0 - 50 * ResScale_V2.Y;
            f0100_HMin = 0 - 100 * ResScale_V2.Y;
            f0150_HMin = 0 - 150 * ResScale_V2.Y;
            f0200_HMin = 0 - 200 * ResScale_V2.Y;
            f0230_HMin = 0 - 230 * ResScale_V2.Y;
            f0300_HMin = 0 - 300 * ResScale_V2.Y;
            f0350_HMin = 0 - 350 * ResScale_V2.Y;
            f0500_HMin = 0 - 500 * ResScale_V2.Y;
            f0600_HMin = 0 - 600 * ResScale_V2.Y;
            f0700_HMin = 0 - 700 * ResScale_V2.Y;
            f1000_HMin = 0 - 1000 * ResScale_V2.Y;
            f3000_HMin = 0 - 3000 * ResScale_V2.Y;
        }
        static void Init_下边界(float _scr_H)
        {
            f0000_HMax = _scr_H;
            f0010_HMax = _scr_H + 10 * ResScale_V2.Y;
            f0020_HMax = _scr_H + 20 * ResScale_V2.Y;
            f0030_HMax = _scr_H + 30 * ResScale_V2.Y;
            f0050_HMax = _scr_H + 50 * ResScale_V2.Y;
            f0100_HMax = _scr_H + 100 * ResScale_V2.Y;
            f0150_HMax = _scr_H + 150 * ResScale_V2.Y;
            f0200_HMax = _scr_H + 200 * ResScale_V2.Y;
            f0230_HMax = _scr_H + 230 * ResScale_V2.Y;
            f0300_HMax = _scr_H + 300 * ResScale_V2.Y;
            f0350_HMax = _scr_H + 350 * ResScale_V2.Y;
            f0500_HMax = _scr_H + 500 * ResScale_V2.Y;
            f0600_HMax = _scr_H + 600 * ResScale_V2.Y;
            f0700_HMax = _scr_H + 700 * ResScale_V2.Y;
            f1000_HMax = _scr_H + 1000 * ResScale_V2.Y;
            f3000_HMax = _scr_H + 3000 * ResScale_V2.Y;
        }
        #endregion
        /// <summary>
        /// 是否小于Y上边界
        /// </summary>
        public static bool Is小于上边界(Vector2 _p)
        {
            // The comparison is strict, so a point exactly on the edge counts as inside. HMin is
            // 0, so this is true for any negative Y.
            return _p.Y < HMin;
        }

        /// <summary>
        /// 是否大于Y下边界
        /// </summary>
        public static bool Is大于下边界(Vector2 _p)
        {
            // HMax is (30 + 450) * Res.H truncated to int, e.g. 480 at Res.H 1. This test ignores
            // the _scr_H given to Init.
            return _p.Y > HMax;
        }

        /// <summary>
        /// <para>是否小于左边界</para>
        /// <para>有时需要向左移动改变参数</para>
        /// <para>面板游戏区外不算左边界</para>
        /// </summary>
        public static bool Is小于左边界(Vector2 _p)
        {
            // WMin is 208 * Res.W truncated, e.g. 208 at Res.W 1 or 139 at 0.67. So X values left
            // of the play area's edge, not the screen's, count as outside.
            return _p.X < WMin;
        }
        /// <summary>
        /// <para>是否大于右边界</para>
        /// <para>有时需要向右移动改变参数</para>
        /// <para>面板游戏区外不算右边界</para>
        /// </summary>
        public static bool Is大于右边界(Vector2 _p)
        {
            return _p.X > WMax;
        }

        public static bool IsInScr_X50(Vector2 _p)
        {
            // Both ends are exclusive, so this is true only strictly inside the box set in Init.
            // Before Init both ends are 0, so it is false for every X.
            return x50_min < _p.X && _p.X < x50_max;
        }

        public static bool IsInScr_Y50(Vector2 _p)
        {
            return y50_min < _p.Y && _p.Y < y50_max;
        }

        public static bool Chk30_Y(float _y)
        {
            // Checks only the bottom edge with the 30 margin; it is true once Y exceeds _scr_H +
            // 30 * ResScale_V2.Y.
            return _y > f0030_HMax;
        }


        public static bool IsInStorm(float _x, float _y, float _distance)
        {
            // Both values must be strictly under _distance. The test is one-sided, so any negative
            // values pass.
            return _x < _distance && _y < _distance;
        }


        public static bool Chk000(Vector2 _p)
        {
            // With zero margin this is true as soon as the point crosses any edge of the play
            // rectangle; a point on an edge is still inside.
            return (_p.X > f0000_WMax || _p.X < f0000_WMin || _p.Y > f0000_HMax) ||
                _p.Y < f0000_HMin;
        }
        public static bool Chk010(Vector2 _p)
        {
            return (_p.X > f0010_WMax || _p.X < f0010_WMin || _p.Y > f0010_HMax) ||
                _p.Y < f0010_HMin;
        }
        public static bool Chk020(Vector2 _p)
        {
            return (_p.X > f0020_WMax || _p.X < f0020_WMin || _p.Y > f0020_HMax) ||
                _p.Y < f0020_HMin;
        }
        public static bool Chk030(Vector2 _p)
        {
            return (_p.X > f0030_WMax || _p.X < f0030_WMin || _p.Y > f0030_HMax) ||
                _p.Y < f0030_HMin;
        }
        /// <summary>
        /// Take Res.W, Res.H and ResScale_V2 at 1 and _scr_H 480. The bounds are then X 158 to 642
        /// and Y -50 to 530, so (650, 100) returns true and (600, 100) false.
        /// </summary>
        public static bool Chk050(Vector2 _p)
        {
            return (_p.X > f0050_WMax || _p.X < f0050_WMin || _p.Y > f0050_HMax) ||
                _p.Y < f0050_HMin;
        }
        public static bool Chk100(Vector2 _p)
        {
            return (_p.X > f0100_WMax || _p.X < f0100_WMin || _p.Y > f0100_HMax) ||
                _p.Y < f0100_HMin;
        }
        public static bool Chk150(Vector2 _p)
        {
            return (_p.X > f0150_WMax || _p.X < f0150_WMin || _p.Y > f0150_HMax) ||
                _p.Y < f0150_HMin;
        }
        public static bool Chk200(Vector2 _p)
        {
            return (_p.X > f0200_WMax || _p.X < f0200_WMin || _p.Y > f0200_HMax) ||
                _p.Y < f0200_HMin;
        }
        public static bool Chk230(Vector2 _p)
        {
            return (_p.X > f0230_WMax || _p.X < f0230_WMin || _p.Y > f0230_HMax) ||
                _p.Y < f0230_HMin;
        }
        public static bool Chk300(Vector2 _p)
        {
            return (_p.X > f0300_WMax || _p.X < f0300_WMin || _p.Y > f0300_HMax) ||
                _p.Y < f0300_HMin;
        }
        public static bool Chk350(Vector2 _p)
        {
            return (_p.X > f0350_WMax || _p.X < f0350_WMin || _p.Y > f0350_HMax) ||
                _p.Y < f0350_HMin;
        }
        public static bool Chk500(Vector2 _p)
        {
            return (_p.X > f0500_WMax || _p.X < f0500_WMin || _p.Y > f0500_HMax) ||
                _p.Y < f0500_HMin;
        }
        public static bool Chk700(Vector2 _p)
        {
            return (_p.X > f0700_WMax || _p.X < f0700_WMin || _p.Y > f0700_HMax) ||
                _p.Y < f0700_HMin;
        }
        /// <summary>
        /// The widest check, 3000 units past every edge, catches only points far away.
        /// </summary>
        public static bool Chk3000(Vector2 _p)
        {
            return (_p.X > f3000_WMax || _p.X < f3000_WMin || _p.Y > f3000_HMax) ||
                _p.Y < f3000_HMin;
        }
        public static Vector2 AdjPosIfOutScr(ref Vector2 _p)
        {
            // Clamps each axis separately into the zero-margin rectangle. With the scale-1 values
            // above, (100, 500) becomes (208, 480). The ref argument is changed in place, and its
            // new value is also returned.
            if (_p.X < F0000_WMin) _p.X = F0000_WMin;
            else if (_p.X > F0000_WMax) _p.X = F0000_WMax;

            if (_p.Y < F0000_HMin) _p.Y = F0000_HMin;
            else if (_p.Y > F0000_HMax) _p.Y = F0000_HMax;

            return _p;
        }
        public static Vector2 AdjPosIfOutScr_In20Right(ref Vector2 _p)
        {
            // Only the right side is limited, to WMax less 100 * Res.W, which is 492 at Res.W 1.
            // This uses Res.W rather than ResScale_V2.X and needs no Init.
            if (_p.X > F0000_WMax - 100 * Res.W) _p.X = F0000_WMax - 100 * Res.W;

            return _p;
        }


        /// <summary>
        /// Static initializers run when the type initializes, so Res.W must hold its final value by
        /// then. Later changes to Res.W are not picked up here.
        /// </summary>
        static int WMin = (int)(208 * Res.W);

        static int WMax =
             (int)(592 * Res.W);

        /// <summary>
        /// Public and writable, so other code may move the edges used by Is小于上边界 and Is大于下边界.
        /// </summary>
        public static int HMin = (int)(0 * Res.H);
        public static int HMax = (int)((30 + 450) * Res.H);



        /// <summary>
        /// Bounds of the 50-unit box read by IsInScr_X50 and IsInScr_Y50, all set by Init.
        /// </summary>
        static float x50_min;
        static float x50_max;

        static float y50_min;
        static float y50_max;

        /// <summary>
        /// The signed X margins, -50 and +50 times ResScale_V2.X.
        /// </summary>
        static float f50Reduce;
        static float f50;
        /// <summary>
        /// Set by Init and read by each Init_ helper: X scales horizontal margins and Y vertical
        /// ones.
        /// </summary>
        static Vector2 ResScale_V2;
    }
}
