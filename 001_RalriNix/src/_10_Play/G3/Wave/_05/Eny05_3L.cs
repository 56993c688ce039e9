/*
 * Runs the same five-wave chain as Eny05_2H, with identical wave types, arguments and gate values,
 * one Draw call per frame. w01 is drawn on every call, and each later wave needs its predecessor's
 * IsLastBegin plus a true Update from that predecessor's gate. A false gate ends the call before
 * the later waves and the completion check. All five isCplt1 flags are copied into listWaveED, and
 * IsAllWaveCplt and IsOverDelayChk follow once every one is set.
 */
using RalriNix._00_Hlp;
using Microsoft.Xna.Framework;
using RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1;
using AldeRen;
using ContentSys;
using RalriNix._10_Play.G3.Wave;

namespace RalriNix._10_Play.G3.Wave._05
{
    //2022-11-4
    public class Eny05_3L : WaveEnyBase
    {
        W16 w01 = new W16(Hp.G3_690, Spd.E0650, 0.05f, Score.S00500);
        OTT ott01 = new OTT(1.10f);

        W17 w02 = new W17(Hp.G3_055, Spd.E0800, 0.2400f, Score.S00500);
        OTT ott02 = new OTT(1.10f);

        W16 w03 = new W16(Hp.G3_690, Spd.E0650, 0.05f, Score.S00500);
        OTT ott03 = new OTT(0.30f);

        W17 w04 = new W17(Hp.G3_055, Spd.E0800, 0.2400f, Score.S00500);
        OTT ott04 = new OTT(0.30f);

        W17 w05 = new W17(Hp.G3_055, Spd.E0800, 0.2400f, Score.S00500);
        OTT ott05 = new OTT(1.10f);

        public Eny05_3L()
        {
            // WaveCount matches the five indices, 0 to 4, written into listWaveED in Draw.
            WaveCount = 5;
        }
        public void Init()
        {
            BaseInit();

            Init_Wave();
        }
        private void Init_Wave()
        {
            w01.Init();
            ott01.Init();

            w02.Init();
            ott02.Init();

            w03.Init();
            ott03.Init();

            w04.Init();
            ott04.Init();

            w05.Init();
            ott05.Init();
        }
        public void Draw()
        {
            if (IsOverDelay) return;

            listWaveED[0] = w01.isCplt1;
            listWaveED[1] = w02.isCplt1;
            listWaveED[2] = w03.isCplt1;
            listWaveED[3] = w04.isCplt1;
            listWaveED[4] = w05.isCplt1;

            w01.Draw();

            if (w01.IsLastBegin)
                if (ott01.Update(Cfg.ItvPlus)) w02.Draw(); else return;

            if (w02.IsLastBegin)
                if (ott02.Update(Cfg.ItvPlus)) w03.Draw(); else return;

            if (w03.IsLastBegin)
                if (ott03.Update(Cfg.ItvPlus)) w04.Draw(); else return;

            if (w04.IsLastBegin)
                if (ott04.Update(Cfg.ItvPlus)) w05.Draw(); else return;

            // This check reads isCplt1 after this call's wave draws, while listWaveED holds the
            // values read before them.
            if (w01.isCplt1 && w02.isCplt1 && w03.isCplt1 && w04.isCplt1 && w05.isCplt1)
            {
                IsAllWaveCplt = true;

                IsOverDelayChk();
            }
        }
    }
}
