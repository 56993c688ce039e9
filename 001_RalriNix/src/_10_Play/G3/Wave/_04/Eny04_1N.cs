/*
 * Runs three enemy waves one after another for the 1N set and reports when all of them are
 * cleared. Init must run before Draw so that the base state, each wave and each gap timer start
 * fresh. Each Draw copies the waves' isCplt1 flags into listWaveED and always draws w00. Each
 * later wave is drawn only once the previous wave's IsLastBegin is true and its OTT reports true.
 * When all three are complete, it raises IsAllWaveCplt and calls IsOverDelayChk.
 */
using AldeRen;
using RalriNix._10_Play.G3.Wave.Wave_1N;

namespace RalriNix._10_Play.G3.Wave._04
{
    /// <summary>
    /// 波動全滅条件 : 敵機全滅
    /// 波動防衛条件 : 自機耐久 > 0
    /// </summary>
    public class Eny04_1N : WaveEnyBase
    {
        #region var

        private Wave_1N._1Eny1.W12 w00 = new Wave_1N._1Eny1.W12(Hp.G3_690, Spd.E0650, 0.05f, Score.S00500);
        private OTT ott00 = new OTT(0.8f);

        private Wave_1N._1Eny1.W13 w01 = new Wave_1N._1Eny1.W13(Hp.G3_690, Spd.E0650, 0.05f, Score.S00500);
        private OTT ott01 = new OTT(0.8f);

        private Wave_1N._1Eny1.W14 w02 = new Wave_1N._1Eny1.W14(Hp.G3_690, Spd.E0650, 0.05f, Score.S00500);
        private OTT ott02 = new OTT(0.8f);
        
        #endregion

        #region constructor

        public Eny04_1N()
            : base()
        {
            // Set to the number of waves declared above, three.
            this.WaveCount = 3;
        }

        #endregion

        public void Init()
        {
            base.BaseInit();
            Init_Wave();
        }

        private void Init_Wave()
        {
            this.w00.Init(); this.ott00.Init();
            this.w01.Init(); this.ott01.Init();
            this.w02.Init(); this.ott02.Init();
        }

        public void Draw()
        {
            if (base.IsOverDelay == true)
                return;

            listWaveED[0] = this.w00.isCplt1;
            listWaveED[1] = this.w01.isCplt1;
            listWaveED[2] = this.w02.isCplt1;

            #region Wv1

            this.w00.Draw();
            // The else pairs with the inner if, so while ott00 has not yet reported true the
            // method returns before w01, w02 and the completion check. If IsLastBegin is false it
            // simply falls through.
            if (this.w00.IsLastBegin == true)
                if (this.ott00.Update(Cfg.ItvPlus) == true) this.w01.Draw();
                else return;
            #endregion

            #region Wv2

            if (this.w01.IsLastBegin == true)
                if (this.ott01.Update(Cfg.ItvPlus) == true) this.w02.Draw();
                else return;
            #endregion

            #region Wv3

            if (this.w00.isCplt1 == true && this.w01.isCplt1 == true && this.w02.isCplt1 == true)
            {
                base.IsAllWaveCplt = true;
                base.IsOverDelayChk();
            }
            #endregion
        }
    }
}
