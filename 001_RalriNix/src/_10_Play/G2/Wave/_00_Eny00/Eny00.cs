/*
 * Sequences one enemy group as a chain of four waves, with a separate wave set for each
 * difficulty. Eny00 owns one runner per difficulty. Init resets all three, while Draw forwards
 * each frame only to the runner chosen by Cfg.eDifficulty, so the other two stay frozen. Each
 * runner copies its waves' completion flags into the inherited listWaveED and draws its waves in
 * order. Once every wave reports complete, it sets IsAllWaveCplt and calls IsOverDelayChk; after
 * IsOverDelay is true, its Draw does nothing.
 */
using AldeRen;

namespace RalriNix._10_Play.G2.Wave._00_Eny00 {
public class Eny00 {
  //====
  public Eny00_1N _1N = new Eny00_1N ();
  public Eny00_2H _2H = new Eny00_2H ();
  public Eny00_3L _3L = new Eny00_3L ();
  //====
  public Eny00 () {}
  public void Init () { _1N.Init (); _2H.Init (); _3L.Init (); }
  public void Draw () {
    // Any difficulty value other than these three draws nothing.
    switch (Cfg.eDifficulty) {
      case EDifficulty._1N: _1N.Draw (); break;
      case EDifficulty._2H: _2H.Draw (); break;
      case EDifficulty._3L: _3L.Draw (); break;
    }
  }
}
public class Eny00_1N : WaveEnyBase {
  //====
  public Wave_1N._1Eny1.W00  w00 = new Wave_1N._1Eny1.W00 ();
  public Wave_1N._1Eny1.W01  w01 = new Wave_1N._1Eny1.W01 ();
  public Wave_1N._1Eny1.W02  w02 = new Wave_1N._1Eny1.W02 ();
  public Wave_1N._1Eny1.W03  w03 = new Wave_1N._1Eny1.W03 ();
  //====
  public Eny00_1N () { WaveCount = 4; }
  public void Init () {
    BaseInit ();
    w00.Init ();
    w01.Init ();
    w02.Init ();
    w03.Init ();
  }
  public void Draw () {
    if (IsOverDelay) return;
    //====
    listWaveED [0] = w00.isCplt1;
    listWaveED [1] = w01.isCplt1;
    listWaveED [2] = w02.isCplt1;
    listWaveED [3] = w03.isCplt1;
    //====
    w00.Draw ();
    // Each wave starts only after the one before it reports complete, and finished waves are still
    // drawn on every call. The first unfinished wave returns early, which skips the later waves
    // and the completion check. Example: with w00 and w01 complete and w02 still running, w00, w01
    // and w02 are drawn, and the method returns at the w02 test.
    if (w00.isCplt1) w01.Draw (); else return;
    if (w01.isCplt1) w02.Draw (); else return;
    if (w02.isCplt1) w03.Draw (); else return;
    //====
    if (w00.isCplt1 && w01.isCplt1 &&
        w02.isCplt1 && w03.isCplt1) {
      IsAllWaveCplt = true;
      IsOverDelayChk ();
    }
  }
}
public class Eny00_2H : WaveEnyBase {
  //====
  public Wave_2H._1Eny1.W00  w00 = new Wave_2H._1Eny1.W00 ();
  public Wave_2H._1Eny1.W01  w01 = new Wave_2H._1Eny1.W01 ();
  public Wave_2H._1Eny1.W02  w02 = new Wave_2H._1Eny1.W02 ();
  public Wave_2H._1Eny1.W03  w03 = new Wave_2H._1Eny1.W03 ();
  //====
  public Eny00_2H () { WaveCount = 4; }
  public void Init () {
    BaseInit ();
    w00.Init ();
    w01.Init ();
    w02.Init ();
    w03.Init ();
  }
  public void Draw () {
    if (IsOverDelay) return;
    //====
    listWaveED [0] = w00.isCplt1;
    listWaveED [1] = w01.isCplt1;
    listWaveED [2] = w02.isCplt1;
    listWaveED [3] = w03.isCplt1;
    //====
    w00.Draw ();
    if (w00.isCplt1) w01.Draw (); else return;
    if (w01.isCplt1) w02.Draw (); else return;
    if (w02.isCplt1) w03.Draw (); else return;
    //====
    if (w00.isCplt1 && w01.isCplt1 &&
        w02.isCplt1 && w03.isCplt1) {
      IsAllWaveCplt = true;
      IsOverDelayChk ();
    }
  }
}
public class Eny00_3L : WaveEnyBase {
  //====
  public Wave_3L._1Eny1.W00  w00 = new Wave_3L._1Eny1.W00 ();
  public Wave_3L._1Eny1.W01  w01 = new Wave_3L._1Eny1.W01 ();
  public Wave_3L._1Eny1.W02  w02 = new Wave_3L._1Eny1.W02 ();
  public Wave_3L._1Eny1.W03  w03 = new Wave_3L._1Eny1.W03 ();
  //====
  public Eny00_3L () { WaveCount = 4; }
  public void Init () {
    BaseInit ();
    w00.Init ();
    w01.Init ();
    w02.Init ();
    w03.Init ();
  }
  public void Draw () {
    if (IsOverDelay) return;
    //====
    listWaveED [0] = w00.isCplt1;
    listWaveED [1] = w01.isCplt1;
    listWaveED [2] = w02.isCplt1;
    listWaveED [3] = w03.isCplt1;
    //====
    w00.Draw ();
    if (w00.isCplt1) w01.Draw (); else return;
    if (w01.isCplt1) w02.Draw (); else return;
    if (w02.isCplt1) w03.Draw (); else return;
    //====
    if (w00.isCplt1 && w01.isCplt1 &&
        w02.isCplt1 && w03.isCplt1) {
      IsAllWaveCplt = true;
      IsOverDelayChk ();
    }
  }
}
}
