/*
 * Drives a multi-stage boss fight frame by frame, using one integer, StepFlag, to choose which
 * movement path (p1 to p6_2) is updated, which bullet groups and HP bars are drawn, and how the
 * side menus are laid out. Draw is the per-frame entry point and always runs its stages in the
 * same order: HP bars, step advancement, path movement, bullets, vanish animations, menu layout,
 * and finally arrows on top. A step ends in one of three ways: a stage's enemy reaches zero HP, a
 * one-shot point-to-point move finishes, or a path reaches a waypoint. Each new stage is seeded
 * from where the previous one stopped, using fields preset to 9999 as not-yet-set markers so each
 * setup block runs once. Init must run before Draw, because only Init sets StepFlag and those
 * markers.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl
{
    public class Ctrl_L : CtrlBase
    {
        /// <summary>
        /// Both vanish animations use this constant with scaleY_IncPrm: each frame the x scale
        /// drops by this times Cfg.ItvPlus / Res.W, and the y scale grows by the other constant
        /// times the same factor.
        /// </summary>
        const float scaleX_DecPrm = 2f;     //消失时，缩小x的参数，单位：秒
        const float scaleY_IncPrm = 2f;     //消失时，增大y的参数，单位：秒

        /// <summary>
        /// Scratch copy of a pic scale. Each vanish animation reloads it from its own pic before
        /// changing it, so the two animations can share this field even when both run in the same
        /// frame.
        /// </summary>
        Vector2 scaleTemp;
        /// <summary>
        /// Scale of the first vanish sprite before shrinking began. It is captured once, while its
        /// X still holds the 9999 marker from Init, and written back when the animation ends.
        /// </summary>
        Vector2 scaleOriginal_1;
        Vector2 scaleOriginal_2;

        /// <summary>
        /// Current HP of the first stage's first enemy, shown in its HP bar. Draw_1_血条 reads this
        /// and the other hpPath properties only once the matching step has begun.
        /// </summary>
        float hpPath1
        {
            get
            {
                return init.p1.eny1.HP;
            }
        }

        float hpPath3
        {
            get
            {
                return init.p3.eny1.HP;
            }
        }

        float hpPath4
        {
            get
            {
                return init.p4.eny1.HP;
            }
        }

        float hpPath4_1L
        {
            get
            {
                return init.p4_L.eny1.HP;
            }
        }

        /// <summary>
        /// Each GetIs…Start check is a threshold on StepFlag, so it stays true for every later
        /// step. For example, GetIsP3Start is true at steps 3 through 8, and the P4L check turns
        /// true at step 5.
        /// </summary>
        public bool GetIsP1Start()
        {
            return StepFlag >= 1;
        }

        public bool GetIsP3Start()
        {
            return StepFlag >= 3;
        }

        public bool GetIsP4Start()
        {
            return StepFlag >= 4;
        }

        public bool GetIsP4LStart()
        {
            return StepFlag >= 5;
        }

        /// <summary>
        /// Holds every path stage (p1 to p6_2_1), bullet group and arrow emitter that this
        /// controller drives. It is created with the controller and given its parameters by Init
        /// through InitPrm.
        /// </summary>
        public Init init = new Init();

        /// <summary>
        /// 扰动的箭尾坐标修正量
        /// </summary>
        Vector2 pAAmend1;

        /// <summary>
        /// 扰动的箭尾坐标修正量
        /// </summary>
        Vector2 pAAmend2;

        /// <summary>
        /// 扰动的箭尾坐标修正量
        /// </summary>
        Vector2 pAAmend3;

        /// <summary>
        /// 扰动的箭尾坐标修正量
        /// </summary>
        Vector2 pAAmend4;

        /// <summary>
        /// 扰动的箭尾坐标在step2判断为true时的值
        /// </summary>
        Vector2 pAStep2_1;

        /// <summary>
        /// 扰动的箭尾坐标在step2判断为true时的值
        /// </summary>
        Vector2 pAStep2_2;

        /// <summary>
        /// 扰动的箭尾坐标在step2判断为true时的值
        /// </summary>
        Vector2 pAStep2_3;

        /// <summary>
        /// 扰动的箭尾坐标在step2判断为true时的值
        /// </summary>
        Vector2 pAStep2_4;

        /// <summary>
        /// step2时的ptp
        /// </summary>
        Ptp.PtpOneTime PtpStep2_1;

        /// <summary>
        /// step2时的ptp
        /// </summary>
        Ptp.PtpOneTime PtpStep2_2;

        /// <summary>
        /// step2时的ptp
        /// </summary>
        Ptp.PtpOneTime PtpStep2_3;

        /// <summary>
        /// step2时的ptp
        /// </summary>
        Ptp.PtpOneTime PtpStep2_4;

        /// <summary>
        /// boss step2扰动炮的目的位置
        /// </summary>
        Vector2 pBossStep2;

        /// <summary>
        /// step5的起始8个位置
        /// </summary>
        Vector2 APosStep5_1_Begin;
        Vector2 APosStep5_2_Begin;
        Vector2 APosStep5_3_Begin;
        Vector2 APosStep5_4_Begin;
        Vector2 APosStep5_5_Begin;
        Vector2 APosStep5_6_Begin;
        Vector2 APosStep5_7_Begin;
        Vector2 APosStep5_8_Begin;

        /// <summary>
        /// step5的终止8个位置
        /// </summary>
        Vector2 APosStep5_1_End;
        Vector2 APosStep5_2_End;
        Vector2 APosStep5_3_End;
        Vector2 APosStep5_4_End;
        Vector2 APosStep5_5_End;
        Vector2 APosStep5_6_End;
        Vector2 APosStep5_7_End;
        Vector2 APosStep5_8_End;

        /// <summary>
        /// step5中决定箭头位置的ptp
        /// </summary>
        Ptp.PtpOneTime PtpStep5_1;
        /// <summary>
        /// These eight moves stay null until Draw_Blt_Lunatic_1_ArrowMov first runs in step 5. That
        /// method and the step-5 check in Draw_4_Blt are the only places that read them.
        /// </summary>
        Ptp.PtpOneTime PtpStep5_2;
        Ptp.PtpOneTime PtpStep5_3;
        Ptp.PtpOneTime PtpStep5_4;
        Ptp.PtpOneTime PtpStep5_5;
        Ptp.PtpOneTime PtpStep5_6;
        Ptp.PtpOneTime PtpStep5_7;
        Ptp.PtpOneTime PtpStep5_8;

        /// <summary>
        /// Fixes the four arrow-tail offsets, scaled by Res.V2, that are added to the first stage's
        /// position. They form mirrored pairs: pAAmend1 and pAAmend3 differ only in the sign of X,
        /// as do pAAmend2 and pAAmend4. The bullets, arrows and step-2 start points all reuse these
        /// offsets.
        /// </summary>
        public Ctrl_L()
        {
            pAAmend1 = new Vector2(-50, -40) * Res.V2;
            pAAmend2 = new Vector2(-30, 40) * Res.V2;
            pAAmend3 = new Vector2(50, -40) * Res.V2;
            pAAmend4 = new Vector2(30, 40) * Res.V2;
        }

        /// <summary>
        /// StepFlag的初值必须是1，是负数都不行。
        /// 这样才能正确生成P1的弹出漫射炮
        /// </summary>
        public int StepFlag;

        /// <summary>
        /// Prepares a fight: it calls BaseInit, resets every once-only marker, sets StepFlag to 1
        /// and passes the break type, speeds and amend on to init.
        /// </summary>
        public void Init(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            BaseInit();

            //注意：这是特殊处理！！！！！
            scaleOriginal_1 = new Vector2(9999, 9999);
            scaleOriginal_2 = new Vector2(9999, 9999);

            // Every 9999 here is a not-yet-set marker that later code tests with X == 9999 to run
            // a setup block once. Resetting the markers here means a second Init rebuilds the
            // step-2 and step-5 arrow moves and recaptures the vanish scales.
            pAStep2_1 = new Vector2(9999, 9999);
            pAStep2_2 = new Vector2(9999, 9999);
            pAStep2_3 = new Vector2(9999, 9999);
            pAStep2_4 = new Vector2(9999, 9999);
            pBossStep2 = new Vector2(9999, 9999);

            APosStep5_1_Begin = new Vector2(9999, 9999);
            APosStep5_2_Begin = new Vector2(9999, 9999);
            APosStep5_3_Begin = new Vector2(9999, 9999);
            APosStep5_4_Begin = new Vector2(9999, 9999);
            APosStep5_5_Begin = new Vector2(9999, 9999);
            APosStep5_6_Begin = new Vector2(9999, 9999);
            APosStep5_7_Begin = new Vector2(9999, 9999);
            APosStep5_8_Begin = new Vector2(9999, 9999);

            StepFlag = 1;//千万不要变成负数

            init.InitPrm(0, _brk, _spd, _bSpd, _amend);
        }



        /// <summary>
        /// Per-frame driver. Its order matters: the step check comes before the path update, so a
        /// step entered this frame gets its one-time setup and its first update in the same frame.
        /// Bullets are drawn after the paths have moved, and arrows are drawn last.
        /// </summary>
        public void Draw()
        {
            init.ElpsTime += MovTimeHlp.TElps;

            Draw_1_血条();

            // HP-based step advancement happens only on frames where BaseDraw returns true. Path
            // movement and bullets below still run on every frame.
            if (BaseDraw())
                Draw_2_StepFlagChk();

            Draw_3_PathChk();

            Draw_4_Blt();

            // Each vanish animation starts once its own step-8 path (p6_1 or p6_2) reports IsOver.
            // The two run independently of each other.
            if (init.p6_1.IsOver)
                Draw_魔女消失动画();

            if (init.p6_2.IsOver)
                Draw_姐消失动画();

            // The menus sit at the sides during steps 3 to 6 while p4_L still has HP. They move to
            // the centre from step 7 on, or as soon as p4_L is at zero HP. In steps 1 and 2
            // neither method is called unless p4_L is already at zero HP.
            if (StepFlag >= 3 && StepFlag < 7 && init.p4_L.IsHp0 == false)
                Draw_UpdateMenu_Beside();
            else if (StepFlag >= 7 || init.p4_L.IsHp0)
                Draw_UpdateMenu_Center();

            //画箭头在最后才会覆盖掉子弹
            switch (StepFlag)
            {
                // Only steps 1 and 2 draw arrows here, because step 3's method is empty. In step
                // 5, Draw_Blt_Lunatic_1_ArrowMov draws the arrows instead.
                case 1:
                    DrawArrow_Step1();
                    break;//初始的4个箭头	
                case 2:
                    DrawArrow_Step2();
                    break;//初始的4个箭头	
                case 3:
                    DrawArrow_Step3();
                    break;
                case 4: break;
            }
        }

        /// <summary>
        /// The bars accumulate: each threshold adds another bar and the earlier bars keep being
        /// drawn. For example, at StepFlag 4 the p1, p3 and p4 bars are all shown.
        /// </summary>
        private void Draw_1_血条()
        {
            if (StepFlag >= 1)
                Game1.bossHp.Draw_G1B1_S1(hpPath1);

            if (StepFlag >= 3)
                Game1.bossHp.Draw_G1B1_S2(hpPath3);

            if (StepFlag >= 4)
                Game1.bossHp.Draw_G1B1_S4(hpPath4);

            if (StepFlag >= 5)
                Game1.bossHp.Draw_G1B1_S4L(hpPath4_1L);
        }

        /// <summary>
        /// Advances StepFlag by one when either enemy of the current stage is non-null with HP at
        /// or below zero; a null enemy is skipped. Steps 5 and 7 have no case here. Step 5 ends in
        /// Draw_4_Blt when the arrows finish moving, and step 7 ends in Draw_3_PathChk on a
        /// waypoint. Nothing in this class moves StepFlag past 8.
        /// </summary>
        private void Draw_2_StepFlagChk()
        {
            switch (StepFlag)
            {
                case 1:
                    if (init.p1.eny1 != null)
                        if (init.p1.eny1.HP <= 0)
                            StepFlag = 2;
                    if (init.p1.eny2 != null)
                        if (init.p1.eny2.HP <= 0)
                            StepFlag = 2;
                    break;

                // Step 2 can also end earlier, in Draw_3_PathChk, as soon as one of the step-2
                // arrow moves finishes.
                case 2:
                    if (init.p2.eny1 != null)
                        if (init.p2.eny1.HP <= 0)
                            StepFlag = 3;
                    if (init.p2.eny2 != null)
                        if (init.p2.eny2.HP <= 0)
                            StepFlag = 3;
                    break;

                case 3:
                    if (init.p3.eny1 != null)
                        if (init.p3.eny1.HP <= 0)
                            StepFlag = 4;
                    if (init.p3.eny2 != null)
                        if (init.p3.eny2.HP <= 0)
                            StepFlag = 4;
                    break;

                case 4:
                    if (init.p4.eny1 != null)
                        if (init.p4.eny1.HP <= 0)
                            StepFlag = 5;
                    if (init.p4.eny2 != null)
                        if (init.p4.eny2.HP <= 0)
                            StepFlag = 5;
                    break;

                case 6:
                    if (init.p4_L.eny1 != null)
                        if (init.p4_L.eny1.HP <= 0)
                            StepFlag = 7;
                    if (init.p4_L.eny2 != null)
                        if (init.p4_L.eny2.HP <= 0)
                            StepFlag = 7;
                    break;
            }
        }

        /// <summary>
        /// Updates and HP-checks the path stage or stages for the current step. When a stage first
        /// becomes active, its first segment still has the 9999 marker in BgPos.X. The code then
        /// sets that start to the previous stage's current position and rebuilds the segment as a
        /// new PtpOneTime from there to its existing end. This way each stage continues from where
        /// the last one stands.
        /// </summary>
        private void Draw_3_PathChk()
        {
            switch (StepFlag)
            {
                case 1: init.p1.Update(); init.p1.Draw_HPCheck(init.eBrkType); break;
                case 2:
                    {

                        // One-time setup on the first step-2 frame. The four arrow tails are fixed
                        // at their offsets around p1's current position, and each gets a
                        // point-to-point move to p1's position. For example, the tail at p1 +
                        // pAAmend1 travels by -pAAmend1.
                        if (pAStep2_1.X == 9999)
                        {
                            pAStep2_1 = init.p1.RealPos + pAAmend1;
                            pAStep2_2 = init.p1.RealPos + pAAmend2;
                            pAStep2_3 = init.p1.RealPos + pAAmend3;
                            pAStep2_4 = init.p1.RealPos + pAAmend4;

                            pBossStep2 = init.p1.RealPos;

                            PtpStep2_1 = new Ptp.PtpOneTime(pAStep2_1, pBossStep2);
                            PtpStep2_2 = new Ptp.PtpOneTime(pAStep2_2, pBossStep2);
                            PtpStep2_3 = new Ptp.PtpOneTime(pAStep2_3, pBossStep2);
                            PtpStep2_4 = new Ptp.PtpOneTime(pAStep2_4, pBossStep2);

                            // p2's first segment both begins and ends at p1's current position, so
                            // the p2 stage starts exactly where p1 stopped.
                            init.p2.Path1.Ptp[0].BgPos = init.p1.RealPos;
                            init.p2.Path1.Ptp[0].EdPos = init.p1.RealPos;
                        }

                        PtpStep2_1.Update_Q(0.7f);
                        PtpStep2_2.Update_Q(0.7f);
                        PtpStep2_3.Update_Q(0.7f);
                        PtpStep2_4.Update_Q(0.7f);

                        // The step-1 arrows keep being drawn at the p1 offsets during step 2. This
                        // is in addition to the moving sprites that DrawArrow_Step2 draws later in
                        // Draw.
                        DrawArrow_Step1();

                        // One finished move is enough to end step 2. p2 is still updated below in
                        // this frame, because that update follows this block inside the same case.
                        if (PtpStep2_1.IsOver || PtpStep2_2.IsOver || PtpStep2_3.IsOver || PtpStep2_4.IsOver)
                            StepFlag = 3;
                    }
                    init.p2.Update(); init.p2.Draw_HPCheck(init.eBrkType); break;
                case 3:
                    // p3 is seeded from p1's position, not from p2's.
                    if (init.p3.Path1.Ptp[0].BgPos.X == 9999)
                    {
                        init.p3.Path1.Ptp[0].BgPos = init.p1.RealPos;
                        init.p3.Path1.Ptp[0] = new Ptp.PtpOneTime(init.p3.Path1.Ptp[0].BgPos, init.p3.Path1.Ptp[0].EdPos);
                    }

                    init.p3.Update(); init.p3.Draw_HPCheck(init.eBrkType); break;
                // During step 4, p3 keeps being updated and HP-checked alongside the new p4 stage.
                // Step 5 does the same with p4 and p4_L.
                case 4: init.p3.Update(); init.p3.Draw_HPCheck(init.eBrkType);
                    if (init.p4.Path1.Ptp[0].BgPos.X == 9999)
                    {
                        init.p4.Path1.Ptp[0].BgPos = init.p3.RealPos;
                        init.p4.Path1.Ptp[0] = new Ptp.PtpOneTime(init.p4.Path1.Ptp[0].BgPos, init.p4.Path1.Ptp[0].EdPos);
                    }
                    init.p4.Update(); init.p4.Draw_HPCheck(init.eBrkType); break;
                case 5: init.p4.Update(); init.p4.Draw_HPCheck(init.eBrkType);
                    if (init.p4_L.Path1.Ptp[0].BgPos.X == 9999)
                    {
                        init.p4_L.Path1.Ptp[0].BgPos = init.p4.RealPos;
                        init.p4_L.Path1.Ptp[0] = new Ptp.PtpOneTime(init.p4_L.Path1.Ptp[0].BgPos, init.p4_L.Path1.Ptp[0].EdPos);
                    }
                    init.p4_L.Update(); init.p4_L.Draw_HPCheck(init.eBrkType); break;
                case 6: init.p4_L.Update(); init.p4_L.Draw_HPCheck(init.eBrkType);
                    break;
                case 7:
                    // Unlike the HP-driven steps, step 7 ends on movement: once p5 reaches
                    // waypoint 0, step 8 starts.
                    if (init.p5.Path1.Ptp[0].BgPos.X == 9999)
                    {
                        init.p5.Path1.Ptp[0].BgPos = init.p4_L.RealPos;
                        init.p5.Path1.Ptp[0] = new Ptp.PtpOneTime(init.p5.Path1.Ptp[0].BgPos, init.p5.Path1.Ptp[0].EdPos);
                    }
                    init.p5.Update(); init.p5.Draw_HPCheck(init.eBrkType);
                    if (init.p5.Path1.IsReach[0])
                        StepFlag = 8;
                    break;
                case 8:
                    // Both step-8 stages start from p5's final position and are updated side by
                    // side. Each one is seeded by its own marker check.
                    if (init.p6_1.Path1.Ptp[0].BgPos.X == 9999)
                    {
                        init.p6_1.Path1.Ptp[0].BgPos = init.p5.RealPos;
                        init.p6_1.Path1.Ptp[0] = new Ptp.PtpOneTime(init.p6_1.Path1.Ptp[0].BgPos, init.p6_1.Path1.Ptp[0].EdPos);
                    }
                    init.p6_1.Update(); init.p6_1.Draw_HPCheck(init.eBrkType);

                    if (init.p6_2.Path1.Ptp[0].BgPos.X == 9999)
                    {
                        init.p6_2.Path1.Ptp[0].BgPos = init.p5.RealPos;
                        init.p6_2.Path1.Ptp[0] = new Ptp.PtpOneTime(init.p6_2.Path1.Ptp[0].BgPos, init.p6_2.Path1.Ptp[0].EdPos);
                    }
                    init.p6_2.Update(); init.p6_2.Draw_HPCheck(init.eBrkType);

                    break;
            }
        }

        /// <summary>
        /// Bullet groups also accumulate by step, so the first-stage patterns keep being drawn for
        /// the rest of the fight. Each group is anchored at its stage's current position and is
        /// given that stage's IsHp0 flag.
        /// </summary>
        private void Draw_4_Blt()
        {
            if (StepFlag >= 1)
            {
                Draw_Blt_Step0_0();
                // Cycle 0 is drawn by Draw_Blt_Step0_0, and this loop covers the remaining cycles.
                // For example, with blt0_1.Length of 3 it calls Draw_Blt_Step0_1(1) and
                // Draw_Blt_Step0_1(2). Each bullet array used there must therefore be at least as
                // long as blt0_1.
                for (int i = 0; i < init.blt0_1.Length - 1; i++)
                    Draw_Blt_Step0_1(i + 1);
            }

            if (StepFlag >= 3)
            {
                init.blt24.Draw(init.p3.RealPos, init.p3.IsHp0);
            }

            if (StepFlag >= 4)
            {
                init.blt26.Draw(init.p4.RealPos, init.p4.IsHp0);
                init.blt25.Draw(init.p4.RealPos, init.p4.IsHp0);
            }

            // Step 5 moves the eight arrows. When all eight moves are over, StepFlag becomes 6;
            // because the check below reads StepFlag again, the Lunatic bullets start in that same
            // frame.
            if (StepFlag == 5)
            {
                Draw_Blt_Lunatic_1_ArrowMov();

                if (PtpStep5_1.IsOver && PtpStep5_2.IsOver && PtpStep5_3.IsOver && PtpStep5_4.IsOver &&
                    PtpStep5_5.IsOver && PtpStep5_6.IsOver && PtpStep5_7.IsOver && PtpStep5_8.IsOver)
                    StepFlag++;
            }

            if (StepFlag >= 6)
                Draw_Blt_Lunatic_2();
        }

        /// <summary>
        /// Draws the first cycle of the p1 pattern. Each later wave is gated on p1 having reached
        /// the next waypoint, from IsReach[0] to IsReach[17], and the method returns at the first
        /// unreached one. As a result, waves unlock strictly in waypoint order and stay drawn once
        /// unlocked. The empty gates (6 to 8 and 12 to 15) only add delay.
        /// </summary>
        private void Draw_Blt_Step0_0()
        {
            #region 第一循环的子弹绘制

            #region	
            // The opening pair fires at once, before any waypoint, from the offsets pAAmend1 and
            // pAAmend3 that share the same Y.
            init.blt0_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt0_2[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
            #endregion		

            if (init.p1.Path1.IsReach[0])
            {
                init.blt1[0].Draw(init.p1.RealPos, init.p1.IsHp0);
            }
            else return;

            if (init.p1.Path1.IsReach[1])
            {
                init.blt2[0].Draw(init.p1.RealPos, init.p1.IsHp0);
            }
            else return;

            if (init.p1.Path1.IsReach[2])
            {
                init.blt3_1[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                init.blt3_2[0].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
            }
            else return;

            if (init.p1.Path1.IsReach[3])
            {
                init.blt4[0].Draw(init.p1.RealPos, init.p1.IsHp0);
            }
            else return;



            if (init.p1.Path1.IsReach[4])
            {
                init.blt5_1[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                init.blt5_2[0].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
            }
            else return;

            if (init.p1.Path1.IsReach[5])
            {
                #region	
                init.blt6_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt6_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt6_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0); init.blt6_4[0].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                // The blt7, blt8 and blt9 quads form a chain: each starts once the first gun of
                // the previous quad reports IsLastShot.
                if (init.blt6_1[0].blt.IsLastShot)
                {
                    init.blt7_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt7_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt7_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0); init.blt7_4[0].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                }
                if (init.blt7_1[0].blt.IsLastShot)
                {
                    init.blt8_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt8_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt8_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0); init.blt8_4[0].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                }
                if (init.blt8_1[0].blt.IsLastShot)
                {
                    init.blt9_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt9_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt9_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0); init.blt9_4[0].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                }
                #endregion	
            }
            else return;

            if (init.p1.Path1.IsReach[6])
            {
            }
            else return;

            if (init.p1.Path1.IsReach[7])
            {
            }
            else return;

            if (init.p1.Path1.IsReach[8])
            {
            }
            else return;

            if (init.p1.Path1.IsReach[9])
            {
                init.blt10_1[0].Draw(init.p1.RealPos, init.p1.IsHp0); init.blt10_2[0].Draw(init.p1.RealPos, init.p1.IsHp0);
            }
            else return;

            if (init.p1.Path1.IsReach[10])
            {
                init.blt11_1[0].Draw(init.p1.RealPos, init.p1.IsHp0); init.blt11_2[0].Draw(init.p1.RealPos, init.p1.IsHp0);
            }
            else return;

            if (init.p1.Path1.IsReach[11])
            {
                init.blt12_1[0].Draw(init.p1.RealPos, init.p1.IsHp0); init.blt12_2[0].Draw(init.p1.RealPos, init.p1.IsHp0);
            }
            else return;

            if (init.p1.Path1.IsReach[12])
            {
            }
            else return;

            if (init.p1.Path1.IsReach[13])
            {
            }
            else return;

            if (init.p1.Path1.IsReach[14])
            {
            }
            else return;

            if (init.p1.Path1.IsReach[15])
            {
            }
            else return;



            if (init.p1.Path1.IsReach[16])
            {
                init.blt13_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt13_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt13_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                // blt14 starts once the last entry (last row, last column) of blt13_1's listPtp2
                // grid exists and has begun. The two null checks stop the test before a grid or
                // entry that has not been created yet is used.
                if ((init.blt13_1[0].blt.listPtp2 != null))
                    if ((init.blt13_1[0].blt.listPtp2[init.blt13_1[0].blt.listPtp2.GetLength(0) - 1, init.blt13_1[0].blt.listPtp2.GetLength(1) - 1] != null))
                        if ((init.blt13_1[0].blt.listPtp2[init.blt13_1[0].blt.listPtp2.GetLength(0) - 1, init.blt13_1[0].blt.listPtp2.GetLength(1) - 1].IsBegin))
                        {
                            init.blt14_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt14_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt14_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                        }
            }
            else return;

            // Waypoint 17 is the last gate of this cycle and uses the same chaining, with blt15
            // leading to blt16.
            if (init.p1.Path1.IsReach[17])
            {
                init.blt15_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt15_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt15_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                if ((init.blt15_1[0].blt.listPtp2 != null))
                    if ((init.blt15_1[0].blt.listPtp2[init.blt15_1[0].blt.listPtp2.GetLength(0) - 1, init.blt15_1[0].blt.listPtp2.GetLength(1) - 1] != null))
                        if ((init.blt15_1[0].blt.listPtp2[init.blt15_1[0].blt.listPtp2.GetLength(0) - 1, init.blt15_1[0].blt.listPtp2.GetLength(1) - 1].IsBegin))
                        {
                            init.blt16_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt16_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt16_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                        }
            }
            #endregion
        }

        /// <summary>
        /// Draws cycle _i2 (1 or more) of the p1 pattern, using the same gate-and-return scheme
        /// over waypoints 18 * _i2 + 0 to + 19. The layout is shifted: opening pair at +1, blt1 at
        /// +2, blt3 at +4, blt4 at +5, blt5 at +6, blt6 to blt9 at +8, blt10 at +11, blt11 at +12,
        /// blt12 at +14, blt13/14 at +17 and blt15/16 at +19. For _i2 = 1 the gates read
        /// IsReach[18] to IsReach[37], so a cycle's last two gates share indices with the next
        /// cycle's first two.
        /// </summary>
        private void Draw_Blt_Step0_1(int _i2)
        {
            if (init.p1.Path1.IsReach[18 * _i2 + 0])
            {
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 1])
            {
                #region	
                init.blt0_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt0_2[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                #endregion		
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 2])
            {
                init.blt1[_i2].Draw(init.p1.RealPos, init.p1.IsHp0);
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 3])
            {
            }
            else return;



            if (init.p1.Path1.IsReach[18 * _i2 + 4])
            {
                init.blt3_1[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                init.blt3_2[_i2].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 5])
                init.blt4[_i2].Draw(init.p1.RealPos, init.p1.IsHp0);
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 6])
            {
                init.blt5_1[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                init.blt5_2[_i2].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 7])
            {
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 8])
            {
                #region	
                init.blt6_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt6_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt6_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0); init.blt6_4[_i2].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                if (init.blt6_1[_i2].blt.IsLastShot)
                {
                    init.blt7_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt7_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt7_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0); init.blt7_4[_i2].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                }
                if (init.blt7_1[_i2].blt.IsLastShot)
                {
                    init.blt8_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt8_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt8_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0); init.blt8_4[_i2].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                }
                if (init.blt8_1[_i2].blt.IsLastShot)
                {
                    init.blt9_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt9_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt9_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0); init.blt9_4[_i2].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                }
                #endregion	
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 9])
            {
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 10])
            {
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 11])
            {
                init.blt10_1[_i2].Draw(init.p1.RealPos, init.p1.IsHp0); init.blt10_2[_i2].Draw(init.p1.RealPos, init.p1.IsHp0);
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 12])
            {
                init.blt11_1[_i2].Draw(init.p1.RealPos, init.p1.IsHp0); init.blt11_2[_i2].Draw(init.p1.RealPos, init.p1.IsHp0);
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 13])
            {
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 14])
            {
                init.blt12_1[_i2].Draw(init.p1.RealPos, init.p1.IsHp0); init.blt12_2[_i2].Draw(init.p1.RealPos, init.p1.IsHp0);
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 15])
            {
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 16])
            {
            }
            else return;


            if (init.p1.Path1.IsReach[18 * _i2 + 17])
            {
                init.blt13_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt13_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt13_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                if ((init.blt13_1[_i2].blt.listPtp2 != null))
                    if ((init.blt13_1[_i2].blt.listPtp2[init.blt13_1[_i2].blt.listPtp2.GetLength(0) - 1, init.blt13_1[_i2].blt.listPtp2.GetLength(1) - 1] != null))
                        if ((init.blt13_1[_i2].blt.listPtp2[init.blt13_1[_i2].blt.listPtp2.GetLength(0) - 1, init.blt13_1[_i2].blt.listPtp2.GetLength(1) - 1].IsBegin))
                        {
                            init.blt14_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt14_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt14_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                        }
            }
            else return;

            if (init.p1.Path1.IsReach[18 * _i2 + 18])
            {
            }
            else return;


            // IsReach must have an entry at 18 * _i2 + 19 for any cycle whose earlier gates all
            // pass, since this read happens as soon as they do.
            if (init.p1.Path1.IsReach[18 * _i2 + 19])
            {
                init.blt15_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt15_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt15_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                if ((init.blt15_1[_i2].blt.listPtp2 != null))
                    if ((init.blt15_1[_i2].blt.listPtp2[init.blt15_1[_i2].blt.listPtp2.GetLength(0) - 1, init.blt15_1[_i2].blt.listPtp2.GetLength(1) - 1] != null))
                        if ((init.blt15_1[_i2].blt.listPtp2[init.blt15_1[_i2].blt.listPtp2.GetLength(0) - 1, init.blt15_1[_i2].blt.listPtp2.GetLength(1) - 1].IsBegin))
                        {
                            init.blt16_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0); init.blt16_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0); init.blt16_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                        }
            }
        }

        /// <summary>
        /// Draws the four arrows fixed to p1. First, emitters ptcA1 to ptcA4 are drawn at the four
        /// offsets and told whether p2 is at zero HP. Then each offset gets the arrow sprite at one
        /// fixed rotation and its dark-particle effect.
        /// </summary>
        private void DrawArrow_Step1()
        {
            init.ptcA1.Draw(init.p1.RealPos + pAAmend1, Game1.sbBltA, true, init.p2.IsHp0);
            init.ptcA2.Draw(init.p1.RealPos + pAAmend2, Game1.sbBltA, true, init.p2.IsHp0);
            init.ptcA3.Draw(init.p1.RealPos + pAAmend3, Game1.sbBltA, true, init.p2.IsHp0);
            init.ptcA4.Draw(init.p1.RealPos + pAAmend4, Game1.sbBltA, true, init.p2.IsHp0);

            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p1.RealPos + pAAmend1, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p1.RealPos + pAAmend1, Cfg.ArrowPtcScalePrm, 2);
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p1.RealPos + pAAmend2, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p1.RealPos + pAAmend2, Cfg.ArrowPtcScalePrm, 2);

            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p1.RealPos + pAAmend3, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p1.RealPos + pAAmend3, Cfg.ArrowPtcScalePrm, 2);
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p1.RealPos + pAAmend4, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p1.RealPos + pAAmend4, Cfg.ArrowPtcScalePrm, 2);
        }

        /// <summary>
        /// The emitters stay at the tail points captured when step 2 began, while the sprites
        /// follow the four step-2 moves toward p1's captured position.
        /// </summary>
        private void DrawArrow_Step2()
        {
            init.ptcA1.Draw(pAStep2_1, Game1.sbBltA, true, init.p2.IsHp0);
            init.ptcA2.Draw(pAStep2_2, Game1.sbBltA, true, init.p2.IsHp0);
            init.ptcA3.Draw(pAStep2_3, Game1.sbBltA, true, init.p2.IsHp0);
            init.ptcA4.Draw(pAStep2_4, Game1.sbBltA, true, init.p2.IsHp0);

            // All four moves are created together in Draw_3_PathChk, so checking the first is
            // enough. That setup runs earlier in the same Draw call, before this method.
            if (PtpStep2_1 != null)
            {


                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, PtpStep2_1.RealPos, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, PtpStep2_1.RealPos, Cfg.ArrowPtcScalePrm, 2);
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, PtpStep2_2.RealPos, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, PtpStep2_2.RealPos, Cfg.ArrowPtcScalePrm, 2);

                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, PtpStep2_3.RealPos, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, PtpStep2_3.RealPos, Cfg.ArrowPtcScalePrm, 2);
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, PtpStep2_4.RealPos, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, PtpStep2_4.RealPos, Cfg.ArrowPtcScalePrm, 2);
            }
        }

        private void DrawArrow_Step3()
        {

        }

        private void Draw_Blt_Test()
        {
        }

        /// <summary>
        /// Runs only in step 5. On its first call it turns the four step-2 arrows into eight:
        /// arrows 1 to 4 and arrows 5 to 8 both start where the step-2 moves ended, so each start
        /// point is used twice. This relies on PtpStep2_1 to PtpStep2_4 existing, which holds once
        /// a step-2 frame has run.
        /// </summary>
        private void Draw_Blt_Lunatic_1_ArrowMov()
        {
            // The 9999 marker on APosStep5_1_Begin is reset only by Init, so the eight moves are
            // built once per Init.
            if (APosStep5_1_Begin.X == 9999)
            {
                //step2的箭尾位置为第5步骤的箭尾初始位置。
                APosStep5_1_Begin = PtpStep2_1.RealPos;
                APosStep5_2_Begin = PtpStep2_2.RealPos;
                APosStep5_3_Begin = PtpStep2_3.RealPos;
                APosStep5_4_Begin = PtpStep2_4.RealPos;

                APosStep5_5_Begin = PtpStep2_1.RealPos;
                APosStep5_6_Begin = PtpStep2_2.RealPos;
                APosStep5_7_Begin = PtpStep2_3.RealPos;
                APosStep5_8_Begin = PtpStep2_4.RealPos;

                // Only even indices are used: arrow k ends at bltLunatic_1's default position 2(k
                // - 1). For example, arrow 3 ends at index 4 and arrow 8 at index 14.
                APosStep5_1_End = init.bltLunatic_1.GetDftAPos(0);
                APosStep5_2_End = init.bltLunatic_1.GetDftAPos(2);
                APosStep5_3_End = init.bltLunatic_1.GetDftAPos(4);
                APosStep5_4_End = init.bltLunatic_1.GetDftAPos(6);
                APosStep5_5_End = init.bltLunatic_1.GetDftAPos(8);
                APosStep5_6_End = init.bltLunatic_1.GetDftAPos(10);
                APosStep5_7_End = init.bltLunatic_1.GetDftAPos(12);
                APosStep5_8_End = init.bltLunatic_1.GetDftAPos(14);

                PtpStep5_1 = new Ptp.PtpOneTime(APosStep5_1_Begin, APosStep5_1_End);
                PtpStep5_2 = new Ptp.PtpOneTime(APosStep5_2_Begin, APosStep5_2_End);
                PtpStep5_3 = new Ptp.PtpOneTime(APosStep5_3_Begin, APosStep5_3_End);
                PtpStep5_4 = new Ptp.PtpOneTime(APosStep5_4_Begin, APosStep5_4_End);

                PtpStep5_5 = new Ptp.PtpOneTime(APosStep5_5_Begin, APosStep5_5_End);
                PtpStep5_6 = new Ptp.PtpOneTime(APosStep5_6_Begin, APosStep5_6_End);
                PtpStep5_7 = new Ptp.PtpOneTime(APosStep5_7_Begin, APosStep5_7_End);
                PtpStep5_8 = new Ptp.PtpOneTime(APosStep5_8_Begin, APosStep5_8_End);
            }

            // All eight moves are advanced on every step-5 frame. Draw_4_Blt watches IsOver on all
            // of them to leave step 5.
            PtpStep5_1.Update_Q(0.7f);
            PtpStep5_2.Update_Q(0.7f);
            PtpStep5_3.Update_Q(0.7f);
            PtpStep5_4.Update_Q(0.7f);

            PtpStep5_5.Update_Q(0.7f);
            PtpStep5_6.Update_Q(0.7f);
            PtpStep5_7.Update_Q(0.7f);
            PtpStep5_8.Update_Q(0.7f);
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, PtpStep5_1.RealPos, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, PtpStep5_1.RealPos, Cfg.ArrowPtcScalePrm, 2);
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, PtpStep5_2.RealPos, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, PtpStep5_2.RealPos, Cfg.ArrowPtcScalePrm, 2);
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, PtpStep5_3.RealPos, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, PtpStep5_3.RealPos, Cfg.ArrowPtcScalePrm, 2);
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, PtpStep5_4.RealPos, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, PtpStep5_4.RealPos, Cfg.ArrowPtcScalePrm, 2);

            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, PtpStep5_5.RealPos, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, PtpStep5_5.RealPos, Cfg.ArrowPtcScalePrm, 2);
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, PtpStep5_6.RealPos, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, PtpStep5_6.RealPos, Cfg.ArrowPtcScalePrm, 2);
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, PtpStep5_7.RealPos, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, PtpStep5_7.RealPos, Cfg.ArrowPtcScalePrm, 2);
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, PtpStep5_8.RealPos, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, PtpStep5_8.RealPos, Cfg.ArrowPtcScalePrm, 2);
        }

        /// <summary>
        /// Both Lunatic patterns are anchored at p4_L. For their dead flag they use "p4_L's first
        /// enemy has HP at or below zero", rather than the stage's IsHp0 used by the other bullet
        /// groups.
        /// </summary>
        private void Draw_Blt_Lunatic_2()
        {
            init.bltLunatic_1.Draw(init.p4_L.RealPos, init.p4_L.eny1.HP <= 0);
            init.bltLunatic_2.Draw(init.p4_L.RealPos, init.p4_L.eny1.HP <= 0);
        }

        /// <summary>
        /// 调整为靠边站
        /// </summary>
        private void Draw_UpdateMenu_Beside()
        {
            // Draw calls this every frame during its range. Cfg.IsStatus_LmtBraverZone is written
            // only when it is still true, so it ends up false, and both side menus are asked for
            // their side layout on each call.
            if (Cfg.IsStatus_LmtBraverZone == true)
                Cfg.IsStatus_LmtBraverZone = false;

            Game1.UI.menuL.UpdateToLR();
            Game1.UI.menuR.UpdateToLR();
        }

        /// <summary>
        /// 调整为居中
        /// </summary>
        private void Draw_UpdateMenu_Center()
        {
            // Mirrors Draw_UpdateMenu_Beside: it leaves the flag true and asks both menus to
            // centre on each call.
            if (Cfg.IsStatus_LmtBraverZone == false)
                Cfg.IsStatus_LmtBraverZone = true;

            Game1.UI.menuL.UpdateToCenter();
            Game1.UI.menuR.UpdateToCenter();
        }

        /// <summary>
        /// 消失动画：x缩小，y增大
        /// </summary>
        private void Draw_魔女消失动画()
        {
            // Once the animation is finished this method draws nothing more, so the sprite is
            // gone. Until then, p6_1_1 is placed once where p6_1 ended and is drawn each frame
            // with its x scale shrinking and its y scale growing.
            if (init.p6_1_1.IsOver)
                return;

            // This marker check makes the placement happen only on the first frame, copying p6_1's
            // final position into both dest and RealPos.
            if (init.p6_1_1.dest.X == 9999)
            {
                init.p6_1_1.dest = init.p6_1.RealPos;
                init.p6_1_1.RealPos = init.p6_1.RealPos;
            }


            init.p6_1_1.Draw(EBrkType.s1);
            scaleTemp = init.p6_1_1.eny1.pic._04Scale;
            // The scale before the animation is captured once, on the first frame, so it can be
            // restored when the animation ends.
            if (scaleOriginal_1.X == 9999)
                scaleOriginal_1 = init.p6_1_1.eny1.pic._04Scale;

            // Worked example: if Cfg.ItvPlus / Res.W were 0.01 on every frame, x would drop by
            // 0.02 and y would rise by 0.02 each frame. A starting x of 1 would then reach 0 after
            // 50 frames, by which time y has grown by 1.
            scaleTemp.X -= scaleX_DecPrm * Cfg.ItvPlus / Res.W;
            // Clamping to exactly 0 is what lets the == 0 test below end the animation. Without
            // it, x could step past 0 and the animation would never finish.
            if (scaleTemp.X < 0)
                scaleTemp.X = 0;
            scaleTemp.Y += scaleY_IncPrm * Cfg.ItvPlus / Res.W;

            init.p6_1_1.eny1.pic._04Scale = scaleTemp;
            if (scaleTemp.X == 0)
            {
                init.p6_1_1.IsOver = true;
                // Once hidden, the pic's scale is put back to its captured value, so the pic is
                // not left at zero width and stretched height.
                if (init.p6_1_1.eny1.pic._04Scale != scaleOriginal_1)
                    init.p6_1_1.eny1.pic._04Scale = scaleOriginal_1;
            }
        }

        /// <summary>
        /// 消失动画：x缩小，y增大
        /// </summary>
        private void Draw_姐消失动画()
        {

            // Works the same way as Draw_魔女消失动画, but for p6_2 and p6_2_1, with break type s3 and
            // its own saved scale in scaleOriginal_2.
            if (init.p6_2_1.IsOver)
                return;

            if (init.p6_2_1.dest.X == 9999)
            {
                init.p6_2_1.dest = init.p6_2.RealPos;
                init.p6_2_1.RealPos = init.p6_2.RealPos;
            }


            init.p6_2_1.Draw(EBrkType.s3);
            scaleTemp = init.p6_2_1.eny1.pic._04Scale;
            if (scaleOriginal_2.X == 9999)
                scaleOriginal_2 = init.p6_2_1.eny1.pic._04Scale;

            scaleTemp.X -= scaleX_DecPrm * Cfg.ItvPlus / Res.W;
            if (scaleTemp.X < 0)
                scaleTemp.X = 0;
            scaleTemp.Y += scaleY_IncPrm * Cfg.ItvPlus / Res.W;

            init.p6_2_1.eny1.pic._04Scale = scaleTemp;
            if (scaleTemp.X == 0)
            {
                init.p6_2_1.IsOver = true;
                if (init.p6_2_1.eny1.pic._04Scale != scaleOriginal_2)
                    init.p6_2_1.eny1.pic._04Scale = scaleOriginal_2;
            }
        }
    }
}
