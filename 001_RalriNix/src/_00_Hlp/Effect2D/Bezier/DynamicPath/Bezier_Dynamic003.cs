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
    public class Bezier_Dynamic003
    {
        //<<Base>>
        Vector2 v0;
        Vector2 v1;
        Vector2 v2;
        Vector2 v3;
        public BezierCurveAnimator ctrl = new BezierCurveAnimator();

        public Bezier_Dynamic003() { }

        public void Init(Vector2 _enyPos)
        {
            v0 = new Vector2(_enyPos.X + 24, _enyPos.Y - 1.5f) * HelperSystem.Res.V2;
            v1 = new Vector2(_enyPos.X + 27, _enyPos.Y + 15) * HelperSystem.Res.V2;
            v2 = new Vector2(_enyPos.X + 29, _enyPos.Y + 27) * HelperSystem.Res.V2;
            v3 = new Vector2(_enyPos.X - 79f, _enyPos.Y - 22) * HelperSystem.Res.V2;

            ctrl.Init(v0, v1, v2, v3, 50, 1, 45);
        }
        public void Init()
        {
            // These are the Init(_enyPos) offsets taken around the origin, except that v3's Y is
            // 22 here rather than -22.
            v0 = new Vector2(24, -1.5f) * HelperSystem.Res.V2;
            v1 = new Vector2(27, 15) * HelperSystem.Res.V2;
            v2 = new Vector2(29, 27) * HelperSystem.Res.V2;
            v3 = new Vector2(-79f, 22) * HelperSystem.Res.V2;
            ctrl.Init(v0, v1, v2, v3, 50, 1, 45);
        }

        public void Update()
        {
            ctrl.Update();
        }
    }
}
