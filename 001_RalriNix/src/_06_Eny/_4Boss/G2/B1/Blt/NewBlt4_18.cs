/*
 * Runs a timed boss bullet pattern of up to c1 waves, each fired from the enemy position and
 * advanced, drawn and collision-checked on every Draw call. Init must run first, because it
 * allocates the per-wave flags and the 36 Module objects, each holding one slot per wave with its
 * positions parked at the 9999 sentinel. Draw advances a shared clock and starts wave i once the
 * clock passes i*0.8, sending odd waves to the p1 group (indices 0, 20, ..., 340) and even waves
 * to the p2 group (10, 30, ..., 350). Each wave's 18 main bullets fly outward along their index.
 * After a per-wave timer passes 6.9, every module also releases a left and a right copy from the
 * main bullet's current spot, moved by the negated entries 10 either side of its index and drawn
 * purple instead of red.
 */
using Microsoft.Xna.Framework;

namespace RalriNix
{
    namespace _06_Eny._4Boss.G2.B1.Blt
    {
        public class NewBlt4_18
        {
            /// <summary>
            /// Draw returns at once while this is true; Init clears it.
            /// </summary>
            public bool IsOver;
            /// <summary>
            /// Shared wave clock: grows by Cfg.ItvPlus/AldeRen.Res.W*10 on each Draw call made
            /// while _isHp0 is false, and decides which waves have started.
            /// </summary>
            private float fTimes;
            /// <summary>
            /// Gap in the clock between wave starts: wave i starts once fTimes &gt; i*0.8, so wave
            /// 0 starts as soon as the clock is positive and wave 9 only after it passes 7.2.
            /// </summary>
            private const float itv = 0.8f;
            /// <summary>
            /// Threshold on a wave's own timer (p1_0 or p2_10) beyond which the split into PL and
            /// PR copies begins; with a step of 0.1 per call, that is around 70 unhalted calls
            /// after the wave starts.
            /// </summary>
            private const float fTimess_Lmt = 6.9f;
            private const int LRPrm = 10;
            /// <summary>
            /// Constant passed to Game1.SE.ChkSE together with the wave index and isPlaySE.
            /// </summary>
            private const int isPlaySEPrm = 5;
            /// <summary>
            /// One flag per wave, handed by ref to Game1.SE.ChkSE on every call in which that wave
            /// is running.
            /// </summary>
            private bool[] isPlaySE;
            /// <summary>
            /// Per-wave latch for the p1 group: false while the wave's timer is at or below
            /// fTimess_Lmt, then true from then on, which moves Draw_偶数 into the split phase for
            /// that wave.
            /// </summary>
            private bool[] IsSttStep2_P1;
            /// <summary>
            /// The p1 group: 18 modules whose suffix is the table index their P bullets travel
            /// along, 0 through 340 in steps of 20.
            /// </summary>
            public Module p1_0;
            public Module p1_20;
            public Module p1_40;
            public Module p1_60;
            public Module p1_80;
            public Module p1_100;
            public Module p1_120;
            public Module p1_140;
            public Module p1_160;
            public Module p1_180;
            public Module p1_200;
            public Module p1_220;
            public Module p1_240;
            public Module p1_260;
            public Module p1_280;
            public Module p1_300;
            public Module p1_320;
            public Module p1_340;
            /// <summary>
            /// Same latch as IsSttStep2_P1, for the p2 group handled by Draw_奇数.
            /// </summary>
            public bool[] IsSttStep2_P2;
            /// <summary>
            /// The p2 group, offset by 10 from p1: indices 10 through 350 in steps of 20, so
            /// alternate waves fire along the indices between the previous wave's.
            /// </summary>
            public Module p2_10;
            public Module p2_30;
            public Module p2_50;
            public Module p2_70;
            public Module p2_90;
            public Module p2_110;
            public Module p2_130;
            public Module p2_150;
            public Module p2_170;
            public Module p2_190;
            public Module p2_210;
            public Module p2_230;
            public Module p2_250;
            public Module p2_270;
            public Module p2_290;
            public Module p2_310;
            public Module p2_330;
            public Module p2_350;
            /// <summary>
            /// Movement scale: each helper call moves a bullet by its table entry times Cfg.ItvPlus
            /// times 300.
            /// </summary>
            private float spd = 300;
            /// <summary>
            /// Wave count and slot count for every array. Init sizes everything from it and Draw
            /// indexes slots 0 to c1-1, so it must be set before Init and left unchanged
            /// afterwards.
            /// </summary>
            public int c1 = 10;

