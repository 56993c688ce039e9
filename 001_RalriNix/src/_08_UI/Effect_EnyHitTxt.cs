/*
 * Shows hit score text on a two-leg path with a pulsing scale, keeping each entry's data in
 * parallel lists that share one index. Draw, run each frame during play, draws the text at the
 * first unfinished leg and moves that leg at Cfg.EnyHitSpd1, then Cfg.EnyHitSpd2. Once both legs
 * end, it waits on the entry's timer before removing the entry. Init clears every list, and Draw
 * also calls it after any exception.
 */
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;

namespace RalriNix._08_UI
{
    /// <summary>
    /// 《击破敌人时的敌人的分数》
    /// 用于敌人赤红打击的分数显示。2段。
    /// </summary>
    public class Effect_EnyHitTxt
    {
        /// <summary>
        /// Leg lists; entry i here must match entry i of every other list.
        /// </summary>
        public List<PtpOneTime> ptp1 = new List<PtpOneTime>();
        public List<PtpOneTime> ptp2 = new List<PtpOneTime>();

        List<int> baseScore = new List<int>();
        List<string> str = new List<string>();
        List<int> hit = new List<int>();
        List<float> scale = new List<float>();
        List<OTT> ott1 = new List<OTT>();
        List<float> scalePrm2 = new List<float>();
        List<int> scalePrmIncreaseStatus = new List<int>();
        const float scalePrmIncreasePrm = 20f;
        const float scalePrmMax = 2f;
        const float scalePrmMin = 1f;

        Vector2 scalePrm3 = new Vector2(0.7f, 1f);

        #region Ctor
        /// <summary>
        /// 打击分数文字，2个坐标段。
        /// </summary>
        public Effect_EnyHitTxt() { }
        #endregion
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            ptp1.Clear();
            ptp2.Clear();
            baseScore.Clear();
            str.Clear();
            hit.Clear();
            scale.Clear();

            ott1.Clear();
            scalePrm2.Clear();
            scalePrmIncreaseStatus.Clear();
        }
        /// <summary>
        /// 绘制
        /// </summary>
        public void Draw()
        {
            if (!Cfg.IsOnPlay) return;
            try
            {
                for (int i = 0; i < ptp1.Count; i++)
                {
                    //现实文字。
                    if (!ptp1[i].IsOver) Draw_Txt(i, ptp1[i].RealPos);
                    else if (!ptp2[i].IsOver) Draw_Txt(i, ptp2[i].RealPos);
                    //文字跳动。
                    if (scalePrmIncreaseStatus[i] == 0)
                    {
                        // Grows by (Cfg.ItvPlus / Res.W) * 20 per call until the pulse is at least
                        // 2, then shrinks at the same rate while above 1 and holds there.
                        if (scalePrm2[i] < scalePrmMax)
                        {
                            scalePrm2[i] += (Cfg.ItvPlus / Res.W) * scalePrmIncreasePrm;
                        }
                        else
                        {
                            scalePrmIncreaseStatus[i] = 1;
                        }
                    }
                    else if (scalePrmIncreaseStatus[i] == 1)
                    {
                        if (scalePrm2[i] > scalePrmMin)
                        {
                            scalePrm2[i] -= (Cfg.ItvPlus / Res.W) * scalePrmIncreasePrm;
                        }
                    }
                    //文字轨迹。
                    if (!ptp1[i].IsOver && !ptp2[i].IsOver) ptp1[i].Update_Q(Cfg.EnyHitSpd1 * Res.V2);
                    else if (ptp1[i].IsOver && !ptp2[i].IsOver) ptp2[i].Update_Q(Cfg.EnyHitSpd2 * Res.V2);
                    else if (ptp1[i].IsOver && ptp2[i].IsOver && ott1[i].Update(Cfg.ItvPlus)) Draw_RemoveAt(i);
                }
            }catch (Exception){
                // Any exception clears all entries rather than reaching the caller.
                Init();
            }
        }
        /// <summary>
        /// 绘制文字。
        /// </summary>
        /// <param name="i">数组</param>
        /// <param name="_p">P</param>
        void Draw_Txt(int i, Vector2 _p)
        {
            // A black copy is drawn first, then the colored copy shifted by Res.PTxtAdj, so the
            // black copy shows as a shadow.
            Game1.Ctt.c.DrawT(Game1.sbScore, str[i], _p, Color.Black, Res.V2 * scale[i] * scalePrm2[i]*scalePrm3);
            Game1.Ctt.c.DrawT(Game1.sbScore, str[i], _p + Res.PTxtAdj, Cfg.cScore, Res.V2 * scale[i] * scalePrm2[i] * scalePrm3);
        }
        /// <summary>
        /// 删除
        /// </summary>
        void Draw_RemoveAt(int i)
        {
            // Removes index i from all nine lists so they stay aligned.
            ptp1.RemoveAt(i);
            ptp2.RemoveAt(i);
            baseScore.RemoveAt(i);
            str.RemoveAt(i);
            hit.RemoveAt(i);
            scale.RemoveAt(i);
            ott1.RemoveAt(i);
            scalePrm2.RemoveAt(i);
            scalePrmIncreaseStatus.RemoveAt(i);
        }
    }
}
