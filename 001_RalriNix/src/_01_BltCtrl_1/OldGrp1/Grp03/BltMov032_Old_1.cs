/*
 * Spawns 400 purple diamond bullets one after another on a circle of radius intBaseDistinct *
 * Res.W around the given position, each in a random direction chosen in Init, and then accelerates
 * them outward along that direction. Draw gates each bullet on the shared clock and hands it to
 * DrawBullets, which places it on its first call and moves it on later calls, drawing and
 * collision-checking it every time.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp03
{
  /// <summary>
  /// 冲击星。
  /// </summary>
  public class BltMov032_Old_1
  {
    #region 参数

    const float itv = 0.01F;
    const int intBaseDistinct = 25;
    const int intBGNum = 400;
    const float fSpdPrm = 2.5F;

    #endregion
    #region 私有成员

    /// <summary>
    /// Rotation shared by all bullets; DrawBullets sets it just before drawing a bullet that has
    /// moved.
    /// </summary>
    private float fTempRo;
    private float[] fTimes = new float[intBGNum];
    private float[] fTimes2 = new float[intBGNum];
    private bool[] isBeginDraw = new bool[intBGNum];
    private Vector2[] v2BPos0 = new Vector2[intBGNum];
    private int[] intRanRo = new int[intBGNum];
    private const int intLNum = 8;
    private const int intRNum = 8;

    #endregion

    #region Init

    public void Init()
    {
      for (int i = 0; i < intBGNum; i++)
      {
        isBeginDraw[i] = false;
        fTimes[i] = 0;
        fTimes2[i] = 0;
        v2BPos0[i].X = 9999F;
        // Direction index into the c0720 table, fixed until the next Init.
        intRanRo[i] = AldeRen.RanHlp.Int(0, 720);
      }
    }

    #endregion

    #region Draw

    public void Draw(Vector2 _pos, bool _isHp0, bool _isOutScreen)
    {
      for (int i = 0; i < intBGNum; i++)
      {
        // Bullet i starts once the shared clock fTimes[0] reaches i times 0.01; only bullet 0
        // drives this clock, and it pauses while the enemy is dead or off screen.
        if (fTimes[0] >= i * itv)
        {
          if (!_isHp0 && !_isOutScreen) fTimes[i] += AldeRen.MovTimeHlp.TElps * fSpdPrm;

          // Per-bullet speed clock: unlike fTimes it keeps running while the enemy is dead or off
          // screen, so released bullets never stop.
          fTimes2[i] += AldeRen.MovTimeHlp.TElps * fSpdPrm;

          DrawBullets(i, _pos);
        }
      }
    }

    #endregion

    #region Draw2

    void DrawBullets(int i, Vector2 _pos)
    {
      if (v2BPos0[i].X == 9999F)
      {
        // First call: the bullet is placed on the spawn circle in its own direction and does not
        // move until the next call.
        v2BPos0[i].X = _pos.X + AldeRen.Cir.c0720.x[intRanRo[i]] * intBaseDistinct * AldeRen.Res.W;
        v2BPos0[i].Y = _pos.Y + AldeRen.Cir.c0720.y[intRanRo[i]] * intBaseDistinct * AldeRen.Res.W;
      }
      else
      {
        // 测试结果：关键的加速度就在下面，+= 到左右的数值是可以由第一个决定，速度越快，uv.x 越大。
        v2BPos0[i].X += AldeRen.Cir.c0720.x[intRanRo[i]] * fTimes2[i] * 1.4F * AldeRen.Res.W;
        // The step is proportional to fTimes2, so speed grows linearly: with TElps = 0.02, fTimes2
        // gains 0.05 per call, and after 10 calls the step is 0.5 * 1.4 = 0.7 * Res.W per unit of
        // direction.
        v2BPos0[i].Y += AldeRen.Cir.c0720.y[intRanRo[i]] * fTimes2[i] * 1.4F * AldeRen.Res.W;
        fTempRo = -(AldeRen.Cir.c0720.ro[intRanRo[i]] + AldeRen.Cir.c0360.ro[90]);
      }

      Game1.Ctt.c.draw菱形紫(v2BPos0[i], fTempRo, Game1.sbBltA);
      Game1.coll._04x04_ForBraver(v2BPos0[i]);
    }

    #endregion
  }
}
