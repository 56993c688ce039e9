/*
 * Runs six enemy waves in a fixed chain, one Draw call per frame. Each wave after w00 is drawn
 * only once its predecessor reports IsLastBegin and that predecessor's gate (ott00 to ott04)
 * returns true from Update. A closed gate returns before any later wave or the completion check.
 * The first two links also drive a red caution arrow through ca00 and ca01. When every wave's
 * isCplt1 flag is set, IsAllWaveCplt is raised and IsOverDelayChk is called, and Draw does nothing
 * while IsOverDelay is set.
 */
using RalriNix._00_Hlp;
using Microsoft.Xna.Framework;
using RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1;
using AldeRen;
using ContentSys;
using RalriNix._10_Play.G3.Wave;

namespace RalriNix._10_Play.G3.Wave._02
{
    //2022-11-4
    public class Eny02_2H : WaveEnyBase
    {
        //2022-11-23
        W06 w00 = new W06(Hp.G3_043, Spd.E0200, 0.10f, Score.S00200);
        OTT ott00 = new OTT(1.35f);
        /// <summary>
        /// Built from 1.35f / 1.5f = 0.9f, so it holds a smaller value than ott00, while both are
        /// advanced by the same Cfg.ItvPlus in the same frames.
        /// </summary>
        OTT ott00RedArrow = new OTT(1.35f / 1.5f);
        CautionArrowV2 ca00 = new CautionArrowV2();

        //2022-11-23
        W06 w01 = new W06(Hp.G3_043, Spd.E0200, 0.10f, Score.S00200);
        OTT ott01 = new OTT(1.45f);
        /// <summary>
        /// 1.45f / 1.5f is about 0.967f, again two thirds of its wave gate's value.
        /// </summary>
        OTT ott01RedArrow = new OTT(1.45f / 1.5f);
        CautionArrowV2 ca01 = new CautionArrowV2();

        //2022-11-23
        W06 w02 = new W06(Hp.G3_043, Spd.E0200, 0.10f, Score.S00200);
        OTT ott02 = new OTT(1.95f);
 
        W07 w03 = new W07(Hp.G3_690, Spd.E0450, 0.05f, Score.S00200);
        OTT ott03 = new OTT(1.75f);

        W08 w04 = new W08(Hp.G3_690, Spd.E0450, 0.05f, Score.S00200);
        OTT ott04 = new OTT(2.75f);

        W09 w05 = new W09(Hp.G3_690, Spd.E0450, 0.05f, Score.S00200);
        OTT ott05 = new OTT(1.5500002f);

        public Eny02_2H()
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
            ott00RedArrow.Init();ca00.Init();

            w01.Init();
            ott01.Init();
            ott01RedArrow.Init(); ca01.Init();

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
             // Unlike Eny02_1N, the cover-fire hook follows w01's first enemy, not w00's.
             if (w01.w0.listEN[0] != null)
                 _0_upgrade_CoverFire(w01.w0.listEN[0].IsHp0, w01.w0.listEN[0].ctrl.init.path.RealPos);

            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;
            listWaveED[3] = w03.isCplt1;
            listWaveED[4] = w04.isCplt1;
            listWaveED[5] = w05.isCplt1;

            w00.Draw();
            
            if (w00.IsLastBegin)
            {
                // Updated before ott00, so the arrow can be drawn even on frames where the next
                // line returns.
                if (ott00RedArrow.Update(Cfg.ItvPlus)) ca00.DrawG3R_Down();
                if (ott00.Update(Cfg.ItvPlus)) w01.Draw(); else return;
            }

            if (w01.IsLastBegin)
            {
                if (ott01RedArrow.Update(Cfg.ItvPlus)) ca01.DrawG3R_Down();
                if (ott01.Update(Cfg.ItvPlus)) w02.Draw(); else return;
            }

            if (w02.IsLastBegin)
                if (ott02.Update(Cfg.ItvPlus)) w03.Draw(); else return;

            if (w03.IsLastBegin)
                if (ott03.Update(Cfg.ItvPlus)) w04.Draw(); else return;

            if (w04.IsLastBegin)
                if (ott04.Update(Cfg.ItvPlus)) w05.Draw(); else return;

            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1 && w03.isCplt1 && w04.isCplt1 && w05.isCplt1)
            {
                IsAllWaveCplt = true;

                IsOverDelayChk();
            }
        }
    }
}
