/*
 * Chains five Wave_3L waves for the 3L set, each start gated by the previous wave's IsLastBegin
 * and a gap timer. The first enemy of w00 is also passed to _0_upgrade_CoverFire every frame. Init
 * resets the base state, waves and timers and must run before Draw. Draw always draws w00 and
 * returns early while any reached gap is still pending. When every wave reports isCplt1, it raises
 * IsAllWaveCplt and calls IsOverDelayChk.
 */
using AldeRen;
using RalriNix._10_Play.G3.Wave.Wave_3L;

namespace RalriNix._10_Play.G3.Wave._06
{
    /// <summary>
    /// 波動全滅条件 : 敵機全滅
    /// 波動防衛条件 : 自機耐久 > 0
    /// </summary>
    public class Eny06_3L : WaveEnyBase
    {
        #region var

        /// <summary>
        /// w00 and w01 are separate W18 instances built with identical arguments.
        /// </summary>
        private Wave_3L._1Eny1.W18 w00 = new Wave_3L._1Eny1.W18(Hp.G3_070, Spd.E0800, 0.14f, Score.S00500);
        /// <summary>
        /// The gaps used in Draw are 0.2f before w01, 0.8f before w02, 0.1f before w03 and 0.1f
        /// before w04.
        /// </summary>
        private OTT ott00 = new OTT(0.2f);
        private Wave_3L._1Eny1.W18 w01 = new Wave_3L._1Eny1.W18(Hp.G3_070, Spd.E0800, 0.14f, Score.S00500);
        private OTT ott01 = new OTT(0.8f);
        private Wave_3L._1Eny1.W19 w02 = new Wave_3L._1Eny1.W19(Hp.G3_080, Spd.E0800, 0.14f, Score.S00500);
        private OTT ott02 = new OTT(0.1f);
        private Wave_3L._1Eny1.W20 w03 = new Wave_3L._1Eny1.W20(Hp.G3_080, Spd.E0800, 0.04f, Score.S00500);
        private OTT ott03 = new OTT(0.1f);
        private Wave_3L._1Eny1.W19 w04 = new Wave_3L._1Eny1.W19(Hp.G3_080, Spd.E0800, 0.14f, Score.S00500);
        private OTT ott04 = new OTT(0.8f);

        #endregion

        #region constructor

        public Eny06_3L()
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
            // Init1 は Init2(自機描画) より先に実行されるのでここのコンストラクタで this.basex.ctrl.init.path.RealPos を展開すると null になります。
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

            // The null check avoids dereferencing w00.w0.w0 when it has not been created. When
            // present, its IsHp0 and RealPos are handed over each frame.
            if (this.w00.w0.w0 != null) base._0_upgrade_CoverFire(this.w00.w0.w0.IsHp0, this.w00.w0.w0.ctrl.init.path.RealPos);

            listWaveED[0] = this.w00.isCplt1;
            listWaveED[1] = this.w01.isCplt1;
            listWaveED[2] = this.w02.isCplt1;
            listWaveED[3] = this.w03.isCplt1;
            listWaveED[4] = this.w04.isCplt1;

            #region Wv18

            this.w00.Draw();
            // The else pairs with the ott00 test, so a pending gap returns before the later waves
            // and the completion check.
            if (this.w00.IsLastBegin == true)
                if (this.ott00.Update(Cfg.ItvPlus) == true) this.w01.Draw();
                else return;
            #endregion

            #region Wv19

            if (this.w01.IsLastBegin == true)
                if (this.ott01.Update(Cfg.ItvPlus) == true) this.w02.Draw();
                else return;
            #endregion

            #region Wv20

            if (this.w02.IsLastBegin == true)
                if (this.ott02.Update(Cfg.ItvPlus) == true) this.w03.Draw();
                else return;
            #endregion

            #region Wv18_2

            if (this.w03.IsLastBegin == true)
                if (this.ott03.Update(Cfg.ItvPlus) == true) this.w04.Draw();
                else return;
            #endregion

            #region Wv18_3

            // Requires every wave's flag, since earlier waves keep being drawn after their
            // successors start.
            if (this.w00.isCplt1 == true && this.w01.isCplt1 == true && this.w02.isCplt1 == true && this.w03.isCplt1 == true && this.w04.isCplt1 == true)
            {
                base.IsAllWaveCplt = true;
                base.IsOverDelayChk();
            }
            #endregion
        }
    }
}
