/*
 * Sequences a second enemy group as a chain of seven waves per difficulty; the _3L set adds two
 * more waves that run side by side. Eny01 owns one runner per difficulty, and Draw forwards only
 * to the one chosen by Cfg.eDifficulty. Each runner snapshots completion flags into listWaveED and
 * draws each wave only after its predecessor completes. It sets IsAllWaveCplt and calls
 * IsOverDelayChk when its final waves are done.
 */
using AldeRen;

namespace RalriNix._10_Play.G2.Wave._00_Eny01 {
public class Eny01 {
  //====
  public Eny01_1N _1N = new Eny01_1N ();
  public Eny01_2H _2H = new Eny01_2H ();
  public Eny01_3L _3L = new Eny01_3L ();
  //====
  public Eny01 () {}
  public void Init () { _1N.Init (); _2H.Init (); _3L.Init (); }
  public void Draw () {
    switch (Cfg.eDifficulty) {
      // Only the active difficulty's runner advances; the others keep their state until the next
      // Init.
      case EDifficulty._1N: _1N.Draw (); break;
      case EDifficulty._2H: _2H.Draw (); break;
      case EDifficulty._3L: _3L.Draw (); break;
    }
  }
}
public class Eny01_1N : WaveEnyBase {
  //====
  public Wave_1N._2Eny2.W00  w00 = new Wave_1N._2Eny2.W00 ();
  public Wave_1N._2Eny2.W01  w01 = new Wave_1N._2Eny2.W01 ();
  public Wave_1N._2Eny2.W02  w02 = new Wave_1N._2Eny2.W02 ();
  public Wave_1N._2Eny2.W03  w03 = new Wave_1N._2Eny2.W03 ();
  public Wave_1N._2Eny2.W04  w04 = new Wave_1N._2Eny2.W04 ();
  public Wave_1N._2Eny2.W05  w05 = new Wave_1N._2Eny2.W05 ();
  public Wave_1N._2Eny2.W06  w06 = new Wave_1N._2Eny2.W06 ();
  //====
  public Eny01_1N () { WaveCount = 7; }
  public void Init () {
    BaseInit ();
    w00.Init ();
    w01.Init ();
    w02.Init ();
    w03.Init ();
    w04.Init ();
    w05.Init ();
    w06.Init ();
  }
  public void Draw () {
    if (IsOverDelay) return;
    //====
    listWaveED [0] = w00.isCplt1;
    listWaveED [1] = w01.isCplt1;
    listWaveED [2] = w02.isCplt1;
    listWaveED [3] = w03.isCplt1;
    listWaveED [4] = w04.isCplt1;
    listWaveED [5] = w05.isCplt1;
    listWaveED [6] = w06.isCplt1;
    //====
    w00.Draw ();
    // A wave is drawn only when the previous one reports complete, and completed waves are still
    // drawn on each call. The first incomplete wave returns before the end check.
    if (w00.isCplt1) w01.Draw (); else return;
    if (w01.isCplt1) w02.Draw (); else return;
    if (w02.isCplt1) w03.Draw (); else return;
    if (w03.isCplt1) w04.Draw (); else return;
    if (w04.isCplt1) w05.Draw (); else return;
    if (w05.isCplt1) w06.Draw (); else return;
    //====
    if (w02.isCplt1 && w03.isCplt1 &&
        w04.isCplt1 && w05.isCplt1 && w06.isCplt1) {
      IsAllWaveCplt = true;
      IsOverDelayChk ();
    }
  }
}
public class Eny01_2H : WaveEnyBase {
  //====
  public Wave_2H._2Eny2.W00  w00 = new Wave_2H._2Eny2.W00 ();
  public Wave_2H._2Eny2.W01  w01 = new Wave_2H._2Eny2.W01 ();
  public Wave_2H._2Eny2.W02  w02 = new Wave_2H._2Eny2.W02 ();
  public Wave_2H._2Eny2.W03  w03 = new Wave_2H._2Eny2.W03 ();
  public Wave_2H._2Eny2.W04  w04 = new Wave_2H._2Eny2.W04 ();
  public Wave_2H._2Eny2.W05  w05 = new Wave_2H._2Eny2.W05 ();
  public Wave_2H._2Eny2.W06  w06 = new Wave_2H._2Eny2.W06 ();
  //====
  public Eny01_2H () { WaveCount = 7; }
  public void Init () {
    BaseInit ();
    w00.Init ();
    w01.Init ();
    w02.Init ();
    w03.Init ();
    w04.Init ();
    w05.Init ();
    w06.Init ();
  }
  public void Draw () {
    if (IsOverDelay) return;
    //====
    listWaveED [0] = w00.isCplt1;
    listWaveED [1] = w01.isCplt1;
    listWaveED [2] = w02.isCplt1;
    listWaveED [3] = w03.isCplt1;
    listWaveED [4] = w04.isCplt1;
    listWaveED [5] = w05.isCplt1;
    listWaveED [6] = w06.isCplt1;
    //====
    w00.Draw ();
    if (w00.isCplt1) w01.Draw (); else return;
    if (w01.isCplt1) w02.Draw (); else return;
    if (w02.isCplt1) w03.Draw (); else return;
    if (w03.isCplt1) w04.Draw (); else return;
    if (w04.isCplt1) w05.Draw (); else return;
    if (w05.isCplt1) w06.Draw (); else return;
    //====
    if (w02.isCplt1 && w03.isCplt1 &&
        w04.isCplt1 && w05.isCplt1 && w06.isCplt1) {
      IsAllWaveCplt = true;
      IsOverDelayChk ();
    }
  }
}
public class Eny01_3L : WaveEnyBase {
  //====
  public Wave_3L._2Eny2.W00  w00 = new Wave_3L._2Eny2.W00 ();
  public Wave_3L._2Eny2.W01  w01 = new Wave_3L._2Eny2.W01 ();
  public Wave_3L._2Eny2.W02  w02 = new Wave_3L._2Eny2.W02 ();
  public Wave_3L._2Eny2.W03  w03 = new Wave_3L._2Eny2.W03 ();
  public Wave_3L._2Eny2.W04  w04 = new Wave_3L._2Eny2.W04 ();
  public Wave_3L._2Eny2.W05  w05 = new Wave_3L._2Eny2.W05 ();
  public Wave_3L._2Eny2.W06  w06 = new Wave_3L._2Eny2.W06 ();
    /// <summary>
    /// These two extra waves are stored at listWaveED indices 7 and 8, which is why WaveCount is 9
    /// here.
    /// </summary>
    public Wave_3L._2Eny2.W04_1  w07_1 = new Wave_3L._2Eny2.W04_1 ();
    public Wave_3L._2Eny2.W05_1  w07_2 = new Wave_3L._2Eny2.W05_1 ();
  //====
  public Eny01_3L () { WaveCount = 9; }
  public void Init () {
    BaseInit ();
    w00.Init ();
    w01.Init ();
    w02.Init ();
    w03.Init ();
    w04.Init ();
    w05.Init ();
    w06.Init ();
    w07_1.Init ();
    w07_2.Init ();
  }
  public void Draw () {
    if (IsOverDelay) return;
    //====
    listWaveED [0] = w00.isCplt1;
    listWaveED [1] = w01.isCplt1;
    listWaveED [2] = w02.isCplt1;
    listWaveED [3] = w03.isCplt1;
    listWaveED [4] = w04.isCplt1;
    listWaveED [5] = w05.isCplt1;
    listWaveED [6] = w06.isCplt1;
    listWaveED [7] = w07_1.isCplt1;
    listWaveED [8] = w07_2.isCplt1;
    //====
    w00.Draw ();
    
    if (w00.isCplt1) w01.Draw (); else return;
    if (w01.isCplt1) w02.Draw (); else return;
    if (w02.isCplt1) w03.Draw (); else return;
    if (w03.isCplt1) w04.Draw (); else return;
    if (w04.isCplt1) w05.Draw (); else return;
    if (w05.isCplt1) w06.Draw (); else return;
    // Both extra waves start together once w06 is complete and run in parallel rather than in
    // sequence; each is drawn on every call from then on.
    if (w06.isCplt1) { w07_1.Draw (); w07_2.Draw (); }  else return;

    //====
    if (w02.isCplt1 && w03.isCplt1 &&
        w04.isCplt1 && w05.isCplt1 && w06.isCplt1 &&
        w07_1.isCplt1 && w07_2.isCplt1) {
      IsAllWaveCplt = true;
      IsOverDelayChk ();
    }
  }
}
}
