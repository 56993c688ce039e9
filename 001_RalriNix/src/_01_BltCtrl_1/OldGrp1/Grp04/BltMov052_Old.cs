/*
 * Releases 70 rings of 26 large purple bullets from the enemy, one ring each time the clock passes
 * another multiple of itv, and moves every released ring outward on each call. It relies on state
 * inherited from BaseBlt and set up by BaseInit; after the last ring is out, Draw counts up to
 * fNeedDrawFinalLmt and then stops drawing.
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
  /// </summary>
  public class BltMov052_Old : BaseBlt
  {
    #region 共有参数

    private const int intBGNum = 70;
    private const int intBNum = 26;
    private const float itv = 1.2F;
    private const int intSpd = 240;

    #endregion

    #region 私有成员

    private Vector2[,] v2Pos = new Vector2[intBGNum, intBNum];

    #endregion

    public void Init()
    {
      base.BaseInit();

      for (int i = 0; i < intBGNum; i++)
      {
        // Only v2Pos[i, 0] is tested later, but every slot is parked at 9999.
        for (int j = 0; j < intBNum; j++) v2Pos[i, j].X = 9999F;
      }
    }

    public void Draw(Vector2 v2APos)
    {
      if (!isNeedDrawFinal) return;
      // 每次在击破之后
      if (!isNeedDrawFinalSmall)
      {
        if (FNeedDrawFinal < fNeedDrawFinalLmt)
        {
          FNeedDrawFinal += AldeRen.MovTimeHlp.TElps;
        }
        else
        {
          isNeedDrawFinal = false;
        }
      }

      if (!isOver) fTimes += AldeRen.MovTimeHlp.TElps * 10F;
      for (int i = 0; i < intBGNum; i++)
      {
        if (fTimes > i * itv)
        {
          MovBullet(i, v2APos);
          // Last ring released: this starts the final countdown. The loop does not return early,
          // so every released ring moves on each call.
          if (i == 69)
          {
            isNeedDrawFinalSmall = false;
          }
        }
      }
    }

    void MovBullet(int i, Vector2 v2APos)
    {
      // The whole ring is placed at once, 20 units from the enemy's position at the moment of
      // release.
      if (v2Pos[i, 0].X == 9999F)
      {
        for (int j = 0; j < intBNum; j++)
        {
          v2Pos[i, j].X = v2APos.X + (AldeRen.Cir.c0026.x[j] * 20F);
          v2Pos[i, j].Y = v2APos.Y + (AldeRen.Cir.c0026.y[j] * 20F);
        }
      }

      for (int j = 0; j < intBNum; j++)
      {
        //  AldeRen.Cir.c0026.x[j]) 这个是方向。
        v2Pos[i, j].X += (AldeRen.Cir.c0026.x[j]) * AldeRen.MovTimeHlp.TElps * intSpd * 1.5F;
        // Horizontal speed is 1.5 times the vertical speed (360 against 240 per unit of TElps), so
        // each ring spreads out as a wide ellipse.
        v2Pos[i, j].Y += (AldeRen.Cir.c0026.y[j]) * AldeRen.MovTimeHlp.TElps * intSpd;

        Game1.Ctt.cShot.DrawBig紫(v2Pos[i, j], Game1.sbBltA);
        Game1.coll._04x04_ForBraver(v2Pos[i, j]);
      }
    }
  }
}
