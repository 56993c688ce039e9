/*
 * Chains waves w24, w25 and w26 for the 3L set and reports when all three are cleared. Init resets
 * the base state, waves and timers before Draw. Draw mirrors isCplt1 into listWaveED, always draws
 * w24, and starts each next wave only after the previous wave's IsLastBegin is true and its timer
 * reports true. When all three are complete, IsAllWaveCplt is set and IsOverDelayChk is called.
 */
using AldeRen;
using RalriNix._10_Play.G3.Wave.Wave_3L;

namespace RalriNix._10_Play.G3.Wave._08
{
    /// <summary>
    /// 波動全滅条件 : 敵機全滅
    /// 波動防衛条件 : 自機耐久 > 0
    /// </summary>
    public class Eny08_3L : WaveEnyBase
    {
        #region var

        private Wave_3L._1Eny1.W24 w24 = new Wave_3L._1Eny1.W24(Hp.G3_055, Spd.E0350, 0.22f, Score.S00500);
        /// <summary>
        /// Each gap is tied to the wave before it. w25 waits for ott24 (1.68f) after w24 reaches
        /// IsLastBegin, and w26 waits for ott25 (1.48f) after w25 does.
        /// </summary>
        private OTT ott24 = new OTT(1.68f);
        private Wave_3L._1Eny1.W25 w25 = new Wave_3L._1Eny1.W25(Hp.G3_055, Spd.E0350, 0.22f, Score.S00500);
        private OTT ott25 = new OTT(1.48f);
        private Wave_3L._1Eny1.W26 w26 = new Wave_3L._1Eny1.W26(Hp.G3_055, Spd.E0350, 0.22f, Score.S00500);
        private OTT ott26 = new OTT(1f);

        #endregion

        #region constructor

        public Eny08_3L()
            : base()
        {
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
            this.w24.Init(); this.ott24.Init();
            this.w25.Init(); this.ott25.Init();
            this.w26.Init(); this.ott26.Init();
        }

        public void Draw()
        {
            if (base.IsOverDelay == true)
                return;

            listWaveED[0] = this.w24.isCplt1;
            listWaveED[1] = this.w25.isCplt1;
            listWaveED[2] = this.w26.isCplt1;

            #region Wv24

            this.w24.Draw();
            // The else belongs to the inner if, so while ott24 is pending the method returns
            // before w25, w26 and the completion check.
            if (this.w24.IsLastBegin == true)
                if (this.ott24.Update(Cfg.ItvPlus) == true) this.w25.Draw();
                else return;
            #endregion

            #region Wv25

            if (this.w25.IsLastBegin == true)
                if (this.ott25.Update(Cfg.ItvPlus) == true) this.w26.Draw();
                else return;
            #endregion

            #region Wv26

            if (this.w24.isCplt1 == true && this.w25.isCplt1 == true && this.w26.isCplt1 == true)
            {
                base.IsAllWaveCplt = true;
                base.IsOverDelayChk();
            }
            #endregion
        }
    }
}
