/*
 * Runs five waves in a chain for the 2H set, every link separated by an OTT built from prm1. Init
 * resets the base state and every wave and timer, and it must come before Draw. Draw always draws
 * w00. Each following wave starts only after its predecessor's IsLastBegin is true and that
 * predecessor's timer reports true. While a timer is still pending, Draw returns early, so later
 * waves and the completion test wait. Once all five isCplt1 flags are true, IsAllWaveCplt is
 * raised and IsOverDelayChk is called, and IsOverDelay stops further work.
 */
using AldeRen;
using RalriNix._10_Play.G3.Wave.Wave_2H;

namespace RalriNix._10_Play.G3.Wave._04
{
    /// <summary>
    /// 波動全滅条件 : 敵機全滅
    /// 波動防衛条件 : 自機耐久 > 0
    /// </summary>
    public class Eny04_2H : WaveEnyBase
    {
        #region const

        /// <summary>
        /// 0.8f + 0.25f gives 1.05f, the value passed to every OTT below.
        /// </summary>
        private const float prm1 = 0.8f + 0.25f;
        private const float prm2 = 0.8f;

        #endregion

        #region var

        private Wave_2H._1Eny1.W12_0 w00 = new Wave_2H._1Eny1.W12_0(Hp.G3_690, Spd.E0650, 0.05f, Score.S00500);
        private OTT ott00 = new OTT(prm1);

        private Wave_2H._1Eny1.W12_1 w01 = new Wave_2H._1Eny1.W12_1(Hp.G3_690, Spd.E0650, 0.05f, Score.S00500);
        private OTT ott01 = new OTT(prm1);

        private Wave_2H._1Eny1.W12_2 w02 = new Wave_2H._1Eny1.W12_2(Hp.G3_690, Spd.E0650, 0.05f, Score.S00500);
        private OTT ott02 = new OTT(prm1);

        private Wave_2H._1Eny1.W12_3 w03 = new Wave_2H._1Eny1.W12_3(Hp.G3_690, Spd.E0650, 0.05f, Score.S00500);
        private OTT ott03 = new OTT(prm1);
        
        private Wave_2H._1Eny1.W12_4 w04 = new Wave_2H._1Eny1.W12_4(Hp.G3_690, Spd.E0650, 0.05f, Score.S00500);
        private OTT ott04 = new OTT(prm1);

        #endregion

        #region constructor

        public Eny04_2H()
            : base()
        {
            // 波動の数を指定
            this.WaveCount = 5;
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
            this.w04.Init(); this.ott04.Init();
        }
        
        public void Draw()
        {
            if (base.IsOverDelay == true)
                return;

            // These flags are read before any Draw call this frame, so listWaveED holds the state
            // left by the previous frame.
            listWaveED[0] = this.w00.isCplt1;
            listWaveED[1] = this.w01.isCplt1;
            listWaveED[2] = this.w02.isCplt1;
            listWaveED[3] = this.w03.isCplt1;
            listWaveED[4] = this.w04.isCplt1;

            #region Wv1

            this.w00.Draw();
            // The else belongs to the inner if. If w00 has reached IsLastBegin but ott00 is not
            // yet true, the method returns here. The same pattern repeats for each later link.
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

            if (this.w02.IsLastBegin == true)
                if (this.ott02.Update(Cfg.ItvPlus) == true) this.w03.Draw();
                else return;
            #endregion

            #region Wv4

            if (this.w03.IsLastBegin == true)
                if (this.ott03.Update(Cfg.ItvPlus) == true) this.w04.Draw();
                else return;
            #endregion

            #region Wv4

            // All five flags are required because the earlier waves are still drawn every frame
            // after their successors begin.
            if (this.w00.isCplt1 == true && this.w01.isCplt1 == true && this.w02.isCplt1 == true && this.w03.isCplt1 == true && this.w04.isCplt1 == true)
            {
                base.IsAllWaveCplt = true;
                base.IsOverDelayChk();
            }
            #endregion
        }
    }
}
