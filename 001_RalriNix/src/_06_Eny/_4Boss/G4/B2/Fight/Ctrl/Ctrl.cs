/*
 * Runs one boss's attack pattern frame by frame, keeping all state in the shared Init object. Draw
 * moves init.Flag_Step from 0 to 4. In steps 0 to 3, seven PtpOneTime movers (ptp0 to ptp6) glide
 * between stored points. Each step change saves their RealPos or nulls them, and the next Draw_A
 * method rebuilds them. In step 4, seven points orbit the screen center. Bullet stages are layered
 * on top of the steps. The 扭曲散弹 volleys start at step 1, the 七芒星环 rings at step 2, and three
 * chained 光弹 waves at step 3, each unlocked by the previous one's IsOver flag and a delay timer.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl {
    public class Ctrl : CtrlBase {
        /// <summary>
        /// Shared fight state: step counter, the seven movers, saved pBg/pEd points, bullet
        /// objects, completion flags and delay timers.
        /// </summary>
        public Init init = new Init();

        /// <summary>
        /// Forwarded as the second argument of every bullet Draw call below.
        /// </summary>
        bool isHp0 { get { return init.p1.IsHp0; } }
        public bool IsStepOver;
        Vector2 path_RealPos { get { return init.p1.RealPos; } }

        /// <summary>
        /// Reads one entry of p1's Path1 reach table; _i must be a valid index into IsReach.
        /// </summary>
        bool isReach(int _i) { return init.p1.Path1.IsReach[_i]; }

        /// <summary>
        /// True only while point _i is reached and point _i + 1 is not. For IsReach = [true, true,
        /// false], chkIsReach(1) is true and chkIsReach(0) is false. _i + 1 is read too, so _i must
        /// stay below the last index.
        /// </summary>
        bool chkIsReach(int _i) { return isReach(_i) && !isReach(_i + 1); }

        public Ctrl() { }

        public void Init(
            float _hp
            , AldeRen.EBrkType _brk
            , Vector2 _spd
            , float _bSpd
            , Vector2 _amend
        ) {
            // The base reset runs first, then InitPrm stores this fight's HP, break type, speeds
            // and offset in init.
            BaseInit();
            init.InitPrm(_hp, _brk, _spd, _bSpd, _amend);

            IsStepOver = false;
            // Step 0 makes the next Draw call Draw_A0, which builds the step-0 movers if ptp0 is
            // null.
            init.Flag_Step = 0;

        }//^

        /// <summary>
        /// Call once per frame. Order matters: the Draw_A switch moves the movers (or, in step 4,
        /// the orbit points) before the transition checks and bullet stages read those positions in
        /// the same frame.
        /// </summary>
        public void Draw() {
            // 时间增加
            init.ElpsTime += Cfg.ItvPlus / AldeRen.Res.W;

            // The boss updates and draws its HP check before anything reads p1.RealPos or its HP
            // this frame.
            init.p1.Update();
            init.p1.Draw_HPCheck(init.eBrkType);

            Game1.bossHp.Draw_G4B2(init.p1.eny1.HP);

            // Movers and orbit points only update while the boss has HP left, so the step
            // transitions below stall at zero HP.
            if (init.p1.eny1.HP > 0) {
                switch (init.Flag_Step) {
                    case 0: Draw_A0(); break;
                    case 1: Draw_A1(); break;
                    case 2: Draw_A2(); break;
                    case 3: Draw_A3(); break;
                    case 4: Draw_A4(); break;
                }
            }
            // Step 0 ends only when all seven movers have arrived.
            if (init.Flag_Step == 0) {
                if (init.ptp0.IsOver
                    && init.ptp1.IsOver
                    && init.ptp2.IsOver
                    && init.ptp3.IsOver
                    && init.ptp4.IsOver
                    && init.ptp5.IsOver
                    && init.ptp6.IsOver
                ) {
                    init.Flag_Step++;

                    // Nulling all seven makes Draw_A1 create fresh movers on the next frame.
                    // Draw_0_扭曲散弹0 returns early on a null ptp0, so the scatter stage waits until
                    // then.
                    init.ptp0 = null;
                    init.ptp1 = null;
                    init.ptp2 = null;
                    init.ptp3 = null;
                    init.ptp4 = null;
                    init.ptp5 = null;
                    init.ptp6 = null;
                }
            }
            // Arrival of all seven step-3 movers switches to step 4 and the orbit in Draw_A4.
            if (init.Flag_Step == 3) {
                if (init.ptp0.IsOver
                    && init.ptp1.IsOver
                    && init.ptp2.IsOver
                    && init.ptp3.IsOver
                    && init.ptp4.IsOver
                    && init.ptp5.IsOver
                    && init.ptp6.IsOver
                ) {
                    init.Flag_Step++;
                    // Final mover positions are copied into the pBg4 fields before the step 4
                    // orbit takes over.
                    init.pBg4_0 = init.ptp0.RealPos;
                    init.pBg4_1 = init.ptp1.RealPos;
                    init.pBg4_2 = init.ptp2.RealPos;
                    init.pBg4_3 = init.ptp3.RealPos;
                    init.pBg4_4 = init.ptp4.RealPos;
                    init.pBg4_5 = init.ptp5.RealPos;
                    init.pBg4_6 = init.ptp6.RealPos;
                }
            }

            // From step 1 onward the scatter volleys keep running every frame. The second volley
            // set starts only after the first reports it is over.
            if (init.Flag_Step >= 1) {
                Draw_0_扭曲散弹0();
                if (init.IsOver0_扭曲散弹0) {
                    Draw_1_扭曲散弹1();
                }

                if (init.IsOver1_扭曲散弹1) {
                    // The step check makes this transition happen once, even though IsOver1_扭曲散弹1
                    // stays true in later frames.
                    if (init.Flag_Step == 1) {
                        init.Flag_Step++;
                        // Each RealPos is read before its mover is nulled, so Draw_A2 can start
                        // the new movers exactly where these stopped.
                        init.pBg2_0 = init.ptp0.RealPos;
                        init.ptp0 = null;
                        init.pBg2_1 = init.ptp1.RealPos;
                        init.ptp1 = null;
                        init.pBg2_2 = init.ptp2.RealPos;
                        init.ptp2 = null;
                        init.pBg2_3 = init.ptp3.RealPos;
                        init.ptp3 = null;
                        init.pBg2_4 = init.ptp4.RealPos;
                        init.ptp4 = null;
                        init.pBg2_5 = init.ptp5.RealPos;
                        init.ptp5 = null;
                        init.pBg2_6 = init.ptp6.RealPos;
                        init.ptp6 = null;
                    }
                }
            }

            // The rings draw at the current mover positions from step 2 on. Once they finish, the
            // step advances only on a frame where the delay timer's Update returns true.
            if (init.Flag_Step >= 2) {
                Draw_2_七芒星();
                if (init.IsOver2_七芒星环) {

                    if (init.ott七芒星环OverDelay.Update(Cfg.ItvPlus)) {
                        // Guards against re-entering this transition after the step has already
                        // moved past 2.
                        if (init.Flag_Step == 2) {
                            init.Flag_Step++;
                            // The ring movers' last positions become the step-3 start points that
                            // Draw_A3 reads.
                            init.pBg3_0 = init.ptp0.RealPos;
                            init.ptp0 = null;
                            init.pBg3_1 = init.ptp1.RealPos;
                            init.ptp1 = null;
                            init.pBg3_2 = init.ptp2.RealPos;
                            init.ptp2 = null;
                            init.pBg3_3 = init.ptp3.RealPos;
                            init.ptp3 = null;
                            init.pBg3_4 = init.ptp4.RealPos;
                            init.ptp4 = null;
                            init.pBg3_5 = init.ptp5.RealPos;
                            init.ptp5 = null;
                            init.pBg3_6 = init.ptp6.RealPos;
                            init.ptp6 = null;
                        }
                    }
                }
            }

            // The 光弹 waves form a chain, and each wave waits for the previous wave's IsOver flag
            // and then its own delay timer. For example, Draw_31_光弹1 runs only after IsOver3_光弹0
            // is set and ott光弹OverDelay0.Update returns true in that frame.
            if (init.Flag_Step >= 3) {
                Draw_3_光弹0();
                if (init.IsOver3_光弹0) {
                    if (init.ott光弹OverDelay0.Update(Cfg.ItvPlus)) {
                        Draw_31_光弹1();
                        if (init.IsOver31_光弹1) {
                            if (init.ott光弹OverDelay1.Update(Cfg.ItvPlus)) {
                                Draw_32_光弹2();
                                if (init.IsOver32_光弹2) {
                                    // Advances the last delay timer; nothing here depends on its
                                    // result.
                                    init.ott光弹OverDelay2.Update(Cfg.ItvPlus);
                                }
                            }
                        }
                    }
                }
            }
        }//^

        /// <summary>
        /// A reduced Draw with no HP bar and no HP gate on the mover switch. After step 0 it draws
        /// only the 光弹 Type1 bullets at the mover positions, and it never leaves step 1 because no
        /// later transition exists here.
        /// </summary>
        public void DrawTest() {
            // 时间增加
            init.ElpsTime += Cfg.ItvPlus / AldeRen.Res.W;

            init.p1.Update();
            init.p1.Draw_HPCheck(init.eBrkType);

            // Runs even at zero or negative HP. In that case the HP >= 0 checks in DrawArrow1 and
            // DrawAPtc1 are what stop the arrows and particles.
            switch (init.Flag_Step) {
                case 0: Draw_A0(); break;
                case 1: Draw_A1(); break;
                case 2: Draw_A2(); break;
                case 3: Draw_A3(); break;
                case 4: Draw_A4(); break;
            }

            if (init.Flag_Step == 0) {
                if (init.ptp0.IsOver && init.ptp1.IsOver && init.ptp2.IsOver && init.ptp3.IsOver && init.ptp4.IsOver && init.ptp5.IsOver && init.ptp6.IsOver) {
                    init.Flag_Step++;

                    init.ptp0 = null;
                    init.ptp1 = null;
                    init.ptp2 = null;
                    init.ptp3 = null;
                    init.ptp4 = null;
                    init.ptp5 = null;
                    init.ptp6 = null;
                }
            }

            if (init.Flag_Step >= 1) {
                // Each bullet is skipped while its mover is null, which is the frame right after
                // the step 0 transition.
                if (init.ptp0 != null) init.b光弹Type1_0.Draw(init.ptp0.RealPos, isHp0);
                if (init.ptp1 != null) init.b光弹Type1_1.Draw(init.ptp1.RealPos, isHp0);
                if (init.ptp2 != null) init.b光弹Type1_2.Draw(init.ptp2.RealPos, isHp0);
                if (init.ptp3 != null) init.b光弹Type1_3.Draw(init.ptp3.RealPos, isHp0);
                if (init.ptp4 != null) init.b光弹Type1_4.Draw(init.ptp4.RealPos, isHp0);
                if (init.ptp5 != null) init.b光弹Type1_5.Draw(init.ptp5.RealPos, isHp0);
                if (init.ptp6 != null) init.b光弹Type1_6.Draw(init.ptp6.RealPos, isHp0);
            }
        }//^

        /// <summary>
        /// Builds the seven step-0 movers once, while ptp0 is null, then advances each until it
        /// arrives. Each mover's target is p1.RealPos plus an offset, and that target is fixed when
        /// the mover is created.
        /// </summary>
        void Draw_A0() {
            if (init.ptp0 == null) {
                init.ptp0 = new AldeRen.Ptp.PtpOneTime(init.pBg0_0, init.p1.RealPos + init.pEd0_0);
                init.ptp1 = new AldeRen.Ptp.PtpOneTime(init.pBg0_1, init.p1.RealPos + init.pEd0_1);
                init.ptp2 = new AldeRen.Ptp.PtpOneTime(init.pBg0_2, init.p1.RealPos + init.pEd0_2);
                init.ptp3 = new AldeRen.Ptp.PtpOneTime(init.pBg0_3, init.p1.RealPos + init.pEd0_3);
                init.ptp4 = new AldeRen.Ptp.PtpOneTime(init.pBg0_4, init.p1.RealPos + init.pEd0_4);
                init.ptp5 = new AldeRen.Ptp.PtpOneTime(init.pBg0_5, init.p1.RealPos + init.pEd0_5);
                init.ptp6 = new AldeRen.Ptp.PtpOneTime(init.pBg0_6, init.p1.RealPos + init.pEd0_6);
            }

            // A mover is only updated until IsOver, so a finished mover stays at its end point
            // while the others catch up.
            if (!init.ptp0.IsOver) init.ptp0.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp1.IsOver) init.ptp1.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp2.IsOver) init.ptp2.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp3.IsOver) init.ptp3.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp4.IsOver) init.ptp4.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp5.IsOver) init.ptp5.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp6.IsOver) init.ptp6.Update_Q(AldeRen.Spd.E0200);

            // Arrows and particles are drawn at the movers' current positions every frame of the
            // step.
            DrawArrow1();
            DrawAPtc1();

        }//^
        /// <summary>
        /// Step-1 movers start at p1.RealPos + pEd0_k, recomputed from the boss's current position,
        /// and head to the fixed pEd1_k points. The start matches where step 0 ended only if p1 has
        /// not moved since then.
        /// </summary>
        void Draw_A1() {
            if (init.ptp0 == null) {
                init.ptp0 = new AldeRen.Ptp.PtpOneTime(init.p1.RealPos + init.pEd0_0, init.pEd1_0);
                init.ptp1 = new AldeRen.Ptp.PtpOneTime(init.p1.RealPos + init.pEd0_1, init.pEd1_1);
                init.ptp2 = new AldeRen.Ptp.PtpOneTime(init.p1.RealPos + init.pEd0_2, init.pEd1_2);
                init.ptp3 = new AldeRen.Ptp.PtpOneTime(init.p1.RealPos + init.pEd0_3, init.pEd1_3);
                init.ptp4 = new AldeRen.Ptp.PtpOneTime(init.p1.RealPos + init.pEd0_4, init.pEd1_4);
                init.ptp5 = new AldeRen.Ptp.PtpOneTime(init.p1.RealPos + init.pEd0_5, init.pEd1_5);
                init.ptp6 = new AldeRen.Ptp.PtpOneTime(init.p1.RealPos + init.pEd0_6, init.pEd1_6);
            }

            if (!init.ptp0.IsOver) init.ptp0.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp1.IsOver) init.ptp1.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp2.IsOver) init.ptp2.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp3.IsOver) init.ptp3.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp4.IsOver) init.ptp4.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp5.IsOver) init.ptp5.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp6.IsOver) init.ptp6.Update_Q(AldeRen.Spd.E0200);

            DrawArrow1();
            DrawAPtc1();
        }//^
        /// <summary>
        /// Step-2 movers run from the positions saved at the step 1 to 2 transition (pBg2) to pEd2.
        /// </summary>
        void Draw_A2() {
            if (init.ptp0 == null) {
                init.ptp0 = new AldeRen.Ptp.PtpOneTime(init.pBg2_0, init.pEd2_0);
                init.ptp1 = new AldeRen.Ptp.PtpOneTime(init.pBg2_1, init.pEd2_1);
                init.ptp2 = new AldeRen.Ptp.PtpOneTime(init.pBg2_2, init.pEd2_2);
                init.ptp3 = new AldeRen.Ptp.PtpOneTime(init.pBg2_3, init.pEd2_3);
                init.ptp4 = new AldeRen.Ptp.PtpOneTime(init.pBg2_4, init.pEd2_4);
                init.ptp5 = new AldeRen.Ptp.PtpOneTime(init.pBg2_5, init.pEd2_5);
                init.ptp6 = new AldeRen.Ptp.PtpOneTime(init.pBg2_6, init.pEd2_6);
            }

            if (!init.ptp0.IsOver) init.ptp0.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp1.IsOver) init.ptp1.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp2.IsOver) init.ptp2.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp3.IsOver) init.ptp3.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp4.IsOver) init.ptp4.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp5.IsOver) init.ptp5.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp6.IsOver) init.ptp6.Update_Q(AldeRen.Spd.E0200);

            DrawArrow1();
            DrawAPtc1();

        }//^
        /// <summary>
        /// Step-3 movers start from the saved pBg3 positions and head for pEd3.
        /// </summary>
        void Draw_A3() {
            if (init.ptp0 == null) {
                init.ptp0 = new AldeRen.Ptp.PtpOneTime(init.pBg3_0, init.pEd3_0);
                init.ptp1 = new AldeRen.Ptp.PtpOneTime(init.pBg3_1, init.pEd3_1);
                init.ptp2 = new AldeRen.Ptp.PtpOneTime(init.pBg3_2, init.pEd3_2);
                init.ptp3 = new AldeRen.Ptp.PtpOneTime(init.pBg3_3, init.pEd3_3);
                init.ptp4 = new AldeRen.Ptp.PtpOneTime(init.pBg3_4, init.pEd3_4);
                init.ptp5 = new AldeRen.Ptp.PtpOneTime(init.pBg3_5, init.pEd3_5);
                init.ptp6 = new AldeRen.Ptp.PtpOneTime(init.pBg3_6, init.pEd3_6);
            }

            if (!init.ptp0.IsOver) init.ptp0.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp1.IsOver) init.ptp1.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp2.IsOver) init.ptp2.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp3.IsOver) init.ptp3.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp4.IsOver) init.ptp4.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp5.IsOver) init.ptp5.Update_Q(AldeRen.Spd.E0200);
            if (!init.ptp6.IsOver) init.ptp6.Update_Q(AldeRen.Spd.E0200);

            DrawArrow1();
            DrawAPtc1();
        }//^
        /// <summary>
        /// Moves seven angle indices around a 3600-entry circle table. Each resulting point is
        /// written to pBg5 so that the 光弹 stages in the same frame fire from it.
        /// </summary>
        void Draw_A4() {
            // Each frame's increment is ItvPlus / W * RoSpd, the same time base as ElpsTime,
            // scaled by the rotation speed.
            init.cirFltEd3_0 += Cfg.ItvPlus / AldeRen.Res.W * init.RoSpd;
            // The index wraps to 0 once it exceeds 3599, which keeps (int) inside the table. For
            // example, with an increment of 2.5, 3598.0 becomes 3600.5 and resets to 0, dropping
            // the overshoot. A value of exactly 3599 is kept and is still a valid index.
            if (init.cirFltEd3_0 > 3599) init.cirFltEd3_0 = 0;
            // Point = screen center + unit table vector × radius_光弹箭头 × W, so the orbit radius
            // scales with W just like the time step.
            init.pBg5_0 = AldeRen.Res.ScrCenter + AldeRen.Cir.c3600.cir[(int)init.cirFltEd3_0] * init.radius_光弹箭头 * AldeRen.Res.W;
            DrawArrow(init.pBg5_0);
            init.ptc0_0.Draw(init.pBg5_0);

            //--
            init.cirFltEd3_1 += Cfg.ItvPlus / AldeRen.Res.W * init.RoSpd;
            if (init.cirFltEd3_1 > 3599) init.cirFltEd3_1 = 0;
            init.pBg5_1 = AldeRen.Res.ScrCenter + AldeRen.Cir.c3600.cir[(int)init.cirFltEd3_1] * init.radius_光弹箭头 * AldeRen.Res.W;
            DrawArrow(init.pBg5_1);
            init.ptc0_1.Draw(init.pBg5_1);

            //--
            init.cirFltEd3_2 += Cfg.ItvPlus / AldeRen.Res.W * init.RoSpd;
            if (init.cirFltEd3_2 > 3599) init.cirFltEd3_2 = 0;
            init.pBg5_2 = AldeRen.Res.ScrCenter + AldeRen.Cir.c3600.cir[(int)init.cirFltEd3_2] * init.radius_光弹箭头 * AldeRen.Res.W;
            DrawArrow(init.pBg5_2);
            init.ptc0_2.Draw(init.pBg5_2);

            //--
            init.cirFltEd3_3 += Cfg.ItvPlus / AldeRen.Res.W * init.RoSpd;
            if (init.cirFltEd3_3 > 3599) init.cirFltEd3_3 = 0;
            init.pBg5_3 = AldeRen.Res.ScrCenter + AldeRen.Cir.c3600.cir[(int)init.cirFltEd3_3] * init.radius_光弹箭头 * AldeRen.Res.W;
            DrawArrow(init.pBg5_3);
            init.ptc0_3.Draw(init.pBg5_3);

            //--
            init.cirFltEd3_4 += Cfg.ItvPlus / AldeRen.Res.W * init.RoSpd;
            if (init.cirFltEd3_4 > 3599) init.cirFltEd3_4 = 0;
            init.pBg5_4 = AldeRen.Res.ScrCenter + AldeRen.Cir.c3600.cir[(int)init.cirFltEd3_4] * init.radius_光弹箭头 * AldeRen.Res.W;
            DrawArrow(init.pBg5_4);
            init.ptc0_4.Draw(init.pBg5_4);

            //--
            init.cirFltEd3_5 += Cfg.ItvPlus / AldeRen.Res.W * init.RoSpd;
            if (init.cirFltEd3_5 > 3599) init.cirFltEd3_5 = 0;
            init.pBg5_5 = AldeRen.Res.ScrCenter + AldeRen.Cir.c3600.cir[(int)init.cirFltEd3_5] * init.radius_光弹箭头 * AldeRen.Res.W;
            DrawArrow(init.pBg5_5);
            init.ptc0_5.Draw(init.pBg5_5);

            //--
            init.cirFltEd3_6 += Cfg.ItvPlus / AldeRen.Res.W * init.RoSpd;
            if (init.cirFltEd3_6 > 3599) init.cirFltEd3_6 = 0;
            init.pBg5_6 = AldeRen.Res.ScrCenter + AldeRen.Cir.c3600.cir[(int)init.cirFltEd3_6] * init.radius_光弹箭头 * AldeRen.Res.W;
            DrawArrow(init.pBg5_6);
            init.ptc0_6.Draw(init.pBg5_6);
        }//^

        /// <summary>
        /// Needs live movers. After the step-1 movers are nulled it does nothing until Draw_A1
        /// rebuilds them.
        /// </summary>
        void Draw_0_扭曲散弹0() {
            if (init.ptp0 == null) return;

            // Only the first four movers are checked here, because only ptp0 to ptp3 emit this
            // volley set.
            if (init.ptp0.IsOver && init.ptp1.IsOver && init.ptp2.IsOver && init.ptp3.IsOver) {
                // Stops at count - 1 because Draw_1_Sub reads and sets index i + 1. Volley i is
                // drawn only once volley i - 1 has enabled it.
                for (int i = 0; i < init.count0扭曲散弹0 - 1; i++) {
                    Draw_1_Sub(i, ref init.listIs0_扭曲散弹0_0, ref init.listB0_扭曲散弹0_0, ref init.listTime0_扭曲散弹0_0, init.ptp0.RealPos, init.Itv0扭曲散弹0);
                    Draw_1_Sub(i, ref init.listIs0_扭曲散弹0_1, ref init.listB0_扭曲散弹0_1, ref init.listTime0_扭曲散弹0_1, init.ptp1.RealPos, init.Itv0扭曲散弹0);
                    Draw_1_Sub(i, ref init.listIs0_扭曲散弹0_2, ref init.listB0_扭曲散弹0_2, ref init.listTime0_扭曲散弹0_2, init.ptp2.RealPos, init.Itv0扭曲散弹0);
                    Draw_1_Sub(i, ref init.listIs0_扭曲散弹0_3, ref init.listB0_扭曲散弹0_3, ref init.listTime0_扭曲散弹0_3, init.ptp3.RealPos, init.Itv0扭曲散弹0);
                }
            }

            if (!init.IsOver0_扭曲散弹0) {
                // Each guard returns until the watched bullet has built its inner blt, mA0_00 and
                // p objects, and only then is IsLastSend read. The watched bullet is the entry at
                // Count - 2, which is the last index the loop draws when the list holds
                // count0扭曲散弹0 entries.
                if (init.listB0_扭曲散弹0_0 == null) return;
                if (init.listB0_扭曲散弹0_0[init.listB0_扭曲散弹0_0.Count - 2] == null) return;
                if (init.listB0_扭曲散弹0_0[init.listB0_扭曲散弹0_0.Count - 2].blt == null) return;
                if (init.listB0_扭曲散弹0_0[init.listB0_扭曲散弹0_0.Count - 2].blt.mA0_00 == null) return;
                if (init.listB0_扭曲散弹0_0[init.listB0_扭曲散弹0_0.Count - 2].blt.mA0_00.p == null) return;

                // Only emitter 0's list decides when this stage is over. The other three emitters
                // are not consulted.
                init.IsOver0_扭曲散弹0 = init.listB0_扭曲散弹0_0[init.listB0_扭曲散弹0_0.Count - 2].IsLastSend;
            }
        }//^
        /// <summary>
        /// Two emitters, at ptp0 and ptp3, each skipped independently if their mover is null. This
        /// stage keeps being called in later steps, so those checks matter once movers are rebuilt
        /// or nulled.
        /// </summary>
        void Draw_1_扭曲散弹1() {
            for (int i = 0; i < init.count1扭曲散弹1 - 1; i++) {
                if (init.ptp0 != null) Draw_1_Sub(i, ref init.listIs1_扭曲散弹1_0, ref init.listB1_扭曲散弹1_0, ref init.listTime1_扭曲散弹1_0, init.ptp0.RealPos, init.Itv1扭曲散弹1);
                if (init.ptp3 != null) Draw_1_Sub(i, ref init.listIs1_扭曲散弹1_3, ref init.listB1_扭曲散弹1_3, ref init.listTime1_扭曲散弹1_3, init.ptp3.RealPos, init.Itv1扭曲散弹1);
            }

            // Completion follows the same pattern as the first volley set: emitter 0's entry at
            // Count - 2, read only after its nested objects exist.
            if (!init.IsOver1_扭曲散弹1) {
                if (init.listB1_扭曲散弹1_0 == null) return;
                if (init.listB1_扭曲散弹1_0[init.listB1_扭曲散弹1_0.Count - 2] == null) return;
                if (init.listB1_扭曲散弹1_0[init.listB1_扭曲散弹1_0.Count - 2].blt == null) return;
                if (init.listB1_扭曲散弹1_0[init.listB1_扭曲散弹1_0.Count - 2].blt.mA0_00 == null) return;
                if (init.listB1_扭曲散弹1_0[init.listB1_扭曲散弹1_0.Count - 2].blt.mA0_00.p == null) return;

                init.IsOver1_扭曲散弹1 = init.listB1_扭曲散弹1_0[init.listB1_扭曲散弹1_0.Count - 2].IsLastSend;
            }
        }//^
        /// <summary>
        /// Ring k is drawn at mover k. A null mover skips its ring for that frame.
        /// </summary>
        void Draw_2_七芒星() {
            if (init.ptp0 != null) init.b七芒星环0.Draw(init.ptp0.RealPos, isHp0);
            if (init.ptp1 != null) init.b七芒星环1.Draw(init.ptp1.RealPos, isHp0);
            if (init.ptp2 != null) init.b七芒星环2.Draw(init.ptp2.RealPos, isHp0);
            if (init.ptp3 != null) init.b七芒星环3.Draw(init.ptp3.RealPos, isHp0);
            if (init.ptp4 != null) init.b七芒星环4.Draw(init.ptp4.RealPos, isHp0);
            if (init.ptp5 != null) init.b七芒星环5.Draw(init.ptp5.RealPos, isHp0);
            if (init.ptp6 != null) init.b七芒星环6.Draw(init.ptp6.RealPos, isHp0);

            // Only ring 0 decides when this stage is over, once its blt and list exist.
            if (!init.IsOver2_七芒星环) {
                if (init.b七芒星环0 == null) return;
                if (init.b七芒星环0.blt == null) return;
                if (init.b七芒星环0.blt.list == null) return;

                init.IsOver2_七芒星环 = init.b七芒星环0.IsLastSend;
            }
        }//^
        /// <summary>
        /// Any slot whose pBg5 X equals 9999 is skipped. Once Draw_A4 has written orbit points,
        /// every slot is drawn.
        /// </summary>
        void Draw_3_光弹0() {
            if (init.pBg5_0.X != 9999) init.b光弹Type0_0.Draw(init.pBg5_0, isHp0);
            if (init.pBg5_1.X != 9999) init.b光弹Type0_1.Draw(init.pBg5_1, isHp0);
            if (init.pBg5_2.X != 9999) init.b光弹Type0_2.Draw(init.pBg5_2, isHp0);
            if (init.pBg5_3.X != 9999) init.b光弹Type0_3.Draw(init.pBg5_3, isHp0);
            if (init.pBg5_4.X != 9999) init.b光弹Type0_4.Draw(init.pBg5_4, isHp0);
            if (init.pBg5_5.X != 9999) init.b光弹Type0_5.Draw(init.pBg5_5, isHp0);
            if (init.pBg5_6.X != 9999) init.b光弹Type0_6.Draw(init.pBg5_6, isHp0);

            // Completion is taken from bullet slot 0 only, after its blt.m0.p0 chain exists.
            if (!init.IsOver3_光弹0) {
                if (init.b光弹Type0_0 == null) return;
                if (init.b光弹Type0_0.blt == null) return;
                if (init.b光弹Type0_0.blt.m0 == null) return;
                if (init.b光弹Type0_0.blt.m0.p0 == null) return;

                init.IsOver3_光弹0 = init.b光弹Type0_0.IsLastSend;
            }
        }//^
        /// <summary>
        /// No position check here. The wave only starts after wave 0 and a delay, by which time
        /// Draw_A4 has written every pBg5 slot.
        /// </summary>
        void Draw_31_光弹1() {
            init.b光弹Type1_0.Draw(init.pBg5_0, isHp0);
            init.b光弹Type1_1.Draw(init.pBg5_1, isHp0);
            init.b光弹Type1_2.Draw(init.pBg5_2, isHp0);
            init.b光弹Type1_3.Draw(init.pBg5_3, isHp0);
            init.b光弹Type1_4.Draw(init.pBg5_4, isHp0);
            init.b光弹Type1_5.Draw(init.pBg5_5, isHp0);
            init.b光弹Type1_6.Draw(init.pBg5_6, isHp0);

            if (!init.IsOver31_光弹1) {
                if (init.b光弹Type1_0 == null) return;
                if (init.b光弹Type1_0.blt == null) return;
                if (init.b光弹Type1_0.blt.listM == null) return;
                // Looks at the last element of listM, so completion waits for the final sub-part
                // of slot 0's bullet to be built.
                if (init.b光弹Type1_0.blt.listM[init.b光弹Type1_0.blt.listM.Length - 1] == null) return;
                if (init.b光弹Type1_0.blt.listM[init.b光弹Type1_0.blt.listM.Length - 1].p0 == null) return;

                init.IsOver31_光弹1 = init.b光弹Type1_0.IsLastSend;
            }
        }//^
        /// <summary>
        /// Third wave from the same orbit points, with completion checked the same way as wave 1.
        /// </summary>
        void Draw_32_光弹2() {
            init.b光弹Type2_0.Draw(init.pBg5_0, isHp0);
            init.b光弹Type2_1.Draw(init.pBg5_1, isHp0);
            init.b光弹Type2_2.Draw(init.pBg5_2, isHp0);
            init.b光弹Type2_3.Draw(init.pBg5_3, isHp0);
            init.b光弹Type2_4.Draw(init.pBg5_4, isHp0);
            init.b光弹Type2_5.Draw(init.pBg5_5, isHp0);
            init.b光弹Type2_6.Draw(init.pBg5_6, isHp0);

            if (!init.IsOver32_光弹2) {
                if (init.b光弹Type2_0 == null) return;
                if (init.b光弹Type2_0.blt == null) return;
                if (init.b光弹Type2_0.blt.listM == null) return;
                if (init.b光弹Type2_0.blt.listM[init.b光弹Type2_0.blt.listM.Length - 1] == null) return;
                if (init.b光弹Type2_0.blt.listM[init.b光弹Type2_0.blt.listM.Length - 1].p0 == null) return;

                init.IsOver32_光弹2 = init.b光弹Type2_0.IsLastSend;
            }
        }//^

        /// <summary>
        /// Runs one link of a volley chain. Volley i draws only while its enable flag is set. After
        /// it sends its last shot, its own timer counts up, and once the timer passes _delay the
        /// flag for volley i + 1 is set. The lists are passed by ref, so the flag and timer changes
        /// land in init.
        /// </summary>
        void Draw_1_Sub(
            int i
            , ref List<bool> _listIsPtp
            , ref List<_0_扭曲散弹.Blt> _list
            , ref List<float> _listTimePtp
            , Vector2 _p
            , float _delay
        ) {
            // Volleys are enabled one after another. The first flag must start true from
            // elsewhere, or nothing in the chain draws.
            if (_listIsPtp[i]) {
                _list[i].Draw(_p, isHp0);

                if (_list[i].IsLastSend) {
                    // Once the next volley is enabled, this timer stops counting.
                    if (!_listIsPtp[i + 1]) {
                        _listTimePtp[i] += Cfg.ItvPlus / AldeRen.Res.W;
                        // Example: _delay 1 and a per-frame step of 0.25 give a timer of 0.25,
                        // 0.5, 0.75, 1.0, 1.25. 1.0 is not greater than 1, so the next volley is
                        // enabled on the fifth frame.
                        if (_listTimePtp[i] > _delay) _listIsPtp[i + 1] = true;
                    }
                }
            }
        }//^

        /// <summary>
        /// From Draw, the HP &gt;= 0 check always passes, because Draw_A only runs when HP &gt; 0.
        /// The check only blocks anything in DrawTest. All seven movers must be non-null here.
        /// </summary>
        void DrawArrow1() {
            if (init.p1.eny1.HP >= 0) {
                DrawArrow(init.ptp0.RealPos);
                DrawArrow(init.ptp1.RealPos);
                DrawArrow(init.ptp2.RealPos);
                DrawArrow(init.ptp3.RealPos);
                DrawArrow(init.ptp4.RealPos);
                DrawArrow(init.ptp5.RealPos);
                DrawArrow(init.ptp6.RealPos);
            } else {
            }
        }//^
        /// <summary>
        /// Same HP rule and non-null requirement as DrawArrow1, drawing the particle effect paired
        /// with each mover.
        /// </summary>
        void DrawAPtc1() {
            if (init.p1.eny1.HP >= 0) {
                init.ptc0_0.Draw(init.ptp0.RealPos);
                init.ptc0_1.Draw(init.ptp1.RealPos);
                init.ptc0_2.Draw(init.ptp2.RealPos);
                init.ptc0_3.Draw(init.ptp3.RealPos);
                init.ptc0_4.Draw(init.ptp4.RealPos);
                init.ptc0_5.Draw(init.ptp5.RealPos);
                init.ptc0_6.Draw(init.ptp6.RealPos);
            } else {
            }
        }//^

        /// <summary>
        /// Draws the one-picture sprite at _p, rotated by two entries of the 3600-step rotation
        /// table, then a dark particle burst scaled by Cfg.ArrowPtcScalePrm.
        /// </summary>
        void DrawArrow(Vector2 _p) {
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, -AldeRen.Cir.c3600.ro[2700] + AldeRen.Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm, 2);
        }//^
    }

}//RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl
