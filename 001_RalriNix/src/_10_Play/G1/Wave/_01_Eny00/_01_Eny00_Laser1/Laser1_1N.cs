/*
 * Plays three laser waves in order, each built with the same Hp, Spd, 0.32f and Score arguments.
 * Each frame it records their completion in listWaveED and draws up to the first unfinished wave.
 * It marks IsAllWaveCplt once w2 completes.
 */
using RalriNix._10_Play.G1.Wave._02_Eny00_Laser;
using AldeRen;

namespace RalriNix._10_Play.G1.Wave._01_Eny00._01_Eny00_Laser1
{
    public class Laser1_1N : WaveEnyBase
    {
        private W00 w0;
        private W01 w1;
        private W02 w2;

        private OTT ott0 = new OTT(2);
        private OTT ott1 = new OTT(2);
        private OTT ott2 = new OTT(2);

        public Laser1_1N()
        {
            WaveCount = 3;

            w0 = new W00(Hp.G1_浮游炮, Spd.E0270, 0.32f, Score.S00500);
            w1 = new W01(Hp.G1_浮游炮, Spd.E0270, 0.32f, Score.S00500);
            w2 = new W02(Hp.G1_浮游炮, Spd.E0270, 0.32f, Score.S00500);
        }

        public void Init()
        {
            BaseInit();
            w0.Init();
            ott0.Init();

            w1.Init();
            ott1.Init();

            w2.Init();
            ott2.Init();
        }

        public void Draw()
        {
            if (IsOverDelay) return;

            listWaveED[0] = w0.isCplt1;
            listWaveED[1] = w1.isCplt1;
            listWaveED[2] = w2.isCplt1;

            w0.Draw();
            if (w0.isCplt1) w1.Draw(); else return;
            if (w1.isCplt1) w2.Draw(); else return;
            // Reached only after w0 and w1 are complete, so completing w2 finishes the sequence
            // and calls IsOverDelayChk.
            if (w2.isCplt1)
            {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }
}
