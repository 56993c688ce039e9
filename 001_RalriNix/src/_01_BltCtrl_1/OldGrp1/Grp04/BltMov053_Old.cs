/*
 * Releases 80 rings of 28 red diamond bullets, one ring per unit of the clock, with each bullet
 * offset by a random jitter rolled in Init, and moves every released ring outward by a fixed step
 * per call. It relies on BaseBlt state prepared by BaseInit.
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
  /// 2013-10-17
  /// 2013-10-26 优化完成
  /// </summary>
  public class BltMov053_Old : BaseBlt
  {
    #region 参数

    const int intBGNum = 80;
    const int intBNum = 28;
    const float itv = 1F;
    const int intSpd = 190;

    #endregion

    #region 成员变量

    private Vector2[,] v2Pos = new Vector2[intBGNum, intBNum];
    private Vector2[,] v2RanPos = new Vector2[intBGNum, intBNum];   //// 增加子弹的 随机找
    /// <summary>
    /// Shared rotation, recomputed for each bullet just before it is drawn.
    /// </summary>
    private float fRo = 0;

    #endregion

    /// <summary>
    /// Init 小部分设置由外部存在。
    /// </summary>
    public void Init()
    {
      BaseInit();

      for (int i = 0; i < intBGNum; i++)
      {
        for (int j = 0; j < intBNum; j++)
        {
          v2Pos[i, j].X = 9999F;
          // Jitter per bullet, fixed until the next Init.
          v2RanPos[i, j].X = AldeRen.RanHlp.Flt(-11F, -3F, 3F, 11F);
          v2RanPos[i, j].Y = AldeRen.RanHlp.Flt(-11F, -3F, 3F, 11F);
        }
      }
    }

    public void Draw(Vector2 _pos, bool _isHp0, bool _isOutScreen)
    {
      // The clock pauses while the enemy is dead or off screen; rings already out keep moving.
      if (!_isHp0 && !_isOutScreen) fTimes += AldeRen.MovTimeHlp.TElps * 10F;
      for (int j = 0; j < intBGNum; j++)
      {
        if (fTimes > j * itv)
        {
          MovBullet(j, _pos);
          if (j == 79)
          {
            // Marks in BaseBlt that the last ring has been released.
            isNeedDrawFinalSmall = false;
          }
        }
      }
    }

    // 瞬间全部创建出来 => 移动子弹
    void MovBullet(int i, Vector2 _pos)
    {
      // Sentinel checked on the first bullet only: the whole ring is placed at once, 20 units out
      // from the enemy plus each bullet's jitter.
      if (v2Pos[i, 0].X == 9999F)
      {
        for (int j = 0; j < intBNum; j++)
        {
          v2Pos[i, j].X = _pos.X + v2RanPos[i, j].X + (AldeRen.Cir.c0028.x[j] * 20F);
          v2Pos[i, j].Y = _pos.Y + v2RanPos[i, j].Y + (AldeRen.Cir.c0028.y[j] * 20F);
        }
      }

      for (int j = 0; j < intBNum; j++)
      {
        // Step is Cfg.ItvPlus * 190 per call along direction j, not scaled by TElps.
        v2Pos[i, j].X += (AldeRen.Cir.c0028.x[j]) * Cfg.ItvPlus * 190F;
        v2Pos[i, j].Y += (AldeRen.Cir.c0028.y[j]) * Cfg.ItvPlus * 190F;
        fRo = -(AldeRen.Cir.c0028.ro[j] + AldeRen.Cir.c0360.ro[90]);
        Game1.Ctt.c.draw菱形红(v2Pos[i, j], fRo, Game1.sbNM);

        Game1.coll._04x04_ForBraver(v2Pos[i, j]);
      }
    }
  }
}
