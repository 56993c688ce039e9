/*
 * Runs three enemy waves as a chain, driven by one Draw call per frame. w06 is drawn on every
 * call. w07 is drawn only once w06 reports IsLastBegin and ott06.Update returns true, and w08
 * likewise waits behind w07 and ott07. Each call copies the waves' isCplt1 flags into listWaveED,
 * and when all three are set it raises IsAllWaveCplt and calls IsOverDelayChk.
 */
using RalriNix._00_Hlp;
using Microsoft.Xna.Framework;
using RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1;
using AldeRen;
using ContentSys;
using RalriNix._10_Play.G3.Wave;

namespace RalriNix._10_Play.G3.Wave._02
{
    //2022-11-4
    public class Eny02_1N : WaveEnyBase
    {
        //2022-11-23
        W06 w06 = new W06(Hp.G3_043, Spd.E0200, 0.10f, Score.S00200);
        OTT ott06 = new OTT(1.40f);
        OTT ott06RedArrow = new OTT(1.40f / 1.5f);

        CautionArrowV2 ca06 = new CautionArrowV2();

        W07 w07 = new W07(Hp.G3_690, Spd.E0450, 0.05f, Score.S00200);
        OTT ott07 = new OTT(0.40f);

        W08 w08 = new W08(Hp.G3_690, Spd.E0450, 0.05f, Score.S00200);
        OTT ott08 = new OTT(0.40f);

        public Eny02_1N()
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
            w06.Init();
            ott06.Init();

            w07.Init();
            ott07.Init();

            w08.Init();
            ott08.Init();
        }

        public void Draw()
        {
            if (IsOverDelay) return;
            // Only the first enemy slot of w06 feeds _0_upgrade_CoverFire, and the call is skipped
            // while that slot is null.
            if (w06.w0.listEN[0] != null)//2022-12-1
                _0_upgrade_CoverFire(w06.w0.listEN[0].IsHp0, w06.w0.listEN[0].ctrl.init.path.RealPos);

            listWaveED[0] = w06.isCplt1;
            listWaveED[1] = w07.isCplt1;
            listWaveED[2] = w08.isCplt1;

            w06.Draw();
            // The return skips the later waves and the completion check while the gate is closed,
            // so IsAllWaveCplt cannot be set on such a frame.
            if (w06.IsLastBegin)
                if (ott06.Update(Cfg.ItvPlus)) w07.Draw(); else return;

            if (w07.IsLastBegin)
                if (ott07.Update(Cfg.ItvPlus)) w08.Draw(); else return;

            if (w06.isCplt1 && w07.isCplt1 && w08.isCplt1)
            {
                IsAllWaveCplt = true;

                IsOverDelayChk();
            }
        }
    }
}
