/*
 * Chains four Wave_3L W21 waves for the 3L set, each started after the previous wave's IsLastBegin
 * and a 0.4f OTT. Init resets the base state, waves and timers and must run first. Draw records
 * isCplt1 into listWaveED, always draws w00, and returns early while a reached gap is still
 * pending. Once all four waves report complete, IsAllWaveCplt is raised and IsOverDelayChk is
 * called.
 */
using AldeRen;
using RalriNix._10_Play.G3.Wave.Wave_3L;

namespace RalriNix._10_Play.G3.Wave._07
{
    /// <summary>
    /// 波動全滅条件 : 敵機全滅
    /// 波動防衛条件 : 自機耐久 > 0
    /// </summary>
    public class Eny07_3L : WaveEnyBase
    {
        #region var

        /// <summary>
        /// Each wave is its own W21 instance, so its completion and IsLastBegin state are tracked
        /// separately.
        /// </summary>
        private Wave_3L._1Eny1.W21 w00 = new Wave_3L._1Eny1.W21(Hp.G3_080, Spd.E0270, 0.22f, Score.S00500);
        private OTT ott00 = new OTT(0.4f);

        private Wave_3L._1Eny1.W21 w01 = new Wave_3L._1Eny1.W21(Hp.G3_080, Spd.E0270, 0.22f, Score.S00500);
        private OTT ott01 = new OTT(0.4f);

        private Wave_3L._1Eny1.W21 w02 = new Wave_3L._1Eny1.W21(Hp.G3_080, Spd.E0270, 0.22f, Score.S00500);
        private OTT ott02 = new OTT(0.4f);

        private Wave_3L._1Eny1.W21 w03 = new Wave_3L._1Eny1.W21(Hp.G3_080, Spd.E0270, 0.22f, Score.S00500);
        private OTT ott03 = new OTT(0.4f);
        #endregion

        #region constructor

        public Eny07_3L()
            : base()
        {
            this.WaveCount = 4;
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
            this.w03.Init(); this.ott03.Init();
        }

        public void Draw()
        {
            if (base.IsOverDelay == true)
                return;

            listWaveED[0] = this.w00.isCplt1;
            listWaveED[1] = this.w01.isCplt1;
            listWaveED[2] = this.w02.isCplt1;
            listWaveED[3] = this.w03.isCplt1;

            #region Wv21

            this.w00.Draw();
            // Since the else binds to the ott00 test, the method ends here while that gap is
            // pending. A false IsLastBegin falls through instead.
            if (this.w00.IsLastBegin == true)
                if (this.ott00.Update(Cfg.ItvPlus) == true) this.w01.Draw();
                else return;
            #endregion

            #region Wv22

            if (this.w01.IsLastBegin == true)
                if (this.ott01.Update(Cfg.ItvPlus) == true) this.w02.Draw();
                else return;
            #endregion

            #region Wv22

            if (this.w02.IsLastBegin == true)
                if (this.ott02.Update(Cfg.ItvPlus) == true) this.w03.Draw();
                else return;
            #endregion

            #region Wv23

            // All four flags must be true, because earlier waves continue to be drawn alongside
            // later ones.
            if (this.w00.isCplt1 == true && this.w01.isCplt1 == true && this.w02.isCplt1 == true && this.w03.isCplt1 == true)
            {
                base.IsAllWaveCplt = true;
                base.IsOverDelayChk();
            }
            #endregion
        }
    }
}