            /// <summary>
            /// Resets the pattern: clears IsOver and the wave clock and replaces every flag array
            /// and Module, so all waves restart from the sentinel state. It must run before the
            /// first Draw, because the arrays and modules stay null until then.
            /// </summary>
            public void Init()
            {
                IsOver = false;
                fTimes = 0;
                isPlaySE = new bool[c1];
                IsSttStep2_P1 = new bool[c1];
                p1_0 = new Module(c1);
                p1_20 = new Module(c1);
                p1_40 = new Module(c1);
                p1_60 = new Module(c1);
                p1_80 = new Module(c1);
                p1_100 = new Module(c1);
                p1_120 = new Module(c1);
                p1_140 = new Module(c1);
                p1_160 = new Module(c1);
                p1_180 = new Module(c1);
                p1_200 = new Module(c1);
                p1_220 = new Module(c1);
                p1_240 = new Module(c1);
                p1_260 = new Module(c1);
                p1_280 = new Module(c1);
                p1_300 = new Module(c1);
                p1_320 = new Module(c1);
                p1_340 = new Module(c1);
                IsSttStep2_P2 = new bool[c1];
                p2_10 = new Module(c1);
                p2_30 = new Module(c1);
                p2_50 = new Module(c1);
                p2_70 = new Module(c1);
                p2_90 = new Module(c1);
                p2_110 = new Module(c1);
                p2_130 = new Module(c1);
                p2_150 = new Module(c1);
                p2_170 = new Module(c1);
                p2_190 = new Module(c1);
                p2_210 = new Module(c1);
                p2_230 = new Module(c1);
                p2_250 = new Module(c1);
                p2_270 = new Module(c1);
                p2_290 = new Module(c1);
                p2_310 = new Module(c1);
                p2_330 = new Module(c1);
                p2_350 = new Module(c1);
            }

            /// <summary>
            /// Holds one direction's bullets for all waves: slot i of P, PL and PR is wave i's
            /// main, left and right bullet, fTimes[i] is that wave's timer, and the IsStorm arrays
            /// hold one flag per bullet.
            /// </summary>
            public class Module
            {
                /// <summary>
                /// Slot count, copied from the constructor argument and used by Init to size every
                /// array.
                /// </summary>
                private int ct;
                public Vector2[] P;
                /// <summary>
                /// Where an entry is true, the move helpers leave that bullet where it is and
                /// neither draw nor collision-check it; Init leaves all entries false.
                /// </summary>
                public bool[] IsStorm_P;
                /// <summary>
                /// Per-wave timers for this direction, starting at zero; the draw methods compare
                /// only p1_0's and p2_10's timers with fTimess_Lmt.
                /// </summary>
                public float[] fTimes;
                /// <summary>
                /// Left and right split bullets: they stay at the sentinel until the wave's latch
                /// is set, then copy P once and move on from there.
                /// </summary>
                public Vector2[] PL;
                public bool[] IsStorm_PL;
                public Vector2[] PR;
                public bool[] IsStorm_PR;

                public Module(int _ct)
                {
                    ct = _ct;
                    Init();
                }

                /// <summary>
                /// Parks every P, PL and PR slot at (9999, 9999); the draw methods treat an X of
                /// 9999 as not yet launched or not yet split.
                /// </summary>
                private void Init()
                {
                    P = new Vector2[ct];
                    IsStorm_P = new bool[ct];
                    IsStorm_PL = new bool[ct];
                    IsStorm_PR = new bool[ct];
                    fTimes = new float[ct];
                    PL = new Vector2[ct];
                    PR = new Vector2[ct];
                    for (int i = 0; i < ct; i++)
                    {
                        this.P[i] = new Vector2(9999, 9999);
                        this.PL[i] = new Vector2(9999, 9999);
                        this.PR[i] = new Vector2(9999, 9999);
                    }
                }
            }

