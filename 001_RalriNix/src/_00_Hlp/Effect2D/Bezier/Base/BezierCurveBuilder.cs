/*
 * Samples one cubic Bezier curve into _ptcCount points through Base and keeps the result in
 * Curves.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._00_Hlp.Effect2D.Bezier.Base
{
    class BezierCurveBuilder
    {
        public Vector2[] Curves;

        Base bezier = new Base();

        Vector2[] v2Cp = new Vector2[4];

        public BezierCurveBuilder(Vector2 _cp0, Vector2 _cp1, Vector2 _cp2, Vector2 _cp3, int _ptcCount)
        {
            Curves = new Vector2[_ptcCount];
            v2Cp[0] = _cp0;
            v2Cp[1] = _cp1;
            v2Cp[2] = _cp2;
            v2Cp[3] = _cp3;
            Curves = bezier.ComputeBezier(v2Cp, Curves);
            for (int i = 0; i < Curves.Length; i++)
            {
                // Point i is moved right by i units, so with 50 points the last one ends 49 units
                // right of _cp3.
                Curves[i].X += i;
            }
        }
    }
}
