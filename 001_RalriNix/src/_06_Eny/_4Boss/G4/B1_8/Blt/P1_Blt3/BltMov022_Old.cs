/*
 * Emits three interleaved streams of up to 352 bullets each from a given point, with each stream's
 * direction index sweeping through the c3600 tables. Draw advances a release clock and calls
 * UpdateBlt to turn the three direction counters. Every released slot i then runs MovBlt1–3. Each
 * of these spawns that slot's bullet on first use with the current direction, then moves, draws
 * and collision-checks it. Init must run before Draw, because it allocates all arrays and marks
 * every slot unspawned with X = 9999.
 */
using System;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt3 {
 public class BltMov022_Old {
  public Int32 BNum = 352;
  Single SpdPrm = 110f;

  Single fTimes;
  const Single itv = 0.0551f;
  const Int32 RoSpdPrm = 3200;

  public Vector2[] P1;
  public Boolean[] IsStorm1;
  Single[] Ro1;
  Int32[] intRo1;
  Single RoTimes1;

  public Vector2[] P2;
  public Boolean[] IsStorm2;
  Single[] Ro2;
  Int32[] intRo2;
  Single RoTimes2;

  public Vector2[] P3;
  public Boolean[] IsStorm3;
  Single[] Ro3;
  Int32[] intRo3;
  Single RoTimes3;


  public void Init() {
   fTimes = 0f;
   RoTimes1 = 0f;
   // The three counters start 1200 apart, a third of the 0–3599 range, and each call advances all
   // three by the same amount.
   RoTimes2 = 1200f;
   RoTimes3 = 2400f;

   P1 = new Vector2[BNum];
   IsStorm1 = new Boolean[BNum];
   Ro1 = new Single[BNum];
   intRo1 = new Int32[BNum];

   P2 = new Vector2[BNum];
   IsStorm2 = new Boolean[BNum];
   Ro2 = new Single[BNum];
   intRo2 = new Int32[BNum];

   P3 = new Vector2[BNum];
   IsStorm3 = new Boolean[BNum];
   Ro3 = new Single[BNum];
   intRo3 = new Int32[BNum];

   for (Int32 i = 0; i < BNum; i++) {
    P1[i].X = 9999f;
    P2[i].X = 9999f;
    P3[i].X = 9999f;
   }
  }

  public void Draw(Vector2 _p, Boolean _isHp0) {
   // Each clock step is ten times ItvPlus / Res.W. Slot 10 is released once fTimes exceeds 10 ×
   // 0.0551 = 0.551.
   if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;
   // The direction counters turn on every call, even while _isHp0 holds the release clock still.
   UpdateBlt();
   for (Int32 i = 0; i < BNum; i++) {
    if (fTimes > i * itv) {
     MovBlt1(i, _p);
     MovBlt2(i, _p);
     MovBlt3(i, _p);
    } else {
     break;
    }
   }
  }

  void UpdateBlt() {
   RoTimes1 += Cfg.ItvPlus / AldeRen.Res.W * RoSpdPrm;
   // Any value above 3599 resets to 0, dropping the overshoot. This keeps the truncated index
   // within 0–3599 for the c3600 tables.
   if (RoTimes1 > 3599f) RoTimes1 = 0f;

   RoTimes2 += Cfg.ItvPlus / AldeRen.Res.W * RoSpdPrm;
   if (RoTimes2 > 3599f) RoTimes2 = 0f;

   RoTimes3 += Cfg.ItvPlus / AldeRen.Res.W * RoSpdPrm;
   if (RoTimes3 > 3599f) RoTimes3 = 0f;
  }

  void MovBlt1(Int32 i, Vector2 _pos) {
   // Slots flagged in IsStorm1 are not moved, drawn or collision-checked.
   if (!IsStorm1[i]) {
    // Direction index and sprite rotation are fixed here at spawn. Later turns of RoTimes1 only
    // affect slots spawned later.
    if (P1[i].X == 9999f) {
     P1[i] = _pos;
     Ro1[i] = -(AldeRen.Cir.c3600.ro[(Int32)RoTimes1] + AldeRen.Cir.c0360.ro[90]);
     intRo1[i] = (Int32)RoTimes1;
    }
    // The bullet also moves on the call that spawns it.
    P1[i].X += AldeRen.Cir.c3600.x[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
    P1[i].Y += AldeRen.Cir.c3600.y[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
    Game1.Ctt.c.draw菱形紫(P1[i], Ro1[i], Game1.sbBltA);

    Game1.coll._04x04_ForBraver(P1[i]);
   }
  }

  void MovBlt2(Int32 i, Vector2 _pos) {
   if (!IsStorm2[i]) {
    if (P2[i].X == 9999f) {
     P2[i] = _pos;
     Ro2[i] = -(AldeRen.Cir.c3600.ro[(Int32)RoTimes2] + AldeRen.Cir.c0360.ro[90]);
     intRo2[i] = (Int32)RoTimes2;
    }
    P2[i].X += AldeRen.Cir.c3600.x[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
    P2[i].Y += AldeRen.Cir.c3600.y[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
    Game1.Ctt.c.draw菱形紫(P2[i], Ro2[i], Game1.sbBltA);

    Game1.coll._04x04_ForBraver(P2[i]);
   }
  }

  void MovBlt3(Int32 i, Vector2 _pos) {
   if (!IsStorm3[i]) {
    if (P3[i].X == 9999f) {
     P3[i] = _pos;
     Ro3[i] = -(AldeRen.Cir.c3600.ro[(Int32)RoTimes3] + AldeRen.Cir.c0360.ro[90]);
     intRo3[i] = (Int32)RoTimes3;
    }
    P3[i].X += AldeRen.Cir.c3600.x[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
    P3[i].Y += AldeRen.Cir.c3600.y[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
    Game1.Ctt.c.draw菱形紫(P3[i], Ro3[i], Game1.sbBltA);

    Game1.coll._04x04_ForBraver(P3[i]);
   }
  }
 }
}
