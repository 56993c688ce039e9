/*
 * Shows floating combo score text. Each AddOne builds a five-leg path from the hit point: up,
 * down, up, down, then level, with each leg shorter than the last. It formats the text through Cfg
 * and picks a size that grows with the combo count. Per-entry values live in parallel lists that
 * share one index, so AddOne, Draw_RemoveAt and Init must touch all of them together. Draw, called
 * each frame while Cfg.IsOnPlay, renders each entry on its current leg, pulses its scale up to 2
 * and back to 1, advances the leg, and removes the entry when all five legs finish.
 */
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;

namespace RalriNix._08_UI
{
    /// <summary>
    /// 《击破时的敌人分数》
    /// 1.一次性实例化5个坐标、一个变幅、2个坐标的状态控制类。
    /// 2.参照CfgEnyExplosiveImg.CtrlType2(doubule _p1, out bool _isMine, out bool _isOut, out Vector2 _rp, string _key = "")
    /// 3.注意坐标是用绝对坐标的。
    /// </summary>
    public class Effect_ComboTxt
    {
        public int num_Current = 0;
        /// <summary>
        /// Cap on live entries. AddOne removes index 0 when the count exceeds it, so with a cap of
        /// 1 a new combo replaces the old one at once.
        /// </summary>
        const int num_Max = 1;

        /// <summary>
        /// The five legs of each path; entry i of every list belongs to the same text, and the
        /// first leg not yet IsOver is the one drawn and moved.
        /// </summary>
        public List<PtpOneTime> ptp1_上 = new List<PtpOneTime>();
        public List<PtpOneTime> ptp2_下 = new List<PtpOneTime>();
        public List<PtpOneTime> ptp3_上 = new List<PtpOneTime>();
        public List<PtpOneTime> ptp4_下 = new List<PtpOneTime>();
        public List<PtpOneTime> ptp5_平 = new List<PtpOneTime>();

        /// <summary>
        /// Per-entry data appended and removed in step with the path lists.
        /// </summary>
        public List<int> baseScore = new List<int>();
        public List<string> str = new List<string>();
        public List<int> combo = new List<int>();
        public List<float> scale = new List<float>();
        /// <summary>
        /// One timer per entry, started with a random length from 0.1 to 0.15.
        /// </summary>
        List<OTT> ott1 = new List<OTT>();
        List<float> scalePrm2 = new List<float>();
        List<int> scalePrmIncreaseStatus = new List<int>();
        /// <summary>
        /// Serves both as the vertical height of legs 1 and 2 (20 * Res.W) and as the rate factor
        /// of the scale pulse.
        /// </summary>
        const float scalePrmIncreasePrm = 20f;
        const float scalePrmMax = 2f;
        const float scalePrmMin = 1f;
        /// <summary>
        /// 文字大小调整
        /// </summary>
        float scalePrm1 = 1f;
        Vector2 pTmp1 = Vector2.Zero;
        Vector2 pTmp2 = Vector2.Zero;
        Vector2 pTmp3 = Vector2.Zero;
        Vector2 pTmp4 = Vector2.Zero;
        Vector2 pTmp5 = Vector2.Zero;
        /// <summary>
        /// 文字横纵缩放
        /// </summary>
        Vector2 scalePrm3 = new Vector2(0.7f, 1f);

        #region Ctor
        /// <summary>
        /// Combo文字，上中下 5个坐标点。
        /// </summary>
        public Effect_ComboTxt() { }
        #endregion
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            num_Current = 0;

            ptp1_上.Clear();
            ptp2_下.Clear();
            ptp3_上.Clear();
            ptp4_下.Clear();
            ptp5_平.Clear();

            baseScore.Clear();
            str.Clear();
            combo.Clear();
            scale.Clear();

