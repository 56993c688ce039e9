/*
 * Runs four bullet groups of one type, each given 32 slots and drawn each frame at a fixed offset
 * from the enemy. On the first frame with the enemy's HP at zero, Draw gathers the bullets near
 * the enemy into storm.StormPos, which breakFA also uses. Later frames draw the storm and breakFA
 * until a timer runs out. When a bomb starts, bullets near the player are gathered into
 * storm.BombPos the same way. Once IsOver is true, every later Draw returns at once.
 */
using System.Collections.Generic;

using RalriNix._06_Eny._4Boss.G2.B1.Blt;

using Microsoft.Xna.Framework;

using AldeRen;

namespace RalriNix._06_Eny._4Boss.G2.B1.Ctrl
{
  public class NewBlt3R : BltBase, IBlt
  {
    /// <summary>
    /// Slot count handed to each group's Init; the collision loop takes its size from each group's
    /// Pos array, not from this constant.
    /// </summary>
    private const int count = 32;
    private RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt3 blt1;
    private RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt3 blt2;
    private RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt3 blt3;
    private RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt3 blt4;

    public NewBlt3R() : base()
    {
      blt1 = new RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt3();
      blt2 = new RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt3();
      blt3 = new RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt3();
      blt4 = new RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt3();
    }

    public void Init()
    {
      this.BaseInit();
      blt1.Init(count);
      blt2.Init(count);
      blt3.Init(count);
      blt4.Init(count);
    }

    public void Draw(Vector2 _enyPos, bool _isHp0)
    {
      if (this.IsOver) return;

      // On the first HP-zero frame, storm positions are collected but nothing is drawn; from the
      // next frame, the storm and breakFA draw while the storm timer is below its limit.
      if (_isHp0)
      {
        if (!storm.IsLoadPos)
        {
          this.Draw_Hp0_StormColl
            (_enyPos, Game1.Storm_Big2, storm.StormPos);

          breakFA.ListPos = storm.StormPos;

          storm.IsLoadPos = true;
        }
        else
        {
          if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
          {
            storm.Draw();

            this.breakFA.Draw();
          }
        }

        // Both timers grow by the frame's elapsed time and stop at their limits, which the checks
        // at the end of Draw turn into IsOver.
        if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
        {
          isHp0_BltDeadCount += MovTimeHlp.TElps;
        }

        if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
        {
          isHp0_StormDeadCount += MovTimeHlp.TElps;
        }
      }
      else
      {//NoHp0
        Draw_NoHp0_IsLastOutScreen();
      }

      // This runs whatever the HP state, so a bomb can add bullets to storm.BombPos before or
      // after the enemy's HP reaches zero.
      if (
        MovTimeHlp.IsBeginDefenseField
        (Game1.Braver.Bomb.IsBegin, Cfg.eBombType)
        )
        this.Draw_Hp0_StormColl
          (Game1.Braver.PReal, Game1.Storm_Small,
          storm.BombPos);

      if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
        Draw_Blt(_enyPos, _isHp0);

      if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
        IsOver = true;
      if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
        IsOver = true;
    }

    /// <summary>
    /// Offsets of each group from the enemy position; with Res.V2 at (1,1) and the enemy at
    /// (400,100), blt1 is drawn from (540,270).
    /// </summary>
    static private Vector2 adj1 = new Vector2(140f, 170f)* Res.V2;
    static private Vector2 adj2 = new Vector2(150f, 200f) * Res.V2;
    static private Vector2 adj3 = new Vector2(140f, 125f) * Res.V2;
    static private Vector2 adj4 = new Vector2(127f, 107f) * Res.V2;

    private void Draw_Blt(Vector2 _pos, bool _isHp0)
    {
      {
        blt1.Draw(_pos + adj1, _isHp0);
        blt2.Draw(_pos + adj2, _isHp0);
        blt3.Draw(_pos + adj3, _isHp0);
        blt4.Draw(_pos + adj4, _isHp0);
      }
    }

    private void Draw_Hp0_StormColl
      (Vector2 _pos, float _dist,
      List<Vector2> _listP)
    {
      if (blt1 == null) return;

      Draw_Hp0_StormColl_Sub(ref blt1, _pos, _dist, _listP);
      Draw_Hp0_StormColl_Sub(ref blt2, _pos, _dist, _listP);
      Draw_Hp0_StormColl_Sub(ref blt3, _pos, _dist, _listP);
      Draw_Hp0_StormColl_Sub(ref blt4, _pos, _dist, _listP);
    }
    private void Draw_Hp0_StormColl_Sub
      (ref RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt3 _blt,
      Vector2 _pos, float _dist, List<Vector2> _listP)
    {
      for (int i = 0; i < _blt.Pos.Length; i++)
      {
        Vector2 p = _blt.Pos[i];
        // Slots whose X is 9999f are skipped, and the IsStorm flag keeps one bullet from entering
        // the list twice across calls.
        if (_blt.Pos[i].X != 9999f)
        {
          distX = MathHelper.Distance(p.X, _pos.X);
          distY = MathHelper.Distance(p.Y, _pos.Y);
          if (!_blt.IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
          {
            _listP.Add(_blt.Pos[i]);
            _blt.IsStorm[i] = true;
          }//IsInStorm
        }
      }
    }
    private void Draw_NoHp0_IsLastOutScreen()
    {
      if (blt1 == null) return;
      if (blt1.Pos == null) return;
      // Only blt1's final slot is checked; when it is in use and IsOutScr.Chk500 reports it, the
      // whole pattern ends.
      V2Temp = blt1.Pos[blt1.Pos.Length - 1];
      Vector2 p = V2Temp;
      if (V2Temp.X != 9999f)
        if (IsOutScr.Chk500(V2Temp))
          IsOver = true;
    }
  }
}
