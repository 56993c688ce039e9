/*
 * Holds four control points for one short curve and plays it through a BezierCurveAnimator, with
 * Update only forwarding to ctrl. Init(_enyPos) places the points at fixed offsets from the given
 * position. Init() picks each coordinate with HelperSystem.RanHlp.Int(-40, 40). Both multiply the
 * points by HelperSystem.Res.V2.
 */
using RalriNix._00_Hlp.Effect2D.Bezier.Base;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._00_Hlp.Effect2D.Bezier.DynamicPath
{
    public class Bezier_Dynamic001
    {
        //<<Base>>
        Vector2 v0;
        Vector2 v1;
        Vector2 v2;
        Vector2 v3;
        public BezierCurveAnimator ctrl = new BezierCurveAnimator();

        public Bezier_Dynamic001() { }

        public void Init(Vector2 _enyPos)
        {
            v0 = new Vector2(_enyPos.X + 20f, _enyPos.Y - 1.5f) * HelperSystem.Res.V2;
            v1 = new Vector2(_enyPos.X + 27f, _enyPos.Y + 15) * HelperSystem.Res.V2;
            v2 = new Vector2(_enyPos.X + 15f, _enyPos.Y + 27) * HelperSystem.Res.V2;
            v3 = new Vector2(_enyPos.X - 35f, _enyPos.Y + 22) * HelperSystem.Res.V2;
            // With a single copy, itv is only compared for copy 0, whose start threshold is 0, so
            // 45 here and 20 below do not change the timing.
            ctrl.Init(v0, v1, v2, v3, 50, 1, 45);
        }
        public void Init()
        {
            v0 = new Vector2((float)HelperSystem.RanHlp.Int(-40, 40), (float)HelperSystem.RanHlp.Int(-40, 40)) * HelperSystem.Res.V2;
            v1 = new Vector2((float)HelperSystem.RanHlp.Int(-40, 40), (float)HelperSystem.RanHlp.Int(-40, 40)) * HelperSystem.Res.V2;
            v2 = new Vector2((float)HelperSystem.RanHlp.Int(-40, 40), (float)HelperSystem.RanHlp.Int(-40, 40)) * HelperSystem.Res.V2;
            v3 = new Vector2((float)HelperSystem.RanHlp.Int(-40, 40), (float)HelperSystem.RanHlp.Int(-40, 40)) * HelperSystem.Res.V2;
            ctrl.Init(v0, v1, v2, v3, 75, 1, 20);
        }

        public void Update()
        {
            ctrl.Update();
        }
    }
}
