/*
 * Starts 17 Blt1 instances 0.1 apart on a shared clock and draws every started one on each call.
 */
using System;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P2_Blt01 {
 public class Blt2 {
  const Int32 BGNum = 17;

  public Blt1[] list = new Blt1[BGNum];

  Single fTime;
  const Single itv = 0.1f;


  public Blt2() {
   for (Int32 i = 0; i < BGNum; i++) list[i] = new Blt1();
  }


  public void Init() {
   fTime = 0;
   for (Int32 i = 0; i < BGNum; i++) list[i].Init();
  }

  public void Draw(Vector2 _enyPos, Boolean _isHp0) {
   // The clock stops while _isHp0 or Cfg.IsStatus_BraverCollided holds. Started instances still
   // get Draw with the current _isHp0.
   if (!_isHp0 && !Cfg.IsStatus_BraverCollided) fTime += Cfg.ItvPlus / AldeRen.Res.W;
   for (Int32 i = 0; i < BGNum; i++) {
    if (fTime > i * itv) {
     list[i].Draw(_enyPos, _isHp0);
    } else {
     break;
    }
   }
  }
 }
}
