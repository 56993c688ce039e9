/*
 * Chains three waves for the 1N set and reports when all are cleared. Each Draw also passes the
 * first enemy of w00 to _0_upgrade_CoverFire. Init resets the base state, waves and timers, and it
 * must run before Draw. Draw copies isCplt1 into listWaveED, always draws w00, and starts each
 * next wave after its predecessor's IsLastBegin is true and its OTT reports true. Once all three
 * waves are complete, IsAllWaveCplt is raised and IsOverDelayChk is called.
 */
using AldeRen;
using RalriNix._10_Play.G3.Wave.Wave_1N;

namespace RalriNix._10_Play.G3.Wave._06
{
    /// <summary>
    /// 波動全滅条件 : 敵機全滅
    /// 波動防衛条件 : 自機耐久 > 0
    /// </summary>
    public class Eny06_1N : WaveEnyBase
    {
        #region var

        private Wave_1N._1Eny1.W18 w00 = new Wave_1N._1Eny1.W18(Hp.G3_070, Spd.E0800, 0.14f, Score.S00500);
        private OTT ott00 = new OTT(0.8f);
        private Wave_1N._1Eny1.W19 w01 = new Wave_1N._1Eny1.W19(Hp.G3_080, Spd.E0800, 0.14f, Score.S00500);
        private OTT ott01 = new OTT(0.8f);
        private Wave_1N._1Eny1.W20 w02 = new Wave_1N._1Eny1.W20(Hp.G3_080, Spd.E0800, 0.04f, Score.S00500);
        private OTT ott02 = new OTT(0.8f);

        #endregion

        #region constructor

        public Eny06_1N()
            : base()
        {
            // 波動の数を指定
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
            // Init1 は Init2(自機描画) より先に実行されるのでここのコンストラクタで this.basex.ctrl.init.path.RealPos を展開すると null になります。
            this.w00.Init(); this.ott00.Init();
            this.w01.Init(); this.ott01.Init();
            this.w02.Init(); this.ott02.Init();
        }

        public void Draw()
        {
            if (base.IsOverDelay == true)
                return;

            // w00.w0.w0 may be null, so the call is skipped in that case. Otherwise its IsHp0 flag
            // and RealPos are passed on every frame before the waves are drawn.
            if (this.w00.w0.w0 != null) base._0_upgrade_CoverFire(this.w00.w0.w0.IsHp0, this.w00.w0.w0.ctrl.init.path.RealPos);

            listWaveED[0] = this.w00.isCplt1;
            listWaveED[1] = this.w01.isCplt1;
            listWaveED[2] = this.w02.isCplt1;

            #region Wv18

            this.w00.Draw();
            // The else binds to the inner if, so a pending ott00 returns before w01, w02 and the
            // completion test.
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

            if (this.w00.isCplt1 == true && this.w01.isCplt1 == true && this.w02.isCplt1 == true)
            {
                base.IsAllWaveCplt = true;
                base.IsOverDelayChk();
            }
            #endregion
        }
    }
}
