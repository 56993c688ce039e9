/*
 * Plays one enemy wave as a chain of thirteen sub-waves that Draw moves forward on each call. A
 * sub-wave is drawn only once the one before it reports isCplt1, and the call returns at the first
 * one still running, so later ones stay idle. Two caution-arrow pairs, each gated by its own OTT,
 * run ahead of the spawning groups w00 and w02. Each call also copies every sub-wave's isCplt1
 * into listWaveED and runs w04's EN slots through the Magic_Coll rectangle check. Init resets all
 * of this for a fresh run.
 */
using RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩;

using BW01_10_G4W1N1_W00_11 = RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2.W00_11;
using BW01_10_G4W1N1_W00 = RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2.W00;
using BW01_10_G4W1N1_W00_01 = RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2.W00_01;
using BW01_10_G4W1N1_W00_12 = RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2.W00_12;
using BW01_10_G4W1N1_W00_02 = RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2.W00_02;
using BW01_10_G4W1N1_W01 = RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2.W01;
using BW01_10_G4W1N1_W02 = RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2.W02;
using BW01_10_G4W1N1_W03 = RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2.W03;

using BW01_10_G2W3Boss1_S07 = RalriNix._10_Play.G2.Wave._03_Boss1.Boss1_Eny_02_01;

using Spd = AldeRen.Spd;
using Hp = AldeRen.Hp;
using Score = AldeRen.Score;
using Res = AldeRen.Res;

namespace RalriNix._10_Play.G4.Wave._06_Eny2
{
    public class Eny2_1N : WaveEnyBase
    {
        public Eny2_1N()
        {
            // Thirteen matches the sub-waves w00–w07 and w40–w44, whose flags Draw writes to
            // listWaveED indexes 0 through 12; change both together when a sub-wave is added or
            // removed.
            WaveCount = 13;
        }

        #region --Field Method--

        private float fTime;
        /// <summary>
        /// nextDelay1 is the last constructor argument of the spawning groups w00 and w02, and
        /// nextDelay0 that of their follow-ups w01 and w03.
        /// </summary>
        private const float nextDelay0 = 0.2f;
        private const float nextDelay1 = 2.6f;

        public BW01_10_G4W1N1_W00_11 w00 = new BW01_10_G4W1N1_W00_11(Hp.G1_青蛙红, Spd.E0270, 0,
            Score.S00500, Cfg.R_Begin_G4 * Res.W, Cfg.R_End_G4 * Res.W, nextDelay1);

        public BW01_10_G4W1N1_W00_01 w01 = new BW01_10_G4W1N1_W00_01(nextDelay0);

        public BW01_10_G4W1N1_W00_12 w02 = new BW01_10_G4W1N1_W00_12(Hp.G1_青蛙红, Spd.E0270, 0,
            Score.S00500, Cfg.R_Begin_G4 * Res.W, Cfg.R_End_G4 * Res.W, nextDelay1);

        public BW01_10_G4W1N1_W00_02 w03 = new BW01_10_G4W1N1_W00_02(nextDelay0);

        public BW01_10_G4W1N1_W00 w04 = new BW01_10_G4W1N1_W00(Score.S00500);

        public BW01_10_G4W1N1_W01 w05 = new BW01_10_G4W1N1_W01(Score.S00500);

        public BW01_10_G4W1N1_W02 w06 = new BW01_10_G4W1N1_W02(Score.S00500);

        public BW01_10_G4W1N1_W03 w07 = new BW01_10_G4W1N1_W03(Score.S00500);

        /// <summary>
        /// The five Boss1_Eny_02_01 instances differ only in (Res.WMin + offset) * Res.W, with
        /// offsets 40, 100, 200, 70 and 300 in run order. With Res.W = 2, w41 gets (Res.WMin + 100)
        /// * 2. The offsets are not sorted, so for a positive Res.W, w43's value falls between
        /// those of w40 and w41.
        /// </summary>
        private BW01_10_G2W3Boss1_S07 w40 = new BW01_10_G2W3Boss1_S07((Res.WMin + 40f) * Res.W);

        private BW01_10_G2W3Boss1_S07 w41 = new BW01_10_G2W3Boss1_S07((Res.WMin + 100f) * Res.W);

        private BW01_10_G2W3Boss1_S07 w42 = new BW01_10_G2W3Boss1_S07((Res.WMin + 200f) * Res.W);

        private BW01_10_G2W3Boss1_S07 w43 = new BW01_10_G2W3Boss1_S07((Res.WMin + 70f) * Res.W);

        private BW01_10_G2W3Boss1_S07 w44 = new BW01_10_G2W3Boss1_S07((Res.WMin + 300f) * Res.W);



