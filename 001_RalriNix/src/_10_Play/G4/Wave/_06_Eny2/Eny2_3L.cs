/*
 * Runs a long chain of enemy stages in a fixed order, starting each stage only after the one
 * before it reports isCplt1. Seven stages are preceded by a CautionArrowV2 pair drawn on the left
 * and right, and each of those stages waits for its own OTT timer before its Draw is called. The
 * W00_1x and W00_0x stages come first, then the W00 to W03 groups, and finally five
 * Boss1_Eny_02_01 enemies. Draw keeps calling every stage it has already reached, so a finished
 * stage still gets Draw each frame.
 */
using AldeRen;
using RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2;
using RalriNix._10_Play.G2.Wave._03_Boss1;
using RalriNix._00_Hlp;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave._06_Eny2
{
    public class Eny2_3L : WaveEnyBase
    {
        /// <summary>
        /// Grows by Cfg.ItvPlus / Res.W on each Draw; Init resets it to zero.
        /// </summary>
        private float fTime;

        private const float nextDelay0 = 0.2f;   // 前一波的第1物件bgm开始, 到下一波开始bgm设计的延迟秒数
        private const float nextDelay1 = 2.6f;

        /// <summary>
        /// The first three W00_1x stages take nextDelay1, and in Draw each is followed by a W00_0x
        /// stage built with nextDelay0.
        /// </summary>
        public W00_11 w00 = new W00_11(Hp.G1_青蛙红, Spd.E0270, 0.01f, Score.S00500, Cfg.R_Begin_G4 * Res.W, Cfg.R_End_G4 * Res.W, nextDelay1);
        public W00_01 w01 = new W00_01(nextDelay0);

        public W00_12 w02 = new W00_12(Hp.G1_青蛙红, Spd.E0270, 0.015f, Score.S00500, Cfg.R_Begin_G4 * Res.W, Cfg.R_End_G4 * Res.W, nextDelay1);
        public W00_02 w03 = new W00_02(nextDelay0);
        public W00_13 w22 = new W00_13(Hp.G1_青蛙红, Spd.E0270, 0.015f, Score.S00500, Cfg.R_Begin_G4 * Res.W, Cfg.R_End_G4 * Res.W, nextDelay1);
        public W00_03 w12 = new W00_03(nextDelay0);

        public W00_14 w23 = new W00_14(Hp.G1_青蛙红, Spd.E0270, 0.03f, Score.S00500, Cfg.R_Begin_G4 * Res.W, Cfg.R_End_G4 * Res.W, nextDelay1);
        public W00_15 w24 = new W00_15(Hp.G1_青蛙红, Spd.E0270, 0.03f, Score.S00500, Cfg.R_Begin_G4 * Res.W, Cfg.R_End_G4 * Res.W, nextDelay1);
        public W00_16 w25 = new W00_16(Hp.G1_青蛙红, Spd.E0270, 0.03f, Score.S00500, Cfg.R_Begin_G4 * Res.W, Cfg.R_End_G4 * Res.W, nextDelay1);
        /// <summary>
        /// w26 differs from the other W00_1x stages: its third argument is 0.4 + 0.9 = 1.3, and its
        /// last argument is a literal 0.2 rather than nextDelay1.
        /// </summary>
        public W00_11_1 w26 = new W00_11_1(Hp.G1_青蛙红, Spd.E0270, 0.4f + 0.9f, Score.S00500, Cfg.R_Begin_G4 * Res.W, Cfg.R_End_G4 * Res.W, 0.2f);


        /// <summary>
        /// w04's w00 enemy is the one Draw passes to the cover-fire upgrade.
        /// </summary>
        public W00 w04 = new W00(Score.S00500);
        public W01 w05 = new W01(Score.S00500);
        public W02 w06 = new W02(Score.S00500);
        public W03 w07 = new W03(Score.S00500);

        /// <summary>
        /// Each constructor value is Res.WMin plus an offset, scaled by Res.W. The enemies run in
        /// field order from w40 to w44, not in offset order, so w43 (offset 70) comes after w42
        /// (offset 200).
        /// </summary>
        private Boss1_Eny_02_01 w40 = new Boss1_Eny_02_01((Res.WMin + 40) * Res.W);
        private Boss1_Eny_02_01 w41 = new Boss1_Eny_02_01((Res.WMin + 100) * Res.W);
        private Boss1_Eny_02_01 w42 = new Boss1_Eny_02_01((Res.WMin + 200) * Res.W);
        private Boss1_Eny_02_01 w43 = new Boss1_Eny_02_01((Res.WMin + 70) * Res.W);
        private Boss1_Eny_02_01 w44 = new Boss1_Eny_02_01((Res.WMin + 300) * Res.W);


        /// <summary>
        /// Each CautionArrowV2 is paired with an OTT of 0.5 that gates the stage drawn after it.
        /// </summary>
        private CautionArrowV2 ca01 = new CautionArrowV2();
        private OTT ottCa01 = new OTT(0.5f);
        private CautionArrowV2 ca02 = new CautionArrowV2();
        private OTT ottCa02 = new OTT(0.5f);
        private CautionArrowV2 ca03 = new CautionArrowV2();
        private OTT ottCa03 = new OTT(0.5f);
        private CautionArrowV2 ca04 = new CautionArrowV2();
        private OTT ottCa04 = new OTT(0.5f);
        private CautionArrowV2 ca05 = new CautionArrowV2();
        private OTT ottCa05 = new OTT(0.5f);
        private CautionArrowV2 ca06 = new CautionArrowV2();
        private OTT ottCa06 = new OTT(0.5f);
        private CautionArrowV2 ca07 = new CautionArrowV2();
        private OTT ottCa07 = new OTT(0.5f);



        public Eny2_3L()
        {
            WaveCount = 23;
        }

        /// <summary>
        /// Resets the timers, the arrows and every stage so the chain can start again from w00.
        /// </summary>
        public void Init()
        {
            BaseInit();
            fTime = 0;

            ottCa01.Init(); ca01.Init();
            ottCa02.Init(); ca02.Init();
            ottCa03.Init(); ca03.Init();
            ottCa04.Init(); ca04.Init();
            ottCa05.Init(); ca05.Init();
            ottCa06.Init(); ca06.Init();
            ottCa07.Init(); ca07.Init();

            w00.Init(); w01.Init();

            w02.Init(); w03.Init();
            w22.Init(); w12.Init();

            w23.Init();
            w24.Init();
            w25.Init();
            w26.Init();

            w04.Init();
            w05.Init();
            w06.Init();
            w07.Init();

            w40.Init();
            w41.Init();
            w42.Init();
            w43.Init();
            w44.Init();
        }


        public void Draw()
        {
            if (IsOverDelay) return;
            // The cover-fire upgrade follows w04's w00 enemy whenever that slot is non-null, even
            // before w04 is reached in the chain.
            if (w04.w00 != null) _0_upgrade_CoverFire(w04.w00.IsHp0, w04.w00.ctrl.init.path.RealPos);

            fTime += Cfg.ItvPlus / Res.W;


            // All completion flags are recorded before any drawing, so listWaveED reflects the
            // state left by the previous frame.
            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;
            listWaveED[3] = w03.isCplt1;
            listWaveED[4] = w22.isCplt1;
            listWaveED[5] = w12.isCplt1;
            listWaveED[6] = w23.isCplt1;
            listWaveED[7] = w24.isCplt1;
            listWaveED[8] = w25.isCplt1;
            listWaveED[9] = w26.isCplt1;
            listWaveED[10] = w04.isCplt1;
            listWaveED[11] = w05.isCplt1;
            listWaveED[12] = w06.isCplt1;
            listWaveED[13] = w07.isCplt1;
            listWaveED[14] = w40.isCplt1;
            listWaveED[15] = w41.isCplt1;
            listWaveED[16] = w42.isCplt1;
            listWaveED[17] = w43.isCplt1;
            listWaveED[18] = w44.isCplt1;



            Draw_4_结界Chk_Complex();
            // The clear runs every frame right after the check, before any stage is drawn.
            Game1.ClearMagicColl_All();

            // The first arrow pair is drawn every frame from the start, while w00 waits until
            // ottCa01.Update returns true.
            ca01.DrawG3L_Down();
            ca01.DrawG3R_Down();
            if (ottCa01.Update(Cfg.ItvPlus)) w00.Draw();
            // Each else return stops the frame at the first unfinished stage, so later stages,
            // their arrows and the final completion test are not reached. Example: while w02 is
            // unfinished, the frame draws ca01, w00, w01, ca02 and w02, then returns at the w02
            // test.
            if (w00.isCplt1) w01.Draw(); else return;

            if (w01.isCplt1)
            {
                // Arrow pairs keep being drawn on every later frame, because this branch stays
                // true once w01 is complete.
                ca02.DrawG3L_Down();
                ca02.DrawG3R_Down();
                if (ottCa02.Update(Cfg.ItvPlus)) w02.Draw();
            }
            else return;
            if (w02.isCplt1) w03.Draw(); else return;


            if (w03.isCplt1)
            {
                ca03.DrawG3L_Down();
                ca03.DrawG3R_Down();
                if (ottCa03.Update(Cfg.ItvPlus)) w22.Draw();
            }
            else return;
            if (w22.isCplt1) w12.Draw(); else return;


            if (w12.isCplt1)
            {
                ca04.DrawG3L_Down();
                ca04.DrawG3R_Down();
                if (ottCa04.Update(Cfg.ItvPlus)) w23.Draw();
            }
            else return;

            if (w23.isCplt1)
            {
                ca05.DrawG3L_Down();
                ca05.DrawG3R_Down();
                if (ottCa05.Update(Cfg.ItvPlus)) w24.Draw();
            }
            else return;

            if (w24.isCplt1)
            {
                ca06.DrawG3L_Down();
                ca06.DrawG3R_Down();
                if (ottCa06.Update(Cfg.ItvPlus)) w25.Draw();
            }
            else return;

            if (w25.isCplt1)
            {
                ca07.DrawG3L_Down();
                ca07.DrawG3R_Down();
                if (ottCa07.Update(Cfg.ItvPlus)) w26.Draw();
            }
            else return;

            // From w26 on there are no arrows or timers; each stage starts directly after the
            // previous one completes.
            if (w26.isCplt1) w04.Draw(); else return;
            if (w04.isCplt1) w05.Draw(); else return;
            if (w05.isCplt1) w06.Draw(); else return;
            if (w06.isCplt1) w07.Draw(); else return;

            // The five Boss1_Eny_02_01 enemies also run one after another.
            if (w07.isCplt1) w40.Draw(); else return;
            if (w40.isCplt1) w41.Draw(); else return;
            if (w41.isCplt1) w42.Draw(); else return;
            if (w42.isCplt1) w43.Draw(); else return;
            if (w43.isCplt1) w44.Draw(); else return;


            // Reaching this line already requires w40 to w43 to be complete, so the result depends
            // on w44.
            if (w40.isCplt1 && w41.isCplt1 && w42.isCplt1 && w43.isCplt1 && w44.isCplt1)
            {
                IsAllWaveCplt = true;
                IsOverDelayChk();



                // 解决幻球还在的bug
                Game1.ClearMagicColl_All();
            }
        }



        private void Draw_4_结界Chk_Complex()
        {
            for (int c = 0; c < _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec.Count; c++)
            {
                // 0 1 2
                Draw_4_结界Chk_Sub(ref w04.w00, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w04.w01, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w04.w02, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);

                // 3 4 5
                Draw_4_结界Chk_Sub(ref w04.w10, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w04.w11, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w04.w12, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);

                // 6 7 8
                Draw_4_结界Chk_Sub(ref w04.w20, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w04.w21, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w04.w22, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
            }
        }


        private void Draw_4_结界Chk_Sub(ref _06_Eny._3C.G4.左3向右甩右3向左甩.EN _en, Rectangle _rec)
        {
            if (_en == null) return;
        }

    }
}
