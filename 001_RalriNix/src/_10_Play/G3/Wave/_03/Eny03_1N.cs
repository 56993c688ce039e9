/*
 * Runs three enemy waves in a chain, one Draw call per frame. w09 is drawn on every call. w10
 * follows after w09 reports IsLastBegin and ott09.Update returns true, and w11 after w10 reports
 * IsLastBegin and ott10.Update returns true. A red caution arrow, ca11, accompanies w11.
 * Completion flags are mirrored into listWaveED on each call, and IsAllWaveCplt and IsOverDelayChk
 * follow once all three are set.
 */
using RalriNix._00_Hlp;
using Microsoft.Xna.Framework;
using RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1;
using AldeRen;
using ContentSys;
using RalriNix._10_Play.G3.Wave;

namespace RalriNix._10_Play.G3.Wave._03
{
    //2022-11-4
    public class Eny03_1N : WaveEnyBase
    {
        W09 w09 = new W09(Hp.G3_690, Spd.E0450, 0.15f, Score.S00200);
        OTT ott09 = new OTT(0.80f);

        W10 w10 = new W10(Hp.G3_050, Spd.E0800, 0.25f, Score.S00200);
        OTT ott10 = new OTT(0.80f);

        W11 w11 = new W11(Hp.G3_690, Spd.E0650, 0.15f, Score.S00200);
        OTT ott11 = new OTT(0.80f);
        OTT ott11RedArrow = new OTT(1.00f);
        CautionArrowV2 ca11 = new CautionArrowV2();

        public Eny03_1N()
        {
            WaveCount = 3;
        }
        public void Init()
        {
            BaseInit();

            Init_Wave();
        }
        private void Init_Wave()
        {
            w09.Init();
            ott09.Init();

            w10.Init();
            ott10.Init();

            w11.Init();
            ott11.Init();
            ott11RedArrow.Init();
            ca11.Init();
        }

        public void Draw()
        {
            if (IsOverDelay) return;
            // Here the cover-fire hook reads the enemy at w09.w0.w0 rather than a list slot, and a
            // null enemy skips it for that frame.
            if (w09.w0.w0 != null)//2022-12-1
                _0_upgrade_CoverFire(w09.w0.w0.IsHp0, w09.w0.w0.ctrl.init.path.RealPos);

            listWaveED[0] = w09.isCplt1;
            listWaveED[1] = w10.isCplt1;
            listWaveED[2] = w11.isCplt1;

            w09.Draw();

            if (w09.IsLastBegin)
                if (ott09.Update(Cfg.ItvPlus)) w10.Draw(); else return;

            if (w10.IsLastBegin)
            {
                if (ott10.Update(Cfg.ItvPlus))
                {
                    // ott11RedArrow is only advanced on frames where w11 is drawn, so ca11 follows
                    // the start of w11 rather than the end of w10.
                    if (ott11RedArrow.Update(Cfg.ItvPlus)) ca11.DrawG3R_Down();
                    w11.Draw(); 
                }
                else return;
            }

            if (w09.isCplt1 && w10.isCplt1 && w11.isCplt1)
            {
                IsAllWaveCplt = true;

                IsOverDelayChk();
            }
        }
    }
}
