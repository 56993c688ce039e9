/*
 * Runs a staged boss fight one frame at a time. Draw is the only entry point and is called every
 * frame. Each call adds elapsed time, draws the health bars, and moves the stage counter StepFlag
 * forward when the current stage's enemy reaches zero HP. It then updates the active stage's path
 * and draws that stage's bullet volleys, orbiting cannons and menu placement. The first time a
 * stage becomes active, its path is re-anchored to where the previous stage's body stood;
 * positions still holding the 9999 marker detect that first use. Init must run before the first
 * Draw, because it resets those markers and sets StepFlag to 1.
 */
using ContentSys;
using AldeRen;
using AldeRen.Ptp;
using PathSys;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl {
    public class Ctrl : CtrlBase {
        #region 数据
        //====================================
        public Init init = new Init();
        /// <summary>
        /// These HP shortcuts read eny1 of the phase objects directly and feed the bars in
        /// Draw_1_血条; they are only called once StepFlag has reached the matching stage.
        /// </summary>
        float hpP1 { get { return init.p1.eny1.HP; } }
        float hpP3 { get { return init.p3.eny1.HP; } }
        float hpP4 { get { return init.p4.eny1.HP; } }
        /// <summary>
        /// This is the per-frame rate for the vanish animations: X scale shrinks and Y scale grows
        /// by this amount times Cfg.ItvPlus / Res.W each frame.
        /// </summary>
        private const float scaleX_DecPrm = 2f;
        private const float scaleY_IncPrm = 2f;
        /// <summary>
        /// A scratch vector shared by both vanish animations. Each animation reloads it from its
        /// own picture scale before changing it, so no value carries over from one animation to the
        /// other.
        /// </summary>
        Vector2 scaleTemp;
        /// <summary>
        /// This holds the picture scale captured on the first animation frame so it can be restored
        /// once the animation ends. It holds 9999 until that capture happens.
        /// </summary>
        Vector2 scaleOriginal_1;
        Vector2 scaleOriginal_2;
        //====================================
        public int StepFlag;
        public Ctrl() {
            // The four cannon offsets around the boss, multiplied component-wise by Res.V2. Before
            // scaling they are upper-left (-50,-40), lower-left (-30,40), upper-right (50,-40) and
            // lower-right (30,40); XNA screen Y grows downward.
            pAAmend1 = new Vector2(-50f, -40f) * Res.V2;
            pAAmend2 = new Vector2(-30f, 40f) * Res.V2;
            pAAmend3 = new Vector2(50f, -40f) * Res.V2;
            pAAmend4 = new Vector2(30f, 40f) * Res.V2;
        }
        Vector2 pAAmend1;
        Vector2 pAAmend2;
        Vector2 pAAmend3;
        Vector2 pAAmend4;
        //====================================
        Vector2 pAStep2_1;
        Vector2 pAStep2_2;
        Vector2 pAStep2_3;
        Vector2 pAStep2_4;
        /// <summary>
        /// Each of these moves one cannon from its start point to pBossStep2. They stay null until
        /// stage 2 starts, which is why DrawArrow_Step2 checks them before use.
        /// </summary>
        PtpOneTime PtpStep2_1;
        PtpOneTime PtpStep2_2;
        PtpOneTime PtpStep2_3;
        PtpOneTime PtpStep2_4;
        Vector2 pBossStep2;
        #endregion
        #region 判断当前是否处于某阶段
        /// <summary>
        /// These checks return true from their stage onward, not only during it; for example,
        /// GetIsP1Start stays true in every stage from 1 up.
        /// </summary>
        public bool GetIsP1Start() { return StepFlag >= 1; }
        public bool GetIsP3Start() { return StepFlag >= 3; }
        public bool GetIsP4Start() { return StepFlag >= 4; }
        #endregion
        #region 初始化
        /// <summary>
        /// BaseInit runs first, then every lazily-filled position is reset to the 9999 marker. That
        /// way a fresh fight re-anchors its paths and re-captures scales instead of reusing values
        /// from the last fight.
        /// </summary>
        public void Init(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend) {
            this.BaseInit();
            scaleOriginal_1 = new Vector2(9999f, 9999f);
            scaleOriginal_2 = new Vector2(9999f, 9999f);
            pAStep2_1 = new Vector2(9999f, 9999f);
            pAStep2_2 = new Vector2(9999f, 9999f);
            pAStep2_3 = new Vector2(9999f, 9999f);
            pAStep2_4 = new Vector2(9999f, 9999f);
            pBossStep2 = new Vector2(9999f, 9999f);
            StepFlag = 1;
            // InitPrm receives the break type, speeds and offset; the HP argument passed to it is
            // a literal 0.
            init.InitPrm(0f, _brk, _spd, _bSpd, _amend);
        }
        #endregion Initialize
        #region 框体 Update Draw
        //====================================================
        //====================================================
        public void Draw() {
            // Elapsed time is added before anything else so that every step below sees this
            // frame's value.
            init.ElpsTime += MovTimeHlp.TElps;
            this.Draw_1_血条();
            // The stage check runs only when BaseDraw returns true. When it returns false,
            // StepFlag stays where it is for this frame, but the path and bullet steps below still
            // run.
            if(this.BaseDraw()) this.Draw_2_StepFlagChk();
            // The path step comes after the stage check, so a stage change made in the same frame
            // takes effect here at once. Example: p1 dies, StepFlag becomes 2, and the stage-2
            // setup runs in this same call.
            this.Draw_3_PathChk();
            this.Draw_4_Blt();
            // The vanish animations start once the final pieces' IsOver flags are set. Each
            // animation then stops by itself through its own IsOver flag.
            if(init.p6_1.IsOver) Draw_魔女消失动画();
            if(init.p6_2.IsOver) Draw_姐消失动画();
            // Menus sit beside the field during stages 3 to 5 while p4 is alive, and move to the
            // centre from stage 6 or as soon as p4's HP is zero. In stages 1 and 2 with p4 alive,
            // neither branch runs. Example: StepFlag 4 with p4 alive uses Beside; StepFlag 4 with
            // p4 at zero HP uses Center.
            if(StepFlag >= 3 && StepFlag < 6 && !init.p4.IsHp0) this.Draw_UpdateMenu_Beside();
            else if(StepFlag >= 6 || init.p4.IsHp0) this.Draw_UpdateMenu_Center();
            // The cannon drawing follows the stage. This switch runs after Draw_3_PathChk, so the
            // stage-2 movers already exist when stage 2 is drawn.
            switch(StepFlag) {
                case 1: this.DrawArrow_Step1(); break;
                case 2: this.DrawArrow_Step2(); break;
                case 3: this.DrawArrow_Step3(); break;
                case 4: break;
            }
        }
        //===============================================
        //===============================================
        private void Draw_1_血条() {
            // The bars add up as stages pass: at StepFlag 4, all three bars are drawn, each from
            // its own phase's eny1 HP.
            if(StepFlag >= 1) Game1.bossHp.Draw_G1B1_S1(hpP1);
            if(StepFlag >= 3) Game1.bossHp.Draw_G1B1_S2(hpP3);
            if(StepFlag >= 4) Game1.bossHp.Draw_G1B1_S4(hpP4);
        }
        //=====================
        private void Draw_2_StepFlagChk() {
            // Either enemy slot of the current phase reaching HP 0 or below advances the stage by
            // one. Null slots are skipped, and a second dead slot only sets the same value again.
            // Stage 5 and above are not handled here.
            switch(StepFlag) {
                case 1:
                    if(init.p1.eny1 != null) if(init.p1.eny1.HP <= 0f) StepFlag = 2;
                    if(init.p1.eny2 != null) if(init.p1.eny2.HP <= 0f) StepFlag = 2; break;
                case 2:
                    if(init.p2.eny1 != null) if(init.p2.eny1.HP <= 0f) StepFlag = 3;
                    if(init.p2.eny2 != null) if(init.p2.eny2.HP <= 0f) StepFlag = 3; break;
                case 3:
                    if(init.p3.eny1 != null) if(init.p3.eny1.HP <= 0f) StepFlag = 4;
                    if(init.p3.eny2 != null) if(init.p3.eny2.HP <= 0f) StepFlag = 4; break;
                case 4:
                    if(init.p4.eny1 != null) if(init.p4.eny1.HP <= 0f) StepFlag = 5;
                    if(init.p4.eny2 != null) if(init.p4.eny2.HP <= 0f) StepFlag = 5; break;
                default:
                    break;
            }
        }
        //=====================
        private void Draw_3_PathChk() {
            switch(StepFlag) {
                case 1:
                    init.p1.Update();
                    init.p1.Draw_HPCheck(init.eBrkType); break;
                case 2:
                    #region 初始化 - Step 2
                    // This block runs once, on the first stage-2 frame, while pAStep2_1 still
                    // holds the marker. It freezes the boss position and the four cannon points so
                    // the flight does not follow later boss movement.
                    if(pAStep2_1.X == 9999f) {
                        pAStep2_1 = init.p1.RealPos + pAAmend1;
                        pAStep2_2 = init.p1.RealPos + pAAmend2;
                        pAStep2_3 = init.p1.RealPos + pAAmend3;
                        pAStep2_4 = init.p1.RealPos + pAAmend4;
                        pBossStep2 = init.p1.RealPos;
                        PtpStep2_1 = new PtpOneTime(pAStep2_1, pBossStep2);
                        PtpStep2_2 = new PtpOneTime(pAStep2_2, pBossStep2);
                        PtpStep2_3 = new PtpOneTime(pAStep2_3, pBossStep2);
                        PtpStep2_4 = new PtpOneTime(pAStep2_4, pBossStep2);
                        //====================
                        init.p2.Path1.Ptp[0].BgPos = init.p1.RealPos;
                        init.p2.Path1.Ptp[0].EdPos = init.p1.RealPos;
                    }
                    #endregion
                    #region 刷新体
                    // All four movers advance with the same 0.7 parameter every frame. Meanwhile
                    // the cannons keep being drawn at their stage-1 offsets around p1 through
                    // DrawArrow_Step1.
                    PtpStep2_1.Update_Q(0.7f);
                    PtpStep2_2.Update_Q(0.7f);
                    PtpStep2_3.Update_Q(0.7f);
                    PtpStep2_4.Update_Q(0.7f);
                    this.DrawArrow_Step1();
                    // Worked through De Morgan's law, this condition is true when any one of the
                    // four movers reports IsOver, and that moves the fight to stage 3.
                    if(!(!PtpStep2_1.IsOver && !PtpStep2_2.IsOver && !PtpStep2_3.IsOver) || PtpStep2_4.IsOver) StepFlag = 3;
                    #endregion
                    init.p2.Update();
                    init.p2.Draw_HPCheck(init.eBrkType);
                    break;
                case 3:
                    #region 初始化
                    // On the first stage-3 frame, p3's first segment is rebuilt to start at p1's
                    // position, keeping its original end point. The check depends on the start X
                    // still holding the marker.
                    if(init.p3.Path1.Ptp[0].BgPos.X == 9999f) {
                        init.p3.Path1.Ptp[0].BgPos = init.p1.RealPos;
                        init.p3.Path1.Ptp[0] = new PtpOneTime(init.p3.Path1.Ptp[0].BgPos, init.p3.Path1.Ptp[0].EdPos);
                    }
                    #endregion
                    #region 刷新体
                    init.p3.Update();
                    //===========
                    init.p3.Draw_HPCheck(init.eBrkType);
                    #endregion
                    break;
                case 4:
                    #region 刷新体
                    // p3 keeps updating during stage 4, after its HP has run out. Its position and
                    // IsHp0 also drive the blt24 drawing in Draw_4_Blt.
                    init.p3.Update();
                    init.p3.Draw_HPCheck(init.eBrkType);
                    #endregion
                    #region 初始化
                    // p4's first segment is anchored at p3's current position the first time stage
                    // 4 runs. The same pattern chains p5 to p4 and both final pieces to p5 below.
                    if(init.p4.Path1.Ptp[0].BgPos.X == 9999f) {
                        init.p4.Path1.Ptp[0].BgPos = init.p3.RealPos;
                        init.p4.Path1.Ptp[0] = new PtpOneTime(init.p4.Path1.Ptp[0].BgPos, init.p4.Path1.Ptp[0].EdPos);
                    }
                    #endregion
                    #region 刷新体
                    init.p4.Update();
                    init.p4.Draw_HPCheck(init.eBrkType);
                    #endregion
                    break;
                case 5:
                    #region 刷新体
                    init.p4.Update();
                    init.p4.Draw_HPCheck(init.eBrkType);
                    #endregion
                    #region 初始化
                    if(init.p5.Path1.Ptp[0].BgPos.X == 9999f) {
                        init.p5.Path1.Ptp[0].BgPos = init.p4.RealPos;
                        init.p5.Path1.Ptp[0] = new PtpOneTime(init.p5.Path1.Ptp[0].BgPos, init.p5.Path1.Ptp[0].EdPos);
                    }
                    #endregion
                    #region 刷新体
                    init.p5.Update();
                    init.p5.Draw_HPCheck(init.eBrkType);
                    // Stage 5 ends on a path event rather than HP: once p5 reaches its first
                    // waypoint, StepFlag becomes 6.
                    if(init.p5.Path1.IsReach[0]) StepFlag = 6;
                    #endregion
                    break;
                case 6:
                    #region 初始化 魔女
                    // Both final pieces start from the same point, p5's position when stage 6
                    // begins, and then follow their own paths.
                    if(init.p6_1.Path1.Ptp[0].BgPos.X == 9999f) {
                        init.p6_1.Path1.Ptp[0].BgPos = init.p5.RealPos;
                        init.p6_1.Path1.Ptp[0] = new PtpOneTime(init.p6_1.Path1.Ptp[0].BgPos, init.p6_1.Path1.Ptp[0].EdPos);
                    }
                    #endregion
                    #region 刷新体 魔女
                    init.p6_1.Update();
                    init.p6_1.Draw_HPCheck(init.eBrkType);
                    #endregion
                    #region 初始化 姐
                    if(init.p6_2.Path1.Ptp[0].BgPos.X == 9999f) {
                        init.p6_2.Path1.Ptp[0].BgPos = init.p5.RealPos;
                        init.p6_2.Path1.Ptp[0] = new PtpOneTime(init.p6_2.Path1.Ptp[0].BgPos, init.p6_2.Path1.Ptp[0].EdPos);
                    }
                    #endregion
                    #region 刷新体 姐
                    init.p6_2.Update();
                    init.p6_2.Draw_HPCheck(init.eBrkType);
                    #endregion
                    #region 决定下一阶段条件
                    if(init.p6_1.Path1.IsReach[init.p6_1.Path1.Count - 1] && init.p6_2.Path1.IsReach[init.p6_2.Path1.Count - 1]) {
                    }
                    #endregion
                    break;
                default:
                    break;
            }
        }
        //====================================
        //====================================
        private void Draw_4_Blt() {
            #region P1 弹幕
            // The first phase-1 volley uses index 0 of every bullet array. The loop then draws
            // indices 1 to blt0_1.Length - 1; for example, a length of 3 gives calls with 1 and 2.
            // Every bullet array is assumed to be at least that long.
            this.Draw_Blt_Step0_0();
            for(int c = 0; c < init.blt0_1.Length - 1; c++) this.Draw_Blt_Step0_1(c + 1);
            #endregion
            #region P3 P4 P5 死亡动画
            // These death effects are drawn at the phase body's position from their stage onward,
            // and IsHp0 is passed in so each effect can tell whether its body is already dead.
            if(StepFlag >= 3) {
                init.blt24.Draw(init.p3.RealPos, init.p3.IsHp0);
            }
            if(StepFlag >= 4) {
                init.blt26.Draw(init.p4.RealPos, init.p4.IsHp0);
                init.blt25.Draw(init.p4.RealPos, init.p4.IsHp0);
            }
            if(StepFlag >= 5) {
            }
            #endregion
        }
        //======
        //======
        private void Draw_Blt_Step0_0() {
            // The opening pair of volleys is drawn unconditionally. Each later block draws only
            // once its waypoint of p1's path has been reached, and the first unreached waypoint
            // returns early. Because of that, volleys open strictly in waypoint order.
            init.blt0_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
            init.blt0_2[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
            if(init.p1.Path1.IsReach[0]) init.blt1[0].Draw(init.p1.RealPos, init.p1.IsHp0);
            else return;
            if(init.p1.Path1.IsReach[1]) {
                init.blt2[0].Draw(init.p1.RealPos, init.p1.IsHp0);
            } else return;
            if(init.p1.Path1.IsReach[2]) {
                init.blt3_1[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                init.blt3_2[0].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
            } else return;
            if(init.p1.Path1.IsReach[3]) {
                init.blt4[0].Draw(init.p1.RealPos, init.p1.IsHp0);
            } else return;
            if(init.p1.Path1.IsReach[4]) {
                init.blt5_1[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                init.blt5_2[0].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
            }
            else return;
            if(init.p1.Path1.IsReach[5]) {
                init.blt6_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                init.blt6_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                init.blt6_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                init.blt6_4[0].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                // Inside waypoint 5 the 6 to 9 volleys chain on shot completion: each group starts
                // once the first bullet of the previous group reports IsLastShot, and it keeps
                // drawing after that.
                if(init.blt6_1[0].blt.IsLastShot) {
                    init.blt7_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                    init.blt7_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                    init.blt7_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                    init.blt7_4[0].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                }
                if(init.blt7_1[0].blt.IsLastShot) {
                    init.blt8_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                    init.blt8_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                    init.blt8_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                    init.blt8_4[0].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                }
                if(init.blt8_1[0].blt.IsLastShot) {
                    init.blt9_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                    init.blt9_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                    init.blt9_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                    init.blt9_4[0].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                }
            } else return;
            // These waypoints draw nothing; they only hold back the later volleys until p1 has
            // passed them.
            if(init.p1.Path1.IsReach[6]) {
            } else return;
            if(init.p1.Path1.IsReach[7]) {
            } else return;
            if(init.p1.Path1.IsReach[8]) {
            } else return;
            if(init.p1.Path1.IsReach[9]) {
                init.blt10_1[0].Draw(init.p1.RealPos, init.p1.IsHp0);
                init.blt10_2[0].Draw(init.p1.RealPos, init.p1.IsHp0);
            } else return;
            if(init.p1.Path1.IsReach[10]) {
                init.blt11_1[0].Draw(init.p1.RealPos, init.p1.IsHp0);
                init.blt11_2[0].Draw(init.p1.RealPos, init.p1.IsHp0);
            } else return;
            if(init.p1.Path1.IsReach[11]) {
                init.blt12_1[0].Draw(init.p1.RealPos, init.p1.IsHp0);
                init.blt12_2[0].Draw(init.p1.RealPos, init.p1.IsHp0);
            } else return;
            if(init.p1.Path1.IsReach[12]) {
            } else return;
            if(init.p1.Path1.IsReach[13]) {
            } else return;
            if(init.p1.Path1.IsReach[14]) {
            } else return;
            if(init.p1.Path1.IsReach[15]) {
            } else return;
            if(init.p1.Path1.IsReach[16]) {
                init.blt13_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                init.blt13_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                init.blt13_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                // The 14 volleys start once the last cell of blt13_1's two-dimensional listPtp2
                // grid has begun. The nested checks skip both a null grid and a null last cell, so
                // nothing is drawn until the grid has been filled to its end.
                if(init.blt13_1[0].blt.listPtp2 != null) if(init.blt13_1[0].blt.listPtp2[init.blt13_1[0].blt.listPtp2.GetLength(0) - 1, init.blt13_1[0].blt.listPtp2.GetLength(1) - 1] != null) if(init.blt13_1[0].blt.listPtp2[init.blt13_1[0].blt.listPtp2.GetLength(0) - 1, init.blt13_1[0].blt.listPtp2.GetLength(1) - 1].IsBegin) {
                    init.blt14_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                    init.blt14_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                    init.blt14_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                }
            } else return;
            if(init.p1.Path1.IsReach[17]) {
                init.blt15_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                init.blt15_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                init.blt15_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                // This works the same way as the blt13 to blt14 gate, with blt15_1's grid opening
                // the 16 volleys. This is the last waypoint for index 0, so nothing follows the
                // else.
                if(init.blt15_1[0].blt.listPtp2 != null) if(init.blt15_1[0].blt.listPtp2[init.blt15_1[0].blt.listPtp2.GetLength(0) - 1, init.blt15_1[0].blt.listPtp2.GetLength(1) - 1] != null) if(init.blt15_1[0].blt.listPtp2[init.blt15_1[0].blt.listPtp2.GetLength(0) - 1, init.blt15_1[0].blt.listPtp2.GetLength(1) - 1].IsBegin) {
                    init.blt16_1[0].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                    init.blt16_2[0].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                    init.blt16_3[0].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                }
            } else {
            }
        }
        /// <summary>
        /// This method draws repeat volley _i2, which must be 1 or more. It reads waypoints 18 *
        /// _i2 through 18 * _i2 + 19, so _i2 = 1 reads waypoints 18 to 37. The path needs at least
        /// 18 * _i2 + 20 waypoints.
        /// </summary>
        private void Draw_Blt_Step0_1(int _i2) {
            // Unlike index 0, the first waypoint of each repeat only acts as a gate; the opening
            // pair waits for the next waypoint.
            if(init.p1.Path1.IsReach[18 * _i2]) {
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 1]) {
                init.blt0_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                init.blt0_2[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 2]) {
                init.blt1[_i2].Draw(init.p1.RealPos, init.p1.IsHp0);
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 3]) {
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 4]) {
                init.blt3_1[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                init.blt3_2[_i2].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 5]) init.blt4[_i2].Draw(init.p1.RealPos, init.p1.IsHp0);
            else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 6]) {
                init.blt5_1[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                init.blt5_2[_i2].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 7]) {
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 8]) {
                init.blt6_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                init.blt6_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                init.blt6_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                init.blt6_4[_i2].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                // This is the same IsLastShot chain as in the index-0 volley, with each group read
                // at index _i2.
                if(init.blt6_1[_i2].blt.IsLastShot) {
                    init.blt7_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                    init.blt7_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                    init.blt7_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                    init.blt7_4[_i2].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                }
                if(init.blt7_1[_i2].blt.IsLastShot) {
                    init.blt8_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                    init.blt8_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                    init.blt8_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                    init.blt8_4[_i2].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                }
                if(init.blt8_1[_i2].blt.IsLastShot) {
                    init.blt9_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                    init.blt9_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                    init.blt9_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                    init.blt9_4[_i2].Draw(init.p1.RealPos + pAAmend4, init.p1.IsHp0);
                }
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 9]) {
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 10]) {
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 11]) {
                init.blt10_1[_i2].Draw(init.p1.RealPos, init.p1.IsHp0);
                init.blt10_2[_i2].Draw(init.p1.RealPos, init.p1.IsHp0);
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 12]) {
                init.blt11_1[_i2].Draw(init.p1.RealPos, init.p1.IsHp0);
                init.blt11_2[_i2].Draw(init.p1.RealPos, init.p1.IsHp0);
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 13]) {
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 14]) {
                init.blt12_1[_i2].Draw(init.p1.RealPos, init.p1.IsHp0);
                init.blt12_2[_i2].Draw(init.p1.RealPos, init.p1.IsHp0);
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 15]) {
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 16]) {
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 17]) {
                init.blt13_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                init.blt13_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                init.blt13_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                // As in the index-0 volley, the 14 group for this index waits until the last cell
                // of its blt13_1 grid has begun.
                if(init.blt13_1[_i2].blt.listPtp2 != null) if(init.blt13_1[_i2].blt.listPtp2[init.blt13_1[_i2].blt.listPtp2.GetLength(0) - 1, init.blt13_1[_i2].blt.listPtp2.GetLength(1) - 1] != null) if(init.blt13_1[_i2].blt.listPtp2[init.blt13_1[_i2].blt.listPtp2.GetLength(0) - 1, init.blt13_1[_i2].blt.listPtp2.GetLength(1) - 1].IsBegin) {
                    init.blt14_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                    init.blt14_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                    init.blt14_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                }
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 18]) {
            } else return;
            if(init.p1.Path1.IsReach[18 * _i2 + 19]) {
                init.blt15_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                init.blt15_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                init.blt15_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                // This is the final gate for this repeat. Past waypoint 18 * _i2 + 19 this method
                // draws nothing further.
                if(init.blt15_1[_i2].blt.listPtp2 != null) if(init.blt15_1[_i2].blt.listPtp2[init.blt15_1[_i2].blt.listPtp2.GetLength(0) - 1, init.blt15_1[_i2].blt.listPtp2.GetLength(1) - 1] != null) if(init.blt15_1[_i2].blt.listPtp2[init.blt15_1[_i2].blt.listPtp2.GetLength(0) - 1, init.blt15_1[_i2].blt.listPtp2.GetLength(1) - 1].IsBegin) {
                    init.blt16_1[_i2].Draw(init.p1.RealPos + pAAmend1, init.p1.IsHp0);
                    init.blt16_2[_i2].Draw(init.p1.RealPos + pAAmend2, init.p1.IsHp0);
                    init.blt16_3[_i2].Draw(init.p1.RealPos + pAAmend3, init.p1.IsHp0);
                }
            } else {
            }
        }
        //======
        //======
        private void DrawArrow_Step1() {
            // Each arrow marker and its cannon picture share one of the four offsets around p1, so
            // they move together with the boss. Every marker receives p2's IsHp0 state.
            init.ptcA1.Draw(init.p1.RealPos + pAAmend1, Game1.sbBltA, true, init.p2.IsHp0);
            init.ptcA2.Draw(init.p1.RealPos + pAAmend2, Game1.sbBltA, true, init.p2.IsHp0);
            init.ptcA3.Draw(init.p1.RealPos + pAAmend3, Game1.sbBltA, true, init.p2.IsHp0);
            init.ptcA4.Draw(init.p1.RealPos + pAAmend4, Game1.sbBltA, true, init.p2.IsHp0);
            // All four cannon pictures use the same rotation expression, and each gets a
            // dark-particle count drawn at the same point with Cfg.ArrowPtcScalePrm.
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p1.RealPos + pAAmend1, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p1.RealPos + pAAmend1, Cfg.ArrowPtcScalePrm, 2);
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p1.RealPos + pAAmend2, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p1.RealPos + pAAmend2, Cfg.ArrowPtcScalePrm, 2);
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p1.RealPos + pAAmend3, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p1.RealPos + pAAmend3, Cfg.ArrowPtcScalePrm, 2);
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p1.RealPos + pAAmend4, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p1.RealPos + pAAmend4, Cfg.ArrowPtcScalePrm, 2);
        }
        private void DrawArrow_Step2() {
            // pAStep2_* already hold absolute positions taken from the boss, so they are used
            // as they are.
            init.ptcA1.Draw(pAStep2_1, Game1.sbBltA, true, init.p2.IsHp0);
            // The arrow markers stay at the fixed start points, while the cannon pictures below
            // follow each mover's RealPos toward the frozen boss point.
            init.ptcA2.Draw(pAStep2_2, Game1.sbBltA, true, init.p2.IsHp0);
            init.ptcA3.Draw(pAStep2_3, Game1.sbBltA, true, init.p2.IsHp0);
            init.ptcA4.Draw(pAStep2_4, Game1.sbBltA, true, init.p2.IsHp0);
            // Only the first mover is checked for null, because all four are created together in
            // the stage-2 setup.
            if(PtpStep2_1 != null) {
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
        private void DrawArrow_Step3() {
        }
        //======
        //======
        private void Draw_Blt_Test() {
        }
        //======
        //======
        private void Draw_UpdateMenu_Beside() {
            // The flag is written only when it differs, but both menus are updated every frame
            // while this branch is chosen.
            if(Cfg.IsStatus_LmtBraverZone) Cfg.IsStatus_LmtBraverZone = false;
            Game1.UI.menuL.UpdateToLR();
            Game1.UI.menuR.UpdateToLR();
        }
        private void Draw_UpdateMenu_Center() {
            if(!Cfg.IsStatus_LmtBraverZone) Cfg.IsStatus_LmtBraverZone = true;
            Game1.UI.menuL.UpdateToCenter();
            Game1.UI.menuR.UpdateToCenter();
        }
        //======
        //======
        private void Draw_魔女消失动画() {
            // Once this animation finishes it returns at once on every later call, even though the
            // caller keeps calling while p6_1.IsOver stays set.
            if(init.p6_1_1.IsOver) return;
            // On the first call, the vanish body's destination and position are set to where the
            // final piece ended; dest.X still holding 9999 marks that first call.
            if(init.p6_1_1.dest.X == 9999f) {
                init.p6_1_1.dest = init.p6_1.RealPos;
                init.p6_1_1.RealPos = init.p6_1.RealPos;
            }
            init.p6_1_1.Draw(EBrkType.s1);
            // The scale is read back from the picture each frame, so the change builds up in the
            // picture itself. The untouched scale is captured once for the restore at the end.
            scaleTemp = init.p6_1_1.eny1.pic._04Scale;
            if(scaleOriginal_1.X == 9999f) scaleOriginal_1 = init.p6_1_1.eny1.pic._04Scale;
            // Example: starting at X scale 1 with Cfg.ItvPlus / Res.W at 0.01, X loses 0.02 and Y
            // gains 0.02 per frame. X reaches 0 after about 50 frames, with the clamp catching any
            // overshoot below zero.
            scaleTemp.X -= scaleX_DecPrm * Cfg.ItvPlus / Res.W;
            if(scaleTemp.X < 0f) scaleTemp.X = 0f;
            scaleTemp.Y += scaleY_IncPrm * Cfg.ItvPlus / Res.W;
            init.p6_1_1.eny1.pic._04Scale = scaleTemp;
            // Exact zero comes only from the clamp or an exact subtraction. When it happens, the
            // animation is marked over and the picture gets its captured scale back.
            if(scaleTemp.X == 0f) {
                init.p6_1_1.IsOver = true;
                if(init.p6_1_1.eny1.pic._04Scale != scaleOriginal_1) init.p6_1_1.eny1.pic._04Scale = scaleOriginal_1;
            }
        }
        //======
        //======
        private void Draw_姐消失动画() {
            // This mirrors the other vanish animation for the second final piece, using its own
            // captured scale. It runs in the same frame but does not depend on the first
            // animation.
            if(init.p6_2_1.IsOver) return;
            if(init.p6_2_1.dest.X == 9999f) {
                init.p6_2_1.dest = init.p6_2.RealPos;
                init.p6_2_1.RealPos = init.p6_2.RealPos;
            }
            init.p6_2_1.Draw(EBrkType.s1);
            scaleTemp = init.p6_2_1.eny1.pic._04Scale;
            if(scaleOriginal_2.X == 9999f) scaleOriginal_2 = init.p6_2_1.eny1.pic._04Scale;
            scaleTemp.X -= scaleX_DecPrm * Cfg.ItvPlus / Res.W;
            if(scaleTemp.X < 0f) scaleTemp.X = 0f;
            scaleTemp.Y += scaleY_IncPrm * Cfg.ItvPlus / Res.W;
            init.p6_2_1.eny1.pic._04Scale = scaleTemp;
            if(scaleTemp.X == 0f) {
                init.p6_2_1.IsOver = true;
                if(init.p6_2_1.eny1.pic._04Scale != scaleOriginal_2) init.p6_2_1.eny1.pic._04Scale = scaleOriginal_2;
            }
        }

        //===========
        //===========
        #endregion
    }
}
