/*
 * Chains four laser waves, w0 to w3, built with identical Hp, Spd, 0.32f and Score arguments. Each
 * frame it first stores every wave's completion flag in listWaveED, then draws the finished waves
 * plus the first unfinished one. When w3 completes it sets IsAllWaveCplt and calls IsOverDelayChk,
 * after which IsOverDelay stops Draw.
 */
using RalriNix._10_Play.G1.Wave._02_Eny00_Laser;
using AldeRen;

namespace RalriNix._10_Play.G1.Wave._01_Eny00._01_Eny00_Laser3
{
    public class Laser1_3L : WaveEnyBase
    {
        private W00 w0;
        private W01 w1;
        private W02 w2;
        private W03 w3;

        private OTT ott0 = new OTT(2);
        private OTT ott1 = new OTT(2);
        private OTT ott2 = new OTT(2);
        private OTT ott3 = new OTT(2);

        public Laser1_3L()
        {
            // Equals the four listWaveED indices, 0 to 3, written in Draw.
            WaveCount = 4;

            w0 = new W00(Hp.G1_浮游炮, Spd.E0270, 0.32f, Score.S00500);
            w1 = new W01(Hp.G1_浮游炮, Spd.E0270, 0.32f, Score.S00500);
            w2 = new W02(Hp.G1_浮游炮, Spd.E0270, 0.32f, Score.S00500);
            w3 = new W03(Hp.G1_浮游炮, Spd.E0270, 0.32f, Score.S00500);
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

            w3.Init();
            ott3.Init();
        }

        public void Draw()
        {
            if (IsOverDelay) return;

            listWaveED[0] = w0.isCplt1;
            listWaveED[1] = w1.isCplt1;
            listWaveED[2] = w2.isCplt1;
            listWaveED[3] = w3.isCplt1;

            w0.Draw();
            if (w0.isCplt1) w1.Draw(); else return;
            if (w1.isCplt1) w2.Draw(); else return;
            if (w2.isCplt1) w3.Draw(); else return;
            // Earlier checks already required w0 to w2 to be complete, so this depends on w3
            // alone.
            if (w3.isCplt1)
            {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }
}
