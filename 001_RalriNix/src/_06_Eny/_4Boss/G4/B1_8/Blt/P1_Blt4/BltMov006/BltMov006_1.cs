/*
 * Launches 26 BltMov03_MultiWays emitters one after another. Each is built from the enemy position
 * plus a fixed random offset, aimed at the screen center, and spun by its own accumulated rotation
 * passed to its Draw. Draw releases slot i once fTimes exceeds i × 0.025 and builds its emitter on
 * first release. Init(_spd) must run before Draw, because it creates the emitter array and drops
 * any earlier emitters.
 */
using System;
using RalriNix._04_PtpHlp_Blt;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt4.BltMov006 {
 /// <summary>
 /// BltMov006_1 & BltMov006_2
 /// </summary>
 public class BltMov006_1 {
  const Int32 Angel = 8;
  const Int32 BNum = 26;
  const Int32 BltCount = 11;

  const Single BltItv = 0.025f;
  Single[] bltRo = new Single[BNum];

  Single spd;

  Single tempX;
  Single tempY;
  Single fTimes;
  /// <summary>
  /// Rolled once in the constructor as random floats within ±3, scaled by Res.W on both axes, and
  /// kept across Init calls.
  /// </summary>
  Vector2[] ranPosAmend;
  const Single bltRoPrm_Min = 35f;
  const Single bltRoPrm_Max = 45f;
  Single[] bltRoPrm;

  Vector2 edPos;
  public BltMov03_MultiWays[] listBltMov;


  public BltMov006_1() {
   ranPosAmend = new Vector2[BNum];
   bltRoPrm = new Single[BNum];
   for (Int32 i = 0; i < ranPosAmend.Length; i++) {
    tempX = AldeRen.RanHlp.Flt(-3, 3);
    tempY = AldeRen.RanHlp.Flt(-3, 3);
    ranPosAmend[i] = new Vector2(tempX, tempY) * AldeRen.Res.W;
    bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
   }
  }

  public void Init(Single _spd) {
   fTimes = 0f;
   spd = _spd;

   edPos = new Vector2(9999f, 9999f);
   listBltMov = new BltMov03_MultiWays[BNum];
   for (Int32 i = 0; i < BNum; i++) bltRo[i] = 0f;
  }

  public void Draw(Vector2 _enyPos, Boolean _isHp0) {
   if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;
   for (Int32 i = 0; i < listBltMov.Length; i++) {
    if (fTimes > i * BltItv) {
     if (listBltMov[i] == null) {
      // The end point is read from Res.ScrCenter at the first spawn after Init and reused for
      // every later emitter.
      if (edPos.X == 9999f) edPos = AldeRen.Res.ScrCenter;
      listBltMov[i] = new BltMov03_MultiWays(_enyPos + ranPosAmend[i], edPos, spd, Angel, BltCount);
     }

     bltRo[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];
     listBltMov[i].Draw(bltRo[i]);

    } else {
     break;
    }
   }
  }
 }
}