            /// <summary>
            /// Called once per frame with the enemy position and whether its HP is zero. When
            /// _isHp0 is true the wave clock and module timers stop, so no new wave starts and no
            /// split begins. Bullets already launched still move, draw and collide, because the
            /// helpers do not check that flag.
            /// </summary>
            public void Draw(Vector2 _enyPos,bool _isHp0)
            {
                if (IsOver) return;
                if (!_isHp0)
                fTimes += Cfg.ItvPlus/AldeRen.Res.W*10;

                // Waves are visited in start order. Example with fTimes = 1.7: waves 0 (threshold
                // 0), 1 (0.8) and 2 (1.6) run, and wave 3 (2.4) ends the call.
                for (int i = 0; i < c1; i++)
                {
                    // The comparison is strict, so with the clock still at 0 nothing is drawn, not
                    // even wave 0.
                    if (fTimes > i*itv)
                    {
                        Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);
                        // Odd waves use the p1 group and even waves the p2 group, so wave 0 fires
                        // along 10, 30, ... and wave 1 along 0, 20, ....
                        if (i%2 == 1)
                        {
                            Draw_偶数(i,_enyPos,_isHp0);
                        }
                        else
                        {
                            Draw_奇数(i, _enyPos, _isHp0);
                        }
                    }
                    else
                    {
                        // Thresholds rise with i, so once one wave has not started, none after it
                        // has either; returning here skips them.
                        return;
                    }
                }
            }

