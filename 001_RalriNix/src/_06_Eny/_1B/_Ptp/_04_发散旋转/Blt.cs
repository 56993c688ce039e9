/*
 * Fires twenty bullets in four groups of five directions and moves each in a straight line at a
 * fixed speed. Directions are indices into a 3600-step circle table, held in fRoTimes, which turn
 * every frame. When a bullet launches, it freezes its own index. A bullet stops being handled once
 * it leaves the screen margin. Once swept into a storm, it is not moved, drawn or checked for
 * hits.
 */
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._04_发散旋转
{
  public class Blt
  {
    private float[,] fRoTimes = new float[4, 5];
    private const int BNum = 1;
    private float fTime;
    private const float itv = 6f;
    public Vector2[, ,] Pos = new Vector2[4, 5, BNum];
    public bool[, ,] IsStorm = new bool[4, 5, BNum];
    private int[, ,] intRo = new int[4, 5, BNum];
    private bool[, ,] isNeedDraw = new bool[4, 5, BNum];
    private const float spd = 300f;
    private const float roSpd = 170f;

    public void Init()
    {
      fTime = 0;

      // 外3(1)是組數，共4組
      // 內5(1)是發射方向，共5個
      // 內5(2)是發射方向，的角度prm(時間)。
      int a = 65, b = 130, c = 195, d = 260;
      // Angles are in 3600 steps per turn. Groups differ by 900 steps and share a 600 base; within
      // a group, directions sit at 0, +65, +130, +195 and -260. For example, group 1, direction 2
      // starts at 130 + 900 + 600 = 1630.
      fRoTimes[0, 0] = 0 + 600;
      fRoTimes[0, 1] = 0 + a + 600;
      fRoTimes[0, 2] = 0 + b + 600;
      fRoTimes[0, 3] = 0 + c + 600;
      fRoTimes[0, 4] = 0 - d + 600;

      fRoTimes[1, 0] = 0 + 900 + 600;
      fRoTimes[1, 1] = a + 900 + 600;
      fRoTimes[1, 2] = b + 900 + 600;
      fRoTimes[1, 3] = c + 900 + 600;
      fRoTimes[1, 4] = -d + 900 + 600; //測試發現 -，反而是初始时起始角度位置

      fRoTimes[2, 0] = 0 + 1800 + 600;
      fRoTimes[2, 1] = a + 1800 + 600;
      fRoTimes[2, 2] = b + 1800 + 600;
      fRoTimes[2, 3] = c + 1800 + 600;
      fRoTimes[2, 4] = -d + 1800 + 600;

      fRoTimes[3, 0] = 0 + 2700 + 600;
      fRoTimes[3, 1] = a + 2700 + 600;
      fRoTimes[3, 2] = b + 2700 + 600;
      fRoTimes[3, 3] = c + 2700 + 600;
      fRoTimes[3, 4] = -d + 2700 + 600;

      // Storm flags are cleared with a new array, and positions go back to the 9999 marker so each
      // bullet launches again.
      IsStorm = new bool[4, 5, BNum];//4組，5發
      for (int i = 0; i < Pos.GetLength(0); i++)
        for (int j = 0; j < Pos.GetLength(1); j++)
          for (int k = 0; k < Pos.GetLength(2); k++)
          {
            Pos[i, j, k].X = 9999;
            isNeedDraw[i, j, k] = true;
          }
    }

    public void Draw(Vector2 _pos, bool _isHp0)
    {
      //時間。
      if (!_isHp0) fTime += (Cfg.ItvPlus / Res.W) * 10;// * 10 原本_time 是 0.1 一次

      //角度更動。
      for (int i = 0; i < fRoTimes.GetLength(0); i++)
      {
        for (int j = 0; j < fRoTimes.GetLength(1); j++)
        {
          // Angles keep turning even while HP is 0.
          fRoTimes[i, j] += ((Cfg.ItvPlus / Res.W) * roSpd);
          // Resetting to 0 keeps the truncated index within 0..3599; any excess past 3599 is
          // dropped rather than carried over.
          if (fRoTimes[i, j] > 3599) fRoTimes[i, j] = 0;
        }
      }

      //繪圖return。
      for (int i = 0; i < isNeedDraw.GetLength(0); i++)
        for (int j = 0; j < isNeedDraw.GetLength(1); j++)
          for (int k = 0; k < isNeedDraw.GetLength(2); k++)
            if (fTime > k * itv) if (isNeedDraw[i, j, k]) MovBullet(i, j, k, _pos);
    }

    /// <summary>
    /// Draw calls this only once fTime exceeds k * itv; with BNum 1, k is always 0, so all twenty
    /// bullets launch together once fTime exceeds 0.
    /// </summary>
    private void MovBullet(int i, int j, int k, Vector2 _pos)
    {
      //子弹位移。
      if (Pos[i, j, k].X == 9999)//尚未歸位時
      {
        // The bullet starts at the given position and freezes the group's current angle, so later
        // rotation does not bend its path.
        Pos[i, j, k] = _pos;
        intRo[i, j, k] = (int)fRoTimes[i, j];
      }

      // The margin is 20 * Res.W past each screen edge and is checked before this frame's step;
      // once a bullet is out, isNeedDraw stays off for good.
      if (Pos[i, j, k].X > Res.ScrW + 20 * Res.W
        || Pos[i, j, k].X < -20 * Res.W
        || Pos[i, j, k].Y > Res.ScrH + 20 * Res.W
        || Pos[i, j, k].Y < -20 * Res.W)
      {
        isNeedDraw[i, j, k] = false;
      }
      else
      {
        if (!IsStorm[i, j, k])
        {
          // Each frame's step is the table direction × 300 × Cfg.ItvPlus.
          Pos[i, j, k].X += Cir.c3600.x[intRo[i, j, k]] * spd * Cfg.ItvPlus;
          Pos[i, j, k].Y += Cir.c3600.y[intRo[i, j, k]] * spd * Cfg.ItvPlus;

          Game1.Ctt.cShot.DrawBig紫(Pos[i, j, k], Game1.sbBltA);
          // Only bullets not yet swept are drawn and tested against the player.
          Game1.coll._04x04_ForBraver(Pos[i, j, k]);
        }
      }
    }
  }
}