        /// <summary>
        /// Each caution-arrow helper is paired with an OTT built with 0.5f. The paired sub-wave is
        /// drawn only on calls where that OTT's Update returns true.
        /// </summary>
        private _00_Hlp.CautionArrowV2 ca01 = new _00_Hlp.CautionArrowV2();
        private AldeRen.OTT ottCa01 = new AldeRen.OTT(0.5f);
        private _00_Hlp.CautionArrowV2 ca02 = new _00_Hlp.CautionArrowV2();
        private AldeRen.OTT ottCa02 = new AldeRen.OTT(0.5f);



        public void Init()
        {
            BaseInit();
            #region --Field Method--
            fTime = 0;

            ottCa01.Init();
            ca01.Init();
            ottCa02.Init();
            ca02.Init();


            w00.Init();
            w01.Init();
            w02.Init();
            w03.Init();
            w04.Init();
            w05.Init();
            w06.Init();
            w07.Init();

            w40.Init();
            w41.Init();
            w42.Init();
            w43.Init();
            w44.Init();
            #endregion
        }

        public void Draw()
        {
            if (IsOverDelay) return;

            // w04.w00 is an EN slot that may be null, so its IsHp0 and path RealPos are read only
            // when it holds an enemy.
            if (w04.w00 != null)
                _0_upgrade_CoverFire(w04.w00.IsHp0, w04.w00.ctrl.init.path.RealPos);

            #region --Field Method--
            fTime += Cfg.ItvPlus / Res.W;

            // The flags are copied before any sub-wave draws in this call, so listWaveED shows
            // completion as it stood when the previous call ended.
            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;
            listWaveED[3] = w03.isCplt1;
            listWaveED[4] = w04.isCplt1;
            listWaveED[5] = w05.isCplt1;
            listWaveED[6] = w06.isCplt1;
            listWaveED[7] = w07.isCplt1;
            listWaveED[8] = w40.isCplt1;
            listWaveED[9] = w41.isCplt1;
            listWaveED[10] = w42.isCplt1;
            listWaveED[11] = w43.isCplt1;
            listWaveED[12] = w44.isCplt1;

            // The Magic_Coll.Rec rectangles are read here, before the Game1.ClearMagicColl_All
            // call that follows.
            Draw_4_结界Chk_Complex();
            Game1.ClearMagicColl_All();

            // The ca01 arrows are drawn on every call that reaches this point, even after w00 has
            // finished.
            ca01.DrawG3L_Down();
            ca01.DrawG3R_Down();
            if (ottCa01.Update(Cfg.ItvPlus)) w00.Draw();
            // Each later stage draws only after the previous stage's isCplt1 is true. The else
            // return stops the call at the first unfinished stage, which also skips the completion
            // check at the end.
            if (w00.isCplt1) w01.Draw(); else return;
            if (w01.isCplt1)
            {
                ca02.DrawG3L_Down();
                ca02.DrawG3R_Down();
                if (ottCa02.Update(Cfg.ItvPlus)) w02.Draw();
            }
            else return;
            if (w02.isCplt1) w03.Draw(); else return;
            if (w03.isCplt1) w04.Draw(); else return;
            if (w04.isCplt1) w05.Draw(); else return;
            if (w05.isCplt1) w06.Draw(); else return;
            if (w06.isCplt1) w07.Draw(); else return;
            if (w07.isCplt1) w40.Draw(); else return;
            if (w40.isCplt1) w41.Draw(); else return;
            if (w41.isCplt1) w42.Draw(); else return;
            if (w42.isCplt1) w43.Draw(); else return;
            if (w43.isCplt1) w44.Draw(); else return;

            // Getting this far already requires w00 through w43 to be complete, so in effect this
            // waits for w44. After that the wave marks itself done, then IsOverDelayChk and
            // another ClearMagicColl_All run.
            if (w40.isCplt1 && w41.isCplt1 && w42.isCplt1
                && w43.isCplt1 && w44.isCplt1)
            {
                IsAllWaveCplt = true; IsOverDelayChk(); Game1.ClearMagicColl_All();
            }
            #endregion
        }

        /// <summary>
        /// 结界 & 检查
        /// </summary>
        private void Draw_4_结界Chk_Complex()
        {

            // For each rectangle, all nine EN slots of w04 (w00–w02, w10–w12 and w20–w22) are
            // checked. With three rectangles, that makes 27 calls per Draw.
            for (int c = 0; c < _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec.Count; c++)
            {
                Draw_4_结界Chk_Sub(ref w04.w00, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w04.w01, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w04.w02, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);

                Draw_4_结界Chk_Sub(ref w04.w10, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w04.w11, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w04.w12, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);

                Draw_4_结界Chk_Sub(ref w04.w20, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w04.w21, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w04.w22, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
            }
        }

        /// <summary>
        /// 结界检查
        /// </summary>
        /// <param name="_en">_en</param>
        /// <param name="_rec">result.rec</param>
        private void Draw_4_结界Chk_Sub(ref EN _en, Microsoft.Xna.Framework.Rectangle _rec)
        {
            // The slot is passed by ref, so the callee works on w04's own field. An empty slot
            // ends the call at once.
            if (_en == null)
            {
                return;
            }


        }

        #endregion
    }
}
