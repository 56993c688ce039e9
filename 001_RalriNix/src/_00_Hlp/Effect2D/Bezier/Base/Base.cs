/*
 * Samples a cubic Bezier curve from four control points into evenly spaced points. ComputeBezier
 * picks each t and calls PointOnCubicBezier, which turns the control points into cubic polynomial
 * coefficients held in scratch fields that every call reuses, then evaluates them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._00_Hlp.Effect2D.Bezier.Base
{
    class Base
    {
        float ax, bx, cx;
        float ay, by, cy;
        float tSquared, tCubed;
        Vector2 result;
        float dt;

        //计算函数.
        Vector2 PointOnCubicBezier(Vector2[] _cp, float _t)
        {
            cx = 3.0f * (_cp[1].X - _cp[0].X);
            bx = 3.0f * (_cp[2].X - _cp[1].X) - cx;
            ax = _cp[3].X - _cp[0].X - cx - bx;
            cy = 3.0f * (_cp[1].Y - _cp[0].Y);
            by = 3.0f * (_cp[2].Y - _cp[1].Y) - cy;
            ay = _cp[3].Y - _cp[0].Y - cy - by;

            tSquared = _t * _t;
            tCubed = tSquared * _t;
            // Evaluate the plain cubic at _t.
            result.X = ax * tCubed + bx * tSquared + cx * _t + _cp[0].X;
            result.Y = ay * tCubed + by * tSquared + cy * _t + _cp[0].Y;
            return result;
        }

        public Vector2[] ComputeBezier(Vector2[] _cp, Vector2[] _curve)
        {
            // With 50 points dt is 1/49, so t runs from 0 to 1 and the first and last points land
            // on _cp[0] and _cp[3].
            dt = 1.0f / (_curve.Length - 1);
            for (int i = 0; i < _curve.Length; i++)
                _curve[i] = PointOnCubicBezier(_cp, i * dt);
            return _curve;
        }
    }
}
