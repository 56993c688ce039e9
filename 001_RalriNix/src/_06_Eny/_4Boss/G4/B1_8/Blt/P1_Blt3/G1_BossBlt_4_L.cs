/*
 * Sprays fifteen streams of up to 30 bullets each, drawn with draw菱形紫, from a given point; each
 * stream keeps its own direction counter in a G1_BossBlt_4_L_BltModel. Init sets the counters to
 * five clusters 100 entries apart, with three streams 10 apart in each cluster, and marks every
 * bullet unspawned with X = 9999. On each Draw_Eny or Draw_Boss call, released slots spawn or move
 * their bullet in every stream through MovBlt, then turn that stream's counter through
 * RoTimeCheck. Both draw methods share fTimes and differ only in whether _isHp0 can stop the
 * clock.
 */
using Microsoft.Xna.Framework;
using System;
using RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt4;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt3 {
 public class G1_BossBlt_4_L {
  public Single fTimes;
  const Int32 BNum = 30;
  const Single itv = 0.22f;   // 累計時間間隔
  /// <summary>
  /// Evaluated once when the instance is created, so it keeps the Res.W value of that moment.
  /// </summary>
  Single spd = 750f * AldeRen.Res.W;
  /// <summary>
  /// Each RoTimeCheck call adds ItvPlus / Res.W × 130 to a stream's counter.
  /// </summary>
  const Single roSpd = 130;

  /// <summary>
  /// Models are created once with the instance, and Init does not recreate them. Init only resets
  /// fRoTimes and the spawn markers, and a spawn overwrites fRo and intRo.
  /// </summary>
  public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm01 = new Boolean[BNum];

  public G1_BossBlt_4_L_BltModel model02 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm02 = new Boolean[BNum];

  public G1_BossBlt_4_L_BltModel model03 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm03 = new Boolean[BNum];

  public G1_BossBlt_4_L_BltModel model04 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm04 = new Boolean[BNum];

  public G1_BossBlt_4_L_BltModel model05 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm05 = new Boolean[BNum];

  public G1_BossBlt_4_L_BltModel model06 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm06 = new Boolean[BNum];

  public G1_BossBlt_4_L_BltModel model07 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm07 = new Boolean[BNum];

  public G1_BossBlt_4_L_BltModel model08 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm08 = new Boolean[BNum];

  public G1_BossBlt_4_L_BltModel model09 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm09 = new Boolean[BNum];

  public G1_BossBlt_4_L_BltModel model10 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm10 = new Boolean[BNum];

  public G1_BossBlt_4_L_BltModel model11 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm11 = new Boolean[BNum];

  public G1_BossBlt_4_L_BltModel model12 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm12 = new Boolean[BNum];

  public G1_BossBlt_4_L_BltModel model13 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm13 = new Boolean[BNum];

  public G1_BossBlt_4_L_BltModel model14 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm14 = new Boolean[BNum];

  public G1_BossBlt_4_L_BltModel model15 = new G1_BossBlt_4_L_BltModel(BNum);
  public Boolean[] IsStorm15 = new Boolean[BNum];


  public void Init() {
   fTimes = 0f;

   // Values run 2199/2189/2179, then 2099/2089/2079, and so on down to 1779. The three streams of
   // a cluster therefore start 10 table entries apart.
   model01.fRoTimes = 2199f;
   model02.fRoTimes = 2189f;
   model03.fRoTimes = 2179f;
   model04.fRoTimes = 2099f;
   model05.fRoTimes = 2089f;
   model06.fRoTimes = 2079f;
   model07.fRoTimes = 1999f;
   model08.fRoTimes = 1989f;
   model09.fRoTimes = 1979f;
   model10.fRoTimes = 1899f;
   model11.fRoTimes = 1889f;
   model12.fRoTimes = 1879f;
   model13.fRoTimes = 1799f;
   model14.fRoTimes = 1789f;
   model15.fRoTimes = 1779f;

   // Only X is reset; 9999 tells MovBlt the slot has no bullet yet.
   for (Int32 i = 0; i < BNum; i++) {
    model01.Pos[i].X = 9999f;
    model02.Pos[i].X = 9999f;
    model03.Pos[i].X = 9999f;
    model04.Pos[i].X = 9999f;
    model05.Pos[i].X = 9999f;
    model06.Pos[i].X = 9999f;
    model07.Pos[i].X = 9999f;
    model08.Pos[i].X = 9999f;
    model09.Pos[i].X = 9999f;
    model10.Pos[i].X = 9999f;
    model11.Pos[i].X = 9999f;
    model12.Pos[i].X = 9999f;
    model13.Pos[i].X = 9999f;
    model14.Pos[i].X = 9999f;
    model15.Pos[i].X = 9999f;
   }

   // Each flag array is replaced by a fresh all-false array rather than cleared in place.
   IsStorm01 = new Boolean[BNum];
   IsStorm02 = new Boolean[BNum];
   IsStorm03 = new Boolean[BNum];
   IsStorm04 = new Boolean[BNum];
   IsStorm05 = new Boolean[BNum];
   IsStorm06 = new Boolean[BNum];
   IsStorm07 = new Boolean[BNum];
   IsStorm08 = new Boolean[BNum];
   IsStorm09 = new Boolean[BNum];
   IsStorm10 = new Boolean[BNum];
   IsStorm11 = new Boolean[BNum];
   IsStorm12 = new Boolean[BNum];
   IsStorm13 = new Boolean[BNum];
   IsStorm14 = new Boolean[BNum];
   IsStorm15 = new Boolean[BNum];
  }


  public void Draw_Eny(Vector2 _p, Boolean _isHp0, Boolean _isOver) {
   // Advances on every call, whatever _isHp0 is. Each step is ten times ItvPlus / Res.W, and slot
   // 5 is released once fTimes exceeds 5 × 0.22 = 1.1.
   fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;

   for (Int32 i = 0; i < BNum; i++) {
    // Thresholds rise with i, so the first slot not yet due ends the loop.
    if (fTimes > i * itv) {
     // RoTimeCheck runs once per released, unflagged slot, so a stream turns faster as more of its
     // slots are out. With 4 slots released, its counter gains 4 × ItvPlus / Res.W × 130 per call.
     // Because MovBlt runs before each check, a slot spawning this call takes the counter as
     // already advanced by lower slots in the same call.
     if (!IsStorm01[i]) { MovBlt(i, _p, model01); RoTimeCheck(model01); }
     if (!IsStorm02[i]) { MovBlt(i, _p, model02); RoTimeCheck(model02); }
     if (!IsStorm03[i]) { MovBlt(i, _p, model03); RoTimeCheck(model03); }
     if (!IsStorm04[i]) { MovBlt(i, _p, model04); RoTimeCheck(model04); }
     if (!IsStorm05[i]) { MovBlt(i, _p, model05); RoTimeCheck(model05); }
     if (!IsStorm06[i]) { MovBlt(i, _p, model06); RoTimeCheck(model06); }
     if (!IsStorm07[i]) { MovBlt(i, _p, model07); RoTimeCheck(model07); }
     if (!IsStorm08[i]) { MovBlt(i, _p, model08); RoTimeCheck(model08); }
     if (!IsStorm09[i]) { MovBlt(i, _p, model09); RoTimeCheck(model09); }
     if (!IsStorm10[i]) { MovBlt(i, _p, model10); RoTimeCheck(model10); }
     if (!IsStorm11[i]) { MovBlt(i, _p, model11); RoTimeCheck(model11); }
     if (!IsStorm12[i]) { MovBlt(i, _p, model12); RoTimeCheck(model12); }
     if (!IsStorm13[i]) { MovBlt(i, _p, model13); RoTimeCheck(model13); }
     if (!IsStorm14[i]) { MovBlt(i, _p, model14); RoTimeCheck(model14); }
     if (!IsStorm15[i]) { MovBlt(i, _p, model15); RoTimeCheck(model15); }
    } else {
     break;
    }
   }
  }

  public void Draw_Boss(Vector2 _p, Boolean _isHp0) {
   // Same loop as Draw_Eny, but the release clock stops while _isHp0 is true. Released slots still
   // move and still turn the counters.
   if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;

   for (Int32 i = 0; i < BNum; i++) {
    if (fTimes > i * itv) {
     if (!IsStorm01[i]) { MovBlt(i, _p, model01); RoTimeCheck(model01); }
     if (!IsStorm02[i]) { MovBlt(i, _p, model02); RoTimeCheck(model02); }
     if (!IsStorm03[i]) { MovBlt(i, _p, model03); RoTimeCheck(model03); }
     if (!IsStorm04[i]) { MovBlt(i, _p, model04); RoTimeCheck(model04); }
     if (!IsStorm05[i]) { MovBlt(i, _p, model05); RoTimeCheck(model05); }
     if (!IsStorm06[i]) { MovBlt(i, _p, model06); RoTimeCheck(model06); }
     if (!IsStorm07[i]) { MovBlt(i, _p, model07); RoTimeCheck(model07); }
     if (!IsStorm08[i]) { MovBlt(i, _p, model08); RoTimeCheck(model08); }
     if (!IsStorm09[i]) { MovBlt(i, _p, model09); RoTimeCheck(model09); }
     if (!IsStorm10[i]) { MovBlt(i, _p, model10); RoTimeCheck(model10); }
     if (!IsStorm11[i]) { MovBlt(i, _p, model11); RoTimeCheck(model11); }
     if (!IsStorm12[i]) { MovBlt(i, _p, model12); RoTimeCheck(model12); }
     if (!IsStorm13[i]) { MovBlt(i, _p, model13); RoTimeCheck(model13); }
     if (!IsStorm14[i]) { MovBlt(i, _p, model14); RoTimeCheck(model14); }
     if (!IsStorm15[i]) { MovBlt(i, _p, model15); RoTimeCheck(model15); }
    } else {
     break;
    }
   }
  }

  void MovBlt(Int32 i, Vector2 _p, G1_BossBlt_4_L_BltModel _m) {
    // On spawn, the bullet is placed at _p. The truncated counter fixes both its travel index and
    // its sprite rotation for the rest of its flight.
    if (_m.Pos[i].X == 9999f) {
     _m.Pos[i] = _p;
     _m.fRo[i] = -(AldeRen.Cir.c3600.ro[(Int32)_m.fRoTimes] + AldeRen.Cir.c0360.ro[90]);
     _m.intRo[i] = (Int32)_m.fRoTimes;
    }

    // The bullet also moves on its spawn call.
    _m.Pos[i].X += AldeRen.Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
    _m.Pos[i].Y += AldeRen.Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;
    Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);

    Game1.coll._04x04_ForBraver(_m.Pos[i]);
  }


  void RoTimeCheck(G1_BossBlt_4_L_BltModel _m) {
   _m.fRoTimes += Cfg.ItvPlus / AldeRen.Res.W * roSpd;
   // Resetting to 0 above 3599 keeps the truncated counter a valid c3600 index; the overshoot is
   // dropped.
   if (_m.fRoTimes > 3599f) _m.fRoTimes = 0f;
  }
 }
}
