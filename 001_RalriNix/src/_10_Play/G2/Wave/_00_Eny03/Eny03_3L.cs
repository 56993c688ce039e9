/*
 * Runs a single _3L set of three waves. Each Draw snapshots completion into listWaveED and starts
 * each wave after the previous one completes. Once all three are done, it sets IsAllWaveCplt and
 * calls IsOverDelayChk.
 */
namespace RalriNix._10_Play.G2.Wave._00_Eny03 {
public class Eny03_3L : WaveEnyBase {
  //====
  public Wave_3L._3Eny3.W00  w00 = new Wave_3L._3Eny3.W00 ();
  public Wave_3L._3Eny3.W01  w01 = new Wave_3L._3Eny3.W01 ();
  public Wave_3L._3Eny3.W02  w02 = new Wave_3L._3Eny3.W02 ();
  //====
  public Eny03_3L () { WaveCount = 3; }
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
