/*
 * Plays a BezierCurveAnimator over one fixed curve using the BezierStaticBase defaults of 500
 * points, 25 copies and an interval of 15, with Update only forwarding to ctrl. Init() multiplies
 * each control point by HelperSystem.Res.V2.
 */
using RalriNix._00_Hlp.Effect2D.Bezier.Base;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._00_Hlp.Effect2D.Bezier.StaticPath
{
    public class Bezier_Static011 : BezierStaticBase
    {
        //<<Base>>
        public Vector2 v0;
        public Vector2 v1;
        public Vector2 v2;
        public Vector2 v3;
        public BezierCurveAnimator ctrl = new BezierCurveAnimator();

        public Bezier_Static011() { }

        public void Init()
        {
            v0 = new Vector2(592, 300) * HelperSystem.Res.V2;
            v1 = new Vector2(80, 232) * HelperSystem.Res.V2;
            v2 = new Vector2(-120, 200) * HelperSystem.Res.V2;
            v3 = new Vector2(-120, -100) * HelperSystem.Res.V2;
            //_num, _itv.
            ctrl.Init(v0, v1, v2, v3, ptcCount, num, Interval);
        }
        public void Init(Vector2 _v0)
        {
            // _v0 is used as given; only the other three points are multiplied by
            // HelperSystem.Res.V2, so only the start of the curve follows the caller.
            v0 = _v0;
            v1 = new Vector2(80, 232) * HelperSystem.Res.V2;
            v2 = new Vector2(-120, 200) * HelperSystem.Res.V2;
            v3 = new Vector2(-120, -100) * HelperSystem.Res.V2;
            //_num, _itv.
            ctrl.Init(v0, v1, v2, v3, ptcCount, num, Interval);
        }

        public void Update()
        {
            ctrl.Update();
        }
    }
}
