/*
 * Runs a boss attack with four drifting launchers, each firing a grid of bullet trails at the
 * player. Draw is the per-frame entry point. It lazily creates each launcher's mover, moves and
 * draws the four launchers, advances each launcher's fire timer, moves the bullet rows, and
 * finally checks whether the pattern has finished. Each Module owns one launcher's mover and a 20
 * by 20 grid of bullet movers: a row is a trail of bullets following one another, and each later
 * row starts once the row before it has fully set off. Init must run before Draw, because it
 * allocates the sound flags and resets every Module.
 */
using RalriNix._043_FA.Ptc._2;
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType2
{
    public class BltType2_1
    {
        /// <summary>
        /// Set from the HP flag in Draw or by ChkIsOver; once true, Draw returns at once until Init
        /// clears it.
        /// </summary>
        public bool IsOver;

        /// <summary>
        /// Both are 20. The grids are sized [LCount, BCount], but Draw_Blt bounds rows with BCount
        /// and bullets with LCount, so keep the two equal.
        /// </summary>
        const int LCount = 20;
        const int BCount = 20;

        //= 间隔

        const float itvMin = 1.6f;
        /// <summary>
        /// Range for each Module's random fire delay itv1Lmt, drawn once per Init and counted in
        /// the same ItvPlus / Res.W steps as the bullet spacing.
        /// </summary>
        const float itvMax = 1.7f;

        //= 数组对象

        public Module m1, m2, m3, m4;

        //= 开始位置移动
        const float bltSpdPrm = 0.17f;

        //= SE控制


        const int isPlaySEPrm = 1;
        /// <summary>
        /// Shared by all four Modules and passed by ref to ChkSE with the row index; Init
        /// reallocates it so the row sounds can play again in a new run.
        /// </summary>
        bool[] isPlaySE;

        //= 

        public FACtrlPtcType2 ptc1, ptc2, ptc3, ptc4;//==

        int count0;
        int count1;//==

        Vector2 v2Temp = Vector2.Zero;

        /// <summary>
        /// Scale for each bullet position in a trail, so bullet 0 is drawn full size and followers
        /// get smaller.
        /// </summary>
        float[] _scales = new float[20];

        /// <summary>
        /// Modules and particle controllers are created once here; Init only resets them, so it can
        /// be called again without reallocating.
        /// </summary>
        public BltType2_1()
        {
            m1 = new Module(); ptc1 = new FACtrlPtcType2();
            m2 = new Module(); ptc2 = new FACtrlPtcType2();
            m3 = new Module(); ptc3 = new FACtrlPtcType2();
            m4 = new Module(); ptc4 = new FACtrlPtcType2();
            _scales[0] = 1.0f;
            _scales[1] = 0.9f;
            _scales[2] = 0.8f;
            _scales[3] = 0.75f;
            _scales[4] = 0.7f;
            _scales[5] = 0.65f;
            _scales[6] = 0.6f;
            _scales[7] = 0.55f;
            _scales[8] = 0.5f;
            _scales[9] = 0.4f;
        }
        
        public void Init()
        {
            IsOver = false;
            isPlaySE = new bool[20];
            m1.Init(); ptc1.Init();
            m2.Init(); ptc2.Init();
            m3.Init(); ptc3.Init();
            m4.Init(); ptc4.Init();
        }

        //=

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            // The flag is taken after the check, so the frame on which HP reaches zero still moves
            // and draws everything once.
            IsOver = _isHp0;

            // On the first Draw after Init, each launcher gets a mover from APos toward a random
            // point within 10 units, which sets its first drift direction.
            if (m1.ptp == null)
            {
                m1.ptp = new PtpOneTime(m1.APos, m1.APos + RanHlp.V2(-10, 10));
                m2.ptp = new PtpOneTime(m2.APos, m2.APos + RanHlp.V2(-10, 10));
                m3.ptp = new PtpOneTime(m3.APos, m3.APos + RanHlp.V2(-10, 10));
                m4.ptp = new PtpOneTime(m4.APos, m4.APos + RanHlp.V2(-10, 10));
            }

            // Launchers move before the timers and bullets, so rows seeded this frame start from
            // the launcher's updated position.
            Draw_Step0_Mov_Sub(m1);
            ptc1.Draw(m1.ptp.RealPos);
            Draw_Step0_Mov_Sub(m2);
            ptc2.Draw(m2.ptp.RealPos);
            Draw_Step0_Mov_Sub(m3);
            ptc3.Draw(m3.ptp.RealPos);
            Draw_Step0_Mov_Sub(m4);
            ptc4.Draw(m4.ptp.RealPos);

            Draw_ChkBltItv(m1);
            Draw_ChkBltItv(m2);
            Draw_ChkBltItv(m3);
            Draw_ChkBltItv(m4);

            Draw_Blt(m1);
            Draw_Blt(m2);
            Draw_Blt(m3);
            Draw_Blt(m4);

            // Runs last so that it sees this frame's bullet positions.
            ChkIsOver();

        }

        //- 开始位置移动

        #region 
        void Draw_Step0_Mov_Sub(Module _m)
        {
            // The launcher moves at 17% of Spd.B300.
            _m.ptp.Update_always(Spd.B300 * bltSpdPrm, Cfg.ItvPlus);
            Draw_Step0_Mov_Sub_ChkStatus(ref _m.ptp);
            // The angle from CalAngle is offset by the 270-degree table entry and negated when the
            // launcher is not below the player, which orients the sprite relative to the player.
            _m.Ro = _m.ptp.CalAngle(_m.ptp.RealPos, Game1.Braver.PReal);
            _m.Ro = _m.ptp.RealPos.Y > Game1.Braver.PReal.Y ? _m.Ro + Cir.c0360.ro[270] : -_m.Ro + Cir.c0360.ro[270];
            // IsStorm_A only hides the launcher; it still moves and keeps firing.
            if (!_m.IsStorm_A)
            {
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _m.ptp.RealPos, _m.Ro);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _m.ptp.RealPos, Cfg.ArrowPtcScalePrm, 2);
            }
        }

        void Draw_Step0_Mov_Sub_ChkStatus(ref PtpOneTime _ptp)
        {
            // On leaving the screen, the mover is replaced by one from the current position aimed
            // 10 units back inward, with a random sideways offset of up to 10. Only one edge is
            // handled per call, checked in the order top, bottom, left, right.
            if (IsOutScr.Chk000(_ptp.RealPos))
            {
                if (IsOutScr.Is小于上边界(_ptp.RealPos))
                {
                    v2Temp.X = RanHlp.Flt(-10, 10); v2Temp.Y = 10;
                    _ptp = new PtpOneTime(_ptp.RealPos, _ptp.RealPos + v2Temp);
                }
                else if (IsOutScr.Is大于下边界(_ptp.RealPos))
                {
                    v2Temp.X = RanHlp.Flt(-10, 10); v2Temp.Y = -10;
                    _ptp = new PtpOneTime(_ptp.RealPos, _ptp.RealPos + v2Temp);
                }
                else if (IsOutScr.Is小于左边界(_ptp.RealPos))
                {
                    v2Temp.X = 10; v2Temp.Y = RanHlp.Flt(-10, 10);
                    _ptp = new PtpOneTime(_ptp.RealPos, _ptp.RealPos + v2Temp);
                }
                else if (IsOutScr.Is大于右边界(_ptp.RealPos))
                {
                    v2Temp.X = -10; v2Temp.Y = RanHlp.Flt(-10, 10);
                    _ptp = new PtpOneTime(_ptp.RealPos, _ptp.RealPos + v2Temp);
                }
            }
        }
        #endregion

        //- 检查Blt间隔

        #region 
        void Draw_ChkBltItv(Module _m)
        {
            // When the timer passes the random limit it resets, but row 0 is seeded only while it
            // has no movers, so each Module fires row 0 once per Init.
            _m.itv += Cfg.ItvPlus / Res.W;
            if (_m.itv > _m.itv1Lmt)
            {
                _m.itv = 0;
                if (_m.BltPtps[0, 0] == null)
                {
                    // Every bullet in row 0 gets its own mover over the same segment, from APos to
                    // the player's position at this moment; Draw_Blt then releases them one by
                    // one.
                    for (int i = 0; i < _m.Blts.GetLength(1); i++) _m.BltPtps[0, i] = new PtpOneTime(_m.APos, Game1.Braver.PReal);
                }
            }
        }
        #endregion

        //= 移动：播放SE

        #region 
        void Draw_Blt(Module _m)
        {
            // The head bullet of row 0 is moved, drawn and collision-checked. Follower j+1 moves
            // only once BltItvs[0, j] passes BltItvLmt, which strings the row into a trail along
            // one path. Only head bullets are checked against the player.
            if (_m.BltPtps[0, 0] != null)
            {
                if (!_m.IsStorm[0, 0])
                {
                    Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _m.BltPtps[0, 0].RealPos, _scales[0]);
                    Game1.coll._04x04_ForBraver(_m.BltPtps[0, 0].RealPos);
                    _m.BltPtps[0, 0].Update_always(Spd.B400, Cfg.ItvPlus);
                }
                for (int i = 0; i < LCount - 1; i++)
                {
                    if (!_m.IsStorm[0, i])
                    {
                        // The spacing timer grows only while bullet j is away from its start
                        // point, so a follower never starts before its leader has moved.
                        if (_m.BltPtps[0, i].BgPos != _m.BltPtps[0, i].RealPos)
                        {
                            _m.BltItvs[0, i] += Cfg.ItvPlus / Res.W;
                        }
                        if (_m.BltItvs[0, i] > _m.BltItvLmt)
                        {
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _m.BltPtps[0, i + 1].RealPos, _scales[i + 1]);
                            _m.BltPtps[0, i + 1].Update_always(Spd.B400, Cfg.ItvPlus);
                        }
                    }
                }
            }
           
            // Rows 1 to 18: row i starts only after the last bullet of row i-1 has left its start,
            // so rows fire back to back. Each new row aims from the launcher's current position at
            // the player's position at that moment.
            for (int i = 1; i < BCount - 1; i++)
            {
                //- 播放SE
                if (_m.BltPtps[i - 1, BCount - 1] != null)
                    if (_m.BltPtps[i - 1, BCount - 1].BgPos != _m.BltPtps[i - 1, BCount - 1].RealPos)
                    {
                        // Called every frame while this row is active.
                        Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);
                        if (_m.BltPtps[i, 0] == null)
                        {
                            for (int j = 0; j < _m.Blts.GetLength(1); j++) _m.BltPtps[i, j] = new PtpOneTime(_m.ptp.RealPos, Game1.Braver.PReal);
                        }
                        if (!_m.IsStorm[i, 0])
                        {
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _m.BltPtps[i, 0].RealPos, _scales[0]);
                            Game1.coll._04x04_ForBraver(_m.BltPtps[i, 0].RealPos);
                            _m.BltPtps[i, 0].Update_always(Spd.B400, Cfg.ItvPlus);
                        }
                        for (int j = 0; j < LCount - 1; j++)
                        {
                            if (_m.BltPtps[i, j].BgPos != _m.BltPtps[i, j].RealPos)
                            {
                                _m.BltItvs[i, j] += Cfg.ItvPlus / Res.W;
                            }
                            if (_m.BltItvs[i, j] > _m.BltItvLmt)
                                if (!_m.IsStorm[i, j + 1])
                                {
                                    Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _m.BltPtps[i, j + 1].RealPos, _scales[j + 1]);
                                    _m.BltPtps[i, j + 1].Update_always(Spd.B400, Cfg.ItvPlus);
                                }
                        }
                    }
            }
        }
        #endregion

        //=

        void ChkIsOver()
        {
            // The pattern ends when row count0-2 (row 18, the last row Draw_Blt launches) of m4
            // has its last bullet placed and off screen by Chk300. Only m4 is checked.
            count0 = m4.BltPtps.GetLength(0);
            count1 = m4.BltPtps.GetLength(1);
            if (m4.BltPtps[count0 - 2, count1 - 1] != null)
                if (m4.BltPtps[count0 - 2, count1 - 1].RealPos.X != 9999)
                    if (IsOutScr.Chk300(m4.BltPtps[count0 - 2, count1 - 1].RealPos)) IsOver = true;
        }

        //==

        public class Module
        {
            /// <summary>
            /// The launcher mover and row 0 start from whatever APos holds at that time; Init sets
            /// it to (9999, 9999).
            /// </summary>
            public Vector2 APos;
            public bool IsStorm_A;
            public float itv;
            public float itv1Lmt;
            public float Ro;
            public PtpOneTime ptp;
            /// <summary>
            /// Reallocates every grid so all slots are null, false or zero again, and clears ptp so
            /// Draw builds fresh launcher movers.
            /// </summary>
            public void Init()
            {
                itv = 0;
                itv1Lmt = RanHlp.Flt(itvMin, itvMax);
                BltItvs = new float[LCount, BCount];
                APos = new Vector2(9999, 9999);
                ptp = null;
                IsStorm = new bool[LCount, BCount];
                BltPtps = new PtpOneTime[LCount, BCount];
                for (int i = 0; i < LCount; i++) for (int j = 0; j < BCount; j++) Blts[i, j] = new Vector2(9999, 9999);
            }
            //= 炮弹箭头
            public Vector2[,] Blts = new Vector2[LCount, BCount];
            public bool[,] IsStorm = new bool[LCount, BCount];
            public PtpOneTime[,] BltPtps = new PtpOneTime[LCount, BCount];
            public float[,] BltItvs = new float[LCount, BCount];
            /// <summary>
            /// Spacing between consecutive bullets in a row, counted in ItvPlus / Res.W units.
            /// </summary>
            public float BltItvLmt = 0.024f;
        }
    }
}
