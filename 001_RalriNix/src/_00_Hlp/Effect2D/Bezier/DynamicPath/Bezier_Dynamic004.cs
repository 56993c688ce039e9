/*
 * Holds four control points for one curve and plays it through a BezierCurveAnimator with 50
 * points and a single copy, with Update only forwarding to ctrl. Init(_enyPos) offsets the points
 * from the given position, and every point is multiplied by HelperSystem.Res.V2.
 */
using RalriNix._00_Hlp.Effect2D.Bezier.Base;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._00_Hlp.Effect2D.Bezier.DynamicPath
{
    public class Bezier_Dynamic004
    {
        //<<Base>>
        Vector2 v0;
        Vector2 v1;
        Vector2 v2;
        Vector2 v3;
        public BezierCurveAnimator ctrl = new BezierCurveAnimator();

        public Bezier_Dynamic004() { }

        public void Init(Vector2 _enyPos)
        {
            v0 = new Vector2(_enyPos.X + 42, _enyPos.Y - 1.5f) * HelperSystem.Res.V2;
            v1 = new Vector2(_enyPos.X + 5, _enyPos.Y + 10) * HelperSystem.Res.V2;
            v2 = new Vector2(_enyPos.X - 10f, _enyPos.Y + 5) * HelperSystem.Res.V2;
            v3 = new Vector2(_enyPos.X - 30f, _enyPos.Y - 1.5f) * HelperSystem.Res.V2;

            ctrl.Init(v0, v1, v2, v3, 50, 1, 45);
        }
        public void Init()
        {
            // These match the Init(_enyPos) offsets exactly, so calling this gives the same curve
            // as calling Init(_enyPos) with Vector2.Zero.
            v0 = new Vector2(42, -1.5f) * HelperSystem.Res.V2;
            v1 = new Vector2(5, 10) * HelperSystem.Res.V2;
            v2 = new Vector2(-10f, 5) * HelperSystem.Res.V2;
            v3 = new Vector2(-30f, -1.5f) * HelperSystem.Res.V2;
            ctrl.Init(v0, v1, v2, v3, 50, 1, 45);
        }

        public void Update()
        {
            ctrl.Update();
        }
    }
}
