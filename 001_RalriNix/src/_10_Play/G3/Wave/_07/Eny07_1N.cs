/*
 * Runs a single wave, w21, for the 1N set and signals when it is cleared. Init resets the base
 * state, the wave and its timer. Each Draw records w21's isCplt1 in listWaveED, draws the wave,
 * and raises IsAllWaveCplt and calls IsOverDelayChk once it is complete.
 */
using AldeRen;
using RalriNix._10_Play.G3.Wave.Wave_1N;

namespace RalriNix._10_Play.G3.Wave._07
{
    /// <summary>
    /// 波動全滅条件 : 敵機全滅
    /// 波動防衛条件 : 自機耐久 > 0
    /// </summary>
    public class Eny07_1N : WaveEnyBase
    {
        #region var

        private Wave_1N._1Eny1.W21 w21 = new Wave_1N._1Eny1.W21(Hp.G3_080, Spd.E0270, 0.22f, Score.S00500);
        private OTT ott21 = new OTT(0.4f);

        #endregion

        #region constructor

        public Eny07_1N()
            : base()
        {
            this.WaveCount = 1;
        }

        #endregion

        public void Init()
        {
            base.BaseInit();
            Init_Wave();
        }

        private void Init_Wave()
        {
            this.w21.Init(); this.ott21.Init();
        }

        public void Draw()
        {
            if (base.IsOverDelay == true)
                return;

            listWaveED[0] = this.w21.isCplt1;

            #region Wv21

            this.w21.Draw();
            // With no follow-on wave, the result of ott21.Update selects nothing and there is no
            // early return, so the completion check runs every frame.
            if (this.w21.IsLastBegin == true)
                if (this.ott21.Update(Cfg.ItvPlus) == true) { }
            #endregion

            #region Wv23

            if (this.w21.isCplt1 == true)
            {
                base.IsAllWaveCplt = true;
                base.IsOverDelayChk();
            }
            #endregion
        }
    }
}
