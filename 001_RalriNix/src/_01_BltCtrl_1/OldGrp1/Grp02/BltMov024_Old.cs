/*
 * Emits 35 waves of 32 purple diamond bullets, each wave a full ring fired outward from the enemy,
 * with a small random jitter per bullet. Init resets the wave clock, parks every bullet at the X =
 * 9999 sentinel and rolls the jitter; Draw then releases wave i once the clock passes i * itv and
 * moves, draws and collision-checks every live bullet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp02
{
  /// <summary>
  ///                    2 3 4 5 6 7
  /// 1                  8         9
  /// 10                11         12
  /// 13                14         15
  /// 16                               
  /// 16                               
  /// 16                               
  /// 16                               
  /// 101 102 103 104 105
  /// 
  /// 2013-09-20 要求代码实现6（会心一击）的共有弹幕。
  /// 纯代码弹幕 6 会心一击1 2013-09-19
  /// </summary>
  public class BltMov024_Old
  {
    #region 私有成员

    private float fTimes;
    private Vector2[,] v2Pos1 = new Vector2[35, 32];
    private bool[,] isNeedDraw1 = new bool[35, 32];
    private float[,] fRo1 = new float[35, 32];
    private int[,] intRo1 = new int[35, 32];
    private Vector2[,] v2RanAmend = new Vector2[35, 32];

    #endregion

    #region 参数

    private const int intBGNum = 35;
    private const int intBNum = 32;
    private const float itv = 0.3F;
    private const float fSpdPrm = 5.5F;

    #endregion

    #region 初始化

    public void Init()
    {
      fTimes = 0;
      for (int i = 0; i < intBGNum; i++)
      {
        for (int j = 0; j < intBNum; j++)
        {
          v2Pos1[i, j].X = 9999F;
          isNeedDraw1[i, j] = true;
          // Jitter is fixed per bullet until the next Init and is scaled by Res.W.
          v2RanAmend[i, j].X = AldeRen.RanHlp.Flt(-3F, 3F) * AldeRen.Res.W;
          v2RanAmend[i, j].Y = AldeRen.RanHlp.Flt(-3F, 3F) * AldeRen.Res.W;
        }
      }
    }

    #endregion

    #region 绘制

    public void Draw(Vector2 _enyPos, bool _isHp0, bool _isOutScreen)
    {
      // The clock pauses while the enemy is dead or off screen, so no new wave is released, but
      // waves already out keep moving.
      if (!_isHp0 && !_isOutScreen) fTimes += AldeRen.MovTimeHlp.TElps * 10F;

      for (int i = 0; i < intBGNum; i++)
      {
        if (fTimes > i * itv)
        {
          for (int j = 0; j < intBNum; j++)
          {
            if (isNeedDraw1[i, j])
            {
              if (v2Pos1[i, j].X == 9999F)
              {
                // Spawn position and rotation are taken on the bullet's first processed call, so
                // each wave starts from wherever the enemy is when it is released.
                v2Pos1[i, j] = _enyPos + v2RanAmend[i, j];
                fRo1[i, j] = -(AldeRen.Cir.c0032.ro[j] + AldeRen.Cir.c0360.ro[90]);
              }

              // Off-screen bullets are retired without being moved or drawn, and stay retired
              // until Init.
              if (AldeRen.IsOutScr.Chk020(v2Pos1[i, j]))
              {
                isNeedDraw1[i, j] = false;
              }
              else
              {
                // Fixed step of fSpdPrm per call, not scaled by elapsed time.
                v2Pos1[i, j].X += AldeRen.Cir.c0032.x[j] * fSpdPrm;
                v2Pos1[i, j].Y += AldeRen.Cir.c0032.y[j] * fSpdPrm;

                Game1.Ctt.c.draw菱形紫(v2Pos1[i, j], fRo1[i, j], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(v2Pos1[i, j]);
              }
            }
          }
        }
        else
        {
          // Later waves have higher thresholds, so the first unreleased wave ends the call.
          return;
        }
      }
    }

    #endregion
  }
}
