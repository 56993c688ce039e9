/*
 * Sequences three waves, w24, w25 and w26. After the previous wave's IsLastBegin turns true, a
 * delay timer is updated each frame, and once it reports done the next wave is drawn. listWaveED
 * receives each wave's isCplt1 every frame. When all three are complete, IsAllWaveCplt is set and
 * IsOverDelayChk is called, and IsOverDelay then ends all drawing.
 */
using RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1;
using AldeRen;

namespace RalriNix._10_Play.G3.Wave._08
{
    /// <summary>
    /// 波数.
    /// </summary>
    public class Eny08_2H : WaveEnyBase
    {
        #region 波
        W24 w24 = new W24(Hp.G3_055, Spd.E0350, 0.22f, Score.S00500);
        /// <summary>
        /// Updated only from the frame where w24.IsLastBegin first reads true.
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
        public Eny08_2H()
        {
            // Equal to the number of listWaveED entries filled in Draw.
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
            // Copied before the waves draw, so these values lag one frame behind.
            listWaveED[0] = w24.isCplt1;
            listWaveED[1] = w25.isCplt1;
            listWaveED[2] = w26.isCplt1;

            //第一个波.
            w24.Draw();
            // Because the else binds to the inner if, the method returns only while the timer is
            // running. When IsLastBegin is false, execution moves on to the w25 check.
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
                // Once all three waves report isCplt1, this branch runs on every frame until
                // IsOverDelay ends Draw.
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }
        }
    }
}