            ott1.Clear();
            scalePrm2.Clear();
            scalePrmIncreaseStatus.Clear();
        }
        /// <summary>
        /// 追加
        /// </summary>
        public void AddOne(Vector2 _p, int _baseScore, int _combo)
        {
            // Each leg starts where the previous one ends. Horizontal steps are 10, 8, 6, 4, 2 and
            // vertical steps -20, +20, -10, +10, 0, all times Res.W. With Res.W 1 and _p (100,
            // 200), the ends are (110, 180), (118, 200), (124, 190), (128, 200) and (130, 200).
            pTmp1.X = _p.X + 10f * Res.W;
            pTmp1.Y = _p.Y - scalePrmIncreasePrm * Res.W;
            ptp1_上.Add(new PtpOneTime(_p, pTmp1));

            pTmp2.X = pTmp1.X + 8f * Res.W;
            pTmp2.Y = pTmp1.Y + scalePrmIncreasePrm * Res.W;
            ptp2_下.Add(new PtpOneTime(pTmp1, pTmp2));

            pTmp3.X = pTmp2.X + 6f * Res.W;
            pTmp3.Y = pTmp2.Y - 10f*Res.W;
            ptp3_上.Add(new PtpOneTime(pTmp2, pTmp3));

            pTmp4.X = pTmp3.X + 4f * Res.W;
            pTmp4.Y = pTmp3.Y + 10f * Res.W;
            ptp4_下.Add(new PtpOneTime(pTmp3, pTmp4));

            pTmp5.X = pTmp4.X + 2f * Res.W;
            pTmp5.Y = pTmp4.Y;
            ptp5_平.Add(new PtpOneTime(pTmp4, pTmp5));

            baseScore.Add(_baseScore);
            str.Add(Cfg.GetScoreComboStr(_baseScore, _combo));
            combo.Add(_combo);
            ott1.Add(new OTT(RanHlp.Flt(0.1f, 0.15f)));
            AddOne_ChkScale(_combo);
            // With combo 25, scalePrm1 is 1.2, so the stored scale is Cfg.EnyComboScale * 1.2 *
            // Res.W.
            scale.Add(Cfg.EnyComboScale * scalePrm1 * Res.W);
            // The pulse starts at 1 in phase 0, the growth phase.
            scalePrm2.Add(1);
            scalePrmIncreaseStatus.Add(0);
            // Evicting index 0 after appending keeps every list aligned and trims the count back
            // to num_Max.
            if (ptp1_上.Count > num_Max) Draw_RemoveAt(0);
        }
        /// <summary>
        /// 文字缩放检查。
        /// </summary>
        /// <param name="_combo"></param>
        void AddOne_ChkScale(int _combo)
        {
            // Adds 0.1 for every ten combos: 0–9 gives 1.0, 10–19 gives 1.1, and 90 or more gives
            // 1.9. A negative combo keeps the 1.0 reset.
            scalePrm1 = 1f;
            if (0 <= _combo && _combo <= 9) scalePrm1 = 1f;
            else if (9 < _combo && _combo <= 19) scalePrm1 = 1+0.1f;
            else if (19 < _combo && _combo <= 29) scalePrm1 = 1+0.2f;
            else if (29 < _combo && _combo <= 39) scalePrm1 = 1+0.3f;
            else if (39 < _combo && _combo <= 49) scalePrm1 = 1+0.4f;
            else if (49 < _combo && _combo <= 59) scalePrm1 = 1+0.5f;
            else if (59 < _combo && _combo <= 69) scalePrm1 = 1+0.6f;
            else if (69 < _combo && _combo <= 79) scalePrm1 = 1+0.7f;
            else if (79 < _combo && _combo <= 89) scalePrm1 = 1+0.8f;
            else if (89 < _combo) scalePrm1 = 1+0.9f;
        }

