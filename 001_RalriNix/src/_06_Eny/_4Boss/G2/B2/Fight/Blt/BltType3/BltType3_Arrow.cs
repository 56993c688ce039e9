/*
 * Runs a timed attack of four turrets. Each turret is a Module holding a motion path (ptp), with a
 * list of five arrow bullets and matching delay timers. Draw is called once per frame and handles
 * each turret in turn: it advances the turret's startup timer until fATimeLmt passes, creates the
 * path, then moves the turret, aims it at the player, draws it and registers its hit area. Once a
 * turret's path exists, its bullet timers fill one after another, and each bullet is drawn after
 * its timer passes itvLmt. Init must run before the first Draw to reset all state and apply the
 * staggered start delays.
 */
namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType3
{
    using Microsoft.Xna.Framework;
    using System.Collections.Generic;

    using RalriNix._043_FA.Ptc._2;

    public class BltType3_Arrow
    {
        /// <summary>
        /// Set from the HP flag on every active Draw and by ChkIsOver; once true, Draw returns at
        /// once until Init clears it.
        /// </summary>
        public bool IsOver;

        const int LCount = 45;
        const int BCount = 10;
        const float itvMin = 0.1f;
        const float itvMax = 0.4f;

        public Module m1;
        public Module m2;
        public Module m3;
        public Module m4;
        /// <summary>
        /// Bullets per turret list; the lists are built with this many entries, and Draw_B_Chk
        /// indexes entries 0 to 4 by hand, so the two must stay in step.
        /// </summary>
        const int BltCount = 5;
        /// <summary>
        /// A bullet is drawn only after its timer, which starts at 0, grows past this value.
        /// </summary>
        const float itvLmt = 0.6f;

        /// <summary>
        /// Startup delays for the four turrets are 0.15, 0.30, 0.45 and 0.60, so the turrets appear
        /// one after another, 0.15 apart.
        /// </summary>
        const float fATimeLmt1 = 0.15f;
        const float fATimeLmt2 = 0.30f;
        const float fATimeLmt3 = 0.15f * 3;
        const float fATimeLmt4 = 0.60f;
        public FACtrlPtcType2 ptc1; public FACtrlPtcType2 ptc2; public FACtrlPtcType2 ptc3; public FACtrlPtcType2 ptc4;

        /// <summary>
        /// Off-screen position handed to a bullet whose turret has no path yet.
        /// </summary>
        Vector2 v29999 = new Vector2(9999, 9999);
        Vector2 v2Temp = Vector2.Zero;

        float[] _scales = new float[BCount];
        int count0; 
        int count1; 
        float AMovSpdPrm = 0.4f;

        public List<BltType3_Arrow_Blt> listBlt1 = new List<BltType3_Arrow_Blt>(); List<float> listItv1 = new List<float>();
        public List<BltType3_Arrow_Blt> listBlt2 = new List<BltType3_Arrow_Blt>(); List<float> listItv2 = new List<float>();
        public List<BltType3_Arrow_Blt> listBlt3 = new List<BltType3_Arrow_Blt>(); List<float> listItv3 = new List<float>();
        public List<BltType3_Arrow_Blt> listBlt4 = new List<BltType3_Arrow_Blt>(); List<float> listItv4 = new List<float>();

        /// <summary>
        /// Builds every bullet, timer, module and particle controller once; Init only resets them,
        /// so the lists never change length.
        /// </summary>
        public BltType3_Arrow()
        {
            for (int i = 0; i < BltCount; i++)
            {
                listBlt1.Add(new BltType3_Arrow_Blt()); listItv1.Add(0);
                listBlt2.Add(new BltType3_Arrow_Blt()); listItv2.Add(0);
                listBlt3.Add(new BltType3_Arrow_Blt()); listItv3.Add(0);
                listBlt4.Add(new BltType3_Arrow_Blt()); listItv4.Add(0);
            }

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
            _scales[9] = itvMax;
        }
        public void Init()
        {
            IsOver = false;
            for (int i = 0; i < BltCount; i++)
            {
                listBlt1[i].Init(); listItv1[i] = 0;
                listBlt2[i].Init(); listItv2[i] = 0;
                listBlt3[i].Init(); listItv3[i] = 0;
                listBlt4[i].Init(); listItv4[i] = 0;
            }

            m1.Init(); ptc1.Init();
            m2.Init(); ptc2.Init();
            m3.Init(); ptc3.Init();
            m4.Init(); ptc4.Init();
            // Module.Init does not touch fATimeLmt, so these assignments are what apply the
            // staggered delays on each reset.
            m1.fATimeLmt = fATimeLmt1;
            m2.fATimeLmt = fATimeLmt2;
            m3.fATimeLmt = fATimeLmt3;
            m4.fATimeLmt = fATimeLmt4;
            
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) { return; }

            // IsOver takes the HP flag before drawing, so this frame still draws with _isHp0
            // passed on to the bullets, and the next call returns early.
            IsOver = _isHp0;
            // For each turret, its path is stepped first; only once the path exists do its bullet
            // timers tick and its particle effect follow it. Bullets whose timer is past itvLmt
            // receive the turret's current position, or v29999 if it has no path.
            Draw_A_Sub1(m1, _isHp0); if (m1.ptp != null) { Draw_B_Chk(ref listItv1); ptc1.Draw(m1.ptp.RealPos); } for (int j1 = 0; j1 < BltCount; j1++) { if (listItv1[j1] > itvLmt) { listBlt1[j1].Draw(m1.ptp == null ? v29999 : m1.ptp.RealPos, _isHp0); } }
            Draw_A_Sub1(m2, _isHp0); if (m2.ptp != null) { Draw_B_Chk(ref listItv2); ptc2.Draw(m2.ptp.RealPos); } for (int j1 = 0; j1 < BltCount; j1++) { if (listItv2[j1] > itvLmt) { listBlt2[j1].Draw(m2.ptp == null ? v29999 : m2.ptp.RealPos, _isHp0); } }
            Draw_A_Sub1(m3, _isHp0); if (m3.ptp != null) { Draw_B_Chk(ref listItv3); ptc3.Draw(m3.ptp.RealPos); } for (int j1 = 0; j1 < BltCount; j1++) { if (listItv3[j1] > itvLmt) { listBlt3[j1].Draw(m3.ptp == null ? v29999 : m3.ptp.RealPos, _isHp0); } }
            Draw_A_Sub1(m4, _isHp0); if (m4.ptp != null) { Draw_B_Chk(ref listItv4); ptc4.Draw(m4.ptp.RealPos); } for (int j1 = 0; j1 < BltCount; j1++) { if (listItv4[j1] > itvLmt) { listBlt4[j1].Draw(m4.ptp == null ? v29999 : m4.ptp.RealPos, _isHp0); } }

            ChkIsOver();
        }
        private void Draw_A_Sub1(Module _m, bool _isHp0)
        {
            // Until the delay passes, only the timer advances, by Cfg.ItvPlus / Res.W per frame.
            // After that, one frame is spent creating the path, and movement starts on the
            // following frame.
            if (_m.fATime <= _m.fATimeLmt)  // 宝箱准备
            {
                _m.fATime += Cfg.ItvPlus / AldeRen.Res.W; 
                return;
            }
            else
            {
                if (_m.ptp == null)
                {
                    // The path runs from APos toward APos plus a random offset from RanHlp.V2(-10,
                    // 10), which gives the turret a random opening direction.
                    _m.ptp = new AldeRen.Ptp.PtpOneTime(_m.APos, _m.APos + AldeRen.RanHlp.V2(-10, 10));
                }
                else
                {
                    Draw_A_Sub2(_m, _isHp0);
                }
            }
        }
        private void Draw_A_Sub2(Module _m, bool _isHp0)
        {
            // When IsStorm is set, the turret is not moved, drawn or collided.
            if (!_m.IsStorm)
            {
                _m.ptp.Update_always(AldeRen.Spd.B300 * AMovSpdPrm * AldeRen.MovTimeHlp.TPlus(Game1.Braver.Bomb.IsBegin, Cfg.eBombType), AldeRen.MovTimeHlp.TElps);
                // The path is passed by ref so that a replacement path built at a screen edge is
                // stored back into the module.
                Draw_A_Sub2_ChkStatus(ref _m.ptp);

                //计算ptp的角度
                _m.Ro = _m.ptp.CalAngle(_m.ptp.RealPos, Game1.Braver.PReal);
                // The raw angle is kept or negated depending on whether the turret's Y is greater
                // than the player's, and in both cases it is offset by the table's 270 entry, so
                // the sprite points at the player from either side.
                _m.Ro = _m.ptp.RealPos.Y > Game1.Braver.PReal.Y ? _m.Ro + AldeRen.Cir.c0360.ro[270] : -_m.Ro + AldeRen.Cir.c0360.ro[270];

                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _m.ptp.RealPos, _m.Ro);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _m.ptp.RealPos, Cfg.ArrowPtcScalePrm, 2);
                // Registers a 4x4 hit area against the player at the turret's position on every
                // frame it is drawn.
                Game1.coll._04x04_ForBraver(_m.ptp.RealPos);
            }
        }
        private void Draw_A_Sub2_ChkStatus(ref AldeRen.Ptp.PtpOneTime _ptp)
        {
            // When the turret leaves the screen, a new path starts from its current position and
            // points back inward: down from the top edge, up from the bottom, right from the left
            // and left from the right, with a random sideways part in [-10, 10]. Only the first
            // matching edge is used.
            if (AldeRen.IsOutScr.Chk000(_ptp.RealPos))
            {
                if (AldeRen.IsOutScr.Is小于上边界(_ptp.RealPos)) { v2Temp.X = AldeRen.RanHlp.Flt(-10, 10); v2Temp.Y = 10; _ptp = new AldeRen.Ptp.PtpOneTime(_ptp.RealPos, _ptp.RealPos + v2Temp); }
                else if (AldeRen.IsOutScr.Is大于下边界(_ptp.RealPos)) { v2Temp.X = AldeRen.RanHlp.Flt(-10, 10); v2Temp.Y = -10; _ptp = new AldeRen.Ptp.PtpOneTime(_ptp.RealPos, _ptp.RealPos + v2Temp); }
                else if (AldeRen.IsOutScr.Is小于左边界(_ptp.RealPos)) { v2Temp.X = 10; v2Temp.Y = AldeRen.RanHlp.Flt(-10, 10); _ptp = new AldeRen.Ptp.PtpOneTime(_ptp.RealPos, _ptp.RealPos + v2Temp); }
                else if (AldeRen.IsOutScr.Is大于右边界(_ptp.RealPos)) { v2Temp.X = -10; v2Temp.Y = AldeRen.RanHlp.Flt(-10, 10); _ptp = new AldeRen.Ptp.PtpOneTime(_ptp.RealPos, _ptp.RealPos + v2Temp); }
            }
        }
        /// <summary>
        /// Each call advances timer 0, then each later timer only while every earlier one is
        /// already past itvLmt. Because earlier timers keep growing, bullet k starts about (k + 1)
        /// × 0.6 after the path exists. For example, bullet 0 starts at 0.6 and bullet 4 at 3.0.
        /// </summary>
        private void Draw_B_Chk(ref List<float> _list)
        {
            if (m1.ptp != null)
            {
                _list[0] += Cfg.ItvPlus / AldeRen.Res.W; if (_list[0] <= itvLmt) { return; }
                _list[1] += Cfg.ItvPlus / AldeRen.Res.W; if (_list[1] <= itvLmt) { return; }
                _list[2] += Cfg.ItvPlus / AldeRen.Res.W; if (_list[2] <= itvLmt) { return; }
                _list[3] += Cfg.ItvPlus / AldeRen.Res.W; if (_list[3] <= itvLmt) { return; }
                _list[4] += Cfg.ItvPlus / AldeRen.Res.W; if (_list[4] <= itvLmt) { return; }
            }
        }

        private void ChkIsOver()
        {
            count0 = m4.BltPtps.GetLength(0);
            count1 = m4.BltPtps.GetLength(1);
            
            // The pattern ends when the last volley of every turret's list has started and
            // passed the Chk230 screen-limit test.
            if (IsLastVolleyOut(listBlt1) && IsLastVolleyOut(listBlt2) && IsLastVolleyOut(listBlt3) && IsLastVolleyOut(listBlt4))
            {
                IsOver = true;
            }
        }
        /// <summary>
        /// Only the last bullet is tested, since bullets in a list start in order. The checks
        /// short-circuit, so a bullet whose m9.ptp is still null counts as not yet out.
        /// </summary>
        private bool IsLastVolleyOut(List<BltType3_Arrow_Blt> _list)
        {
            return _list != null && _list[_list.Count - 1] != null && _list[_list.Count - 1].m9.ptp != null && _list[_list.Count - 1].m9.ptp.IsBegin
                && AldeRen.IsOutScr.Chk230(_list[_list.Count - 1].m9.ptp.RealPos);
        }
        /// <summary>
        /// Per-turret state. The Blts, BltPtps and BltItvs grids are each LCount by BCount, which
        /// is 45 by 10.
        /// </summary>
        public class Module
        {
            public Module()
            {

            }
            public float fATime; public float fATimeLmt;
            public Vector2 APos;
            public bool IsStorm;
            public float itv;
            public float itv1Lmt;
            public float Ro;

            public Vector2[,] Blts = new Vector2[LCount, BCount];
            public AldeRen.Ptp.PtpOneTime[,] BltPtps = new AldeRen.Ptp.PtpOneTime[LCount, BCount];
            public float[,] BltItvs = new float[LCount, BCount];
            public AldeRen.Ptp.PtpOneTime ptp = null;
            public float BltItvLmt = 0.024f;

            public void Init()
            {
                fATime = 0;
                itv = 0;
                // Picks a random itv1Lmt between itvMin (0.1) and itvMax (0.4) on each reset.
                itv1Lmt = AldeRen.RanHlp.Flt(itvMin, itvMax);
                // BltItvs is reallocated rather than cleared, which gives a fresh all-zero grid.
                BltItvs = new float[LCount, BCount];
                IsStorm = false;
                // APos and every Blts entry are reset to the (9999, 9999) value this file uses for
                // unplaced positions.
                APos = new Vector2(9999, 9999);
                ptp = null;
                for (int i = 0; i < LCount; i++)
                {
                    for (int j = 0; j < BCount; j++)
                    {
                        Blts[i, j] = new Vector2(9999, 9999);
                    }
                }
            }
        }
    }
}
