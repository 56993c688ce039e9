/*
 * Chains three waves, w24, w25 and w26, so that each next wave starts drawing once the previous
 * wave's IsLastBegin is set and a delay timer reports done. Each frame it copies every wave's
 * isCplt1 into listWaveED. When all three are set, it marks IsAllWaveCplt and calls
 * IsOverDelayChk, after which IsOverDelay stops any further drawing.
 */
using RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1;
using AldeRen;

namespace RalriNix._10_Play.G3.Wave._08
{
    /// <summary>
    /// 波数.
    /// </summary>
    public class Eny08_1N : WaveEnyBase
    {
        #region 波
        W24 w24 = new W24(Hp.G3_055, Spd.E0350, 0.22f, Score.S00500);
        /// <summary>
        /// The timer starts counting only after w24.IsLastBegin is true, because Draw calls Update
        /// only from then.
        /// </summary>
        OTT ott24 = new OTT(1.68f);
        W25 w25 = new W25(Hp.G3_055, Spd.E0350, 0.22f, Score.S00500);
        OTT ott25 = new OTT(1.48f);
        W26 w26 = new W26(Hp.G3_055, Spd.E0350, 0.22f, Score.S00500);
        OTT ott26 = new OTT(1.00f);
        #endregion

        /// <summary>
        /// 构造函数.
        /// </summary>
        public Eny08_1N()
        {
            // Matches the three listWaveED entries written in Draw.
            WaveCount = 3;
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        public void Init()
        {
            BaseInit();
            Init_Wave();
        }

        /// <summary>
        /// 各个波的初始化处理.
        /// </summary>
        void Init_Wave()
        {
            w24.Init();
            ott24.Init();
            w25.Init();
            ott25.Init();
            w26.Init();
            ott26.Init();
        }

        /// <summary>
        /// 绘制.
        /// </summary>
        public void Draw()
        {
            if (IsOverDelay) return;
            // Written on every frame, before drawing, so listWaveED reflects the state left by the
            // previous frame.
            listWaveED[0] = w24.isCplt1;
            listWaveED[1] = w25.isCplt1;
            listWaveED[2] = w26.isCplt1;

            //第一个波.
            w24.Draw();
            // The else belongs to the inner if, so the method returns only while the delay is
            // still running. If IsLastBegin is false, control falls through to the next check.
            if (w24.IsLastBegin)
                if (ott24.Update(Cfg.ItvPlus))
                    w25.Draw();
                else return;

            //第二个波.
            if (w25.IsLastBegin)
                if (ott25.Update(Cfg.ItvPlus))
                    w26.Draw();
                else return;

            //全部敌人出现及消失.
            if (w24.isCplt1 && w25.isCplt1 && w26.isCplt1)
            {
                // IsOverDelayChk is called again on every frame after this point, until
                // IsOverDelay stops Draw.
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }
}
