/*
 * Controls one bullet object whose slots sit in 36 modules: a p1 set of 18 named 0 to 340 in steps
 * of 20, and a p2 set of 18 named 10 to 350. Each module holds P, PL and PR position arrays, each
 * with its own IsStorm flag array. When the enemy's HP reaches zero, bullets near the enemy are
 * gathered once into storm.StormPos, which breakFA shares, and then the storm and breakFA draw
 * until the storm timer ends. A bomb start gathers bullets near the player into storm.BombPos. Two
 * timers and an off-screen check on one final slot set IsOver, after which Draw does nothing.
 */
using System.Collections.Generic;

using RalriNix._06_Eny._4Boss.G2.B1.Blt;

using Microsoft.Xna.Framework;

using AldeRen;

namespace RalriNix._06_Eny._4Boss.G2.B1.Ctrl
{
  public class NewBlt4_18 : BltBase, IBlt
  {
    /// <summary>
    /// The single bullet object; its modules are passed by ref into the Sub helpers, which set that
    /// module's IsStorm flags.
    /// </summary>
    private RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt4_18 blt1;

    public NewBlt4_18() : base()
    {
      blt1 = new RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt4_18();
    }

    /// <summary>
    /// BaseInit runs before the bullet object's own Init, which takes no slot count here.
    /// </summary>
    public void Init()
    {
      this.BaseInit();
      blt1.Init();
    }

    static private Vector2 adj = new Vector2(0f, 40f) * Res.V2;
    /// <summary>
    /// Order within a frame: the HP-zero storm step or the off-screen check, then bomb collection,
    /// then bullet drawing, then the two timer checks that can set IsOver.
    /// </summary>
    public void Draw(Vector2 _enyPos, bool _isHp0)
    {
      if (IsOver) return;

      if (_isHp0)
      {
        // Collection happens only on the first HP-zero frame, because IsLoadPos is set right after
        // it; breakFA.ListPos is then the same list object as storm.StormPos.
        if (!storm.IsLoadPos)
        {
          Draw_Hp0_StormColl
            (_enyPos, Game1.Storm_Big2, storm.StormPos);

          breakFA.ListPos = storm.StormPos;

          storm.IsLoadPos = true;
        }
        else
        {
          // The storm and breakFA start drawing on the frame after collection and stop once the
          // storm timer reaches its limit.
          if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
          {
            storm.Draw();

            this.breakFA.Draw();
          }
        }

        // Each timer grows by MovTimeHlp.TElps per HP-zero frame and stops at its limit; reaching
        // either limit ends the pattern below.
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

      // Uses the smaller Storm_Small distance around the player's PReal position and appends to
      // storm.BombPos rather than StormPos.
      if (
        MovTimeHlp.IsBeginDefenseField
        (Game1.Braver.Bomb.IsBegin, Cfg.eBombType)
        )
        this.Draw_Hp0_StormColl
          (Game1.Braver.PReal, Game1.Storm_Small,
          storm.BombPos);

      // Bullets stop being drawn once the bullet timer reaches its limit, on the same frame that
      // IsOver is set.
      if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
        Draw_Blt(_enyPos, _isHp0);

      if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
        IsOver = true;
      if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
        IsOver = true;
    }

    /// <summary>
    /// The enemy position is passed on with no offset added.
    /// </summary>
    private void Draw_Blt(Vector2 _pos, bool _isHp0)
    {
      blt1.Draw(_pos, _isHp0);
    }

    /// <summary>
    /// For each slot index below blt1.c1, tests the P, PL and PR slots of the modules against the
    /// given center and distance, and appends hits to _listP.
    /// </summary>
    private void Draw_Hp0_StormColl
      (Vector2 _pos, float _dist,
      List<Vector2> _listP)
    {
      if (blt1 == null) return;

      // p1_0 and p2_10 are read at every index below c1, and the other modules at the same index
      // when a gate passes, so each array must hold at least c1 entries.
      for (int i = 0; i < blt1.c1; i++)
      {
        // p1_0's P slot gates the whole p1 set: the other 17 p1 modules' P slot i is examined only
        // when p1_0's P slot i is not 9999f, and each helper then checks its own slot again.
        if (blt1.p1_0.P[i].X != 9999f)
        {
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_0, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_20, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_40, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_60, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_80, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_100, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_120, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_140, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_160, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_180, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_200, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_220, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_240, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_260, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_280, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_300, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_320, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p1_340, i, _pos, _dist, ref _listP);
        }
        // Same gate for the PL arrays, again keyed on p1_0.
        if (blt1.p1_0.PL[i].X != 9999f)
        {
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_0, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_20, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_40, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_60, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_80, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_100, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_120, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_140, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_160, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_180, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_200, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_220, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_240, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_260, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_280, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_300, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_320, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p1_340, i, _pos, _dist, ref _listP);
        }//IsInStorm
        // Same gate for the PR arrays.
        if (blt1.p1_0.PR[i].X != 9999f)
        {
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_0, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_20, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_40, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_60, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_80, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_100, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_120, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_140, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_160, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_180, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_200, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_220, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_240, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_260, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_280, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_300, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_320, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p1_340, i, _pos, _dist, ref _listP);
        }//IsInStorm

