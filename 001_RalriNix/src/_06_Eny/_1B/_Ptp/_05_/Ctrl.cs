/*
 * Controls the lifetime of a pattern whose bullets are held in twenty-six arrays, b00 to b25, each
 * paired with its own IsStorm flag array. On live frames, Draw draws the bullets and ends the
 * pattern once the last bullet of b25 passes the check. When HP reaches 0, it sweeps once around
 * the enemy, then plays the storm until a countdown limit. A bomb defense field can sweep bullets
 * near the player on any frame. Each sweep goes through a helper that walks one array at a time,
 * and an array not yet created is skipped.
 */
using RalriNix._04_PtpHlp_Blt;
using AldeRen;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using ContentSys;

namespace RalriNix._06_Eny._1B._Ptp._05_
{
  public class Ctrl : BltBase, IBlt
  {
    private Blt blt = new Blt();

    public Ctrl() { }


    public void Init()
    {
      BaseInit();
      blt.Init();
    }

    public void Draw(Vector2 _enyPos, bool _isHp0)
    {
      // Once IsOver is set, nothing is drawn or counted again.
      if (IsOver) return;

      if (_isHp0)
      {
        // The enemy-centred sweep runs on the first HP-0 frame only; breakFA is then given the
        // same list the storm holds.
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
        // Both countdowns stop adding once they reach their limits.
        if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += MovTimeHlp.TElps;
        if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += MovTimeHlp.TElps;
      }
      else Draw_NoHp0_IsLastOutScreen();

      // The bomb sweep uses the same radius, Game1.Storm_Small, but centres on the player and
      // collects into BombPos.
      if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin
        , Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
      // Under HP 0, bullets keep drawing until the bullet countdown limit; reaching either limit
      // ends the pattern.
      if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
      if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
      if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
    }

