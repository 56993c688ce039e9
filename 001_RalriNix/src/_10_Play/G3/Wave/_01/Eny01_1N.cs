/*
 * Runs five enemy waves in a chain, each started only after the previous wave's last enemy has
 * begun and that wave's OTT reports ready. Ahead of each following wave a caution arrow is drawn,
 * alternating right and left, gated by its own red-arrow OTT. Completion flags go to listWaveED
 * each frame, and once all five are complete the set is marked done and the over-delay check runs.
 */
using AldeRen;

namespace RalriNix._10_Play.G3.Wave._01
{
    public class Eny01_1N : WaveEnyBase
    {
        Wave_1N._1Eny1.W03 w00 = new Wave_1N._1Eny1.W03(Hp.G3_171, Spd.E0400, 0.25f, Score.S00200);
        AldeRen.OTT ott00 = new AldeRen.OTT(0.9f);
        /// <summary>
        /// Arrow timer for ca00, built with 0.59999996 against 0.9 for ott00. Both are updated in
        /// the same block after w00's last enemy begins.
        /// </summary>
        AldeRen.OTT ott00RedArrow = new AldeRen.OTT(0.59999996f);
        _00_Hlp.CautionArrowV2 ca00 = new _00_Hlp.CautionArrowV2();

        Wave_1N._1Eny1.W04 w01 = new Wave_1N._1Eny1.W04(Hp.G3_043, Spd.E0200, 2.9f, Score.S00200);
        AldeRen.OTT ott01 = new AldeRen.OTT(1.5f);
        AldeRen.OTT ott01RedArrow = new AldeRen.OTT(1f);
        _00_Hlp.CautionArrowV2 ca01 = new _00_Hlp.CautionArrowV2();

        Wave_1N._1Eny1.W05 w02 = new Wave_1N._1Eny1.W05(Hp.G3_043, Spd.E0200, 2.9f, Score.S00200);
        AldeRen.OTT ott02 = new AldeRen.OTT(1.5f);
        AldeRen.OTT ott02RedArrow = new AldeRen.OTT(1f);
        _00_Hlp.CautionArrowV2 ca02 = new _00_Hlp.CautionArrowV2();

        Wave_1N._1Eny1.W04 w03 = new Wave_1N._1Eny1.W04(Hp.G3_043, Spd.E0200, 2.9f, Score.S00200);
        AldeRen.OTT ott03 = new AldeRen.OTT(1.5f);
        AldeRen.OTT ott03RedArrow = new AldeRen.OTT(1f);
        _00_Hlp.CautionArrowV2 ca03 = new _00_Hlp.CautionArrowV2();

        Wave_1N._1Eny1.W05 w04 = new Wave_1N._1Eny1.W05(Hp.G3_043, Spd.E0200, 2.9f, Score.S00200);
        AldeRen.OTT ott04 = new AldeRen.OTT(1.5f);
        /// <summary>
        /// Updated only after ott03 reports ready, in the same step that draws w04, so ca04 shows
        /// alongside w04 rather than ahead of it.
        /// </summary>
        AldeRen.OTT ott04RedArrow = new AldeRen.OTT(4f);
        _00_Hlp.CautionArrowV2 ca04 = new _00_Hlp.CautionArrowV2();

        public Eny01_1N()
        {
            // Five waves, matching the listWaveED slots 0 to 4 that Draw writes.
            WaveCount = 5;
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
            w02.Init(); ott02.Init(); ott02RedArrow.Init(); ca02.Init();
            w03.Init(); ott03.Init(); ott03RedArrow.Init(); ca03.Init();
            w04.Init(); ott04.Init(); ott04RedArrow.Init(); ca04.Init();
        }

        public void Draw()
        {
            if (IsOverDelay) return;

            // These flags are read before any wave draws this frame, so they hold the values from
            // before this frame's wave updates.
            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;
            listWaveED[3] = w03.isCplt1;
            listWaveED[4] = w04.isCplt1;

            w00.Draw(); if (w00.IsLastBegin)
            {
                if (ott00RedArrow.Update(Cfg.ItvPlus)) ca00.DrawG3R_Down();
                // While w00's last enemy has begun but ott00 is not ready, Draw returns here and
                // skips the later waves and the completion check.
                if (ott00.Update(Cfg.ItvPlus)) w01.Draw(); else return;
            }

            if (w01.IsLastBegin)
            {
                if (ott01RedArrow.Update(Cfg.ItvPlus)) ca01.DrawG3L_Down();
                if (ott01.Update(Cfg.ItvPlus)) w02.Draw(); else return;
            }

            if (w02.IsLastBegin)
            {
                if (ott02RedArrow.Update(Cfg.ItvPlus)) ca02.DrawG3R_Down();
                if (ott02.Update(Cfg.ItvPlus)) w03.Draw(); else return;
            }

            if (w03.IsLastBegin)
            {
                if (ott03RedArrow.Update(Cfg.ItvPlus)) ca03.DrawG3L_Down();
                if (ott03.Update(Cfg.ItvPlus))
                {
                    if (ott04RedArrow.Update(Cfg.ItvPlus)) ca04.DrawG3R_Down();
                    w04.Draw();
                }
                else return;
            }

            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1 && w03.isCplt1 && w04.isCplt1)
            {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }
}
