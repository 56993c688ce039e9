/*
 * Runs a boss countdown that advances only inside Draw. Each call adds the frame's seconds to a
 * private accumulator, derives the remaining whole seconds from the total given at construction,
 * and latches completion at zero. It then passes the value to the right-hand menu with a style
 * number, a tick sound and a particle angle. SetBegin sets both the drawing gate and the counting
 * gate that Draw and the timing step check, and SetOver calls the opposite setter on both. Init
 * clears the accumulator, the completion flag and the sound record so the object can be reused.
 */
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace RalriNix._08_UI
{
    /// <summary>
    /// Boss倒计时
    /// 注意：计时与外部完全隔离。若里面有暂停解除的逻辑操作请绑定IsPlayExtAbove方法
    /// </summary>
    public class Boss倒计时
    {
        int tmpI;

        /// <summary>
        /// One flag per second below the flash threshold, indexed by the remaining seconds, so each
        /// tick sound plays once per countdown; Init reallocates it.
        /// </summary>
        bool[] isPlaySE;
        double totalSec_f = 0;//逐渐累加的秒钟。
        int totalSec_i;//取最大整数秒。
        int 总时间;//总时间
        int 白阈值;//白阈值
        int 闪阈值;//闪阈值
        int 实际倒数数值;
        string 实际倒数数值Str;
        bool is倒数完毕;
        public bool IsOver;
        /// <summary>
        /// 是否开始绘制
        /// </summary>
        OTT2 ottIsDraw = new OTT2();
        /// <summary>
        /// 是否开始计时
        /// </summary>
        OTT2 ottIsCount = new OTT2();
        /// <summary>
        /// 开始倒计时
        /// </summary>
        public Boss倒计时(int[] _prm)
        {
            // _prm must hold at least three values: total seconds, the value at or below which
            // style 2 starts, and the flash value at or below which style 3 and the ticks start.
            总时间 = _prm[0];
            白阈值 = _prm[1];
            闪阈值 = _prm[2];
            isPlaySE = new bool[闪阈值];
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            totalSec_f = 0;
            ottIsDraw.Init();
            ottIsCount.Init();
            is倒数完毕 = false;
            isPlaySE = new bool[闪阈值];
            IsOver = false;
        }

        #region 开始计时与停止计时
        /// <summary>
        /// 开始倒计时，现在是由清空mapMonBce时，顺序执行的
        /// </summary>
        public void SetBegin()
        {
            SetBeginDraw();
            SetBeginCount();
        }
        /// <summary>
        /// 停止倒计时，现在是战跳转的时候，调用的
        /// </summary>
        public void SetOver()
        {
            SetOverDraw();
            SetOverCount();
        }
        void SetBeginDraw() { ottIsDraw._1_SetClose(); }
        void SetOverDraw() { ottIsDraw._2_SetOpen(); }
        void SetBeginCount() { ottIsCount._1_SetClose(); }
        void SetOverCount() { ottIsCount._2_SetOpen(); }
        #endregion

        #region 绘制/取秒
        /// <summary>
        /// 绘制倒数
        /// </summary>
        public void Draw()
        {
            // Counting, the completion check and drawing run in this order, so the drawn number
            // and GetIsCountTo0 both reflect this frame's time.
            if (ottIsDraw._1_GetIsClose)
            {
                Draw_计时逻辑();
                Draw_是否倒数完毕();
                Draw_绘制();
            }
        }
        /// <summary>
        /// 获得倒数是否到了0秒。
        /// </summary>
        public bool GetIsCountTo0 { get { return is倒数完毕; } }
        /// <summary>
        /// 获得实际倒计时秒钟。
        /// </summary>
        public int Get实际倒数数值 { get { return 实际倒数数值; } }
        #endregion

        #region 绘制瀑布

        /// <summary>
        /// 计时逻辑
        /// </summary>
        private void Draw_计时逻辑()
        {
            if (is倒数完毕) return;
            // Time accumulates only while the counting gate is set, so the number can stay frozen
            // on screen while drawing continues.
            if (ottIsCount._1_GetIsClose) totalSec_f += Game1.TimeSpan_Sec;
            

            // Convert.ToInt32 rounds to the nearest integer, with halves going to even, instead of
            // truncating. With 总时间 60 and 0.6 s elapsed, the remaining value already reads 59.
            totalSec_i =Convert.ToInt32(totalSec_f);
            实际倒数数值 = 总时间 - totalSec_i;
            // Values under 10 get a leading zero, so 7 shows as "07"; Draw_绘制 parses this string
            // back to an integer.
            if (实际倒数数值 < 10) 实际倒数数值Str = "0" + 实际倒数数值.ToString();
            else 实际倒数数值Str = 实际倒数数值.ToString();
        }
        /// <summary>
        /// 判断是否倒数完毕
        /// </summary>
        private void Draw_是否倒数完毕()
        {
            // Latches completion and clamps to 0; from then on Draw_计时逻辑 returns early, so the
            // accumulator and the display string stop changing.
            if (实际倒数数值 <= 0)
            {
                is倒数完毕 = true;
                实际倒数数值 = 0;
            }
        }

        /// <summary>
        ///  把参数给到绘制层，并打印在屏幕上。
        /// </summary>
        private void Draw_绘制()
        {
            // With thresholds 20 and 10, a value of 25 draws style 1, 15 draws style 2, and 10 or
            // less draws style 3.
            if (实际倒数数值 > 白阈值) Game1.UI.menuR.Draw_BossCountDown(1, 实际倒数数值Str);
            else if (白阈值 >= 实际倒数数值 && 实际倒数数值 > 闪阈值) Game1.UI.menuR.Draw_BossCountDown(2, 实际倒数数值Str);
            else Game1.UI.menuR.Draw_BossCountDown(3, 实际倒数数值Str);
            // The second is read back from the display string. Ticks play for seconds from 闪阈值 - 1
            // down to 1, each once, and never at 0.
            tmpI = int.Parse(实际倒数数值Str);
            if (0 <= tmpI && tmpI < 闪阈值)
                if (!isPlaySE[tmpI])
                    if (tmpI != 0)
                    {
                        isPlaySE[tmpI] = true;
                        Game1.SE.PlaySE_Tick();
                    }
            Draw_粒子圆();
        }
        float ptc_itv;
        float ptc_a1;
        float ptc_a2;
        int ptc_a3;
        /// <summary>
        /// 粒子消失
        /// </summary>
        private void Draw_粒子圆()
        {
            // Maps the remaining seconds onto 0 to 3600. With 总时间 60 the step is 60, so 30 seconds
            // left gives 1800, and a full 60 gives 3600, which is wrapped to 0.
            ptc_itv = 3600f / 总时间;
            ptc_a1 = 总时间 - 实际倒数数值;
            ptc_a2 = ptc_itv * 实际倒数数值;
            ptc_a3 = (int)ptc_a2;
            if (ptc_a3 >= 3600) ptc_a3 = 0;
            Game1.UI.menuR.Draw_BossCountDown_Ptc(ptc_a3);
        }
        #endregion
    }
}
