/*
 * Runs thirteen enemy waves in a fixed chain: w00, w00_1, w00_2, then w01 to w10. Each frame it
 * copies their completion flags into listWaveED and draws the waves in order up to the first
 * unfinished one. Once the end of the chain is complete it sets IsAllWaveCplt and calls
 * IsOverDelayChk; after IsOverDelay turns true, Draw returns immediately.
 */
using RalriNix._10_Play.G1.Wave.Wave_2H._1Eny1;

namespace RalriNix._10_Play.G1.Wave._01_Eny00
{
    public class Eny00_2H : WaveEnyBase
    {
        private W00 w00 = new W00();
        private W00_1 w00_1 = new W00_1();
        private W00_2 w00_2 = new W00_2();
        private W01 w01 = new W01();
        private W02 w02 = new W02();
        private W03 w03 = new W03();
        private W04 w04 = new W04();
        private W05 w05 = new W05();
        private W06 w06 = new W06();
        private W07 w07 = new W07();
        public W08 w08 = new W08();
        public W09 w09 = new W09();
        public W10 w10 = new W10();

        public Eny00_2H()
        {
            // Equals the thirteen listWaveED slots, 0 to 12, written in Draw.
            WaveCount = 13;
        }

        public void Init()
        {
            BaseInit();

            w00.Init();
            w00_1.Init();
            w00_2.Init();
            w01.Init();
            w02.Init();
            w03.Init();
            w04.Init();
            w05.Init();
            w06.Init();
            w07.Init();
            w08.Init();
            w09.Init();
            w10.Init();
        }

        public void Draw()
        {
            if (IsOverDelay) return;

            // Indices follow chain order, so w01 lands in slot 3 and w10 in slot 12. The flags are
            // read before this frame's draws.
            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w00_1.isCplt1;
            listWaveED[2] = w00_2.isCplt1;
            listWaveED[3] = w01.isCplt1;
            listWaveED[4] = w02.isCplt1;
            listWaveED[5] = w03.isCplt1;
            listWaveED[6] = w04.isCplt1;
            listWaveED[7] = w05.isCplt1;
            listWaveED[8] = w06.isCplt1;
            listWaveED[9] = w07.isCplt1;
            listWaveED[10] = w08.isCplt1;
            listWaveED[11] = w09.isCplt1;
            listWaveED[12] = w10.isCplt1;

            // w00 is drawn every frame, and each later wave starts only after the one before it
            // completes.
            w00.Draw();
            if (w00.isCplt1) w00_1.Draw(); else return;
            if (w00_1.isCplt1) w00_2.Draw(); else return;
            if (w00_2.isCplt1) w01.Draw(); else return;
            if (w01.isCplt1) w02.Draw(); else return;
            if (w02.isCplt1) w03.Draw(); else return;
            if (w03.isCplt1) w04.Draw(); else return;
            if (w04.isCplt1) w05.Draw(); else return;
            if (w05.isCplt1) w06.Draw(); else return;
            if (w06.isCplt1) w07.Draw(); else return;
            if (w07.isCplt1) w08.Draw(); else return;
            if (w08.isCplt1) w09.Draw(); else return;
            if (w09.isCplt1) w10.Draw(); else return;

            // Every earlier check in this method passed before this point, so w00 through w09 are
            // complete and the outcome hinges on w10.
            if (w06.isCplt1 && w07.isCplt1 && w08.isCplt1 && w09.isCplt1 && w10.isCplt1)
            {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }
}
