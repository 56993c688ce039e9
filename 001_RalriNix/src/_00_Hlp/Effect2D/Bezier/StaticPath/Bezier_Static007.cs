/*
 * Sets shared defaults for the fixed-curve effects, plus one effect that plays a
 * BezierCurveAnimator over a fixed curve, with Update only forwarding to ctrl.
 */
using RalriNix._00_Hlp.Effect2D.Bezier.Base;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._00_Hlp.Effect2D.Bezier.StaticPath
{
    /// <summary>
    /// The defaults give 25 copies of a 500-point curve, each starting 15 points after the one
    /// before. The last copy starts on Update 360 and finishes on Update 858.
    /// </summary>
    public class BezierStaticBase
    {
        public int ptcCount;
        public int num;
        public int Interval;

        public BezierStaticBase()
        {
            ptcCount = 500;
            num = 25;
            Interval = 15;
        }
    }

    public class Bezier_Static007 : BezierStaticBase
    {
        //<<Base>>
        public Vector2 v0;
        public Vector2 v1;
        public Vector2 v2;
        public Vector2 v3;
        public BezierCurveAnimator ctrl = new BezierCurveAnimator();

        public Bezier_Static007() { }

        public void Init()
        {
            v0 = new Vector2(208, 141) * HelperSystem.Res.V2;
            v1 = new Vector2(313, 278) * HelperSystem.Res.V2;
            v2 = new Vector2(390, 349) * HelperSystem.Res.V2;
            v3 = new Vector2(432, 250) * HelperSystem.Res.V2;
            //_num, _itv.
            ctrl.Init(v0, v1, v2, v3, ptcCount, num, Interval);
        }
        public void Init(Vector2 _v0)
        {
            // _v0 is used as given; only the other three points are multiplied by
            // HelperSystem.Res.V2.
            v0 = _v0;
            v1 = new Vector2(313, 278) * HelperSystem.Res.V2;
            v2 = new Vector2(390, 349) * HelperSystem.Res.V2;
            v3 = new Vector2(432, 250) * HelperSystem.Res.V2;
            //_num, _itv.
            ctrl.Init(v0, v1, v2, v3, ptcCount, num, Interval);
        }

        public void Update()
        {
            ctrl.Update();
        }
    }
}
