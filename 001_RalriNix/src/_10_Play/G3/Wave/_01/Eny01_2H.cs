/*
 * Runs ten enemy waves in a chain: each wave after w00 is drawn only once the previous wave's last
 * enemy has begun and that wave's OTT reports ready, and until then Draw returns early. Caution
 * arrows, each gated by its own red-arrow OTT, come ahead of w03 (right), w04 (left), w07 (right)
 * and w08 (left), and the right-side arrow for w09 shows alongside it. Completion flags go to
 * listWaveED each frame, and when all ten are complete the set is marked done and the over-delay
 * check runs.
 */
using AldeRen;

namespace RalriNix._10_Play.G3.Wave._01
{
    public class Eny01_2H : WaveEnyBase
    {
        Wave_2H._1Eny1.W03 w00 = new Wave_2H._1Eny1.W03(Hp.G3_171, Spd.E0400, 0.25f, Score.S00200);
        /// <summary>
        /// Built with 0f, the smallest value in this set, and gates w01 once w00's last enemy
        /// begins.
        /// </summary>
        AldeRen.OTT ott00 = new AldeRen.OTT(0f);

        Wave_2H._1Eny1.W03 w01 = new Wave_2H._1Eny1.W03(Hp.G3_171, Spd.E0400, 0.25f, Score.S00200);
        AldeRen.OTT ott01 = new AldeRen.OTT(3.25f);

        Wave_2H._1Eny1.W04 w02 = new Wave_2H._1Eny1.W04(Hp.G3_043, Spd.E0200, 2.9f, Score.S00200);
        AldeRen.OTT ott02 = new AldeRen.OTT(0.3f);
        /// <summary>
        /// Arrow timer for ca02, built with 0.2f against 0.3f for ott02. It is updated just ahead
        /// of ott02 in the same block, so the arrow can show in frames before w03 is drawn.
        /// </summary>
        AldeRen.OTT ott02RedArrow = new AldeRen.OTT(0.2f);
        _00_Hlp.CautionArrowV2 ca02 = new _00_Hlp.CautionArrowV2();

        Wave_2H._1Eny1.W04 w03 = new Wave_2H._1Eny1.W04(Hp.G3_043, Spd.E0200, 2.9f, Score.S00200);
        AldeRen.OTT ott03 = new AldeRen.OTT(2.2f);
        /// <summary>
        /// Paired with ott03 at 2.2f. The pairs ott02/ott03 and ott06/ott07 use the same values, so
        /// the two arrow groups repeat the same timing.
        /// </summary>
        AldeRen.OTT ott03RedArrow = new AldeRen.OTT(1.4666667f);
        _00_Hlp.CautionArrowV2 ca03 = new _00_Hlp.CautionArrowV2();

        Wave_2H._1Eny1.W05 w04 = new Wave_2H._1Eny1.W05(Hp.G3_043, Spd.E0200, 2.9f, Score.S00200);
        AldeRen.OTT ott04 = new AldeRen.OTT(0.3f);

        Wave_2H._1Eny1.W05 w05 = new Wave_2H._1Eny1.W05(Hp.G3_043, Spd.E0200, 2.9f, Score.S00200);
        AldeRen.OTT ott05 = new AldeRen.OTT(2.2f);

        Wave_2H._1Eny1.W04 w06 = new Wave_2H._1Eny1.W04(Hp.G3_043, Spd.E0200, 2.9f, Score.S00200);
        AldeRen.OTT ott06 = new AldeRen.OTT(0.3f);
        AldeRen.OTT ott06RedArrow = new AldeRen.OTT(0.2f);
        _00_Hlp.CautionArrowV2 ca06 = new _00_Hlp.CautionArrowV2();

        Wave_2H._1Eny1.W04 w07 = new Wave_2H._1Eny1.W04(Hp.G3_043, Spd.E0200, 2.9f, Score.S00200);
        AldeRen.OTT ott07 = new AldeRen.OTT(2.2f);
        AldeRen.OTT ott07RedArrow = new AldeRen.OTT(1.4666667f);
        _00_Hlp.CautionArrowV2 ca07 = new _00_Hlp.CautionArrowV2();