            /// <summary>
            /// Runs one frame of wave i in the p1 group. It launches the wave's bullets from
            /// _enyPos on first use, advances their timers, handles the split into PL and PR, and
            /// last moves and draws the main bullets. Draw calls it only for odd i.
            /// </summary>
            public void Draw_偶数(int i,Vector2 _enyPos, bool _isHp0)
            {
                // p1_0 stands in for the whole group: all 18 P slots are set together, so one
                // sentinel check tells whether wave i has launched. The launch point is the enemy
                // position on this first call only.
                if (p1_0.P[i].X == 9999)
                {
                    p1_0.P[i] = _enyPos;
                    p1_20.P[i] = _enyPos;
                    p1_40.P[i] = _enyPos;
                    p1_60.P[i] = _enyPos;
                    p1_80.P[i] = _enyPos;
                    p1_100.P[i] = _enyPos;
                    p1_120.P[i] = _enyPos;
                    p1_140.P[i] = _enyPos;
                    p1_160.P[i] = _enyPos;
                    p1_180.P[i] = _enyPos;
                    p1_200.P[i] = _enyPos;
                    p1_220.P[i] = _enyPos;
                    p1_240.P[i] = _enyPos;
                    p1_260.P[i] = _enyPos;
                    p1_280.P[i] = _enyPos;
                    p1_300.P[i] = _enyPos;
                    p1_320.P[i] = _enyPos;
                    p1_340.P[i] = _enyPos;
                }
                // Timers advance by the same step as the shared clock and freeze while HP is zero.
                if (!_isHp0)
                {
                    p1_0.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_20.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_40.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_60.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_80.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_100.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_120.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_140.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_160.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_180.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_200.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_220.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_240.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_260.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_280.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_300.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_320.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p1_340.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                }

                // Three stages by call: until the timer passes 6.9 nothing splits; on the call
                // that passes it only the latch is set; on the next call PL and PR copy P; from
                // the call after that they move. Example: with a step of 0.1 the latch sets around
                // the 70th call, the copies happen on the next and movement starts on the one
                // after.
                if (!IsSttStep2_P1[i])
                {
                    if (p1_0.fTimes[i] > fTimess_Lmt)
                    {
                        IsSttStep2_P1[i] = true;
                    }
                }
                else
                {
                    // PL and PR copy P before this call's Draw_Sub_Add moves P, so the split
                    // starts where the main bullet stood after the previous call; the copies are
                    // not drawn on this call.
                    if (p1_0.PL[i].X == 9999)
                    {
                        p1_0.PL[i] = p1_0.P[i];
                        p1_0.PR[i] = p1_0.P[i];
                        p1_20.PL[i] = p1_20.P[i];
                        p1_20.PR[i] = p1_20.P[i];
                        p1_40.PL[i] = p1_40.P[i];
                        p1_40.PR[i] = p1_40.P[i];
                        p1_60.PL[i] = p1_60.P[i];
                        p1_60.PR[i] = p1_60.P[i];
                        p1_80.PL[i] = p1_80.P[i];
                        p1_80.PR[i] = p1_80.P[i];
                        p1_100.PL[i] = p1_100.P[i];
                        p1_100.PR[i] = p1_100.P[i];
                        p1_120.PL[i] = p1_120.P[i];
                        p1_120.PR[i] = p1_120.P[i];
                        p1_140.PL[i] = p1_140.P[i];
                        p1_140.PR[i] = p1_140.P[i];
                        p1_160.PL[i] = p1_160.P[i];
                        p1_160.PR[i] = p1_160.P[i];
                        p1_180.PL[i] = p1_180.P[i];
                        p1_180.PR[i] = p1_180.P[i];
                        p1_200.PL[i] = p1_200.P[i];
                        p1_200.PR[i] = p1_200.P[i];
                        p1_220.PL[i] = p1_220.P[i];
                        p1_220.PR[i] = p1_220.P[i];
                        p1_240.PL[i] = p1_240.P[i];
                        p1_240.PR[i] = p1_240.P[i];
                        p1_260.PL[i] = p1_260.P[i];
                        p1_260.PR[i] = p1_260.P[i];
                        p1_280.PL[i] = p1_280.P[i];
                        p1_280.PR[i] = p1_280.P[i];
                        p1_300.PL[i] = p1_300.P[i];
                        p1_300.PR[i] = p1_300.P[i];
                        p1_320.PL[i] = p1_320.P[i];
                        p1_320.PR[i] = p1_320.P[i];
                        p1_340.PL[i] = p1_340.P[i];
                        p1_340.PR[i] = p1_340.P[i];
                    }
                    else
                    {
                        // Each module's left copy uses the index 10 below its own (350 stands in
                        // for -10 on p1_0) and its right copy the index 10 above, so neighbouring
                        // modules share indices: p1_0's right and p1_20's left both use 10.
                        Draw_Sub_Reduce_Type2(ref p1_0.PL[i], p1_0.IsStorm_PL[i], 350);
                        Draw_Sub_Reduce_Type2(ref p1_0.PR[i], p1_0.IsStorm_PR[i], 10);
                        Draw_Sub_Reduce_Type2(ref p1_20.PL[i], p1_20.IsStorm_PL[i], 10);
                        Draw_Sub_Reduce_Type2(ref p1_20.PR[i], p1_20.IsStorm_PR[i], 30);
                        Draw_Sub_Reduce_Type2(ref p1_40.PL[i], p1_40.IsStorm_PL[i], 30);
                        Draw_Sub_Reduce_Type2(ref p1_40.PR[i], p1_40.IsStorm_PR[i], 50);
                        Draw_Sub_Reduce_Type2(ref p1_60.PL[i], p1_60.IsStorm_PL[i], 50);
                        Draw_Sub_Reduce_Type2(ref p1_60.PR[i], p1_60.IsStorm_PR[i], 70);
                        Draw_Sub_Reduce_Type2(ref p1_80.PL[i], p1_80.IsStorm_PL[i], 70);
                        Draw_Sub_Reduce_Type2(ref p1_80.PR[i], p1_80.IsStorm_PR[i], 90);
                        Draw_Sub_Reduce_Type2(ref p1_100.PL[i], p1_100.IsStorm_PL[i], 90);
                        Draw_Sub_Reduce_Type2(ref p1_100.PR[i], p1_100.IsStorm_PR[i], 110);
                        Draw_Sub_Reduce_Type2(ref p1_120.PL[i], p1_120.IsStorm_PL[i], 110);
                        Draw_Sub_Reduce_Type2(ref p1_120.PR[i], p1_120.IsStorm_PR[i], 130);
                        Draw_Sub_Reduce_Type2(ref p1_140.PL[i], p1_140.IsStorm_PL[i], 130);
                        Draw_Sub_Reduce_Type2(ref p1_140.PR[i], p1_140.IsStorm_PR[i], 150);
                        Draw_Sub_Reduce_Type2(ref p1_160.PL[i], p1_160.IsStorm_PL[i], 150);
                        Draw_Sub_Reduce_Type2(ref p1_160.PR[i], p1_160.IsStorm_PR[i], 170);
                        Draw_Sub_Reduce_Type2(ref p1_180.PL[i], p1_180.IsStorm_PL[i], 170);
                        Draw_Sub_Reduce_Type2(ref p1_180.PR[i], p1_180.IsStorm_PR[i], 190);
                        Draw_Sub_Reduce_Type2(ref p1_200.PL[i], p1_200.IsStorm_PL[i], 190);
                        Draw_Sub_Reduce_Type2(ref p1_200.PR[i], p1_200.IsStorm_PR[i], 210);
                        Draw_Sub_Reduce_Type2(ref p1_220.PL[i], p1_220.IsStorm_PL[i], 210);
                        Draw_Sub_Reduce_Type2(ref p1_220.PR[i], p1_220.IsStorm_PR[i], 230);
                        Draw_Sub_Reduce_Type2(ref p1_240.PL[i], p1_240.IsStorm_PL[i], 230);
                        Draw_Sub_Reduce_Type2(ref p1_240.PR[i], p1_240.IsStorm_PR[i], 250);
                        Draw_Sub_Reduce_Type2(ref p1_260.PL[i], p1_260.IsStorm_PL[i], 250);
                        Draw_Sub_Reduce_Type2(ref p1_260.PR[i], p1_260.IsStorm_PR[i], 270);
                        Draw_Sub_Reduce_Type2(ref p1_280.PL[i], p1_280.IsStorm_PL[i], 270);
                        Draw_Sub_Reduce_Type2(ref p1_280.PR[i], p1_280.IsStorm_PR[i], 290);
                        Draw_Sub_Reduce_Type2(ref p1_300.PL[i], p1_300.IsStorm_PL[i], 290);
                        Draw_Sub_Reduce_Type2(ref p1_300.PR[i], p1_300.IsStorm_PR[i], 310);
                        Draw_Sub_Reduce_Type2(ref p1_320.PL[i], p1_320.IsStorm_PL[i], 310);
                        Draw_Sub_Reduce_Type2(ref p1_320.PR[i], p1_320.IsStorm_PR[i], 330);
                        Draw_Sub_Reduce_Type2(ref p1_340.PL[i], p1_340.IsStorm_PL[i], 330);
                        Draw_Sub_Reduce_Type2(ref p1_340.PR[i], p1_340.IsStorm_PR[i], 350);
                    }
                }
                // Main bullets move, draw and collide on every call, before and after the split,
                // unless their IsStorm_P flag is set.
                Draw_Sub_Add(ref p1_0.P[i], p1_0.IsStorm_P[i], 0);
                Draw_Sub_Add(ref p1_20.P[i], p1_20.IsStorm_P[i], 20);
                Draw_Sub_Add(ref p1_40.P[i], p1_40.IsStorm_P[i], 40);
                Draw_Sub_Add(ref p1_60.P[i], p1_60.IsStorm_P[i], 60);
                Draw_Sub_Add(ref p1_80.P[i], p1_80.IsStorm_P[i], 80);
                Draw_Sub_Add(ref p1_100.P[i], p1_100.IsStorm_P[i], 100);
                Draw_Sub_Add(ref p1_120.P[i], p1_120.IsStorm_P[i], 120);
                Draw_Sub_Add(ref p1_140.P[i], p1_140.IsStorm_P[i], 140);
                Draw_Sub_Add(ref p1_160.P[i], p1_160.IsStorm_P[i], 160);
                Draw_Sub_Add(ref p1_180.P[i], p1_180.IsStorm_P[i], 180);
                Draw_Sub_Add(ref p1_200.P[i], p1_200.IsStorm_P[i], 200);
                Draw_Sub_Add(ref p1_220.P[i], p1_220.IsStorm_P[i], 220);
                Draw_Sub_Add(ref p1_240.P[i], p1_240.IsStorm_P[i], 240);
                Draw_Sub_Add(ref p1_260.P[i], p1_260.IsStorm_P[i], 260);
                Draw_Sub_Add(ref p1_280.P[i], p1_280.IsStorm_P[i], 280);
                Draw_Sub_Add(ref p1_300.P[i], p1_300.IsStorm_P[i], 300);
                Draw_Sub_Add(ref p1_320.P[i], p1_320.IsStorm_P[i], 320);
                Draw_Sub_Add(ref p1_340.P[i], p1_340.IsStorm_P[i], 340);
            }
            /// <summary>
            /// Same three-stage sequence as Draw_偶数, applied to the p2 group with the latch
            /// IsSttStep2_P2; Draw calls it for even i, wave 0 included.
            /// </summary>
            public void Draw_奇数(int i, Vector2 _enyPos, bool _isHp0)
            {
                // p2_10 serves as the launch sentinel for the whole p2 group.
                if (p2_10.P[i].X == 9999)
                {
                    p2_10.P[i] = _enyPos;
                    p2_30.P[i] = _enyPos;
                    p2_50.P[i] = _enyPos;
                    p2_70.P[i] = _enyPos;
                    p2_90.P[i] = _enyPos;
                    p2_110.P[i] = _enyPos;
                    p2_130.P[i] = _enyPos;
                    p2_150.P[i] = _enyPos;
                    p2_170.P[i] = _enyPos;
                    p2_190.P[i] = _enyPos;
                    p2_210.P[i] = _enyPos;
                    p2_230.P[i] = _enyPos;
                    p2_250.P[i] = _enyPos;
                    p2_270.P[i] = _enyPos;
                    p2_290.P[i] = _enyPos;
                    p2_310.P[i] = _enyPos;
                    p2_330.P[i] = _enyPos;
                    p2_350.P[i] = _enyPos;
                }
                if (!_isHp0)
                {
                    p2_10.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_30.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_50.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_70.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_90.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_110.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_130.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_150.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_170.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_190.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_210.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_230.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_250.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_270.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_290.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_310.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_330.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                    p2_350.fTimes[i] += Cfg.ItvPlus/AldeRen.Res.W*10;
                }
                // p2_10's timer decides the split for the whole group, against the same 6.9
                // threshold.
                if (!IsSttStep2_P2[i])
                {
                    if (p2_10.fTimes[i] > fTimess_Lmt)
                    {
                        IsSttStep2_P2[i] = true;
                    }
                }
                else
                {
                    // As in the p1 group, copies are taken from P before P moves on this call, and
                    // they are not drawn until the next call.
                    if (p2_10.PL[i].X == 9999)
                    {
                        p2_10.PL[i] = p2_10.P[i];
                        p2_10.PR[i] = p2_10.P[i];
                        p2_30.PL[i] = p2_30.P[i];
                        p2_30.PR[i] = p2_30.P[i];
                        p2_50.PL[i] = p2_50.P[i];
                        p2_50.PR[i] = p2_50.P[i];
                        p2_70.PL[i] = p2_70.P[i];
                        p2_70.PR[i] = p2_70.P[i];
                        p2_90.PL[i] = p2_90.P[i];
                        p2_90.PR[i] = p2_90.P[i];
                        p2_110.PL[i] = p2_110.P[i];
                        p2_110.PR[i] = p2_110.P[i];
                        p2_130.PL[i] = p2_130.P[i];
                        p2_130.PR[i] = p2_130.P[i];
                        p2_150.PL[i] = p2_150.P[i];
                        p2_150.PR[i] = p2_150.P[i];
                        p2_170.PL[i] = p2_170.P[i];
                        p2_170.PR[i] = p2_170.P[i];
                        p2_190.PL[i] = p2_190.P[i];
                        p2_190.PR[i] = p2_190.P[i];
                        p2_210.PL[i] = p2_210.P[i];
                        p2_210.PR[i] = p2_210.P[i];
                        p2_230.PL[i] = p2_230.P[i];
                        p2_230.PR[i] = p2_230.P[i];
                        p2_250.PL[i] = p2_250.P[i];
                        p2_250.PR[i] = p2_250.P[i];
                        p2_270.PL[i] = p2_270.P[i];
                        p2_270.PR[i] = p2_270.P[i];
                        p2_290.PL[i] = p2_290.P[i];
                        p2_290.PR[i] = p2_290.P[i];
                        p2_310.PL[i] = p2_310.P[i];
                        p2_310.PR[i] = p2_310.P[i];
                        p2_330.PL[i] = p2_330.P[i];
                        p2_330.PR[i] = p2_330.P[i];
                        p2_350.PL[i] = p2_350.P[i];
                        p2_350.PR[i] = p2_350.P[i];
                    }
                    else
                    {
                        // Indices again sit 10 either side of each module's own: p2_10 uses 0 and
                        // 20, and p2_350 uses 340 and 0, where 0 stands in for 360.
                        Draw_Sub_Reduce_Type2(ref p2_10.PL[i], p2_10.IsStorm_PL[i], 0);
                        Draw_Sub_Reduce_Type2(ref p2_10.PR[i], p2_10.IsStorm_PR[i], 20);
                        Draw_Sub_Reduce_Type2(ref p2_30.PL[i], p2_30.IsStorm_PL[i], 20);
                        Draw_Sub_Reduce_Type2(ref p2_30.PR[i], p2_30.IsStorm_PR[i], 40);
                        Draw_Sub_Reduce_Type2(ref p2_50.PL[i], p2_50.IsStorm_PL[i], 40);
                        Draw_Sub_Reduce_Type2(ref p2_50.PR[i], p2_50.IsStorm_PR[i], 60);
                        Draw_Sub_Reduce_Type2(ref p2_70.PL[i], p2_70.IsStorm_PL[i], 60);
                        Draw_Sub_Reduce_Type2(ref p2_70.PR[i], p2_70.IsStorm_PR[i], 80);
                        Draw_Sub_Reduce_Type2(ref p2_90.PL[i], p2_90.IsStorm_PL[i], 80);
                        Draw_Sub_Reduce_Type2(ref p2_90.PR[i], p2_90.IsStorm_PR[i], 100);
                        Draw_Sub_Reduce_Type2(ref p2_110.PL[i], p2_110.IsStorm_PL[i], 100);
                        Draw_Sub_Reduce_Type2(ref p2_110.PR[i], p2_110.IsStorm_PR[i], 120);
                        Draw_Sub_Reduce_Type2(ref p2_130.PL[i], p2_130.IsStorm_PL[i], 120);
                        Draw_Sub_Reduce_Type2(ref p2_130.PR[i], p2_130.IsStorm_PR[i], 140);
                        Draw_Sub_Reduce_Type2(ref p2_150.PL[i], p2_150.IsStorm_PL[i], 140);
                        Draw_Sub_Reduce_Type2(ref p2_150.PR[i], p2_150.IsStorm_PR[i], 160);
                        Draw_Sub_Reduce_Type2(ref p2_170.PL[i], p2_170.IsStorm_PL[i], 160);
                        Draw_Sub_Reduce_Type2(ref p2_170.PR[i], p2_170.IsStorm_PR[i], 180);
                        Draw_Sub_Reduce_Type2(ref p2_190.PL[i], p2_190.IsStorm_PL[i], 180);
                        Draw_Sub_Reduce_Type2(ref p2_190.PR[i], p2_190.IsStorm_PR[i], 200);
                        Draw_Sub_Reduce_Type2(ref p2_210.PL[i], p2_210.IsStorm_PL[i], 200);
                        Draw_Sub_Reduce_Type2(ref p2_210.PR[i], p2_210.IsStorm_PR[i], 220);
                        Draw_Sub_Reduce_Type2(ref p2_230.PL[i], p2_230.IsStorm_PL[i], 220);
                        Draw_Sub_Reduce_Type2(ref p2_230.PR[i], p2_230.IsStorm_PR[i], 240);
                        Draw_Sub_Reduce_Type2(ref p2_250.PL[i], p2_250.IsStorm_PL[i], 240);
                        Draw_Sub_Reduce_Type2(ref p2_250.PR[i], p2_250.IsStorm_PR[i], 260);
                        Draw_Sub_Reduce_Type2(ref p2_270.PL[i], p2_270.IsStorm_PL[i], 260);
                        Draw_Sub_Reduce_Type2(ref p2_270.PR[i], p2_270.IsStorm_PR[i], 280);
                        Draw_Sub_Reduce_Type2(ref p2_290.PL[i], p2_290.IsStorm_PL[i], 280);
                        Draw_Sub_Reduce_Type2(ref p2_290.PR[i], p2_290.IsStorm_PR[i], 300);
                        Draw_Sub_Reduce_Type2(ref p2_310.PL[i], p2_310.IsStorm_PL[i], 300);
                        Draw_Sub_Reduce_Type2(ref p2_310.PR[i], p2_310.IsStorm_PR[i], 320);
                        Draw_Sub_Reduce_Type2(ref p2_330.PL[i], p2_330.IsStorm_PL[i], 320);
                        Draw_Sub_Reduce_Type2(ref p2_330.PR[i], p2_330.IsStorm_PR[i], 340);
                        Draw_Sub_Reduce_Type2(ref p2_350.PL[i], p2_350.IsStorm_PL[i], 340);
                        Draw_Sub_Reduce_Type2(ref p2_350.PR[i], p2_350.IsStorm_PR[i], 0);
                    }
                }
                // Main p2 bullets keep moving outward along their own index for the whole life of
                // the wave, alongside any split copies.
                Draw_Sub_Add(ref p2_10.P[i], p2_10.IsStorm_P[i], 10);
                Draw_Sub_Add(ref p2_30.P[i], p2_30.IsStorm_P[i], 30);
                Draw_Sub_Add(ref p2_50.P[i], p2_50.IsStorm_P[i], 50);
                Draw_Sub_Add(ref p2_70.P[i], p2_70.IsStorm_P[i], 70);
                Draw_Sub_Add(ref p2_90.P[i], p2_90.IsStorm_P[i], 90);
                Draw_Sub_Add(ref p2_110.P[i], p2_110.IsStorm_P[i], 110);
                Draw_Sub_Add(ref p2_130.P[i], p2_130.IsStorm_P[i], 130);
                Draw_Sub_Add(ref p2_150.P[i], p2_150.IsStorm_P[i], 150);
                Draw_Sub_Add(ref p2_170.P[i], p2_170.IsStorm_P[i], 170);
                Draw_Sub_Add(ref p2_190.P[i], p2_190.IsStorm_P[i], 190);
                Draw_Sub_Add(ref p2_210.P[i], p2_210.IsStorm_P[i], 210);
                Draw_Sub_Add(ref p2_230.P[i], p2_230.IsStorm_P[i], 230);
                Draw_Sub_Add(ref p2_250.P[i], p2_250.IsStorm_P[i], 250);
                Draw_Sub_Add(ref p2_270.P[i], p2_270.IsStorm_P[i], 270);
                Draw_Sub_Add(ref p2_290.P[i], p2_290.IsStorm_P[i], 290);
                Draw_Sub_Add(ref p2_310.P[i], p2_310.IsStorm_P[i], 310);
                Draw_Sub_Add(ref p2_330.P[i], p2_330.IsStorm_P[i], 330);
                Draw_Sub_Add(ref p2_350.P[i], p2_350.IsStorm_P[i], 350);
            }

