/*
 * Defines a static cubic Bezier that starts at x 200 and ends at x -100, y 495, and forwards it
 * with the inherited particle settings to a BezierCurveAnimator.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Runtime.Serialization.Json;

using AldeRen;
using PathSys;
using RalriNix._00_Hlp.Effect2D.Bezier.Base;

namespace RalriNix._00_Hlp.Effect2D.Bezier.StaticPath
{
  public class Bezier_Static006 : BezierStaticBase
  {

    #region Program
    public Vector2 v0;
    public Vector2 v1;
    public Vector2 v2;
    public Vector2 v3;
    public BezierCurveAnimator ctrl = new BezierCurveAnimator();

    public Bezier_Static006() { }

    public void Init()
    {
      //インスタンス
      this.v0 = new Vector2(200f, -15f) * Res.V2;
      // v1 and v2 share x 60, making the middle leg of the control polygon vertical.
      this.v1 = new Vector2(60f, 100f) * Res.V2;
      this.v2 = new Vector2(60f, 200f) * Res.V2;
      this.v3 = new Vector2(-100f, 495f) * Res.V2;

      this.ctrl.Init(v0, v1, v2, v3, ptcCount, num, Interval);
    }

    /// <summary>
    /// _v0 is stored unscaled, while v1..v3 still use Res.V2.
    /// </summary>
    public void Init(Vector2 _v0)
    {
      //インスタンス
      this.v0 = _v0;
      this.v1 = new Vector2(60f, 100f) * Res.V2;
      this.v2 = new Vector2(60f, 200f) * Res.V2;
      this.v3 = new Vector2(-100f, 495f) * Res.V2;

      this.ctrl.Init(v0, v1, v2, v3, ptcCount, num, Interval);
    }

    public void Update()
    {
      this.ctrl.Update();
    }
    #endregion //Program
  }//end - class
}//end - namespace
