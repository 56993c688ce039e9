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
    public class Bezier_Dynamic002
    {
        //<<Base>>
        Vector2 v0;
        Vector2 v1;
        Vector2 v2;
        Vector2 v3;
        public BezierCurveAnimator ctrl = new BezierCurveAnimator();

        public Bezier_Dynamic002() { }

        public void Init(Vector2 _enyPos)
        {
            v0 = new Vector2(_enyPos.X + 25, _enyPos.Y - 1.5f) * HelperSystem.Res.V2;
            v1 = new Vector2(_enyPos.X + 40, _enyPos.Y + 10) * HelperSystem.Res.V2;
            v2 = new Vector2(_enyPos.X + 45, _enyPos.Y + 5) * HelperSystem.Res.V2;
            v3 = new Vector2(_enyPos.X - 35f, _enyPos.Y - 1.5f) * HelperSystem.Res.V2;

            ctrl.Init(v0, v1, v2, v3, 50, 1, 45);
        }
        public void Init()
        {
            // These are the Init(_enyPos) offsets taken around the origin, except that v3's X is
            // 35 here rather than -35.
            v0 = new Vector2(25, -1.5f) * HelperSystem.Res.V2;
            v1 = new Vector2(40, 10) * HelperSystem.Res.V2;
            v2 = new Vector2(45, 5) * HelperSystem.Res.V2;
            v3 = new Vector2(35f, -1.5f) * HelperSystem.Res.V2;
            ctrl.Init(v0, v1, v2, v3, 50, 1, 45);
        }

        public void Update()
        {
            ctrl.Update();
        }
    }
}