        // The p2 set is gated the same way by p2_10, for P, PL and PR in turn.
        if (blt1.p2_10.P[i].X != 9999f)
        {
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_10, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_30, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_50, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_70, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_90, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_110, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_130, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_150, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_170, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_190, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_210, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_230, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_250, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_270, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_290, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_310, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_330, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_P
            (ref blt1.p2_350, i, _pos, _dist, ref _listP);
        }
        if (blt1.p2_10.PL[i].X != 9999f)
        {
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_10, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_30, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_50, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_70, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_90, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_110, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_130, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_150, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_170, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_190, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_210, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_230, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_250, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_270, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_290, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_310, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_330, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PL
            (ref blt1.p2_350, i, _pos, _dist, ref _listP);
        }//IsInStorm
        if (blt1.p2_10.PR[i].X != 9999f)
        {
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_10, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_30, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_50, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_70, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_90, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_110, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_130, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_150, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_170, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_190, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_210, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_230, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_250, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_270, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_290, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_310, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_330, i, _pos, _dist, ref _listP);
          Draw_Hp0_StormColl_Sub_PR
            (ref blt1.p2_350, i, _pos, _dist, ref _listP);
        }//IsInStorm
      }
    }
    /// <summary>
    /// MathHelper.Distance gives absolute differences, so a bullet at (300,210) against a center of
    /// (320,200) yields distX 20 and distY 10, which IsOutScr.IsInStorm compares with _dist.
    /// </summary>
    private void Draw_Hp0_StormColl_Sub_P
      (ref Blt.NewBlt4_18.Module _m,
      int _i,
      Vector2 _pos, float _dist, ref List<Vector2> _listP)
    {
      if (_m.P[_i].X != 9999f)
      {
        // distX and distY come from BltBase and are overwritten by every helper call.
        distX = MathHelper.Distance(_m.P[_i].X, _pos.X);
        distY = MathHelper.Distance(_m.P[_i].Y, _pos.Y);
        if (!_m.IsStorm_P[_i] && IsOutScr.IsInStorm(distX, distY, _dist))
        {
          _listP.Add(_m.P[_i]);
          // A flagged slot is skipped by the test above, so a later frame does not add the same
          // bullet to the list again.
          _m.IsStorm_P[_i] = true;
        }//IsInStorm
      }
    }
    /// <summary>
    /// Same test as the P helper, but on the PL array and its IsStorm_PL flags, so a bullet's P, PL
    /// and PR slots are tracked apart.
    /// </summary>
    private void Draw_Hp0_StormColl_Sub_PL
      (ref Blt.NewBlt4_18.Module _m,
      int _i,
      Vector2 _pos, float _dist, ref List<Vector2> _listP)
    {
      if (_m.PL[_i].X != 9999f)
      {
        distX = MathHelper.Distance(_m.PL[_i].X, _pos.X);
        distY = MathHelper.Distance(_m.PL[_i].Y, _pos.Y);
        if (!_m.IsStorm_PL[_i] && IsOutScr.IsInStorm(distX, distY, _dist))
        {
          _listP.Add(_m.PL[_i]);
          _m.IsStorm_PL[_i] = true;
        }//IsInStorm
      }
    }
    /// <summary>
    /// Mirror of the PL helper for the PR array and IsStorm_PR.
    /// </summary>
    private void Draw_Hp0_StormColl_Sub_PR
      (ref Blt.NewBlt4_18.Module _m,
      int _i,
      Vector2 _pos, float _dist, ref List<Vector2> _listP)
    {
      if (_m.PR[_i].X != 9999f)
      {
        distX = MathHelper.Distance(_m.PR[_i].X, _pos.X);
        distY = MathHelper.Distance(_m.PR[_i].Y, _pos.Y);
        if (!_m.IsStorm_PR[_i] && IsOutScr.IsInStorm(distX, distY, _dist))
        {
          _listP.Add(_m.PR[_i]);
          _m.IsStorm_PR[_i] = true;
        }//IsInStorm
      }
    }

    /// <summary>
    /// Ends the pattern when the last PL slot of p1_340 is in use and IsOutScr.Chk500 reports it;
    /// no other module or array is checked.
    /// </summary>
    private void Draw_NoHp0_IsLastOutScreen()
    {
      if (blt1 == null) return;
      if (blt1.p1_0 == null) return;
      // Reads index PL.Length - 1, so this array must not be empty.
      V2Temp = blt1.p1_340.PL[blt1.p1_340.PL.Length-1];
      Vector2 p = V2Temp;
      if (V2Temp.X != 9999f)
        if (IsOutScr.Chk500(V2Temp))
          IsOver = true;
    }
  }
}