        Wave_2H._1Eny1.W05 w08 = new Wave_2H._1Eny1.W05(Hp.G3_043, Spd.E0200, 2.9f, Score.S00200);
        AldeRen.OTT ott08 = new AldeRen.OTT(0.3f);

        Wave_2H._1Eny1.W05 w09 = new Wave_2H._1Eny1.W05(Hp.G3_043, Spd.E0200, 2.9f, Score.S00200);
        AldeRen.OTT ott09 = new AldeRen.OTT(1.15f);
        /// <summary>
        /// Updated only after ott08 is ready, in the same step that draws w09, so ca09 appears with
        /// w09 rather than ahead of it.
        /// </summary>
        AldeRen.OTT ott09RedArrow = new AldeRen.OTT(4f);
        _00_Hlp.CautionArrowV2 ca09 = new _00_Hlp.CautionArrowV2();

        public Eny01_2H()
        {
            // Ten waves, matching the listWaveED slots 0 to 9 that Draw writes.
            WaveCount = 10;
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
            w02.Init(); ott02.Init(); ott02RedArrow.Init(); ca02.Init();
            w03.Init(); ott03.Init(); ott03RedArrow.Init(); ca03.Init();
            w04.Init(); ott04.Init();
            w05.Init(); ott05.Init();
            w06.Init(); ott06.Init(); ott06RedArrow.Init(); ca06.Init();
            w07.Init(); ott07.Init(); ott07RedArrow.Init(); ca07.Init();
            w08.Init(); ott08.Init();
            w09.Init(); ott09.Init(); ott09RedArrow.Init(); ca09.Init();
        }

        public void Draw()
        {
            if (IsOverDelay) return;

            // These are read before any wave draws this frame, so they are the flags as the
            // previous frame left them.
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

            // In these one-line forms the else pairs with the inner if. Draw returns only when the
            // wave's last enemy has begun and its OTT is not ready. If the last enemy has not
            // begun, the checks carry on to the later waves.
            w00.Draw(); if (w00.IsLastBegin) if (ott00.Update(Cfg.ItvPlus)) w01.Draw(); else return;
            if (w01.IsLastBegin) if (ott01.Update(Cfg.ItvPlus)) w02.Draw(); else return;

            if (w02.IsLastBegin)
            {
                if (ott02RedArrow.Update(Cfg.ItvPlus))
                {
                    ca02.DrawG3R_Down();
                }

                if (ott02.Update(Cfg.ItvPlus)) w03.Draw(); else return;
            }

            if (w03.IsLastBegin)
            {
                if (ott03RedArrow.Update(Cfg.ItvPlus))
                {
                    ca03.DrawG3L_Down();
                }

                if (ott03.Update(Cfg.ItvPlus)) w04.Draw(); else return;
            }

            if (w04.IsLastBegin) if (ott04.Update(Cfg.ItvPlus)) w05.Draw(); else return;
            if (w05.IsLastBegin) if (ott05.Update(Cfg.ItvPlus)) w06.Draw(); else return;

            if (w06.IsLastBegin)
            {
                if (ott06RedArrow.Update(Cfg.ItvPlus))
                {
                    ca06.DrawG3R_Down();
                }

                if (ott06.Update(Cfg.ItvPlus)) w07.Draw(); else return;
            }

            if (w07.IsLastBegin)
            {
                if (ott07RedArrow.Update(Cfg.ItvPlus))
                {
                    ca07.DrawG3L_Down();
                }

                if (ott07.Update(Cfg.ItvPlus)) w08.Draw(); else return;
            }

            if (w08.IsLastBegin)
            {
                if (ott08.Update(Cfg.ItvPlus))
                {
                    if (ott09RedArrow.Update(Cfg.ItvPlus)) ca09.DrawG3R_Down();
                    w09.Draw();
                }
                else return;
            }

            // All ten waves must report complete; one incomplete wave keeps IsAllWaveCplt unset
            // for this frame.
            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1 && w03.isCplt1 && w04.isCplt1 && w05.isCplt1 && w06.isCplt1 && w07.isCplt1 && w08.isCplt1 && w09.isCplt1)
            {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }
}
