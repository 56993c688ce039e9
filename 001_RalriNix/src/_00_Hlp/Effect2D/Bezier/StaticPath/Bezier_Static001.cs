using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Runtime.Serialization.Json;

using AldeRen;
using PathSys;
using RalriNix._00_Hlp.Effect2D.Bezier.Base;

namespace RalriNix._00_Hlp.Effect2D.Bezier.StaticPath
{
  /// <summary>
  /// Preset trail whose four control points are fixed in base coordinates and scaled by Res.V2, so
  /// the shape keeps its proportions at any resolution.
  /// </summary>
  public class Bezier_Static001 : BezierStaticBase
  {
    #region Program
    public Vector2 v0;
    public Vector2 v1;
    public Vector2 v2;
    public Vector2 v3;
    /// <summary>
    /// BezierCurveAnimator runs the particles; it only sees the points passed to its Init, so later edits to
    /// v0..v3 have no effect until Init runs again.
    /// </summary>
    public BezierCurveAnimator ctrl = new BezierCurveAnimator();

    public Bezier_Static001() { }


    public void Init()
    {
      //インスタンス
      this.v0 = new Vector2(200f, -15f) * Res.V2;
      this.v1 = new Vector2(270f, 150f) * Res.V2;
      this.v2 = new Vector2(150f, 270f) * Res.V2;
      this.v3 = new Vector2(-560f, 220f) * Res.V2;

      this.ctrl.Init(v0, v1, v2, v3, ptcCount, num, Interval);
    }

    /// <summary>
    /// Same curve but starting at a caller-given point; _v0 is used as-is, not scaled by Res.V2, so
    /// it must already be in screen coordinates.
    /// </summary>
    public void Init(Vector2 _v0)
    {
      //インスタンス
      this.v0 = _v0;
      this.v1 = new Vector2(270f, 150f) * Res.V2;
      this.v2 = new Vector2(150f, 270f) * Res.V2;
      this.v3 = new Vector2(-560f, 220f) * Res.V2;

      this.ctrl.Init(v0, v1, v2, v3, ptcCount, num, Interval);
    }

    public void Update()
    {
      this.ctrl.Update();
    }
    #endregion //Program
  }//end - class
}//end - namespace
