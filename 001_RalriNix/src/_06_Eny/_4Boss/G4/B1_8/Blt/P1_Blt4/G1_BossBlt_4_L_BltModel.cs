/*
 * Holds one stream's state: a shared direction counter fRoTimes, plus per-bullet position, sprite
 * rotation, direction index and isNeedDraw arrays, all sized _num.
 */
using System;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt4 {
 public class G1_BossBlt_4_L_BltModel {
  public Single fRoTimes;
  public Vector2[] Pos;
  public Single[] fRo;
  public Int32[] intRo;
  public Boolean[] isNeedDraw;

  public G1_BossBlt_4_L_BltModel(Int32 _num) {
   Pos = new Vector2[_num];
   fRo = new Single[_num];
   intRo = new Int32[_num];
   isNeedDraw = new Boolean[_num];
  }
 }
}
