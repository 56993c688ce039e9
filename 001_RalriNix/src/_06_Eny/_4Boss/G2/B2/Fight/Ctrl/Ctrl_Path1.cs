/*
 * Drives one boss turret through a waypoint path over three rounds and draws, each frame, the
 * attack patterns tied to the waypoints it has reached. Draw advances the path unless IsStepOver
 * is set and draws the turret body. It then draws the four warning arrows and runs the checks for
 * rounds 0, 1 and 2. Each round maps reached path indices to Draw_BltChk_Step1_Cycle1_N. It passes
 * the round number so the matching element of each pattern array is used. All pattern objects,
 * return movers and particles live in the shared init object, so Init must reset them through
 * InitPrm before a new run.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using AldeRen;
using AldeRen.Ptp;
using ContentSys;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl
{
    public class Ctrl_Path1 : CtrlBase
    {
        #region 初始化
        /// <summary>
        /// Holds the path p1, every bullet and charge pattern (arrays indexed by round), the return
        /// movers and the arrow particles; everything this class draws is read from here.
        /// </summary>
        public Init_Eny_Blt_Step1 init;

        public Ctrl_Path1()
        {
            init = new Init_Eny_Blt_Step1();

            // The four offsets are given in unscaled units and multiplied by Res.V2. Muzzle, bomb
            // and arrow positions built from them follow the same scale as the rest of the game.
            APosAmend1 = new Vector2(-50, -40) * Res.V2;
            APosAmend2 = new Vector2(-30, 40) * Res.V2;
            APosAmend3 = new Vector2(50, -40) * Res.V2;
            APosAmend4 = new Vector2(30, 40) * Res.V2;
        }

        /// <summary>
        /// Calls BaseInit first, then passes the fight parameters to init.InitPrm, then clears both
        /// flags. Draw reads init.p1 and the pattern arrays, so a fresh run starts only after this
        /// has been called.
        /// </summary>
        public void Init(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            base.BaseInit();
            init.InitPrm(_hp, _brk, _spd, _bSpd, _amend);

            IsStepOver = false; //要放在末尾，防止提前置TRUE\\
            isDrawArrow = false; //要放在末尾，防止提前置TRUE\\
        }
        #endregion

        #region 数值
        //路径参数
        private Vector2 path_RealPos { get { return init.p1.RealPos; } }
        private bool path_IsHp0 { get { return init.p1.IsHp0; } }
        
        /// <summary>
        /// Reads the path's reached flag for waypoint _i directly; no bounds check, so _i must be a
        /// valid index into IsReach.
        /// </summary>
        private bool isReach(int _i) { return init.p1.Path1.IsReach[_i]; }
        /// <summary>
        /// True only for the segment the path is on now. For example, with IsReach[0..3] true and
        /// IsReach[4] false, chkIsReach(3) is true and chkIsReach(2) is false. It reads index _i +
        /// 1, so the highest index it is called with needs a flag after it.
        /// </summary>
        private bool chkIsReach(int _i) { return isReach(_i) && !isReach(_i + 1); }

        //外部修改值
        public bool IsStepOver;

        /// <summary>
        /// Written by the if/else chains in Round0 and Round1 and read by DrawArrow1. Draw calls
        /// DrawArrow1 before those chains, so a change takes effect on the next frame.
        /// </summary>
        private bool isDrawArrow; //判断每步骤结束时的指定路径值达到后，是否开始绘制攻击前兆箭头\\
        #endregion

        public Vector2 APosAmend1; //箭头位置修正量（准确的说，炮塔移动时，必须要有指示箭头，而且要保证左上，左下，右上，右下规律）\\
        public Vector2 APosAmend2;
        public Vector2 APosAmend3;
        public Vector2 APosAmend4;

        #region 绘制
        /// <summary>
        /// Per-frame entry, called once per frame. Order: time, path update, body, warning arrows,
        /// then the three round checks. Patterns are drawn after the body, so they appear on top of
        /// it in the same batch order.
        /// </summary>
        public void Draw()
        {
            // ElpsTime keeps accumulating even while IsStepOver holds the path still.
            init.ElpsTime += MovTimeHlp.TElps;
            if (!IsStepOver) init.p1.Update(); //持有绘制的时候，不能有路径推进更新（负面影响是底盘绘制不停）\\

            //绘制
            init.p1.Draw_HPCheck(init.eBrkType);

            // Skipped while the step is over, so held turrets show no warning arrows from this
            // call. Cycle 11 and 12 return movers still draw their own arrows.
            if (!IsStepOver) DrawArrow1();

            // All three rounds are checked every frame. A round whose waypoints are not yet
            // reached draws nothing, and patterns from earlier rounds keep being drawn after later
            // rounds start.
            Draw_BltChk_Step1_Round0();
            Draw_BltChk_Step1_Round1();
            Draw_BltChk_Step1_Round2();
        }

        /// <summary>
        /// Round 0 uses path indices 0 to 12 directly. Waypoints 3, 4 and 8 trigger no pattern, so
        /// the turret only travels on those segments.
        /// </summary>
        private void Draw_BltChk_Step1_Round0()
        {
            if (isReach(0)) Draw_BltChk_Step1_Cycle1_0(0);
            if (isReach(1)) Draw_BltChk_Step1_Cycle1_1(0);
            if (isReach(2)) Draw_BltChk_Step1_Cycle1_2(0);

            if (isReach(5)) Draw_BltChk_Step1_Cycle1_5(0);
            if (isReach(6)) Draw_BltChk_Step1_Cycle1_6(0);
            if (isReach(7)) Draw_BltChk_Step1_Cycle1_7(0);

            if (isReach(9)) Draw_BltChk_Step1_Cycle1_9(0);
            if (isReach(10)) Draw_BltChk_Step1_Cycle1_10(0);

            if (isReach(11)) Draw_BltChk_Step1_Cycle1_11(0);
            if (isReach(12)) Draw_BltChk_Step1_Cycle1_12(0);

            // First match wins. Segments 0 to 10 turn arrows on and segments 11 and 12 turn them
            // off. If no segment matches, for example before waypoint 0 or after the path moves
            // past 13, the flag keeps its previous value. chkIsReach(12) reads IsReach[13], so the
            // path needs at least 14 points.
            if (chkIsReach(0)) isDrawArrow = true; else
            if (chkIsReach(1)) isDrawArrow = true; else
            if (chkIsReach(2)) isDrawArrow = true; else
            if (chkIsReach(3)) isDrawArrow = true; else
            if (chkIsReach(4)) isDrawArrow = true; else
            if (chkIsReach(5)) isDrawArrow = true; else
            if (chkIsReach(6)) isDrawArrow = true; else
            if (chkIsReach(7)) isDrawArrow = true; else
            if (chkIsReach(8)) isDrawArrow = true; else
            if (chkIsReach(9)) isDrawArrow = true; else
            if (chkIsReach(10)) isDrawArrow = true; else
            if (chkIsReach(11)) isDrawArrow = false; else
            if (chkIsReach(12)) isDrawArrow = false;

            // While the segment at point 12 has moved away from its begin position but the path
            // has not yet reached it, all four arrows are drawn each frame.
            if (init.p1.Path1.Ptp[12].BgPos != init.p1.Path1.Ptp[12].RealPos && !init.p1.Path1.IsReach[12])
            {
                DrawArrow(init.p1.RealPos + APosAmend1);
                DrawArrow(init.p1.RealPos + APosAmend2);
                DrawArrow(init.p1.RealPos + APosAmend3);
                DrawArrow(init.p1.RealPos + APosAmend4);
            }

            // After point 12 is reached, an arrow stays at a corner only until that corner's
            // self-destruct mover has a ptp assigned. Each arrow disappears independently as its
            // part launches.
            if (init.p1.Path1.IsReach[12])
            {
                if (init.n12Type3[0].blt.m1.ptp == null) { DrawArrow(init.p1.RealPos + APosAmend1); }
                if (init.n12Type3[0].blt.m2.ptp == null) { DrawArrow(init.p1.RealPos + APosAmend2); }
                if (init.n12Type3[0].blt.m3.ptp == null) { DrawArrow(init.p1.RealPos + APosAmend3); }
                if (init.n12Type3[0].blt.m4.ptp == null) { DrawArrow(init.p1.RealPos + APosAmend4); }
            }
        }

        /// <summary>
        /// The same mapping as round 0, shifted by RoundLength, with pattern index 1. For example,
        /// with a RoundLength of 13, path point 14 triggers Cycle1_1 for round 1.
        /// </summary>
        private void Draw_BltChk_Step1_Round1()
        {
            if (isReach(init.p1.RoundLength)) Draw_BltChk_Step1_Cycle1_0(1);
            if (isReach(1 + init.p1.RoundLength)) Draw_BltChk_Step1_Cycle1_1(1);
            if (isReach(2 + init.p1.RoundLength)) Draw_BltChk_Step1_Cycle1_2(1);

            if (isReach(5 + init.p1.RoundLength)) Draw_BltChk_Step1_Cycle1_5(1);
            if (isReach(6 + init.p1.RoundLength)) Draw_BltChk_Step1_Cycle1_6(1);
            if (isReach(7 + init.p1.RoundLength)) Draw_BltChk_Step1_Cycle1_7(1);

            if (isReach(9 + init.p1.RoundLength)) Draw_BltChk_Step1_Cycle1_9(1);
            if (isReach(10 + init.p1.RoundLength)) Draw_BltChk_Step1_Cycle1_10(1);

            if (isReach(11 + init.p1.RoundLength)) Draw_BltChk_Step1_Cycle1_11(1);
            if (isReach(12 + init.p1.RoundLength)) Draw_BltChk_Step1_Cycle1_12(1);

            // Runs after round 0's chain in the same frame, so a match here overwrites whatever
            // round 0 set. It reads up to index 13 + RoundLength.
            if (chkIsReach(init.p1.RoundLength)) isDrawArrow = true; else
            if (chkIsReach(1 + init.p1.RoundLength)) isDrawArrow = true; else
            if (chkIsReach(2 + init.p1.RoundLength)) isDrawArrow = true; else
            if (chkIsReach(3 + init.p1.RoundLength)) isDrawArrow = true; else
            if (chkIsReach(4 + init.p1.RoundLength)) isDrawArrow = true; else
            if (chkIsReach(5 + init.p1.RoundLength)) isDrawArrow = true; else
            if (chkIsReach(6 + init.p1.RoundLength)) isDrawArrow = true; else
            if (chkIsReach(7 + init.p1.RoundLength)) isDrawArrow = true; else
            if (chkIsReach(8 + init.p1.RoundLength)) isDrawArrow = true; else
            if (chkIsReach(9 + init.p1.RoundLength)) isDrawArrow = true; else
            if (chkIsReach(10 + init.p1.RoundLength)) isDrawArrow = true; else
            if (chkIsReach(11 + init.p1.RoundLength)) isDrawArrow = false; else
            if (chkIsReach(12 + init.p1.RoundLength)) isDrawArrow = false;

            if (init.p1.Path1.Ptp[12 + init.p1.RoundLength].BgPos != init.p1.Path1.Ptp[12 + init.p1.RoundLength].RealPos && !init.p1.Path1.IsReach[12 + init.p1.RoundLength])
            {
                DrawArrow(init.p1.RealPos + APosAmend1);
                DrawArrow(init.p1.RealPos + APosAmend2);
                DrawArrow(init.p1.RealPos + APosAmend3);
                DrawArrow(init.p1.RealPos + APosAmend4);
            }

            if (init.p1.Path1.IsReach[12 + init.p1.RoundLength])
            {
                if (init.n12Type3[1].blt.m1.ptp == null) { DrawArrow(init.p1.RealPos + APosAmend1); }
                if (init.n12Type3[1].blt.m2.ptp == null) { DrawArrow(init.p1.RealPos + APosAmend2); }
                if (init.n12Type3[1].blt.m3.ptp == null) { DrawArrow(init.p1.RealPos + APosAmend3); }
                if (init.n12Type3[1].blt.m4.ptp == null) { DrawArrow(init.p1.RealPos + APosAmend4); }
            }
        }

        /// <summary>
        /// Round 2 only draws patterns. It has no arrow chain and no point-12 arrow block, so
        /// isDrawArrow keeps the last value set by rounds 0 or 1.
        /// </summary>
        private void Draw_BltChk_Step1_Round2()
        {
            if (isReach(init.p1.RoundLength * 2)) Draw_BltChk_Step1_Cycle1_0(2);
            if (isReach(1 + init.p1.RoundLength * 2)) Draw_BltChk_Step1_Cycle1_1(2);
            if (isReach(2 + init.p1.RoundLength * 2)) Draw_BltChk_Step1_Cycle1_2(2);

            if (isReach(5 + init.p1.RoundLength * 2)) Draw_BltChk_Step1_Cycle1_5(2);
            if (isReach(6 + init.p1.RoundLength * 2)) Draw_BltChk_Step1_Cycle1_6(2);
            if (isReach(7 + init.p1.RoundLength * 2)) Draw_BltChk_Step1_Cycle1_7(2);

            if (isReach(9 + init.p1.RoundLength * 2)) Draw_BltChk_Step1_Cycle1_9(2);
            if (isReach(10 + init.p1.RoundLength * 2)) Draw_BltChk_Step1_Cycle1_10(2);

            if (isReach(11 + init.p1.RoundLength * 2)) Draw_BltChk_Step1_Cycle1_11(2);
            if (isReach(12 + init.p1.RoundLength * 2)) Draw_BltChk_Step1_Cycle1_12(2);
        }

        /// <summary>
        /// The two Type6 patterns are released only after this round's n0 charge reports IsOver.
        /// Until then only the charge is drawn.
        /// </summary>
        private void Draw_BltChk_Step1_Cycle1_0(int _i)
        {
            //n0_Charge 蓄力积累的时间，必须通过检查才可以释放\\
            init.n0Charge[_i].Draw(path_RealPos, path_IsHp0);

            //n0_Charge 蓄力积累的时间，这里是必须通过检查的位置\\
            if (init.n0Charge[_i].IsOver)
            {
                init.n0Type6_1[_i].Draw(path_RealPos, path_IsHp0);
                init.n0Type6_2[_i].Draw(path_RealPos, path_IsHp0);
            }
        }

        /// <summary>
        /// Unlike waypoint 0, the charge and both Type6 patterns are drawn together with no IsOver
        /// gate.
        /// </summary>
        private void Draw_BltChk_Step1_Cycle1_1(int _i)
        {
            init.n1Charge[_i].Draw(path_RealPos, path_IsHp0);

            init.n1Type6_1[_i].Draw(path_RealPos, path_IsHp0);
            init.n1Type6_2[_i].Draw(path_RealPos, path_IsHp0);
        }

        private void Draw_BltChk_Step1_Cycle1_2(int _i)
        {
            init.n2Charge[_i].Draw(path_RealPos, path_IsHp0);

            init.n2Type6_1[_i].Draw(path_RealPos, path_IsHp0);
            init.n2Type6_2[_i].Draw(path_RealPos, path_IsHp0);
        }

        /// <summary>
        /// Same gating as waypoint 0. The Type7 pair waits for n5Charge[_i].IsOver.
        /// </summary>
        private void Draw_BltChk_Step1_Cycle1_5(int _i)
        {
            init.n5Charge[_i].Draw(path_RealPos, path_IsHp0);

            if (init.n5Charge[_i].IsOver)
            {
                init.n5Type7_1[_i].Draw(path_RealPos, path_IsHp0);
                init.n5Type7_2[_i].Draw(path_RealPos, path_IsHp0);
            }
        }

        /// <summary>
        /// No charge stage; both Type7 patterns start as soon as waypoint 6 is reached, and
        /// waypoint 7 below does the same.
        /// </summary>
        private void Draw_BltChk_Step1_Cycle1_6(int _i)
        {
            init.n6Type7_1[_i].Draw(path_RealPos, path_IsHp0);
            init.n6Type7_2[_i].Draw(path_RealPos, path_IsHp0);
        }

        private void Draw_BltChk_Step1_Cycle1_7(int _i)
        {
            init.n7Type7_1[_i].Draw(path_RealPos, path_IsHp0);
            init.n7Type7_2[_i].Draw(path_RealPos, path_IsHp0);
        }

        /// <summary>
        /// Runs a chained sequence of wing stages, then up to three volleys of the four-barrel
        /// cannon, each volley waiting for the one before it.
        /// </summary>
        private void Draw_BltChk_Step1_Cycle1_9(int _i)
        {
            //N9 炮管蓄力\\
            for (int i = 0; i < init.n9Wings.GetLength(1) - 1; i++)
            {
                // Each started stage is drawn. When it reports IsLastBegin it switches on the next
                // stage, so stages start one after another. The loop stops one short of the array
                // width so that i + 1 stays in range.
                if (init.n9Wings[_i, i].IsBegin)
                {
                    init.n9Wings[_i, i].Draw(path_RealPos, path_IsHp0);

                    if (init.n9Wings[_i, i].IsLastBegin) init.n9Wings[_i, i + 1].IsBegin = true;
                }
            }

            //N9 四管能量炮\\
            if (init.n9Wings[_i, 1].IsBegin)
            {
                //修正炮口绘制位置\\
                if (init.n9Type1_1[_i].blt.m1.APos.X == 9999)
                {
                    // An APos.X of 9999 is treated as "not yet placed". On the first frame of the
                    // volley the four muzzles are pinned to the turret's position plus the corner
                    // offsets, and they stay there while the turret moves on.
                    init.n9Type1_1[_i].blt.m1.APos = path_RealPos + APosAmend1;
                    init.n9Type1_1[_i].blt.m2.APos = path_RealPos + APosAmend2;
                    init.n9Type1_1[_i].blt.m3.APos = path_RealPos + APosAmend3;
                    init.n9Type1_1[_i].blt.m4.APos = path_RealPos + APosAmend4;
                }

                init.n9Type1_1[_i].Draw(path_RealPos, path_IsHp0);

                // The second volley starts only once the first one's m1 has a first recorded
                // position (Poss2[0,0].X no longer 9999). The third volley waits on the second in
                // the same way.
                if (init.n9Type1_1[_i].blt.m1.Poss2[0, 0].X != 9999)
                {
                    //修正炮口绘制位置\\
                    if (init.n9Type1_2[_i].blt.m1.APos.X == 9999)
                    {
                        init.n9Type1_2[_i].blt.m1.APos = path_RealPos + APosAmend1;
                        init.n9Type1_2[_i].blt.m2.APos = path_RealPos + APosAmend2;
                        init.n9Type1_2[_i].blt.m3.APos = path_RealPos + APosAmend3;
                        init.n9Type1_2[_i].blt.m4.APos = path_RealPos + APosAmend4;
                    }

                    init.n9Type1_2[_i].Draw(path_RealPos, path_IsHp0);

                    if (init.n9Type1_2[_i].blt.m1.Poss2[0, 0].X != 9999)
                    {
                        //修正炮口绘制位置\\
                        if (init.n9Type1_3[_i].blt.m1.APos.X == 9999)
                        {
                            init.n9Type1_3[_i].blt.m1.APos = path_RealPos + APosAmend1;
                            init.n9Type1_3[_i].blt.m2.APos = path_RealPos + APosAmend2;
                            init.n9Type1_3[_i].blt.m3.APos = path_RealPos + APosAmend3;
                            init.n9Type1_3[_i].blt.m4.APos = path_RealPos + APosAmend4;
                        }

                        init.n9Type1_3[_i].Draw(path_RealPos, path_IsHp0);
                    }
                }
            }
        }

        /// <summary>
        /// Identical in structure to waypoint 9 but drives the n10 wing and cannon arrays. A change
        /// to one usually needs the same change in the other.
        /// </summary>
        private void Draw_BltChk_Step1_Cycle1_10(int _i)
        {
            //N10 炮管蓄力\\
            for (int i = 0; i < init.n10Wings.GetLength(1) - 1; i++)
            {
                if (init.n10Wings[_i, i].IsBegin)
                {
                    init.n10Wings[_i, i].Draw(path_RealPos, path_IsHp0);

                    if (init.n10Wings[_i, i].IsLastBegin) init.n10Wings[_i, i + 1].IsBegin = true;
                }
            }

            //N10 四管能量炮\\
            if (init.n10Wings[_i, 1].IsBegin)
            {
                //修正炮口绘制位置\\
                if (init.n10Type1_1[_i].blt.m1.APos.X == 9999)
                {
                    init.n10Type1_1[_i].blt.m1.APos = path_RealPos + APosAmend1;
                    init.n10Type1_1[_i].blt.m2.APos = path_RealPos + APosAmend2;
                    init.n10Type1_1[_i].blt.m3.APos = path_RealPos + APosAmend3;
                    init.n10Type1_1[_i].blt.m4.APos = path_RealPos + APosAmend4;
                }

                init.n10Type1_1[_i].Draw(path_RealPos, path_IsHp0);

                if (init.n10Type1_1[_i].blt.m1.Poss2[0, 0].X != 9999)
                {
                    //修正炮口绘制位置\\
                    if (init.n10Type1_2[_i].blt.m1.APos.X == 9999)
                    {
                        init.n10Type1_2[_i].blt.m1.APos = path_RealPos + APosAmend1;
                        init.n10Type1_2[_i].blt.m2.APos = path_RealPos + APosAmend2;
                        init.n10Type1_2[_i].blt.m3.APos = path_RealPos + APosAmend3;
                        init.n10Type1_2[_i].blt.m4.APos = path_RealPos + APosAmend4;
                    }

                    init.n10Type1_2[_i].Draw(path_RealPos, path_IsHp0);

                    if (init.n10Type1_2[_i].blt.m1.Poss2[0, 0].X != 9999)
                    {
                        //修正炮口绘制位置\\
                        if (init.n10Type1_3[_i].blt.m1.APos.X == 9999)
                        {
                            init.n10Type1_3[_i].blt.m1.APos = path_RealPos + APosAmend1;
                            init.n10Type1_3[_i].blt.m2.APos = path_RealPos + APosAmend2;
                            init.n10Type1_3[_i].blt.m3.APos = path_RealPos + APosAmend3;
                            init.n10Type1_3[_i].blt.m4.APos = path_RealPos + APosAmend4;
                        }

                        init.n10Type1_3[_i].Draw(path_RealPos, path_IsHp0);
                    }
                }
            }
        }

        /// <summary>
        /// Launches the four-part bomb from the turret corners, then flies four arrows from where
        /// each bomb part ended back to the corners.
        /// </summary>
        private void Draw_BltChk_Step1_Cycle1_11(int _i)
        {
            // Stops as soon as the path segment at 12 + _i * 12 has begun. The index steps by a
            // fixed 12 per round, not by RoundLength, so changing RoundLength does not move this
            // check.
            if (init.p1.Path1.Ptp[12 + _i * 12].IsBegin) return;

            if (!init.n11Type2[_i].blt.IsOver)
            {
                //修正炸弹绘制位置\\
                if (init.n11Type2[_i].blt.m1.APos.X == 9999)
                {
                    // Bomb parts are placed once, on the first drawn frame, using the turret
                    // position at that moment.
                    init.n11Type2[_i].blt.m1.APos = path_RealPos + APosAmend1;
                    init.n11Type2[_i].blt.m2.APos = path_RealPos + APosAmend2;
                    init.n11Type2[_i].blt.m3.APos = path_RealPos + APosAmend3;
                    init.n11Type2[_i].blt.m4.APos = path_RealPos + APosAmend4;
                }

                init.n11Type2[_i].Draw(path_RealPos, path_IsHp0);
            }

            //此处有四个可能的回归位置，不能设置固定值，要精确识别炸弹的最后位置\\
            if (init.n11Type2[_i].blt.IsOver)
            {
                // The four return movers are single fields on init, not per round, and only A1 is
                // tested. On the frame they are created nothing moves or is drawn. A later round
                // finds them already set and reuses them.
                if (init.ptpN11Type2_A1 == null)
                {
                    // Each mover starts at the bomb part's final position and ends at the corner
                    // position captured now. If the turret moves later, the arrow still returns to
                    // this captured point.
                    init.ptpN11Type2_A1 = new AldeRen.Ptp.PtpOneTime(init.n11Type2[_i].blt.m1.ptp.RealPos, init.p1.RealPos + APosAmend1);
                    init.ptpN11Type2_A1.Init();

                    init.ptpN11Type2_A2 = new AldeRen.Ptp.PtpOneTime(init.n11Type2[_i].blt.m2.ptp.RealPos, init.p1.RealPos + APosAmend2);
                    init.ptpN11Type2_A2.Init();

                    init.ptpN11Type2_A3 = new AldeRen.Ptp.PtpOneTime(init.n11Type2[_i].blt.m3.ptp.RealPos, init.p1.RealPos + APosAmend3);
                    init.ptpN11Type2_A3.Init();

                    init.ptpN11Type2_A4 = new AldeRen.Ptp.PtpOneTime(init.n11Type2[_i].blt.m4.ptp.RealPos, init.p1.RealPos + APosAmend4);
                    init.ptpN11Type2_A4.Init();
                }
                else
                {
                    if (!init.ptpN11Type2_A1.IsOver)
                    {
                        // Each mover advances by Update_Q with the same factor used by every
                        // return mover in this class, and an arrow is drawn at its current
                        // position.
                        init.ptpN11Type2_A1.Update_Q(2.6999998f);
                        DrawArrow(init.ptpN11Type2_A1.RealPos);
                    }
                    else
                    {
                        // Once arrived, the mover is pinned to its end position and no arrow is
                        // drawn for it, so the arrows vanish on arrival.
                        init.ptpN11Type2_A1.RealPos = init.ptpN11Type2_A1.EdPos;
                    }

                    if (!init.ptpN11Type2_A2.IsOver)
                    {
                        init.ptpN11Type2_A2.Update_Q(2.6999998f);
                        DrawArrow(init.ptpN11Type2_A2.RealPos);
                    }
                    else
                    {
                        init.ptpN11Type2_A2.RealPos = init.ptpN11Type2_A2.EdPos;
                    }

                    if (!init.ptpN11Type2_A3.IsOver)
                    {
                        init.ptpN11Type2_A3.Update_Q(2.6999998f);
                        DrawArrow(init.ptpN11Type2_A3.RealPos);
                    }
                    else
                    {
                        init.ptpN11Type2_A3.RealPos = init.ptpN11Type2_A3.EdPos;
                    }

                    if (!init.ptpN11Type2_A4.IsOver)
                    {
                        init.ptpN11Type2_A4.Update_Q(2.6999998f);
                        DrawArrow(init.ptpN11Type2_A4.RealPos);
                    }
                    else
                    {
                        init.ptpN11Type2_A4.RealPos = init.ptpN11Type2_A4.EdPos;
                    }
                }
            }
        }

        /// <summary>
        /// Same launch-and-return scheme as waypoint 11 for the self-destruct pattern. It stops
        /// when the segment at 13 + _i * 12 has begun, again a fixed step of 12 per round.
        /// </summary>
        private void Draw_BltChk_Step1_Cycle1_12(int _i)
        {
            if (init.p1.Path1.Ptp[13 + _i * 12].IsBegin) return;

            //修正自爆技能绘制位置\\
            if (init.n12Type3[_i].blt.m1.APos.X == 9999)
            {
                init.n12Type3[_i].blt.m1.APos = path_RealPos + APosAmend1;
                init.n12Type3[_i].blt.m2.APos = path_RealPos + APosAmend2;
                init.n12Type3[_i].blt.m3.APos = path_RealPos + APosAmend3;
                init.n12Type3[_i].blt.m4.APos = path_RealPos + APosAmend4;
            }

            init.n12Type3[_i].Draw(path_RealPos, path_IsHp0);

            // The return movers are created on the first frame the pattern reports IsOver. Later
            // frames take the else branch.
            if (init.n12Type3[_i].blt.IsOver)
            {
                if (init.ptpN12Type3_A1 == null)
                {
                    init.ptpN12Type3_A1 = new AldeRen.Ptp.PtpOneTime(init.n12Type3[_i].blt.m1.ptp.RealPos, init.p1.RealPos + APosAmend1);
                    init.ptpN12Type3_A1.Init();

                    init.ptpN12Type3_A2 = new AldeRen.Ptp.PtpOneTime(init.n12Type3[_i].blt.m2.ptp.RealPos, init.p1.RealPos + APosAmend2);
                    init.ptpN12Type3_A2.Init();

                    init.ptpN12Type3_A3 = new AldeRen.Ptp.PtpOneTime(init.n12Type3[_i].blt.m3.ptp.RealPos, init.p1.RealPos + APosAmend3);
                    init.ptpN12Type3_A3.Init();

                    init.ptpN12Type3_A4 = new AldeRen.Ptp.PtpOneTime(init.n12Type3[_i].blt.m4.ptp.RealPos, init.p1.RealPos + APosAmend4);
                    init.ptpN12Type3_A4.Init();
                }
                else
                {
                    // Unlike waypoint 11, arrows here keep being drawn after arrival, pinned at
                    // the end position. They are hidden only while p1.IsHp0 is true.
                    if (!init.ptpN12Type3_A1.IsOver) init.ptpN12Type3_A1.Update_Q(2.6999998f); else init.ptpN12Type3_A1.RealPos = init.ptpN12Type3_A1.EdPos;
                    if (!init.p1.IsHp0) DrawArrow(init.ptpN12Type3_A1.RealPos);

                    if (!init.ptpN12Type3_A2.IsOver) init.ptpN12Type3_A2.Update_Q(2.6999998f); else init.ptpN12Type3_A2.RealPos = init.ptpN12Type3_A2.EdPos;
                    if (!init.p1.IsHp0) DrawArrow(init.ptpN12Type3_A2.RealPos);

                    if (!init.ptpN12Type3_A3.IsOver) init.ptpN12Type3_A3.Update_Q(2.6999998f); else init.ptpN12Type3_A3.RealPos = init.ptpN12Type3_A3.EdPos;
                    if (!init.p1.IsHp0) DrawArrow(init.ptpN12Type3_A3.RealPos);

                    if (!init.ptpN12Type3_A4.IsOver) init.ptpN12Type3_A4.Update_Q(2.6999998f); else init.ptpN12Type3_A4.RealPos = init.ptpN12Type3_A4.EdPos;
                    if (!init.p1.IsHp0) DrawArrow(init.ptpN12Type3_A4.RealPos);
                }
            }
        }
        #endregion

        #region 箭头
        /// <summary>
        /// Draws the four corner arrows together with their aPtc particle effects. It draws only
        /// when both isDrawArrow and !IsStepOver hold. Draw already checks IsStepOver, so the inner
        /// test only matters if this is called from elsewhere.
        /// </summary>
        private void DrawArrow1()
        {
            //绘制\\
            if (isDrawArrow) if (!IsStepOver)
            {
                DrawArrow(init.p1.RealPos + APosAmend1);
                init.aPtc1.Draw(init.p1.RealPos + APosAmend1);

                DrawArrow(init.p1.RealPos + APosAmend2);
                init.aPtc2.Draw(init.p1.RealPos + APosAmend2);

                DrawArrow(init.p1.RealPos + APosAmend3);
                init.aPtc3.Draw(init.p1.RealPos + APosAmend3);

                DrawArrow(init.p1.RealPos + APosAmend4);
                init.aPtc4.Draw(init.p1.RealPos + APosAmend4);
            }
        }

        /// <summary>
        /// Shared arrow drawing used by the round checks and the return movers. It draws the
        /// c浮游炮OnePic sprite and a dark particle burst at _p into the sbBltA batch.
        /// </summary>
        private void DrawArrow(Vector2 _p)
        {
            // The rotation is the same fixed sum of two Cir.c3600.ro table entries for every call,
            // so arrows do not turn with their direction of travel.
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm, 2);
        }
        #endregion
    }
}
