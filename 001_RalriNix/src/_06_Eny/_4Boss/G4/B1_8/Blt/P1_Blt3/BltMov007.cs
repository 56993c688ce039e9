/*
 * Fires 58 staggered groups of 32 bullets that start around the _enyPos point, fly outward, slow
 * almost to a stop, then speed up again in two steps. Draw advances a shared clock that releases
 * groups in order. Each released group runs its own timer through Draw_Sub1, which picks the speed
 * phase. Draw_Sub1_MovBlt then moves, spins, draws and collision-checks each bullet. The
 * constructor rolls per-bullet spin factors once. Init must run before the first Draw, because it
 * creates isPlaySE, clears IsStorm and marks every bullet unspawned with X = 9999.
 */
using System;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt3 {
 public class BltMov007 {
  const Int32 BgNum = 58;
  const Int32 BNum = 32;

  const Single itv = 0.0319f;   // 累計時間間隔
  const Single spd1 = 155f;
  const Single spd2 = 205f;
  const Single spd3 = 255f;

  const Int32 spdMin = 10;

  Boolean[] isPlaySE;
  const Int32 isPlaySEPrm = 9;

  /// <summary>
  /// A bullet whose X is 9999 has not been placed yet. Only X is reset, so Y keeps its old value
  /// until placement overwrites the whole vector.
  /// </summary>
  public Vector2[,] Pos = new Vector2[BgNum, BNum];
  public Boolean[,] IsStorm = new Boolean[BgNum, BNum];
  public Single fTimes;

  Vector2[] RanPosAmend = new Vector2[BgNum];

  Single[] BgTimes = new Single[BgNum];
  Single[] fBGTimesDelay = new Single[BgNum];
  Single[] fBGTimesDelayLmt = new Single[BgNum];
  Single[,] bltRo = new Single[BgNum, BNum];
  /// <summary>
  /// Per-bullet spin multipliers between 35 and 45, rolled only in the constructor, so they stay
  /// the same across Init calls.
  /// </summary>
  Single[,] bltRoPrm;
  const Single bltRoPrm_Min = 35f;
  const Single bltRoPrm_Max = 45f;

  const Single BgTimesLmt1 = 0.35f;
  const Single BgTimesLmt2 = 0.1f;


  public BltMov007() {
   bltRoPrm = new Single[BgNum, BNum];
   for (Int32 i = 0; i < BgNum; i++)
    for (Int32 j = 0; j < BNum; j++)
     bltRoPrm[i, j] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
  }

  public void Init() {
   isPlaySE = new Boolean[BgNum];
   IsStorm = new Boolean[BgNum, BNum];

   fTimes = 0f;
   for (Int32 i = 0; i < BgNum; i++) {
    BgTimes[i] = 0f;
    fBGTimesDelay[i] = 0f;
    // Later groups wait longer in the slow phase: group 0 leaves it when its delay reaches 0.25,
    // group 57 at 0.25 + 0.02 × 57 = 1.39.
    fBGTimesDelayLmt[i] = 0.25f + 0.02f * i;

    // Each group gets one offset, shared by its 32 bullets: a RanHlp.Int(-3, 3) value scaled by
    // Res.W for X and by Res.H for Y.
    RanPosAmend[i].X = AldeRen.RanHlp.Int(-3, 3) * AldeRen.Res.W;
    RanPosAmend[i].Y = AldeRen.RanHlp.Int(-3, 3) * AldeRen.Res.H;

    for (Int32 j = 0; j < BNum; j++) {
     Pos[i, j].X = 9999f;
     bltRo[i, j] = 0f;
    }
   }
  }

  public void Draw(Vector2 _enyPos, Boolean _isHp0) {
   // While _isHp0 is true the clock stops, so no new group is released, but groups already
   // released keep moving.
   if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;
   for (Int32 i = 0; i < BgNum; i++) {
    // Thresholds grow with i (group 3 needs fTimes > 0.0957), so once one group fails the test all
    // later ones fail too, and the loop can break.
    if (fTimes > i * itv) {
     Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);
     Draw_Sub1(i, _enyPos);
    } else {
     break;
    }
   }
  }

  void Draw_Sub1(Int32 i, Vector2 _enyPos) {
   BgTimes[i] += Cfg.ItvPlus / AldeRen.Res.W;
   // Boss 離開中...
   if (BgTimes[i] < BgTimesLmt1) {
    for (Int32 j = 0; j < BNum; j++) {
     // The first call only places the bullet; it is neither moved nor drawn until the next call.
     if (Pos[i, j].X == 9999f) {
      Pos[i, j] = _enyPos + RanPosAmend[i];
     } else {
      Draw_Sub1_MovBlt(i, j, spd1);
     }
    }

    // Boss 終於達到終點後，快速結束爆炸...
   } else {
    // The delay timer runs 1.5 times as fast as BgTimes. For group 10 (limit 0.45), the slow phase
    // lasts 0.3 of BgTimes after 0.35 is passed.
    fBGTimesDelay[i] += Cfg.ItvPlus / AldeRen.Res.W * 1.5f;

    if (fBGTimesDelay[i] < fBGTimesDelayLmt[i]) {
     for (Int32 j = 0; j < BNum; j++) {
      Draw_Sub1_MovBlt(i, j, spdMin);
     }
    } else if (BgTimes[i] > BgTimesLmt1 && fBGTimesDelay[i] < fBGTimesDelayLmt[i] + BgTimesLmt2) {
     for (Int32 j = 0; j < BNum; j++) {
      Draw_Sub1_MovBlt(i, j, spd2);
     }
    } else if (BgTimes[i] > BgTimesLmt2) {
     for (Int32 j = 0; j < BNum; j++) {
      Draw_Sub1_MovBlt(i, j, spd3);
     }
    }
   }
  }

  void Draw_Sub1_MovBlt(Int32 _i, Int32 _j, Single _spd) {
   // Bullets flagged in IsStorm are skipped entirely: they are not moved, drawn or
   // collision-checked. Init clears the flags.
   if (!IsStorm[_i, _j]) {
    // Bullet j reads entry j of the c0032 tables, so every group uses the same 32 entries. The
    // step scales with ItvPlus and the phase speed.
    Pos[_i, _j].X += AldeRen.Cir.c0032.x[_j] * Cfg.ItvPlus * _spd;
    Pos[_i, _j].Y += AldeRen.Cir.c0032.y[_j] * Cfg.ItvPlus * _spd;

    bltRo[_i, _j] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[_i, _j];
    Game1.Ctt.c.drawpicModel(
      Game1.sbBltA, Pos[_i, _j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, _j]
    );

    Game1.coll._04x04_ForBraver(Pos[_i, _j]);
   }
  }
 }
}