            /// <summary>
            /// Moves a bullet by the x and y entries of AldeRen.Cir.c0360 at index _ro, scaled by
            /// Cfg.ItvPlus and spd. It then draws the red large bullet image there and passes the
            /// spot to Game1.coll._04x04_ForBraver. The position is passed by ref, so the Module
            /// slot itself is updated; _IsStorm is a copy, so the flag is only read. The callers
            /// pass indices 0 to 350.
            /// </summary>
            private void Draw_Sub_Add(ref Vector2 _pos, bool _IsStorm, int _ro)
            {
                if (!_IsStorm)
                {
                    _pos.X += AldeRen.Cir.c0360.x[_ro]*Cfg.ItvPlus * spd;
                    _pos.Y += AldeRen.Cir.c0360.y[_ro]*Cfg.ItvPlus * spd;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, _pos, Game1.Ctt.cShot.Pic_BltBigRed, 0);
                    Game1.coll._04x04_ForBraver(_pos);
                }
            }
            /// <summary>
            /// Same movement and collision call as Draw_Sub_Add, but drawn with the purple image.
            /// </summary>
            private void Draw_Sub_Add_Type2(ref Vector2 _pos, bool _IsStorm, int _ro)
            {
                if (!_IsStorm)
                {
                    _pos.X += AldeRen.Cir.c0360.x[_ro] * Cfg.ItvPlus * spd;
                    _pos.Y += AldeRen.Cir.c0360.y[_ro] * Cfg.ItvPlus * spd;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, _pos, Game1.Ctt.cShot.Pic_BltBigPurple, 0);
                    Game1.coll._04x04_ForBraver(_pos);
                }
            }
            /// <summary>
            /// Moves by the negated table entries, so the bullet travels opposite to index _ro, and
            /// draws it with the red image.
            /// </summary>
            private void Draw_Sub_Reduce(ref Vector2 _pos, bool _IsStorm, int _ro)
            {
                if (!_IsStorm)
                {
                    _pos.X -= AldeRen.Cir.c0360.x[_ro] * Cfg.ItvPlus * spd;
                    _pos.Y -= AldeRen.Cir.c0360.y[_ro] * Cfg.ItvPlus * spd;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, _pos, Game1.Ctt.cShot.Pic_BltBigRed, 0);
                    Game1.coll._04x04_ForBraver(_pos);
                }
            }
            /// <summary>
            /// Moves by the negated table entries and draws with the purple image; every PL and PR
            /// copy in both groups goes through here, which is what sets the split bullets apart
            /// from the red main ones.
            /// </summary>
            private void Draw_Sub_Reduce_Type2(ref Vector2 _pos, bool _IsStorm, int _ro)
            {
                if (!_IsStorm)
                {
                    _pos.X -= AldeRen.Cir.c0360.x[_ro] * Cfg.ItvPlus * spd;
                    _pos.Y -= AldeRen.Cir.c0360.y[_ro] * Cfg.ItvPlus * spd;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, _pos, Game1.Ctt.cShot.Pic_BltBigPurple, 0);
                    Game1.coll._04x04_ForBraver(_pos);
                }
            }
        }
    }
}
