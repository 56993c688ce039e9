/*
 * Launches 26 BltMov03_MultiWays emitters in sequence toward the screen center, each from the
 * enemy position plus a fixed random offset and each spinning with its own accumulated rotation.
 * It matches BltMov006_1 line for line except that it passes 6 instead of 8 as Angel. Init(_spd)
 * must run before Draw, because it creates the emitter array and drops earlier emitters.
 */
using System;
using RalriNix._04_PtpHlp_Blt;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt4.BltMov006 {
 public class BltMov006_2 {
  const Int32 Angel = 6;
  const Int32 BNum = 26;
  const Int32 BltCount = 11;

  const Single BltItv = 0.025f;
  Single[] bltRo = new Single[BNum];

  Single spd;

  Single tempX;
  Single tempY;
  Single fTimes;
  Vector2[] ranPosAmend;
  const Single bltRoPrm_Min = 35f;
  const Single bltRoPrm_Max = 45f;
  Single[] bltRoPrm;

  Vector2 edPos;
  public BltMov03_MultiWays[] listBltMov;


  public BltMov006_2() {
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
   // While _isHp0 is true no new emitter is released, but existing ones keep drawing and spinning.
   if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;
   for (Int32 i = 0; i < listBltMov.Length; i++) {
    if (fTimes > i * BltItv) {
     if (listBltMov[i] == null) {
      if (edPos.X == 9999f) edPos = AldeRen.Res.ScrCenter;
      listBltMov[i] = new BltMov03_MultiWays(_enyPos + ranPosAmend[i], edPos, spd, Angel, BltCount);
     }

     // The spin added per call is the MovTimeHlp factor times this emitter's multiplier, rolled
     // once between 35 and 45.
     bltRo[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];
     listBltMov[i].Draw(bltRo[i]);

    } else {
     break;
    }
   }
  }
 }
}
