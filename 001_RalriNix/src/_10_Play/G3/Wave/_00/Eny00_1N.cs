/*
 * Chains three enemy waves: w00 draws each frame, and after its last enemy begins, ott00 gates
 * w01, while w01 and ott01 gate w02 the same way. When all three report complete, the wave set is
 * marked done and the over-delay check runs.
 */
using AldeRen;

namespace RalriNix._10_Play.G3.Wave._00
{
    public class Eny00_1N : WaveEnyBase
    {
        Wave_1N._1Eny1.W00 w00 = new Wave_1N._1Eny1.W00(Hp.G3_050, Spd.E1050, 0.22f, Score.S00500);
        AldeRen.OTT ott00 = new AldeRen.OTT(0f);

        Wave_1N._1Eny1.W01 w01 = new Wave_1N._1Eny1.W01(Hp.G3_050, Spd.E1050, 0.22f, Score.S00500);
        AldeRen.OTT ott01 = new AldeRen.OTT(0f);

        Wave_1N._1Eny1.W02 w02 = new Wave_1N._1Eny1.W02(Hp.G3_171, Spd.E0400, 0.12f, Score.S00500);
        AldeRen.OTT ott02 = new AldeRen.OTT(0.9f);

        public Eny00_1N()
        {
            WaveCount = 3;
        }

        public void Init()
        {
            BaseInit();
            Init_Wave();
        }

        void Init_Wave()
        {
            w00.Init(); ott00.Init();
            w01.Init(); ott01.Init();
            w02.Init(); ott02.Init();

            // w00 is built with Score.S00500, but this loop then sets the BaseScore of each of its
            // enemies to Score.S00100.
            for (int c = 0; c < w00.w0.list.Count; c++) w00.w0.list[c].ctrl.init.path.eny1.faCtrl.BaseScore = Score.S00100;
        }

        public void Draw()
        {
            if (IsOverDelay) return;

            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;

            // The else pairs with the inner if, so Draw returns here only when w00's last enemy
            // has begun and ott00 is not yet ready.
            w00.Draw(); if (w00.IsLastBegin) if (ott00.Update(Cfg.ItvPlus)) w01.Draw(); else return;
            if (w01.IsLastBegin) if (ott01.Update(Cfg.ItvPlus)) w02.Draw(); else return;

            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1)
            {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }
}
