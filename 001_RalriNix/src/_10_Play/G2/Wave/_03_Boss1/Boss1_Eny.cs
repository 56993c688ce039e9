/*
 * Releases a boss fight's escort enemies on a timer. It builds 40 each of three enemy kinds, 120
 * slots in all, once, and Init resets them. Each Draw advances a shared clock while the boss has
 * HP and opens slots in interleaved order, one per interval. Difficulty picks the interval, and
 * for _2H it also reverses the order of kinds.
 */
using System.Collections.Generic;
using AldeRen;

namespace RalriNix._10_Play.G2.Wave._03_Boss1 {
public class Boss1_Eny {
  const float itv_N = 6.2f;
  const float itv_H = 7.4f;
  const float itv_L = 7.5f;
  int tmp1 = 0;
  const float fTimeDelayLmt = 0.50f;
  const int count = 40;
  float fTimeDelay = 0;
  //====
  List<Boss1_Eny_01> list1 = new List<Boss1_Eny_01> ();
  List<Boss1_Eny_02> list2 = new List<Boss1_Eny_02> ();
  List<Boss1_Eny_03> list3 = new List<Boss1_Eny_03> ();
  //====
  public Boss1_Eny () {
    for (int c = 0; c < count; c++) {
      list1.Add (new Boss1_Eny_01 ());
      list2.Add (new Boss1_Eny_02 ());
      list3.Add (new Boss1_Eny_03 ());
    }
  }
  public void Init () {
    fTimeDelay = 0;
    for (int c = 0; c < count; c++) {
      list1 [c].Init ();
      list2 [c].Init ();
      list3 [c].Init ();
    }
  }
  public void Draw (float _bossHp1) {
    switch (Cfg.eDifficulty) {
      case EDifficulty._1N: Draw_1 (_bossHp1, itv_N); break;
      case EDifficulty._2H: Draw_2 (_bossHp1, itv_H); break;
      case EDifficulty._3L: Draw_1 (_bossHp1, itv_L); break;
    }
  }
  void Draw_1 (float _bossHp1, float _itv) {
    tmp1 = 0;
    // The clock stops once boss HP reaches zero, so no further slots open, but enemies already
    // released keep being drawn with true passed to them.
    if (_bossHp1 > 0) fTimeDelay += Cfg.ItvPlus;
    if (fTimeDelay < fTimeDelayLmt) return;
    for (int e = 0; e < count; e++) {
      // Slot k opens when fTimeDelay exceeds 0.5 + itv × k. With itv 6.2, list1[0] opens above
      // 6.7, list2[0] above 12.9, list3[0] above 19.1 and list1[1] above 25.3. The first slot not
      // yet due returns.
      tmp1++; if (fTimeDelay > fTimeDelayLmt + _itv * tmp1) list1 [e].Draw (_bossHp1 <= 0 ? true : false); else return;
      tmp1++; if (fTimeDelay > fTimeDelayLmt + _itv * tmp1) list2 [e].Draw (_bossHp1 <= 0 ? true : false); else return;
      tmp1++; if (fTimeDelay > fTimeDelayLmt + _itv * tmp1) list3 [e].Draw (_bossHp1 <= 0 ? true : false); else return;
    }
  }
  void Draw_2 (float _bossHp1, float _itv) {
    tmp1 = 0;
    if (_bossHp1 > 0) fTimeDelay += Cfg.ItvPlus;
    if (fTimeDelay < fTimeDelayLmt) return;
    for (int e = 0; e < count; e++) {
      tmp1++; if (fTimeDelay > fTimeDelayLmt + _itv * tmp1) list3 [e].Draw (_bossHp1 <= 0 ? true : false); else return;
      tmp1++; if (fTimeDelay > fTimeDelayLmt + _itv * tmp1) list2 [e].Draw (_bossHp1 <= 0 ? true : false); else return;
      tmp1++; if (fTimeDelay > fTimeDelayLmt + _itv * tmp1) list1 [e].Draw (_bossHp1 <= 0 ? true : false); else return;
    }
  }
}
}
