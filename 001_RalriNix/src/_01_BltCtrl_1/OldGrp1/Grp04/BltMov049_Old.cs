/*
 * Fires six volleys, each made of a lead bullet launched from the enemy in a random direction and
 * 74 followers that spawn one by one at the lead's current position and spread out at half speed.
 * Draw releases volley i once the shared clock passes i * fGItv. drawBG moves the lead and
 * releases followers on the volley's own timer, drawB moves each follower, and DrawBullet draws
 * and collision-checks every bullet. Init must run first to park all bullets at the X = 9999
 * sentinel.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp04
{
  /// <summary>
  /// 模型3 雪花 2013-10-23 填充的 雪花的折线 可以试一下它的法线。
  /// </summary>
  public class BltMov049_Old
  {
    #region 共有的参数

    const int intBGNum = 6;
    const int intBNum = 75;

    const float fGItv = 0.65F;
    const float fBItv = 0.015F;

    #endregion

    #region 私有成员

    /// <summary>
    /// Per-bullet speed, fixed at Init in proportion to Res.W.
    /// </summary>
    float[,] fRanSpdPrm = new float[intBGNum, intBNum];
    Vector2[,] v2Pos = new Vector2[intBGNum, intBNum];
    int[,] intRanRo = new int[intBGNum, intBNum];
    float[] fTimes = new float[intBGNum];
    float fTime;

    /// <summary>
    /// Sprite rotation; 9999 means not set yet, and it is set once, on the bullet's first move.
    /// </summary>
    float[,] fRo = new float[intBGNum, intBNum];
    bool[,] isNeedDraw1 = new bool[intBGNum, intBNum];

    #endregion

    public void Init()
    {
      fTime = 0;
      for (int i = 0; i < intBGNum; i++)
      {
        fTimes[i] = 0;
        for (int j = 0; j < intBNum; j++)
        {
          v2Pos[i, j].X = 9999F;
          fRo[i, j] = 9999F;
          fRanSpdPrm[i, j] = AldeRen.RanHlp.Flt(4.8F, 5.3F) * AldeRen.Res.W;
          isNeedDraw1[i, j] = true;
        }
      }
    }

    public void Draw(Vector2 _pos, bool _isHp0, bool _isOutScreen)
    {
      // Advances by ItvPlus divided by Res.W per call and pauses while the enemy is dead or off
      // screen; volleys already released keep moving.
      if (!_isHp0 && !_isOutScreen) fTime += Cfg.ItvPlus / AldeRen.Res.W;

      for (int i = 0; i < intBGNum; i++)
      {
        if (fTime > i * fGItv)
        {
          drawBG(i, _pos);
        }
      }
    }

    private void drawBG(int i, Vector2 _pos)
    {
      // 第一颗
      if (!(v2Pos[i, 0].X == 9999F))
      {
        // The lead's step is applied per call and is not scaled by TElps.
        v2Pos[i, 0].X += AldeRen.Cir.c0360.x[intRanRo[i, 0]] * fRanSpdPrm[i, 0];
        v2Pos[i, 0].Y += AldeRen.Cir.c0360.y[intRanRo[i, 0]] * fRanSpdPrm[i, 0];
        if (fRo[i, 0] == 9999F) fRo[i, 0] = -(AldeRen.Cir.c0360.ro[intRanRo[i, 0]] + AldeRen.Cir.c0360.ro[90]);
        DrawBullet(v2Pos[i, 0], fRo[i, 0]);

        // fTimes [粉红的时间] [砍下第 x 个子弹后] 计时器
        fTimes[i] += AldeRen.MovTimeHlp.TElps;

        // Follower j is released once the volley timer passes j * fBItv, e.g. follower 10 after
        // 0.15; the timer only starts after the lead's first move.
        for (int j = 1; j < intBNum; j++)
        {
          if (fTimes[i] > j * fBItv)
          {
            if (isNeedDraw1[i, j]) drawB(i, j);
          }
        }
      }
      else
      {
        // First call for the volley: the lead is placed at the enemy, takes a random direction,
        // and starts moving on the next call.
        v2Pos[i, 0] = _pos;
        intRanRo[i, 0] = AldeRen.RanHlp.Int(0, 20, 340, 360);
      }
    }

    private void drawB(int i, int j)
    {
      if (!(v2Pos[i, j].X == 9999F))
      {
        // An off-screen follower is still moved and drawn in this call and skipped from the next
        // call on.
        if (AldeRen.IsOutScr.Chk030(v2Pos[i, j])) isNeedDraw1[i, j] = false;

        v2Pos[i, j].X += (AldeRen.Cir.c0360.x[intRanRo[i, j]]) * fRanSpdPrm[i, j] * 0.5F * AldeRen.MovTimeHlp.TElps;
        v2Pos[i, j].Y += (AldeRen.Cir.c0360.y[intRanRo[i, j]]) * fRanSpdPrm[i, j] * 0.5F * AldeRen.MovTimeHlp.TElps;
        if (fRo[i, j] == 9999F) fRo[i, j] = -(AldeRen.Cir.c0360.ro[intRanRo[i, j]] + AldeRen.Cir.c0360.ro[90]);
        DrawBullet(v2Pos[i, j], fRo[i, j]);
      }
      else
      {
        // A follower spawns wherever the lead is at that moment, so the volley leaves a trail
        // along the lead's path.
        v2Pos[i, j] = v2Pos[i, 0];
        intRanRo[i, j] = AldeRen.RanHlp.Int(0, 45, 315, 360);
      }
    }

    private void DrawBullet(Vector2 _pos, float _ro)
    {
      Game1.Ctt.c.draw菱形紫(_pos, _ro, Game1.sbBltA);
      Game1.coll._04x04_ForBraver(_pos);
    }
  }
}
