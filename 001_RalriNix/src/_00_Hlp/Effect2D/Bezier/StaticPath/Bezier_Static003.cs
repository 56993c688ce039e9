/*
 * Holds a fixed cubic Bezier whose end point lies at a much larger x than its start, and passes it
 * with the inherited particle settings to a BezierCurveAnimator; Update only forwards to that
 * animator.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Runtime.Serialization.Json;

using AldeRen;
using PathSys;
using RalriNix._00_Hlp.Effect2D.Bezier.Base;

namespace RalriNix._00_Hlp.Effect2D.Bezier.StaticPath
{
  public class Bezier_Static003 : BezierStaticBase
  {

    #region Program
    public Vector2 v0;
    public Vector2 v1;
    public Vector2 v2;
    public Vector2 v3;
    public BezierCurveAnimator ctrl = new BezierCurveAnimator();

    public Bezier_Static003() { }

    public void Init()
    {
      //インスタンス
      this.v0 = new Vector2(240f, -15f) * Res.V2;
      this.v1 = new Vector2(270f, 150f) * Res.V2;
      this.v2 = new Vector2(290f, 270f) * Res.V2;
      this.v3 = new Vector2(790f, 220f) * Res.V2;

      this.ctrl.Init(v0, v1, v2, v3, ptcCount, num, Interval);
    }

    /// <summary>
    /// Unlike the other points, _v0 is stored without the Res.V2 multiply, so callers pass an
    /// already final position.
    /// </summary>
    public void Init(Vector2 _v0)
    {
      //インスタンス
      this.v0 = _v0;
      this.v1 = new Vector2(270f, 150f) * Res.V2;
      this.v2 = new Vector2(290f, 270f) * Res.V2;
      this.v3 = new Vector2(790f, 220f) * Res.V2;

      this.ctrl.Init(v0, v1, v2, v3, ptcCount, num, Interval);
    }

    /// <summary>
    /// Advances whatever curve the most recent Init gave ctrl.
    /// </summary>
    public void Update()
    {
      this.ctrl.Update();
    }
    #endregion //Program
  }//end - class
}//end - namespace
