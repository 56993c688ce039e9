/*
 * Runs the rotating-spread pattern's lifetime for one enemy. On live frames, it draws the bullets
 * and ends the pattern from the last bullet. When HP reaches 0, it triggers a single sweep around
 * the enemy and then plays the storm until a countdown limit. Sweeps read and write Blt's Pos and
 * IsStorm arrays directly, so a flagged bullet is never collected or scored twice.
 */
using RalriNix._04_PtpHlp_Blt;
using AldeRen;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using ContentSys;

namespace RalriNix._06_Eny._1B._Ptp._04_发散旋转
{
  public class Ctrl : BltBase, IBlt
  {
    private Blt blt = new Blt();
    private int ii, jj, kk;

    public Ctrl() { }


    public void Init()
    {
      BaseInit();
      blt.Init();
    }

    public void Draw(Vector2 _enyPos, bool _isHp0)
    {
      if (IsOver) return;

      // On the HP-0 path, the sweep happens once, guarded by IsLoadPos, and the storm then plays
      // until its countdown limit.
      if (_isHp0)
      {
        if (!storm.IsLoadPos)
        {
          Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
          breakFA.ListPos = storm.StormPos;
          storm.IsLoadPos = true;
        }
        else if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
        {
          storm.Draw();
          breakFA.Draw();
        }
        if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += MovTimeHlp.TElps;
        if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += MovTimeHlp.TElps;
      }
      else Draw_NoHp0_IsLastOutScreen();

      // While a bomb defense field is active, bullets near the player are swept into BombPos on
      // each frame.
      if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin
       , Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
      if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
      if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
      if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
    }

    /// <summary>HP是0時，碰撞風暴模式的子彈槽</summary>
    private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
    {
      if (blt == null) return;
      if (blt.Pos == null) return;
      for (int i = 0; i < blt.Pos.GetLength(0); i++)
        for (int j = 0; j < blt.Pos.GetLength(1); j++)
          for (int k = 0; k < blt.Pos.GetLength(2); k++)
          {
            // Every slot is tested, including ones still holding the 9999 marker.
            distX = MathHelper.Distance(blt.Pos[i, j, k].X, _pos.X);
            distY = MathHelper.Distance(blt.Pos[i, j, k].Y, _pos.Y);
            if (!blt.IsStorm[i, j, k] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
              _listP.Add(blt.Pos[i, j, k]);
              blt.IsStorm[i, j, k] = true;
              Game1.score.AddGem(1);
            }
          }
    }

    /// <summary>NoHP是Max時，測試子彈是否銷毀 </summary>
    private void Draw_NoHp0_IsLastOutScreen()
    {
      if (blt == null) return;
      if (blt.Pos == null) return;
      // The last slot is [3, 4, 0]; all slots launch together, so its position stands for the
      // whole volley.
      ii = blt.Pos.GetLength(0) - 1;
      jj = blt.Pos.GetLength(1) - 1;
      kk = blt.Pos.GetLength(2) - 1;
      if (blt.Pos[ii, jj, kk].X != 9999)
      {
        V2Temp = blt.Pos[ii, jj, kk];
        // The check runs only once that bullet has launched, and IsOver takes Chk350's result.
        IsOver = ChkLastOutScreen.Chk350(V2Temp);
      }
    }
  }
}
