/*
 * Sequences a three-wave enemy group, with one wave set per difficulty. Eny04 holds a runner for
 * each of _1N, _2H and _3L. Init resets all of them, and Draw advances only the runner matching
 * Cfg.eDifficulty. Each runner snapshots wave completion into listWaveED and draws the waves in a
 * gated chain. Once all three report complete, it sets IsAllWaveCplt and calls IsOverDelayChk,
 * repeating that on each call until IsOverDelay stops Draw at its first line.
 */
using AldeRen;

namespace RalriNix._10_Play.G2.Wave._00_Eny04 {
public class Eny04 {
  //====
  public Eny04_1N _1N = new Eny04_1N ();
  public Eny04_2H _2H = new Eny04_2H ();
  public Eny04_3L _3L = new Eny04_3L ();
  //====
  public Eny04 () {}
  public void Init () { _1N.Init (); _2H.Init (); _3L.Init (); }
  public void Draw () {
    switch (Cfg.eDifficulty) {
      case EDifficulty._1N: _1N.Draw (); break;
      case EDifficulty._2H: _2H.Draw (); break;
      case EDifficulty._3L: _3L.Draw (); break;
    }
  }
}
public class Eny04_1N : WaveEnyBase {
  //====
  public Wave_1N._4Eny4.W00  w00 = new Wave_1N._4Eny4.W00 ();
  public Wave_1N._4Eny4.W01  w01 = new Wave_1N._4Eny4.W01 ();
  public Wave_1N._4Eny4.W02  w02 = new Wave_1N._4Eny4.W02 ();
  //====
  public Eny04_1N () { WaveCount = 3; }
  public void Init () {
    BaseInit ();
    w00.Init ();
    w01.Init ();
    w02.Init ();
  }
  public void Draw () {
    if (IsOverDelay) return;
    //====
    listWaveED [0] = w00.isCplt1;
    listWaveED [1] = w01.isCplt1;
    listWaveED [2] = w02.isCplt1;
    //====
    w00.Draw ();
    // w01 starts only after w00 completes, and w02 only after w01. An unfinished wave returns
    // early, so the completion test below is skipped. Example: with w00 complete and w01 not, w00
    // and w01 are drawn and w02 is not.
    if (w00.isCplt1) w01.Draw (); else return;
    if (w01.isCplt1) w02.Draw (); else return;
    //====
    if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1) {
      IsAllWaveCplt = true;
      IsOverDelayChk ();
    }
  }
}
public class Eny04_2H : WaveEnyBase {
  //====
  public Wave_2H._4Eny4.W00  w00 = new Wave_2H._4Eny4.W00 ();
  public Wave_2H._4Eny4.W01  w01 = new Wave_2H._4Eny4.W01 ();
  public Wave_2H._4Eny4.W02  w02 = new Wave_2H._4Eny4.W02 ();
  //====
  public Eny04_2H () { WaveCount = 3; }
  public void Init () {
    BaseInit ();
    w00.Init ();
    w01.Init ();
    w02.Init ();
  }
  public void Draw () {
    if (IsOverDelay) return;
    //====
    listWaveED [0] = w00.isCplt1;
    listWaveED [1] = w01.isCplt1;
    listWaveED [2] = w02.isCplt1;
    //====
    w00.Draw ();
    if (w00.isCplt1) w01.Draw (); else return;
    if (w01.isCplt1) w02.Draw (); else return;
    //====
    if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1) {
      IsAllWaveCplt = true;
      IsOverDelayChk ();
    }
  }
}
public class Eny04_3L : WaveEnyBase {
  //====
  public Wave_3L._4Eny4.W00  w00 = new Wave_3L._4Eny4.W00 ();
  public Wave_3L._4Eny4.W01  w01 = new Wave_3L._4Eny4.W01 ();
  public Wave_3L._4Eny4.W02  w02 = new Wave_3L._4Eny4.W02 ();
  //====
  public Eny04_3L () { WaveCount = 3; }
  public void Init () {
    BaseInit ();
    w00.Init ();
    w01.Init ();
    w02.Init ();
  }
  public void Draw () {
    if (IsOverDelay) return;
    //====
    listWaveED [0] = w00.isCplt1;
    listWaveED [1] = w01.isCplt1;
    listWaveED [2] = w02.isCplt1;
    //====
    w00.Draw ();
    if (w00.isCplt1) w01.Draw (); else return;
    if (w01.isCplt1) w02.Draw (); else return;
    //====
    if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1) {
      IsAllWaveCplt = true;
      IsOverDelayChk ();
    }
  }
}
}
