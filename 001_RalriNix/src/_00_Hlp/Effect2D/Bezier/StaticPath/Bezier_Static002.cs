/*
 * Defines one fixed cubic Bezier path and hands its four points, plus the inherited particle
 * settings ptcCount, num and Interval, to a BezierCurveAnimator that does the per-frame work. One
 * of the Init overloads must run before Update, since Update only forwards to ctrl.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Runtime.Serialization.Json;

using AldeRen;
using PathSys;
using RalriNix._00_Hlp.Effect2D.Bezier.Base;

namespace RalriNix._00_Hlp.Effect2D.Bezier.StaticPath
{
  public class Bezier_Static002 : BezierStaticBase
  {

    #region Program
    public Vector2 v0;
    public Vector2 v1;
    public Vector2 v2;
    public Vector2 v3;
    public BezierCurveAnimator ctrl = new BezierCurveAnimator();

    public Bezier_Static002() { }

    public void Init()
    {
      //インスタンス
      this.v0 = new Vector2(250f, -15f) * Res.V2;
      this.v1 = new Vector2(400f, 100f) * Res.V2;
      // Start and end both sit at y -15, so the path leaves from and comes back to the same
      // height.
      this.v2 = new Vector2(450f, 50f) * Res.V2;
      this.v3 = new Vector2(350f, -15f) * Res.V2;

      this.ctrl.Init(this.v0, this.v1, this.v2, this.v3, this.ptcCount, this.num, this.Interval);
    }

    public void Init(Vector2 _v0)
    {
      //インスタンス
      this.v0 = _v0;
      this.v1 = new Vector2(400f, 100f) * Res.V2;
      this.v2 = new Vector2(450f, 50f) * Res.V2;
      this.v3 = new Vector2(350f, -15f) * Res.V2;

      this.ctrl.Init(this.v0, this.v1, this.v2, this.v3, this.ptcCount, this.num, this.Interval);
    }

    public void Update()
    {
      this.ctrl.Update();
    }
    #endregion //Program
  }//end - class
}//end - namespace