    /// <summary>HP是0時，碰撞風暴模式的子彈槽</summary>
    private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
    {
      // Arrays are visited in order from b00 to b25. A null array is skipped, so a sweep that runs
      // before all arrays exist collects only the ones already built.
      if (blt == null) return;
      if (blt.b00 != null) Draw_Hp0_StormColl_Sub(blt.b00, ref blt.IsStorm00, _pos, _dist, _listP);
      if (blt.b01 != null) Draw_Hp0_StormColl_Sub(blt.b01, ref blt.IsStorm01, _pos, _dist, _listP);
      if (blt.b02 != null) Draw_Hp0_StormColl_Sub(blt.b02, ref blt.IsStorm02, _pos, _dist, _listP);
      if (blt.b03 != null) Draw_Hp0_StormColl_Sub(blt.b03, ref blt.IsStorm03, _pos, _dist, _listP);
      if (blt.b04 != null) Draw_Hp0_StormColl_Sub(blt.b04, ref blt.IsStorm04, _pos, _dist, _listP);
      if (blt.b05 != null) Draw_Hp0_StormColl_Sub(blt.b05, ref blt.IsStorm05, _pos, _dist, _listP);
      if (blt.b06 != null) Draw_Hp0_StormColl_Sub(blt.b06, ref blt.IsStorm06, _pos, _dist, _listP);
      if (blt.b07 != null) Draw_Hp0_StormColl_Sub(blt.b07, ref blt.IsStorm07, _pos, _dist, _listP);
      if (blt.b08 != null) Draw_Hp0_StormColl_Sub(blt.b08, ref blt.IsStorm08, _pos, _dist, _listP);
      if (blt.b09 != null) Draw_Hp0_StormColl_Sub(blt.b09, ref blt.IsStorm09, _pos, _dist, _listP);
      if (blt.b10 != null) Draw_Hp0_StormColl_Sub(blt.b10, ref blt.IsStorm10, _pos, _dist, _listP);
      if (blt.b11 != null) Draw_Hp0_StormColl_Sub(blt.b11, ref blt.IsStorm11, _pos, _dist, _listP);
      if (blt.b12 != null) Draw_Hp0_StormColl_Sub(blt.b12, ref blt.IsStorm12, _pos, _dist, _listP);
      if (blt.b13 != null) Draw_Hp0_StormColl_Sub(blt.b13, ref blt.IsStorm13, _pos, _dist, _listP);
      if (blt.b14 != null) Draw_Hp0_StormColl_Sub(blt.b14, ref blt.IsStorm14, _pos, _dist, _listP);
      if (blt.b15 != null) Draw_Hp0_StormColl_Sub(blt.b15, ref blt.IsStorm15, _pos, _dist, _listP);
      if (blt.b16 != null) Draw_Hp0_StormColl_Sub(blt.b16, ref blt.IsStorm16, _pos, _dist, _listP);
      if (blt.b17 != null) Draw_Hp0_StormColl_Sub(blt.b17, ref blt.IsStorm17, _pos, _dist, _listP);
      if (blt.b18 != null) Draw_Hp0_StormColl_Sub(blt.b18, ref blt.IsStorm18, _pos, _dist, _listP);
      if (blt.b19 != null) Draw_Hp0_StormColl_Sub(blt.b19, ref blt.IsStorm19, _pos, _dist, _listP);
      if (blt.b20 != null) Draw_Hp0_StormColl_Sub(blt.b20, ref blt.IsStorm20, _pos, _dist, _listP);
      if (blt.b21 != null) Draw_Hp0_StormColl_Sub(blt.b21, ref blt.IsStorm21, _pos, _dist, _listP);
      if (blt.b22 != null) Draw_Hp0_StormColl_Sub(blt.b22, ref blt.IsStorm22, _pos, _dist, _listP);
      if (blt.b23 != null) Draw_Hp0_StormColl_Sub(blt.b23, ref blt.IsStorm23, _pos, _dist, _listP);
      if (blt.b24 != null) Draw_Hp0_StormColl_Sub(blt.b24, ref blt.IsStorm24, _pos, _dist, _listP);
      if (blt.b25 != null) Draw_Hp0_StormColl_Sub(blt.b25, ref blt.IsStorm25, _pos, _dist, _listP);
    }
    /// <summary>HP是0時，碰撞風暴模式的子彈槽子程序</summary>
    private void Draw_Hp0_StormColl_Sub(BltMov002_001Way[] _blt, ref bool[] _IsStorm, Vector2 _pos, float _dist
      , List<Vector2> _listP)
    {
      // Entries not yet created are null and are skipped.
      for (int j = 0; j < _blt.Length; j++) if (_blt[j] != null)
      {
        Vector2 V2Temp = _blt[j].RealPos;
        // An X of 9999 marks a bullet that is not yet placed.
        if (V2Temp.X != 9999)
        {
          distX = MathHelper.Distance(_blt[j].RealPos.X, _pos.X);
          distY = MathHelper.Distance(_blt[j].RealPos.Y, _pos.Y);
          // The test compares per-axis distances to _dist through IsOutScr.IsInStorm.
          if (!_IsStorm[j] && IsOutScr.IsInStorm(distX, distY, _dist))
          {
            // Each swept bullet adds its position for the break effect and one gem; a bullet
            // already flagged is skipped by a later sweep.
            _listP.Add(_blt[j].RealPos);
            _IsStorm[j] = true;
            Game1.score.AddGem(1);
          }
        }
      }
    }

    /// <summary>NoHP是Max時，測試子彈是否銷毀</summary>
    private void Draw_NoHp0_IsLastOutScreen()
    {
      if (blt == null) return;
      // b25 is the last array; until it exists, the pattern cannot end through the screen check.
      if (blt.b25 == null) return;
      if (blt.b25[blt.b25.Length - 1] != null)
      {
        V2Temp = blt.b25[blt.b25.Length - 1].RealPos;
        // The check runs only once b25's last bullet has a real position, and its result replaces
        // IsOver.
        if (V2Temp.X != 9999) IsOver = ChkLastOutScreen.Chk150(V2Temp);
      }
    }
  }
}
