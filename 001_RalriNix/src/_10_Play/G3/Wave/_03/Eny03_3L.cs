/*
 * Runs the same six-wave chain as Eny03_2H, with identical wave types, arguments and gate values.
 * w00 is drawn on every call, and each following wave waits for its predecessor's IsLastBegin and
 * a true Update from that predecessor's gate. A false gate returns before the later waves and the
 * completion check. w05 comes with a red caution arrow, ca05. When all six isCplt1 flags, which
 * are also copied into listWaveED, are set, IsAllWaveCplt is raised and IsOverDelayChk runs.
 */
using RalriNix._00_Hlp;
using Microsoft.Xna.Framework;
using RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1;
using AldeRen;
using ContentSys;
using RalriNix._10_Play.G3.Wave;

namespace RalriNix._10_Play.G3.Wave._03
{
    //2022-11-4
    public class Eny03_3L : WaveEnyBase
    {
        W07 w00 = new W07(Hp.G3_690, Spd.E0450, 0.15f, Score.S00200);
        OTT ott00 = new OTT(0.90000004f);

        W08 w01 = new W08(Hp.G3_690, Spd.E0450, 0.15f, Score.S00200);
        OTT ott01 = new OTT(0.90000004f);

        /// <summary>
        /// The three W10_R waves w02 to w04 share one set of arguments, and only their gates
        /// differ: 0.70f, 0.70f and 0.90f.
        /// </summary>
        W10_R w02 = new W10_R(Hp.G3_050, Spd.E0800, 0.30f, Score.S00200);
        OTT ott02 = new OTT(0.70f);

        W10_R w03 = new W10_R(Hp.G3_050, Spd.E0800, 0.30f, Score.S00200);
        OTT ott03 = new OTT(0.70f);

        W10_R w04 = new W10_R(Hp.G3_050, Spd.E0800, 0.30f, Score.S00200);
        OTT ott04 = new OTT(0.90f);

        W11 w05 = new W11(Hp.G3_690, Spd.E0650, 0.20f, Score.S00200);
        OTT ott05 = new OTT(1.10f);
        OTT ott05RedArrow = new OTT(1.00f);
        CautionArrowV2 ca05 = new CautionArrowV2();

        public Eny03_3L()
        {
            WaveCount = 6;
        }
        public void Init()
        {
            BaseInit();

            Init_Wave();
        }
        private void Init_Wave()
        {
            w00.Init();
            ott00.Init();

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
            ott05RedArrow.Init();
            ca05.Init();
        }

        public void Draw()
        {
            if (IsOverDelay) return;
            // Only w00's enemy at w0.w0 feeds _0_upgrade_CoverFire, and a null enemy skips the
            // call.
            if (w00.w0.w0 != null)//2022-12-1
                _0_upgrade_CoverFire(w00.w0.w0.IsHp0, w00.w0.w0.ctrl.init.path.RealPos);

            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;
            listWaveED[3] = w03.isCplt1;
            listWaveED[4] = w04.isCplt1;
            listWaveED[5] = w05.isCplt1;

            w00.Draw();

            if (w00.IsLastBegin)
                if (ott00.Update(Cfg.ItvPlus)) w01.Draw(); else return;

            if (w01.IsLastBegin)
                if (ott01.Update(Cfg.ItvPlus)) w02.Draw(); else return;

            if (w02.IsLastBegin)
                if (ott02.Update(Cfg.ItvPlus)) w03.Draw(); else return;

            if (w03.IsLastBegin)
                if (ott03.Update(Cfg.ItvPlus)) w04.Draw(); else return;

            if (w04.IsLastBegin)
                if (ott04.Update(Cfg.ItvPlus))
                {
                    // This line is reached only when ott04 is open, so the arrow gate first
                    // advances on the same frame that w05 starts drawing.
                    if (ott05RedArrow.Update(Cfg.ItvPlus)) ca05.DrawG3R_Down();
                    w05.Draw(); 
                }
                else return;

            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1 && w03.isCplt1 && w04.isCplt1 && w05.isCplt1)
            {
                IsAllWaveCplt = true;

                IsOverDelayChk();
            }
        }
    }
}
