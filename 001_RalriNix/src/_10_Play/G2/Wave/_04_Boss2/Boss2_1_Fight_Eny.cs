/*
 * Spawns up to 200 escort enemies of one kind during the second boss fight. Each enemy is given,
 * once at construction, a RanHlp.Flt value between Res.WMin + 40 and Res.WMax - 40, times Res.W.
 * Draw releases them one per interval on a clock that runs only while the boss has HP. All
 * difficulties share one routine and differ only in that interval.
 */
using System.Collections.Generic;
using AldeRen;
using RalriNix._10_Play.G2.Wave._03_Boss1;

namespace RalriNix._10_Play.G2.Wave._04_Boss2 {
public class Boss2_1_Fight_Eny {
  //====
  const float itv_N = 0.6f;
  const float itv_H = 2.7f;
  const float itv_L = 2.7f;
  //====
  int tmp1 = 0;
  const float fTimeDelayLmt = 0.50f;
  const int count = 200;
  float fTimeDelay = 0;
  //====
  List<Boss1_Eny_02> list1 = new List<Boss1_Eny_02> ();
  //====
  public Boss2_1_Fight_Eny () {
    for (int c = 0; c < count; c++)
      list1.Add (new Boss1_Eny_02 (
        RanHlp.Flt (Res.WMin + 40, Res.WMax - 40) * Res.W
        ));
  }
  public void Init () {
    fTimeDelay = 0;
    for (int c = 0; c < count; c++) list1 [c].Init ();
  }
  public void Draw (float _bossHp1) {
    switch (Cfg.eDifficulty) {
      case EDifficulty._1N: Draw_1 (_bossHp1, itv_N); break;
      case EDifficulty._2H: Draw_1 (_bossHp1, itv_H); break;
      case EDifficulty._3L: Draw_1 (_bossHp1, itv_L); break;
    }
  }
  void Draw_1 (float _bossHp1, float _itv) {
    tmp1 = 0;
    if (_bossHp1 > 0) fTimeDelay += Cfg.ItvPlus;
    if (fTimeDelay < fTimeDelayLmt) return;
    for (int e = 0; e < count; e++) {
      // Enemy k opens when fTimeDelay exceeds 0.5 + itv × k. With itv 0.6, the first opens above
      // 1.1 and the third above 2.3.
      tmp1++; if (fTimeDelay > fTimeDelayLmt + _itv * tmp1) list1 [e].Draw (_bossHp1 <= 0 ? true : false); else return;
    }
  }
}
}
