/*
 * Runs the lifetime of the four-bullet volley for one enemy and decides when it is over. While the
 * enemy lives, it draws the bullets and ends the pattern from the last bullet's position. Once HP
 * is 0, it sweeps nearby bullets into a storm effect once, then plays that effect until a
 * countdown reaches its limit. A bomb defense field can also sweep bullets near the player on any
 * frame. Swept bullets are flagged, so each one is collected and scored at most once.
 */
using RalriNix._04_PtpHlp_Blt;
using AldeRen;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using ContentSys;

namespace RalriNix._06_Eny._1B._Ptp._03_5发散弹连续10组
{
  public class Ctrl : BltBase, IBlt
  {
    private Blt blt = new Blt();

    public Ctrl() { }


    public void Init()
    {
      BaseInit();
      blt.Init(Spd.B380);
    }

    public void Draw(Vector2 _enyPos, bool _isHp0)
    {
      if (IsOver) return;

      if (_isHp0)
      {
        // The HP-0 sweep around the enemy happens on a single frame; IsLoadPos keeps it from
        // repeating, and the collected positions are handed to breakFA.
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
        // Both countdowns grow by MovTimeHlp.TElps only while HP is 0 and stop adding at their
        // limits.
        if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += MovTimeHlp.TElps;
        if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += MovTimeHlp.TElps;
      }
      else Draw_NoHp0_IsLastOutScreen();

      if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin
        , Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
      // Bullets keep drawing until the bullet countdown reaches its limit; reaching either limit
      // sets IsOver, and the next call then returns at once.
      if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
      if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
      if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
    }

    /// <summary>HP是0時，碰撞風暴模式的子彈槽</summary>
    private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
    {
      if (blt == null) return;
      if (blt.listBltMov == null) return;
      for (int i = 0; i < blt.listBltMov.Length; i++)
        if (blt.listBltMov[i] != null)
          if (blt.listBltMov[i].RealPos != null)
          {
            for (int j = 0; j < blt.listBltMov[i].RealPos.Count; j++)
            {
              Vector2 V2Temp = blt.listBltMov[i].RealPos[j];
              // Entries whose X is 9999 have not been placed yet and are skipped.
              if (V2Temp.X != 9999)
              {
                distX = MathHelper.Distance(blt.listBltMov[i].RealPos[j].X, _pos.X);
                distY = MathHelper.Distance(blt.listBltMov[i].RealPos[j].Y, _pos.Y);
                // Distance is tested per axis through IsOutScr.IsInStorm against _dist; the
                // IsStorm flag keeps a bullet caught by an earlier sweep from being added or
                // scored again.
                if (!blt.listBltMov[i].IsStorm[j] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                  _listP.Add(blt.listBltMov[i].RealPos[j]);
                  blt.listBltMov[i].IsStorm[j] = true;
                  Game1.score.AddGem(1);
                }
              }
            }
          }
    }

    /// <summary>NoHP是Max時，測試子彈是否銷毀</summary>
    private void Draw_NoHp0_IsLastOutScreen()
    {
      if (blt.listBltMov[blt.listBltMov.Length - 1] != null)
      {
        // Reads the last entry of the last mover's RealPos list. IsOver takes the check's result
        // each frame until it turns true, after which Draw returns early.
        V2Temp = blt.listBltMov[blt.listBltMov.Length - 1].RealPos
          [blt.listBltMov[blt.listBltMov.Length - 1].RealPos.Count - 1];
        IsOver = ChkLastOutScreen.Chk50(V2Temp);
      }
    }
  }
}
