/*
 * Fires 48 staggered groups of 32 bullets from around the _enyPos point in the same phased pattern
 * as BltMov007. It differs in faster speeds, wider random float offsets, no sound calls, and group
 * timers driven by MovTimeHlp.TElps. Draw releases groups in order on its own clock. Draw_Sub1
 * takes each group through placement, a slow phase and then two faster phases. Draw_Sub1_MovBlt
 * moves, spins, draws and collision-checks each bullet. Init must run before Draw to mark bullets
 * unspawned with X = 9999.
 */
using System;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P2_Blt00 {
 public class Blt {
  const Int32 BgNum = 48;
  const Int32 BNum = 32;

  const Single itv = 0.01f;   // 累計時間間隔
  const Single spd1 = 320;
  const Single spd2 = 420;
  const Single spd3 = 520;

  const Int32 spdMin = 10;

  const Single RanPosAmendMax = 8f;

  public Vector2[,] V2Pos = new Vector2[BgNum, BNum];
  public Boolean[,] IsStorm = new Boolean[BgNum, BNum];
  public Single fTimes;

  Vector2[] RanPosAmend = new Vector2[BgNum];

  Single[] BgTimes = new Single[BgNum];
  Single[] fBGTimesDelay = new Single[BgNum];
  Single[] fBGTimesDelayLmt = new Single[BgNum];
  Single[,] bltRo = new Single[BgNum, BNum];
  Single[,] bltRoPrm;
  const Single bltRoPrm_Min = 35f;
  const Single bltRoPrm_Max = 45f;
  const Single BgTimesLmt1 = 0.35f;
  const Single BgTimesLmt2 = 0.1f;


  public Blt() {
   bltRoPrm = new Single[BgNum, BNum];
   for (Int32 i = 0; i < BgNum; i++)
    for (Int32 j = 0; j < BNum; j++)
     bltRoPrm[i, j] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
  }

  public void Init() {
   IsStorm = new Boolean[BgNum, BNum];

   fTimes = 0f;
   for (Int32 i = 0; i < BgNum; i++) {
    BgTimes[i] = 0f;
    fBGTimesDelay[i] = 0f;
    // Group 0 leaves the slow phase when its delay reaches 0.25; group 47 leaves at 0.25 + 0.02 ×
    // 47 = 1.19.
    fBGTimesDelayLmt[i] = 0.25f + 0.02f * i;

    // Each group's offset is a random float within ±8, scaled by Res.W for X and Res.H for Y, and
    // re-rolled on every Init.
    RanPosAmend[i].X = AldeRen.RanHlp.Flt(-RanPosAmendMax, RanPosAmendMax) * AldeRen.Res.W;
    RanPosAmend[i].Y = AldeRen.RanHlp.Flt(-RanPosAmendMax, RanPosAmendMax) * AldeRen.Res.H;

    for (Int32 j = 0; j < BNum; j++) {
     V2Pos[i, j].X = 9999f;
     bltRo[i, j] = 0f;
    }
   }
  }

  public void Draw(Vector2 _enyPos, Boolean _isHp0) {
   if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;
   for (Int32 i = 0; i < BgNum; i++) {
    // With itv 0.01, the last group, 47, is released once fTimes exceeds 0.47. The loop breaks at
    // the first group not yet due.
    if (fTimes > i * itv) {
     Draw_Sub1(i, _enyPos);
    } else {
     break;
    }
   }
  }

  void Draw_Sub1(Int32 i, Vector2 _enyPos) {
   // Group timers use TElps, while the release clock in Draw uses ItvPlus / Res.W.
   BgTimes[i] += AldeRen.MovTimeHlp.TElps;
   // Boss 離開中...
   if (BgTimes[i] < BgTimesLmt1) {
    for (Int32 j = 0; j < BNum; j++) {
     // A bullet's first call only places it; it starts moving on the next call.
     if (V2Pos[i, j].X == 9999f) {
      V2Pos[i, j] = _enyPos + RanPosAmend[i];
     } else {
      Draw_Sub1_MovBlt(i, j, spd1);
     }
    }

    // Boss 終於達到終點後，快速結束爆炸...
   } else {
    // BgTimes is at least 0.35 in this branch, so both >= tests on it hold. The middle phase is
    // therefore bounded only by the delay reaching limit + 0.1, and the last phase runs from then
    // on.
    fBGTimesDelay[i] += AldeRen.MovTimeHlp.TElps * 1.5f;

    if (fBGTimesDelay[i] < fBGTimesDelayLmt[i]) {
     for (Int32 j = 0; j < BNum; j++) {
      Draw_Sub1_MovBlt(i, j, spdMin);
     }
    } else if (BgTimes[i] >= BgTimesLmt1 && fBGTimesDelay[i] < fBGTimesDelayLmt[i] + BgTimesLmt2) {
     for (Int32 j = 0; j < BNum; j++) {
      Draw_Sub1_MovBlt(i, j, spd2);
     }
    } else if (BgTimes[i] >= BgTimesLmt2) {
     for (Int32 j = 0; j < BNum; j++) {
      Draw_Sub1_MovBlt(i, j, spd3);
     }
    }
   }
  }
  void Draw_Sub1_MovBlt(Int32 _i, Int32 _j, Single _spd) {
   // Flagged bullets are skipped: they are not moved, drawn or collision-checked.
   if (!IsStorm[_i, _j]) {
    V2Pos[_i, _j].X += AldeRen.Cir.c0032.x[_j] * _spd * Cfg.ItvPlus;
    V2Pos[_i, _j].Y += AldeRen.Cir.c0032.y[_j] * _spd * Cfg.ItvPlus;

    bltRo[_i, _j] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[_i, _j];
    Game1.Ctt.c.drawpicModel(
      Game1.sbBltA, V2Pos[_i, _j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, _j]
    );

    Game1.coll._04x04_ForBraver(V2Pos[_i, _j]);
   }
  }
 }
}
