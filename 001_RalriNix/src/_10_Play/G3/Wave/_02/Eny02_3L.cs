/*
 * Runs six enemy waves in a chain: three W06 waves, then W07, W08 and W09, each started once the
 * previous wave's last enemy has begun and its OTT reports ready. Right-side caution arrows lead
 * w01 and w02, each gated by its own red-arrow OTT. Each frame it also passes the zero-HP state
 * and position of w01's first enemy to _0_upgrade_CoverFire. When all six are complete the set is
 * marked done and the over-delay check runs.
 */
using AldeRen;

namespace RalriNix._10_Play.G3.Wave._02
{
    public class Eny02_3L : WaveEnyBase
    {
        Wave_2H._1Eny1.W06 w00 = new Wave_2H._1Eny1.W06(Hp.G3_043, Spd.E0200, 0.1f, Score.S00200);
        /// <summary>
        /// Gates w01 and is built with 1.35f, while ott00RedArrow gets 0.90000004f. Both are
        /// updated in the same block after w00's last enemy begins.
        /// </summary>
        AldeRen.OTT ott00 = new AldeRen.OTT(1.35f);
        AldeRen.OTT ott00RedArrow = new AldeRen.OTT(0.90000004f);
        _00_Hlp.CautionArrowV2 ca00 = new _00_Hlp.CautionArrowV2();

        Wave_2H._1Eny1.W06 w01 = new Wave_2H._1Eny1.W06(Hp.G3_043, Spd.E0200, 0.1f, Score.S00200);
        AldeRen.OTT ott01 = new AldeRen.OTT(1.45f);
        AldeRen.OTT ott01RedArrow = new AldeRen.OTT(0.9666667f);
        _00_Hlp.CautionArrowV2 ca01 = new _00_Hlp.CautionArrowV2();

        Wave_2H._1Eny1.W06 w02 = new Wave_2H._1Eny1.W06(Hp.G3_043, Spd.E0200, 0.1f, Score.S00200);
        AldeRen.OTT ott02 = new AldeRen.OTT(1.95f);

        Wave_2H._1Eny1.W07 w03 = new Wave_2H._1Eny1.W07(Hp.G3_690, Spd.E0450, 0.05f, Score.S00200);
        AldeRen.OTT ott03 = new AldeRen.OTT(1.75f);

        Wave_2H._1Eny1.W08 w04 = new Wave_2H._1Eny1.W08(Hp.G3_690, Spd.E0450, 0.05f, Score.S00200);
        AldeRen.OTT ott04 = new AldeRen.OTT(2.75f);

        Wave_2H._1Eny1.W09 w05 = new Wave_2H._1Eny1.W09(Hp.G3_690, Spd.E0450, 0.05f, Score.S00200);
        AldeRen.OTT ott05 = new AldeRen.OTT(1.5500002f);

        public Eny02_3L()
        {
            // Six waves, one for each listWaveED slot that Draw writes.
            WaveCount = 6;
        }

        public void Init()
        {
            BaseInit();
            Init_Wave();
        }

        void Init_Wave()
        {
            w00.Init(); ott00.Init(); ott00RedArrow.Init(); ca00.Init();
            w01.Init(); ott01.Init(); ott01RedArrow.Init(); ca01.Init();
            w02.Init(); ott02.Init();
            w03.Init(); ott03.Init();
            w04.Init(); ott04.Init();
            w05.Init(); ott05.Init();
        }

        public void Draw()
        {
            if (IsOverDelay) return;

            // This runs before the chain, so it happens every frame, even before w01 has been
            // drawn. The null check skips it while w01's first enemy slot is empty.
            if (w01.w0.listEN[0] != null) _0_upgrade_CoverFire(w01.w0.listEN[0].IsHp0, w01.w0.listEN[0].ctrl.init.path.RealPos);

            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;
            listWaveED[3] = w03.isCplt1;
            listWaveED[4] = w04.isCplt1;
            listWaveED[5] = w05.isCplt1;

            w00.Draw(); if (w00.IsLastBegin)
            {
                if (ott00RedArrow.Update(Cfg.ItvPlus)) ca00.DrawG3R_Down();
                if (ott00.Update(Cfg.ItvPlus)) w01.Draw(); else return;
            }

            if (w01.IsLastBegin)
            {
                if (ott01RedArrow.Update(Cfg.ItvPlus)) ca01.DrawG3R_Down();
                if (ott01.Update(Cfg.ItvPlus)) w02.Draw(); else return;
            }

            // From here on no arrows are drawn. The else pairs with the inner if, so Draw returns
            // only while a wave's last enemy has begun and its OTT is not ready.
            if (w02.IsLastBegin) if (ott02.Update(Cfg.ItvPlus)) w03.Draw(); else return;
            if (w03.IsLastBegin) if (ott03.Update(Cfg.ItvPlus)) w04.Draw(); else return;
            if (w04.IsLastBegin) if (ott04.Update(Cfg.ItvPlus)) w05.Draw(); else return;

            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1 &&w03.isCplt1 && w04.isCplt1 && w05.isCplt1)
            {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }
}
