/*
 * Sets up a static cubic Bezier running from x 640 back to x -300 and drives it through a
 * BezierCurveAnimator, which receives the four points together with ptcCount, num and Interval
 * from BezierStaticBase.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Runtime.Serialization.Json;

using AldeRen;
using PathSys;
using RalriNix._00_Hlp.Effect2D.Bezier.Base;

namespace RalriNix._00_Hlp.Effect2D.Bezier.StaticPath
{
  public class Bezier_Static004 : BezierStaticBase
  {

    #region Program
    public Vector2 v0;
    public Vector2 v1;
    public Vector2 v2;
    public Vector2 v3;
    public BezierCurveAnimator ctrl = new BezierCurveAnimator();

    public Bezier_Static004() { }

    public void Init()
    {
      //インスタンス
      this.v0 = new Vector2(640f, -15f) * Res.V2;
      this.v1 = new Vector2(50f, 100f) * Res.V2;
      this.v2 = new Vector2(-100f, 50f) * Res.V2;
      this.v3 = new Vector2(-300f, -30f) * Res.V2;

      this.ctrl.Init(v0, v1, v2, v3, ptcCount, num, Interval);
    }

    /// <summary>
    /// _v0 replaces only the start point and is taken as it is, without the Res.V2 multiply that
    /// v1..v3 get.
    /// </summary>
    public void Init(Vector2 _v0)
    {
      //インスタンス
      this.v0 = _v0;
      this.v1 = new Vector2(50f, 100f) * Res.V2;
      this.v2 = new Vector2(-100f, 50f) * Res.V2;
      this.v3 = new Vector2(-300f, -30f) * Res.V2;

      this.ctrl.Init(v0, v1, v2, v3, ptcCount, num, Interval);
    }

    /// <summary>
    /// Call this only after one of the Init overloads.
    /// </summary>
    public void Update()
    {
      this.ctrl.Update();
    }
    #endregion //Program
  }//end - class
}//end - namespace
