/*
 * Runs eleven enemy waves one after another. Each frame it copies every wave's completion flag
 * into listWaveED, then draws the waves in order up to the first unfinished one. When the final
 * waves are complete it sets IsAllWaveCplt and calls IsOverDelayChk, and once IsOverDelay is true,
 * Draw returns at once.
 */
using RalriNix._10_Play.G1.Wave.Wave_1N._1Eny1;

namespace RalriNix._10_Play.G1.Wave._01_Eny00
{
    public class Eny00_1N : WaveEnyBase
    {
        private W00 w00 = new W00();
        private W01 w01 = new W01();
        public W02 w02 = new W02();
        private W03 w03 = new W03();
        private W04 w04 = new W04();
        private W05 w05 = new W05();
        private W06 w06 = new W06();
        private W07 w07 = new W07();
        public W08 w08 = new W08();
        public W09 w09 = new W09();
        public W10 w10 = new W10();

        public Eny00_1N()
        {
            // Matches the eleven listWaveED slots, 0 to 10, that Draw fills.
            WaveCount = 11;
        }

        public void Init()
        {
            BaseInit();

            w00.Init();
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

            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;
            listWaveED[3] = w03.isCplt1;
            listWaveED[4] = w04.isCplt1;
            listWaveED[5] = w05.isCplt1;
            listWaveED[6] = w06.isCplt1;
            listWaveED[7] = w07.isCplt1;
            listWaveED[8] = w08.isCplt1;
            listWaveED[9] = w09.isCplt1;
            listWaveED[10] = w10.isCplt1;

            // Finished waves are still drawn each frame: with w00 to w02 complete, w00 to w03 are
            // drawn and the method returns at the w03 check.
            w00.Draw();
            if (w00.isCplt1) w01.Draw(); else return;
            if (w01.isCplt1) w02.Draw(); else return;
            if (w02.isCplt1) w03.Draw(); else return;
            if (w03.isCplt1) w04.Draw(); else return;
            if (w04.isCplt1) w05.Draw(); else return;
            if (w05.isCplt1) w06.Draw(); else return;
            if (w06.isCplt1) w07.Draw(); else return;
            if (w07.isCplt1) w08.Draw(); else return;
            if (w08.isCplt1) w09.Draw(); else return;
            if (w09.isCplt1) w10.Draw(); else return;

            // Getting here already required w00 to w09 to be complete, so this test turns on w10.
            if (w06.isCplt1 && w07.isCplt1 && w08.isCplt1 && w09.isCplt1 && w10.isCplt1)
            {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }

        }
    }
}