        /// <summary>
        /// 绘制
        /// </summary>
        public void Draw()
        {
            // Outside play nothing is drawn or advanced, so the paths pause.
            if (!Cfg.IsOnPlay) return;
            try
            {
                // The draw guards mirror the movement guards below, so each entry is drawn on the
                // same leg that is then advanced.
                for (int i = 0; i < ptp1_上.Count; i++)
                {
                    //现实文字。
                    if (!ptp1_上[i].IsOver && !ptp2_下[i].IsOver) Draw_Txt(i, ptp1_上[i].RealPos);
                    else if (ptp1_上[i].IsOver && !ptp2_下[i].IsOver && !ptp3_上[i].IsOver) Draw_Txt(i, ptp2_下[i].RealPos);
                    else if (ptp1_上[i].IsOver && ptp2_下[i].IsOver && !ptp3_上[i].IsOver && !ptp4_下[i].IsOver) Draw_Txt(i, ptp3_上[i].RealPos);
                    else if (ptp1_上[i].IsOver && ptp2_下[i].IsOver && ptp3_上[i].IsOver && !ptp4_下[i].IsOver && !ptp5_平[i].IsOver) Draw_Txt(i, ptp4_下[i].RealPos);
                    else if (ptp1_上[i].IsOver && ptp2_下[i].IsOver && ptp3_上[i].IsOver && ptp4_下[i].IsOver && !ptp5_平[i].IsOver) Draw_Txt(i, ptp5_平[i].RealPos);
                    //文字跳动。
                    if (scalePrmIncreaseStatus[i] == 0)
                    {
                        // Grows by (Cfg.ItvPlus / Res.W) * 20 per call until the pulse reaches 2,
                        // then phase 1 shrinks it at the same rate while it is above 1. With a
                        // ratio of 0.016 the step is 0.32, so the pulse passes 2 after four calls,
                        // and it can overshoot either bound by one step.
                        if (scalePrm2[i] < scalePrmMax) scalePrm2[i] += (Cfg.ItvPlus / Res.W) * scalePrmIncreasePrm;
                        else scalePrmIncreaseStatus[i] = 1;
                    }
                    else if (scalePrmIncreaseStatus[i] == 1)
                    {
                        if (scalePrm2[i] > scalePrmMin) scalePrm2[i] -= (Cfg.ItvPlus / Res.W) * scalePrmIncreasePrm;
                    }
                    //文字轨迹。
                    if (!ptp1_上[i].IsOver && !ptp2_下[i].IsOver) ptp1_上[i].Update_Q(Cfg.EnyComboSpd1 * Res.V2);
                    else if (ptp1_上[i].IsOver && !ptp2_下[i].IsOver && !ptp3_上[i].IsOver) ptp2_下[i].Update_Q(Cfg.EnyComboSpd1 * Res.V2);
                    else if (ptp1_上[i].IsOver && ptp2_下[i].IsOver && !ptp3_上[i].IsOver && !ptp4_下[i].IsOver) ptp3_上[i].Update_Q(Cfg.EnyComboSpd1 * Res.V2);
                    else if (ptp1_上[i].IsOver && ptp2_下[i].IsOver && ptp3_上[i].IsOver && !ptp4_下[i].IsOver && !ptp5_平[i].IsOver) ptp4_下[i].Update_Q(Cfg.EnyComboSpd1 * Res.V2);
                    else if (ptp1_上[i].IsOver && ptp2_下[i].IsOver && ptp3_上[i].IsOver && ptp4_下[i].IsOver && !ptp5_平[i].IsOver) ptp5_平[i].Update_Q(Cfg.EnyComboSpd1 * Res.V2);
                    else Draw_RemoveAt(i);
                }
            }
            catch (Exception)
            {
                // Any exception during drawing clears every entry instead of propagating to the
                // caller.
                Init();
            }
        }
        /// <summary>
        /// 文字放缩。
        /// </summary>
        /// <param name="_i"></param>
        /// <returns></returns>
        Vector2 scaleTxt(int _i)
        {
            // Combined text scale. With scale 1.2 and pulse 2, the result is Res.V2 times (1.68,
            // 2.4), because of the 0.7 horizontal factor.
            return Res.V2 * scale[_i] * scalePrm2[_i]*scalePrm3;
        }
        /// <summary>
        /// 绘制文字。
        /// </summary>
        /// <param name="i">数组</param>
        /// <param name="_p">P</param>
        void Draw_Txt(int i, Vector2 _p)
        {
            // A black copy is drawn first, and the colored text goes on top shifted by
            // Res.PTxtAdj, which gives a shadow.
            Game1.Ctt.c.DrawT(Game1.sbScore, str[i], _p, Color.Black, scaleTxt(i));
            Game1.Ctt.c.DrawT(Game1.sbScore, str[i], _p + Res.PTxtAdj, Cfg.cScore, scaleTxt(i));
        }
        /// <summary>
        /// 删除
        /// </summary>
        void Draw_RemoveAt(int i)
        {
            // Removes index i from all twelve parallel lists; leaving one out would misalign every
            // later entry.
            ptp1_上.RemoveAt(i);
            ptp2_下.RemoveAt(i);
            ptp3_上.RemoveAt(i);
            ptp4_下.RemoveAt(i);
            ptp5_平.RemoveAt(i);
            baseScore.RemoveAt(i);
            str.RemoveAt(i);
            combo.RemoveAt(i);
            scale.RemoveAt(i);
            ott1.RemoveAt(i);
            scalePrm2.RemoveAt(i);
            scalePrmIncreaseStatus.RemoveAt(i);
        }
    }
}
