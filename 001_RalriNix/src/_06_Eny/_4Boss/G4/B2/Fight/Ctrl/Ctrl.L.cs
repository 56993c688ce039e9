/*
 * Runs one boss fight frame by frame: Draw is called once per frame and advances three counters
 * kept in the shared init object. Flag_Step tracks which body is active, Flag_Arrow tracks the
 * seven arrow movers, and Flag_Blt tracks the bullet phase. While p1 has HP, the seven PtpOneTime
 * movers ptp0…ptp6 fly into place and staged patterns fire from their positions. The movers are
 * rebuilt whenever their fields are null, so whichever code nulls them also chooses the next leg.
 * Once p1's HP reaches zero, p4L takes over the path and the HP bar, and the nested Draw_L →
 * Draw_L1 … Draw_L28 chain releases its patterns one stage at a time.
 */
namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl
{
    using AldeRen;
    using Microsoft.Xna.Framework;
    using System.Collections.Generic;

    /// <summary>
    /// Its public entry points are Init, which resets the state machines, and Draw, which runs once
    /// per frame. Every other member is a private step reached from Draw, and they pass data only
    /// through the fields of init.
    /// </summary>
    public class Ctrl_L : CtrlBase
    {
        public bool IsStepOver;

        /// <summary>
        /// Threshold on a spin group's fTimes. Passing it lets the next member of the same set
        /// start drawing (_01 gates _03, and _03 gates _04). The hand-off to the next stage uses
        /// the separate literal 10 instead.
        /// </summary>
        private const float bltTime_顺逆甩延迟 = 5f;
        /// <summary>
        /// Holds all state that survives between frames: flags, movers, stored positions, timers
        /// and bullet objects. Every Draw_* method reads and writes this one instance.
        /// </summary>
        public Init init = new Init();

        public Ctrl_L()
        {
        }

        /// <summary>
        /// Resets the base state first, then hands the parameters to init.InitPrm. Finally it sets
        /// Flag_Step, Flag_Blt and Flag_Arrow to zero, so each state machine restarts from its
        /// first state.
        /// </summary>
        public void Init(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            base.BaseInit();
            this.init.InitPrm(_hp, _brk, _spd, _bSpd, _amend);
            this.IsStepOver = false;
            this.init.Flag_Step = 0;
            this.init.Flag_Blt = 0;
            this.init.Flag_Arrow = 0;
        }

        /// <summary>
        /// p1's HP. Draw_Path, Draw_Hp, DrawArrow1 and DrawAPtc1 all read it, so every phase switch
        /// tied to the first body is measured against this value.
        /// </summary>
        private float hpPath
        {
            get
            {
                return this.init.p1.eny1.HP;
            }
        }

        private float hpPath4L
        {
            get
            {
                return this.init.p4L.eny1.HP;
            }
        }

        /// <summary>
        /// This flag is passed to every pattern the first body fires. Patterns anchored to the
        /// second body are given p4L.IsHp0 instead.
        /// </summary>
        private bool pIsHp0
        {
            get
            {
                return this.init.p1.IsHp0;
            }
        }

        private bool p4LIsHp0
        {
            get
            {
                return this.init.p4L.IsHp0;
            }
        }

        private Vector2 path_RealPos
        {
            get
            {
                return this.init.p1.RealPos;
            }
        }

        private bool isReach(int _i)
        {
            return this.init.p1.Path1.IsReach[_i];
        }

        /// <summary>
        /// True only while point _i of p1's path has been reached and point _i + 1 has not, which
        /// picks out the segment currently being walked. IsReach must therefore hold at least _i +
        /// 2 entries.
        /// </summary>
        private bool chkIsReach(int _i)
        {
            return this.isReach(_i) && !this.isReach(_i + 1);
        }

        /// <summary>
        /// Each call first advances the elapsed-time counter by the per-frame step, Cfg.ItvPlus /
        /// Res.W. The same step is added to every local timer in this class. The call then runs the
        /// body path, the HP bar, and each subsystem whose gate is currently open.
        /// </summary>
        public void Draw()
        {
            this.init.ElpsTime += Cfg.ItvPlus / AldeRen.Res.W;
            this.Draw_Path();
            this.Draw_Hp();
            // The arrows run only while p4L's HP is above zero, regardless of which step the
            // bodies are in.
            if (this.init.p4L.eny1.HP > 0f)
            {
                this.Draw_Arrow();
            }
            // The first body's bullet phases start only after Flag_Arrow has left state 0. That
            // happens either when the seven movers finish their first flight or when Draw_Path
            // bumps the flag.
            if (this.init.Flag_Arrow >= 1)
            {
                this.Draw_Blt_P1();
            }
            // The second body's pattern chain starts on the first frame of step 1 and then runs
            // every frame alongside everything else.
            if (this.init.Flag_Step >= 1)
            {
                this.Draw_L();
            }
        }

        /// <summary>
        /// Flag_Step only ever goes from 0 to 1. No branch exists for higher values, so the switch
        /// would do nothing if Flag_Step were 2 or more.
        /// </summary>
        private void Draw_Path()
        {
            switch (this.init.Flag_Step)
            {
                case 0:
                    // p1 is updated before its HP check on every frame of step 0.
                    this.init.p1.Update();
                    this.init.p1.Draw_HPCheck(this.init.eBrkType);
                    // An HP of exactly zero counts as defeated. The step advances on this same
                    // frame, and from the next frame on, case 1 keeps updating p1 alongside p4L.
                    if (this.hpPath <= 0f)
                    {
                        this.init.Flag_Step += 1;
                    }
                    break;

                case 1:
                    this.init.p1.Update();
                    this.init.p1.Draw_HPCheck(this.init.eBrkType);
                    // While the X of the first path point's start still equals 9999, that start is
                    // replaced with p1's current position. The point is then rebuilt as a
                    // PtpOneTime from that start to its existing end, so p4L's path begins where
                    // p1 stands. Flag_Arrow is bumped each time this branch runs.
                    if (this.init.p4L.Path1.Ptp[0].BgPos.X == 9999f)
                    {
                        this.init.p4L.Path1.Ptp[0].BgPos = this.init.p1.RealPos;
                        this.init.p4L.Path1.Ptp[0] = new AldeRen.Ptp.PtpOneTime(this.init.p4L.Path1.Ptp[0].BgPos, this.init.p4L.Path1.Ptp[0].EdPos);
                        this.init.Flag_Arrow += 1;
                    }
                    // p4L is updated only after its path start may have been rewritten above, so
                    // its first update already uses the new start.
                    this.init.p4L.Update();
                    this.init.p4L.Draw_HPCheck(this.init.eBrkType);
                    break;
            }
        }

        /// <summary>
        /// The bar switches to p4L as soon as p1's HP is not positive. That is the same ≤ 0 test
        /// that moves Flag_Step to 1, so the bar and the body hand over on the same frame.
        /// </summary>
        private void Draw_Hp()
        {
            if (this.hpPath > 0f)
            {
                Game1.bossHp.Draw_G4B2(this.hpPath);
            }
            else
            {
                Game1.bossHp.Draw_G4B2L(this.hpPath4L);
            }
        }

        private void Draw_Arrow()
        {
            // The state's draw runs before the transition checks below. The frame that finishes a
            // state therefore still draws it, and the next state starts on the following call.
            switch (this.init.Flag_Arrow)
            {
                case 0:
                    this.Draw_A0();
                    break;

                case 1:
                    this.Draw_A1();
                    break;

                case 2:
                    this.Draw_A2();
                    break;

                case 3:
                    this.Draw_A3();
                    break;

                case 4:
                    this.Draw_A4();
                    break;
            }
            // In state 0, the seven movers must all report IsOver. Only then does the state
            // advance and the movers get set to null, which makes Draw_A1 build fresh ones on its
            // first call.
            if (this.init.Flag_Arrow == 0)
            {
                if ((((this.init.ptp0.IsOver && this.init.ptp1.IsOver) && (this.init.ptp2.IsOver && this.init.ptp3.IsOver)) && (this.init.ptp4.IsOver && this.init.ptp5.IsOver)) && this.init.ptp6.IsOver)
                {
                    this.init.Flag_Arrow++;
                    this.init.ptp0 = null;
                    this.init.ptp1 = null;
                    this.init.ptp2 = null;
                    this.init.ptp3 = null;
                    this.init.ptp4 = null;
                    this.init.ptp5 = null;
                    this.init.ptp6 = null;
                }
            }
            // State 2 is bumped to 3 in the same call that drew it, so Draw_A2 runs exactly once
            // per entry into state 2. Draw_A3 rebuilds its movers only if ptp0 is null when it is
            // entered; otherwise it keeps updating whatever movers are set.
            if (this.init.Flag_Arrow == 2)
            {
                this.init.Flag_Arrow++;
            }
            if (this.init.Flag_Arrow == 3)
            {
                // When all seven movers are done in state 3, their final positions are saved in
                // pBg4_0…pBg4_6 and the circling of state 4 begins. The movers are left in place
                // here and are not set to null.
                if ((((this.init.ptp0.IsOver && this.init.ptp1.IsOver) && (this.init.ptp2.IsOver && this.init.ptp3.IsOver)) && (this.init.ptp4.IsOver && this.init.ptp5.IsOver)) && this.init.ptp6.IsOver)
                {
                    this.init.Flag_Arrow += 1;
                    this.init.pBg4_0 = this.init.ptp0.RealPos;
                    this.init.pBg4_1 = this.init.ptp1.RealPos;
                    this.init.pBg4_2 = this.init.ptp2.RealPos;
                    this.init.pBg4_3 = this.init.ptp3.RealPos;
                    this.init.pBg4_4 = this.init.ptp4.RealPos;
                    this.init.pBg4_5 = this.init.ptp5.RealPos;
                    this.init.pBg4_6 = this.init.ptp6.RealPos;
                }
            }
        }

        /// <summary>
        /// Runs three phases keyed on Flag_Blt. Each phase's block stays active once reached,
        /// because the tests are ≥ rather than ==. The twisted-shot patterns are therefore still
        /// drawn during later phases, subject to their own null checks on the movers.
        /// </summary>
        private void Draw_Blt_P1()
        {
            if (this.init.Flag_Blt >= 0)
            {
                // Draw_0_扭曲散弹0 returns at once while ptp0 is null. That is the case on the frame
                // Draw_Arrow clears the movers, and again after the hand-offs below.
                this.Draw_0_扭曲散弹0();
                if (this.init.IsOver0_扭曲散弹0)
                {
                    // The second twisted pattern is drawn only after the first one's completion
                    // flag has been latched.
                    this.Draw_1_扭曲散弹1();
                }
                // The Flag_Blt == 0 test keeps this hand-off to a single run. IsOver1_扭曲散弹1 stays
                // true afterwards, so without the test the positions would be re-read from movers
                // that have already been set to null.
                if (this.init.IsOver1_扭曲散弹1 && (this.init.Flag_Blt == 0))
                {
                    this.init.Flag_Blt += 1;
                    // Each mover's position is copied into pBg2_* before the mover is cleared.
                    // Draw_A2 uses these copies as the start points of the next arrow leg.
                    this.init.pBg2_0 = this.init.ptp0.RealPos;
                    this.init.ptp0 = null;
                    this.init.pBg2_1 = this.init.ptp1.RealPos;
                    this.init.ptp1 = null;
                    this.init.pBg2_2 = this.init.ptp2.RealPos;
                    this.init.ptp2 = null;
                    this.init.pBg2_3 = this.init.ptp3.RealPos;
                    this.init.ptp3 = null;
                    this.init.pBg2_4 = this.init.ptp4.RealPos;
                    this.init.ptp4 = null;
                    this.init.pBg2_5 = this.init.ptp5.RealPos;
                    this.init.ptp5 = null;
                    this.init.pBg2_6 = this.init.ptp6.RealPos;
                    this.init.ptp6 = null;
                }
            }
            if (this.init.Flag_Blt >= 1)
            {
                this.Draw_2_七芒星();
                // The && short-circuits, so the delay timer ott七芒星环OverDelay only advances on
                // frames where the star ring has already latched IsOver2_七芒星环. The delay therefore
                // counts from the ring's completion, not from the start of the phase.
                if (this.init.IsOver2_七芒星环 && this.init.ott七芒星环OverDelay.Update(Cfg.ItvPlus))
                {
                    // This guard makes the hand-off happen once. Without it, every later frame on
                    // which both conditions hold would bump Flag_Blt and Flag_Arrow again and
                    // re-read the movers after they had been cleared.
                    if (this.init.Flag_Blt == 1)
                    {
                        this.init.Flag_Blt += 1;
                        // Flag_Arrow goes from 1 to 2 here, not in Draw_Arrow. The arrows' second
                        // leg is therefore tied to the end of the star-ring phase.
                        this.init.Flag_Arrow += 1;
                        // The mover positions are saved into pBg3_* before the movers are cleared,
                        // mirroring the pBg2_* hand-off above.
                        this.init.pBg3_0 = this.init.ptp0.RealPos;
                        this.init.ptp0 = null;
                        this.init.pBg3_1 = this.init.ptp1.RealPos;
                        this.init.ptp1 = null;
                        this.init.pBg3_2 = this.init.ptp2.RealPos;
                        this.init.ptp2 = null;
                        this.init.pBg3_3 = this.init.ptp3.RealPos;
                        this.init.ptp3 = null;
                        this.init.pBg3_4 = this.init.ptp4.RealPos;
                        this.init.ptp4 = null;
                        this.init.pBg3_5 = this.init.ptp5.RealPos;
                        this.init.ptp5 = null;
                        this.init.pBg3_6 = this.init.ptp6.RealPos;
                        this.init.ptp6 = null;
                    }
                }
            }
            // The four light-bullet groups form a cascade. Each group is drawn only when the
            // previous group's completion flag is set and that group's own delay timer reports
            // true on this call.
            if (this.init.Flag_Blt >= 2)
            {
                this.Draw_3_光弹0();
                // Because of short-circuiting, ott光弹OverDelay1 and ott光弹OverDelay2 are not
                // advanced until every earlier condition in the chain holds. Each delay therefore
                // counts from the end of the group before it.
                if (this.init.IsOver3_光弹0 && this.init.ott光弹OverDelay0.Update(Cfg.ItvPlus))
                {
                    this.Draw_31_光弹1();
                    if (this.init.IsOver31_光弹1 && this.init.ott光弹OverDelay1.Update(Cfg.ItvPlus))
                    {
                        this.Draw_32_光弹2();
                        if (this.init.IsOver32_光弹2 && this.init.ott光弹OverDelay2.Update(Cfg.ItvPlus))
                        {
                            this.Draw_2_七芒星2();
                        }
                    }
                }
            }
        }

        private void Draw_Blt_P2L_Old()
        {
            if (this.init.OttLunaticStart.Update(Cfg.ItvPlus))
            {
            }
        }

        /// <summary>
        /// Both _01 and _02 start on the first frame this runs. Every member is drawn at p4L's
        /// current position, so the patterns follow the body as it moves.
        /// </summary>
        private void Draw_L()
        {
            this.init.bL_甩grp0_01.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            this.init.bL_甩grp0_02.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            // _03 joins once _01's fTimes passes 5, and _04 joins once _03's passes 5, so the set
            // fans out in three waves.
            if (this.init.bL_甩grp0_01.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp0_03.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp0_03.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp0_04.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            // The next stage starts when _03's fTimes passes 10. Since _03 started only after _01
            // passed 5, this comes later than _01 passing 10.
            if (this.init.bL_甩grp0_03.fTimes > 10f)
            {
                this.Draw_L1();
            }
        }

        /// <summary>
        /// Releases BLCount1 bullets one interval apart using its own timer. Bullet i first draws
        /// when fTimeL1 &gt; fItvL1 * i. With fItvL1 = 2 and BLCount1 = 5, the bullets start after
        /// 0, 2, 4, 6 and 8, and Draw_L2 starts after 2 * (5 + 3) = 16. That leaves three spare
        /// intervals after the last bullet.
        /// </summary>
        private void Draw_L1()
        {
            this.init.fTimeL1 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.BLCount1; i++)
            {
                // Bullet 0 needs fTimeL1 > 0, so it first draws after the first increment, which
                // is this same call whenever the frame step is positive.
                if (this.init.fTimeL1 > (this.init.fItvL1 * i))
                {
                    this.init.bL_1[i].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
                }
            }
            if (this.init.fTimeL1 > (this.init.fItvL1 * (this.init.BLCount1 + 3)))
            {
                this.Draw_L2();
            }
        }

        /// <summary>
        /// Staggers rows rather than single bullets. Every bullet j in row i starts together once
        /// fTimeL2 &gt; fItvL2 * i. Each row receives BLCount2_3 * i as an extra argument, so row 2
        /// gets 2 * BLCount2_3.
        /// </summary>
        private void Draw_L2()
        {
            this.init.fTimeL2 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.BLCount2_2; i++)
            {
                for (int j = 0; j < this.init.BLCount2_1; j++)
                {
                    if (this.init.fTimeL2 > (this.init.fItvL2 * i))
                    {
                        this.init.listBL_2[i][j].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0, this.init.BLCount2_3 * i);
                    }
                }
            }
            // The hand-off time is fItvL2 times BLCount2_3, not times the row count BLCount2_2.
            // The two counts are set independently in init.
            if (this.init.fTimeL2 > (this.init.fItvL2 * this.init.BLCount2_3))
            {
                this.Draw_L3();
            }
        }

        /// <summary>
        /// The gate here depends on the inner index j, not the row index i. All rows release their
        /// column j at the same time (fTimeL3 &gt; fItvL3 * j), and each row still receives
        /// BLCount3_3 * i.
        /// </summary>
        private void Draw_L3()
        {
            this.init.fTimeL3 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.BLCount3_2; i++)
            {
                for (int j = 0; j < this.init.BLCount3_1; j++)
                {
                    if (this.init.fTimeL3 > (this.init.fItvL3 * j))
                    {
                        this.init.listBL_3[i][j].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0, this.init.BLCount3_3 * i);
                    }
                }
            }
            // Draw_L4 starts when fTimeL3 passes fItvL3 * BLCount3_2, which is measured in rows
            // even though the release above is per column.
            if (this.init.fTimeL3 > (this.init.fItvL3 * this.init.BLCount3_2))
            {
                this.Draw_L4();
            }
        }

        /// <summary>
        /// Uses the same row-staggered release as Draw_L2: row i starts at fItvL4 * i and receives
        /// BLCount4_3 * i.
        /// </summary>
        private void Draw_L4()
        {
            this.init.fTimeL4 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.BLCount4_2; i++)
            {
                for (int j = 0; j < this.init.BLCount4_1; j++)
                {
                    if (this.init.fTimeL4 > (this.init.fItvL4 * i))
                    {
                        this.init.listBL_4[i][j].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0, this.init.BLCount4_3 * i);
                    }
                }
            }
            // The hand-off uses BLCount4_3 as the multiplier, just as Draw_L2 uses BLCount2_3.
            if (this.init.fTimeL4 > (this.init.fItvL4 * this.init.BLCount4_3))
            {
                this.Draw_L5();
            }
        }

        /// <summary>
        /// Uses the same column-staggered release as Draw_L3: column j of every row starts at
        /// fItvL5 * j, and each row receives BLCount5_3 * i.
        /// </summary>
        private void Draw_L5()
        {
            this.init.fTimeL5 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.BLCount5_2; i++)
            {
                for (int j = 0; j < this.init.BLCount5_1; j++)
                {
                    if (this.init.fTimeL5 > (this.init.fItvL5 * j))
                    {
                        this.init.listBL_5[i][j].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0, this.init.BLCount5_3 * i);
                    }
                }
            }
            if (this.init.fTimeL5 > (this.init.fItvL5 * this.init.BLCount5_2))
            {
                this.Draw_L6();
            }
        }

        /// <summary>
        /// From here on, stages draw every entry of their list each frame. They advance on a
        /// completion test instead of a timer.
        /// </summary>
        private void Draw_L6()
        {
            this.init.fTimeL6 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.listBL6.Count; i++)
            {
                this.init.listBL6[i].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            // The next stage starts once the X of the last bullet data point, in the last entry of
            // the list, is no longer 9999. The list and that entry's listBltD must each hold at
            // least one item, or the Count - 1 index throws.
            if (this.init.listBL6[this.init.listBL6.Count - 1].blt.listBltD[this.init.listBL6[this.init.listBL6.Count - 1].blt.listBltD.Count - 1].X != 9999f)
            {
                this.Draw_L7();
            }
        }

        /// <summary>
        /// Uses the same draw-all-then-test pattern as Draw_L6, here for listBL7.
        /// </summary>
        private void Draw_L7()
        {
            this.init.fTimeL7 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.listBL7.Count; i++)
            {
                this.init.listBL7[i].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            // Passing this test starts Draw_L8. Because each stage calls the next from inside
            // itself, Draw_L6 and Draw_L7 keep drawing on every later frame too.
            if (this.init.listBL7[this.init.listBL7.Count - 1].blt.listBltD[this.init.listBL7[this.init.listBL7.Count - 1].blt.listBltD.Count - 1].X != 9999f)
            {
                this.Draw_L8();
            }
        }

        /// <summary>
        /// Same pattern as Draw_L6 for listBL8.
        /// </summary>
        private void Draw_L8()
        {
            this.init.fTimeL8 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.listBL8.Count; i++)
            {
                this.init.listBL8[i].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.listBL8[this.init.listBL8.Count - 1].blt.listBltD[this.init.listBL8[this.init.listBL8.Count - 1].blt.listBltD.Count - 1].X != 9999f)
            {
                this.Draw_L9();
            }
        }

        /// <summary>
        /// Same pattern as Draw_L6 for listBL9.
        /// </summary>
        private void Draw_L9()
        {
            this.init.fTimeL9 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.listBL9.Count; i++)
            {
                this.init.listBL9[i].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.listBL9[this.init.listBL9.Count - 1].blt.listBltD[this.init.listBL9[this.init.listBL9.Count - 1].blt.listBltD.Count - 1].X != 9999f)
            {
                this.Draw_L10();
            }
        }

        /// <summary>
        /// Same pattern as Draw_L6 for listBL10.
        /// </summary>
        private void Draw_L10()
        {
            this.init.fTimeL10 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.listBL10.Count; i++)
            {
                this.init.listBL10[i].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.listBL10[this.init.listBL10.Count - 1].blt.listBltD[this.init.listBL10[this.init.listBL10.Count - 1].blt.listBltD.Count - 1].X != 9999f)
            {
                this.Draw_L11();
            }
        }

        /// <summary>
        /// Same pattern as Draw_L6 for listBL11.
        /// </summary>
        private void Draw_L11()
        {
            this.init.fTimeL11 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.listBL11.Count; i++)
            {
                this.init.listBL11[i].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.listBL11[this.init.listBL11.Count - 1].blt.listBltD[this.init.listBL11[this.init.listBL11.Count - 1].blt.listBltD.Count - 1].X != 9999f)
            {
                this.Draw_L12();
            }
        }

        /// <summary>
        /// Same pattern as Draw_L6 for listBL12.
        /// </summary>
        private void Draw_L12()
        {
            this.init.fTimeL12 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.listBL12.Count; i++)
            {
                this.init.listBL12[i].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.listBL12[this.init.listBL12.Count - 1].blt.listBltD[this.init.listBL12[this.init.listBL12.Count - 1].blt.listBltD.Count - 1].X != 9999f)
            {
                this.Draw_L13();
            }
        }

        /// <summary>
        /// Same pattern as Draw_L6 for listBL13.
        /// </summary>
        private void Draw_L13()
        {
            this.init.fTimeL13 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.listBL13.Count; i++)
            {
                this.init.listBL13[i].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.listBL13[this.init.listBL13.Count - 1].blt.listBltD[this.init.listBL13[this.init.listBL13.Count - 1].blt.listBltD.Count - 1].X != 9999f)
            {
                this.Draw_L14();
            }
        }

        /// <summary>
        /// Same pattern as Draw_L6 for listBL14.
        /// </summary>
        private void Draw_L14()
        {
            this.init.fTimeL14 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.listBL14.Count; i++)
            {
                this.init.listBL14[i].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.listBL14[this.init.listBL14.Count - 1].blt.listBltD[this.init.listBL14[this.init.listBL14.Count - 1].blt.listBltD.Count - 1].X != 9999f)
            {
                this.Draw_L15();
            }
        }

        /// <summary>
        /// Same pattern as Draw_L6 for listBL15.
        /// </summary>
        private void Draw_L15()
        {
            this.init.fTimeL15 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.listBL15.Count; i++)
            {
                this.init.listBL15[i].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.listBL15[this.init.listBL15.Count - 1].blt.listBltD[this.init.listBL15[this.init.listBL15.Count - 1].blt.listBltD.Count - 1].X != 9999f)
            {
                this.Draw_L16();
            }
        }

        /// <summary>
        /// Same pattern as Draw_L6 for listBL16.
        /// </summary>
        private void Draw_L16()
        {
            this.init.fTimeL16 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.listBL16.Count; i++)
            {
                this.init.listBL16[i].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.listBL16[this.init.listBL16.Count - 1].blt.listBltD[this.init.listBL16[this.init.listBL16.Count - 1].blt.listBltD.Count - 1].X != 9999f)
            {
                this.Draw_L17();
            }
        }

        /// <summary>
        /// Same pattern as Draw_L6 for listBL17.
        /// </summary>
        private void Draw_L17()
        {
            this.init.fTimeL17 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.listBL17.Count; i++)
            {
                this.init.listBL17[i].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.listBL17[this.init.listBL17.Count - 1].blt.listBltD[this.init.listBL17[this.init.listBL17.Count - 1].blt.listBltD.Count - 1].X != 9999f)
            {
                this.Draw_L18();
            }
        }

        /// <summary>
        /// Same pattern as Draw_L6 for listBL18. Its completion test is what starts the timer-gated
        /// spin sets.
        /// </summary>
        private void Draw_L18()
        {
            this.init.fTimeL18 += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.init.listBL18.Count; i++)
            {
                this.init.listBL18[i].Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.listBL18[this.init.listBL18.Count - 1].blt.listBltD[this.init.listBL18[this.init.listBL18.Count - 1].blt.listBltD.Count - 1].X != 9999f)
            {
                this.Draw_L19();
            }
        }

        /// <summary>
        /// The whole set sits behind bL_甩grp1_01_ott. On any call where its Update returns false,
        /// nothing in this set is drawn and none of Draw_L20…Draw_L28 runs on that frame.
        /// </summary>
        private void Draw_L19()
        {
            if (this.init.bL_甩grp1_01_ott.Update(Cfg.ItvPlus))
            {
                this.init.bL_甩grp1_01.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
                this.init.bL_甩grp1_02.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
                if (this.init.bL_甩grp1_01.fTimes > bltTime_顺逆甩延迟)
                {
                    this.init.bL_甩grp1_03.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
                }
                if (this.init.bL_甩grp1_03.fTimes > bltTime_顺逆甩延迟)
                {
                    this.init.bL_甩grp1_04.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
                }
                if (this.init.bL_甩grp1_03.fTimes > 10f)
                {
                    this.Draw_L20();
                }
            }
        }

        /// <summary>
        /// Repeats the spin-set pattern of Draw_L with the grp2 objects. The four members start at
        /// the 5 thresholds, and the next set starts once _03 passes 10.
        /// </summary>
        private void Draw_L20()
        {
            this.init.bL_甩grp2_01.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            this.init.bL_甩grp2_02.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            if (this.init.bL_甩grp2_01.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp2_03.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp2_03.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp2_04.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp2_03.fTimes > 10f)
            {
                this.Draw_L21();
            }
        }

        /// <summary>
        /// Spin set grp3, following the same thresholds as the other sets.
        /// </summary>
        private void Draw_L21()
        {
            this.init.bL_甩grp3_01.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            this.init.bL_甩grp3_02.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            if (this.init.bL_甩grp3_01.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp3_03.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp3_03.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp3_04.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp3_03.fTimes > 10f)
            {
                this.Draw_L22();
            }
        }

        /// <summary>
        /// Spin set grp4, following the same thresholds as the other sets.
        /// </summary>
        private void Draw_L22()
        {
            this.init.bL_甩grp4_01.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            this.init.bL_甩grp4_02.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            if (this.init.bL_甩grp4_01.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp4_03.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp4_03.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp4_04.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp4_03.fTimes > 10f)
            {
                this.Draw_L23();
            }
        }

        /// <summary>
        /// Spin set grp5, following the same thresholds as the other sets.
        /// </summary>
        private void Draw_L23()
        {
            this.init.bL_甩grp5_01.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            this.init.bL_甩grp5_02.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            if (this.init.bL_甩grp5_01.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp5_03.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp5_03.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp5_04.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp5_03.fTimes > 10f)
            {
                this.Draw_L24();
            }
        }

        /// <summary>
        /// Spin set grp6, following the same thresholds as the other sets.
        /// </summary>
        private void Draw_L24()
        {
            this.init.bL_甩grp6_01.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            this.init.bL_甩grp6_02.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            if (this.init.bL_甩grp6_01.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp6_03.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp6_03.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp6_04.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp6_03.fTimes > 10f)
            {
                this.Draw_L25();
            }
        }

        /// <summary>
        /// Spin set grp7, following the same thresholds as the other sets.
        /// </summary>
        private void Draw_L25()
        {
            this.init.bL_甩grp7_01.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            this.init.bL_甩grp7_02.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            if (this.init.bL_甩grp7_01.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp7_03.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp7_03.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp7_04.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp7_03.fTimes > 10f)
            {
                this.Draw_L26();
            }
        }

        /// <summary>
        /// Spin set grp8, following the same thresholds as the other sets.
        /// </summary>
        private void Draw_L26()
        {
            this.init.bL_甩grp8_01.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            this.init.bL_甩grp8_02.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            if (this.init.bL_甩grp8_01.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp8_03.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp8_03.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp8_04.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp8_03.fTimes > 10f)
            {
                this.Draw_L27();
            }
        }

        /// <summary>
        /// Spin set grp9, the last spin set. It hands off to the empty Draw_L28.
        /// </summary>
        private void Draw_L27()
        {
            this.init.bL_甩grp9_01.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            this.init.bL_甩grp9_02.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            if (this.init.bL_甩grp9_01.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp9_03.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp9_03.fTimes > bltTime_顺逆甩延迟)
            {
                this.init.bL_甩grp9_04.Draw(this.init.p4L.RealPos, this.init.p4L.IsHp0);
            }
            if (this.init.bL_甩grp9_03.fTimes > 10f)
            {
                this.Draw_L28();
            }
        }

        /// <summary>
        /// Ends the chain. Every earlier stage keeps being drawn by its own caller on each frame.
        /// </summary>
        private void Draw_L28()
        {
        }

        /// <summary>
        /// First arrow leg. Seven movers are built once, on the first call after the fields are
        /// null. Each runs from pBg0_k to an end point measured from p1. The end is fixed when the
        /// mover is built: with p1 at (400, 100) and pEd0_0 = (-50, 30), ptp0 ends at (350, 130)
        /// even if p1 moves later.
        /// </summary>
        private void Draw_A0()
        {
            if (this.init.ptp0 == null)
            {
                this.init.ptp0 = new AldeRen.Ptp.PtpOneTime(this.init.pBg0_0, this.init.p1.RealPos + this.init.pEd0_0);
                this.init.ptp1 = new AldeRen.Ptp.PtpOneTime(this.init.pBg0_1, this.init.p1.RealPos + this.init.pEd0_1);
                this.init.ptp2 = new AldeRen.Ptp.PtpOneTime(this.init.pBg0_2, this.init.p1.RealPos + this.init.pEd0_2);
                this.init.ptp3 = new AldeRen.Ptp.PtpOneTime(this.init.pBg0_3, this.init.p1.RealPos + this.init.pEd0_3);
                this.init.ptp4 = new AldeRen.Ptp.PtpOneTime(this.init.pBg0_4, this.init.p1.RealPos + this.init.pEd0_4);
                this.init.ptp5 = new AldeRen.Ptp.PtpOneTime(this.init.pBg0_5, this.init.p1.RealPos + this.init.pEd0_5);
                this.init.ptp6 = new AldeRen.Ptp.PtpOneTime(this.init.pBg0_6, this.init.p1.RealPos + this.init.pEd0_6);
            }
            // Each mover advances at speed E0200 only until it reports IsOver. Draw_Arrow waits
            // until all seven are over, so faster movers simply stay at their end point.
            if (!this.init.ptp0.IsOver)
            {
                this.init.ptp0.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp1.IsOver)
            {
                this.init.ptp1.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp2.IsOver)
            {
                this.init.ptp2.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp3.IsOver)
            {
                this.init.ptp3.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp4.IsOver)
            {
                this.init.ptp4.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp5.IsOver)
            {
                this.init.ptp5.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp6.IsOver)
            {
                this.init.ptp6.Update_Q(AldeRen.Spd.E0200);
            }
            // The arrows and particles are drawn after the updates, so they appear at this frame's
            // positions.
            DrawArrow1();
            DrawAPtc1();
        }

        /// <summary>
        /// Second leg: from p1's position at build time plus pEd0_k, to the point pEd1_k, which is
        /// not offset by p1. The start uses p1's position when Draw_A1 runs, which can differ from
        /// where Draw_A0's movers ended if p1 has moved since.
        /// </summary>
        private void Draw_A1()
        {
            if (this.init.ptp0 == null)
            {
                // Draw_Arrow cleared the movers when state 0 ended, so this runs on the first
                // state-1 call.
                this.init.ptp0 = new AldeRen.Ptp.PtpOneTime(this.init.p1.RealPos + this.init.pEd0_0, this.init.pEd1_0);
                this.init.ptp1 = new AldeRen.Ptp.PtpOneTime(this.init.p1.RealPos + this.init.pEd0_1, this.init.pEd1_1);
                this.init.ptp2 = new AldeRen.Ptp.PtpOneTime(this.init.p1.RealPos + this.init.pEd0_2, this.init.pEd1_2);
                this.init.ptp3 = new AldeRen.Ptp.PtpOneTime(this.init.p1.RealPos + this.init.pEd0_3, this.init.pEd1_3);
                this.init.ptp4 = new AldeRen.Ptp.PtpOneTime(this.init.p1.RealPos + this.init.pEd0_4, this.init.pEd1_4);
                this.init.ptp5 = new AldeRen.Ptp.PtpOneTime(this.init.p1.RealPos + this.init.pEd0_5, this.init.pEd1_5);
                this.init.ptp6 = new AldeRen.Ptp.PtpOneTime(this.init.p1.RealPos + this.init.pEd0_6, this.init.pEd1_6);
            }
            if (!this.init.ptp0.IsOver)
            {
                this.init.ptp0.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp1.IsOver)
            {
                this.init.ptp1.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp2.IsOver)
            {
                this.init.ptp2.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp3.IsOver)
            {
                this.init.ptp3.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp4.IsOver)
            {
                this.init.ptp4.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp5.IsOver)
            {
                this.init.ptp5.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp6.IsOver)
            {
                this.init.ptp6.Update_Q(AldeRen.Spd.E0200);
            }
            DrawArrow1();
            DrawAPtc1();
        }

        /// <summary>
        /// Third leg: from the positions saved in pBg2_* when the first twisted-shot pattern
        /// finished, to the points pEd2_*. In state 2 this method runs for one call only, as noted
        /// in Draw_Arrow.
        /// </summary>
        private void Draw_A2()
        {
            if (this.init.ptp0 == null)
            {
                this.init.ptp0 = new AldeRen.Ptp.PtpOneTime(this.init.pBg2_0, this.init.pEd2_0);
                this.init.ptp1 = new AldeRen.Ptp.PtpOneTime(this.init.pBg2_1, this.init.pEd2_1);
                this.init.ptp2 = new AldeRen.Ptp.PtpOneTime(this.init.pBg2_2, this.init.pEd2_2);
                this.init.ptp3 = new AldeRen.Ptp.PtpOneTime(this.init.pBg2_3, this.init.pEd2_3);
                this.init.ptp4 = new AldeRen.Ptp.PtpOneTime(this.init.pBg2_4, this.init.pEd2_4);
                this.init.ptp5 = new AldeRen.Ptp.PtpOneTime(this.init.pBg2_5, this.init.pEd2_5);
                this.init.ptp6 = new AldeRen.Ptp.PtpOneTime(this.init.pBg2_6, this.init.pEd2_6);
            }
            if (!this.init.ptp0.IsOver)
            {
                this.init.ptp0.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp1.IsOver)
            {
                this.init.ptp1.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp2.IsOver)
            {
                this.init.ptp2.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp3.IsOver)
            {
                this.init.ptp3.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp4.IsOver)
            {
                this.init.ptp4.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp5.IsOver)
            {
                this.init.ptp5.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp6.IsOver)
            {
                this.init.ptp6.Update_Q(AldeRen.Spd.E0200);
            }
            DrawArrow1();
            DrawAPtc1();
        }

        /// <summary>
        /// Fourth leg: from pBg3_* to pEd3_*, but only when ptp0 is null on entry. Otherwise the
        /// movers already set keep being updated toward their own ends.
        /// </summary>
        private void Draw_A3()
        {
            if (this.init.ptp0 == null)
            {
                this.init.ptp0 = new AldeRen.Ptp.PtpOneTime(this.init.pBg3_0, this.init.pEd3_0);
                this.init.ptp1 = new AldeRen.Ptp.PtpOneTime(this.init.pBg3_1, this.init.pEd3_1);
                this.init.ptp2 = new AldeRen.Ptp.PtpOneTime(this.init.pBg3_2, this.init.pEd3_2);
                this.init.ptp3 = new AldeRen.Ptp.PtpOneTime(this.init.pBg3_3, this.init.pEd3_3);
                this.init.ptp4 = new AldeRen.Ptp.PtpOneTime(this.init.pBg3_4, this.init.pEd3_4);
                this.init.ptp5 = new AldeRen.Ptp.PtpOneTime(this.init.pBg3_5, this.init.pEd3_5);
                this.init.ptp6 = new AldeRen.Ptp.PtpOneTime(this.init.pBg3_6, this.init.pEd3_6);
            }
            if (!this.init.ptp0.IsOver)
            {
                this.init.ptp0.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp1.IsOver)
            {
                this.init.ptp1.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp2.IsOver)
            {
                this.init.ptp2.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp3.IsOver)
            {
                this.init.ptp3.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp4.IsOver)
            {
                this.init.ptp4.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp5.IsOver)
            {
                this.init.ptp5.Update_Q(AldeRen.Spd.E0200);
            }
            if (!this.init.ptp6.IsOver)
            {
                this.init.ptp6.Update_Q(AldeRen.Spd.E0200);
            }
            DrawArrow1();
            DrawAPtc1();
        }

        /// <summary>
        /// Circles seven arrows around the screen centre. Each one's table index grows by
        /// (Cfg.ItvPlus / Res.W) * RoSpd per call. Once an index exceeds 3599 it resets to exactly
        /// 0, dropping the overshoot: 3599.4 becomes 0, not 0.4.
        /// </summary>
        private void Draw_A4()
        {
            this.init.cirFltEd3_0 += (Cfg.ItvPlus / AldeRen.Res.W) * this.init.RoSpd;
            if (this.init.cirFltEd3_0 > 3599f)
            {
                this.init.cirFltEd3_0 = 0f;
            }
            // The float index is truncated to int before looking up the 3600-entry table, so
            // values from 0 to 3599 are used. The table entry is scaled by radius_光弹箭头 * Res.W and
            // added to ScrCenter. The result is stored in pBg5_0, which the light-bullet and
            // second star-ring patterns use as their origin.
            this.init.pBg5_0 = AldeRen.Res.ScrCenter + (AldeRen.Cir.c3600.cir[(int)this.init.cirFltEd3_0] * (((float)this.init.radius_光弹箭头) * AldeRen.Res.W));
            // The arrow and its particle are drawn at the freshly computed point, so they match
            // the position stored for the bullet patterns on this frame.
            DrawArrow(this.init.pBg5_0);
            this.init.ptc0_0.Draw(this.init.pBg5_0);
            this.init.cirFltEd3_1 += (Cfg.ItvPlus / AldeRen.Res.W) * this.init.RoSpd;
            if (this.init.cirFltEd3_1 > 3599f)
            {
                this.init.cirFltEd3_1 = 0f;
            }
            this.init.pBg5_1 = AldeRen.Res.ScrCenter + (AldeRen.Cir.c3600.cir[(int)this.init.cirFltEd3_1] * (((float)this.init.radius_光弹箭头) * AldeRen.Res.W));
            DrawArrow(this.init.pBg5_1);
            this.init.ptc0_1.Draw(this.init.pBg5_1);
            this.init.cirFltEd3_2 += (Cfg.ItvPlus / AldeRen.Res.W) * this.init.RoSpd;
            if (this.init.cirFltEd3_2 > 3599f)
            {
                this.init.cirFltEd3_2 = 0f;
            }
            this.init.pBg5_2 = AldeRen.Res.ScrCenter + (AldeRen.Cir.c3600.cir[(int)this.init.cirFltEd3_2] * (((float)this.init.radius_光弹箭头) * AldeRen.Res.W));
            DrawArrow(this.init.pBg5_2);
            this.init.ptc0_2.Draw(this.init.pBg5_2);
            this.init.cirFltEd3_3 += (Cfg.ItvPlus / AldeRen.Res.W) * this.init.RoSpd;
            if (this.init.cirFltEd3_3 > 3599f)
            {
                this.init.cirFltEd3_3 = 0f;
            }
            this.init.pBg5_3 = AldeRen.Res.ScrCenter + (AldeRen.Cir.c3600.cir[(int)this.init.cirFltEd3_3] * (((float)this.init.radius_光弹箭头) * AldeRen.Res.W));
            DrawArrow(this.init.pBg5_3);
            this.init.ptc0_3.Draw(this.init.pBg5_3);
            this.init.cirFltEd3_4 += (Cfg.ItvPlus / AldeRen.Res.W) * this.init.RoSpd;
            if (this.init.cirFltEd3_4 > 3599f)
            {
                this.init.cirFltEd3_4 = 0f;
            }
            this.init.pBg5_4 = AldeRen.Res.ScrCenter + (AldeRen.Cir.c3600.cir[(int)this.init.cirFltEd3_4] * (((float)this.init.radius_光弹箭头) * AldeRen.Res.W));
            DrawArrow(this.init.pBg5_4);
            this.init.ptc0_4.Draw(this.init.pBg5_4);
            this.init.cirFltEd3_5 += (Cfg.ItvPlus / AldeRen.Res.W) * this.init.RoSpd;
            if (this.init.cirFltEd3_5 > 3599f)
            {
                this.init.cirFltEd3_5 = 0f;
            }
            this.init.pBg5_5 = AldeRen.Res.ScrCenter + (AldeRen.Cir.c3600.cir[(int)this.init.cirFltEd3_5] * (((float)this.init.radius_光弹箭头) * AldeRen.Res.W));
            DrawArrow(this.init.pBg5_5);
            this.init.ptc0_5.Draw(this.init.pBg5_5);
            this.init.cirFltEd3_6 += (Cfg.ItvPlus / AldeRen.Res.W) * this.init.RoSpd;
            if (this.init.cirFltEd3_6 > 3599f)
            {
                this.init.cirFltEd3_6 = 0f;
            }
            this.init.pBg5_6 = AldeRen.Res.ScrCenter + (AldeRen.Cir.c3600.cir[(int)this.init.cirFltEd3_6] * (((float)this.init.radius_光弹箭头) * AldeRen.Res.W));
            DrawArrow(this.init.pBg5_6);
            this.init.ptc0_6.Draw(this.init.pBg5_6);
        }

        /// <summary>
        /// The first twisted-shot pattern fires from movers 0 to 3. Slots are drawn only after all
        /// four movers report IsOver; movers 4 to 6 are not checked.
        /// </summary>
        private void Draw_0_扭曲散弹0()
        {
            if (this.init.ptp0 == null)
            {
                return;
            }
            if ((this.init.ptp0.IsOver && this.init.ptp1.IsOver) && (this.init.ptp2.IsOver && this.init.ptp3.IsOver))
            {
                // The loop stops at count - 1 so that the slot i + 1 that Draw_1_Sub may switch on
                // stays inside the lists. With count0扭曲散弹0 = 5, i runs from 0 to 3 and slot 4 is
                // the highest one switched on.
                for (int i = 0; i < (this.init.count0扭曲散弹0 - 1); i++)
                {
                    this.Draw_1_Sub(i, ref this.init.listIs0_扭曲散弹0_0, ref this.init.listB0_扭曲散弹0_0, ref this.init.listTime0_扭曲散弹0_0, this.init.ptp0.RealPos, this.init.Itv0扭曲散弹0);
                    this.Draw_1_Sub(i, ref this.init.listIs0_扭曲散弹0_1, ref this.init.listB0_扭曲散弹0_1, ref this.init.listTime0_扭曲散弹0_1, this.init.ptp1.RealPos, this.init.Itv0扭曲散弹0);
                    this.Draw_1_Sub(i, ref this.init.listIs0_扭曲散弹0_2, ref this.init.listB0_扭曲散弹0_2, ref this.init.listTime0_扭曲散弹0_2, this.init.ptp2.RealPos, this.init.Itv0扭曲散弹0);
                    this.Draw_1_Sub(i, ref this.init.listIs0_扭曲散弹0_3, ref this.init.listB0_扭曲散弹0_3, ref this.init.listTime0_扭曲散弹0_3, this.init.ptp3.RealPos, this.init.Itv0扭曲散弹0);
                }
            }
            // The completion flag latches from the IsLastSend of the entry at Count - 2 in the
            // first list. Until that entry and its blt, mA0_00 and p are all non-null, the method
            // returns without touching the flag. Once set, the flag is never re-read here.
            if (!this.init.IsOver0_扭曲散弹0)
            {
                if ((this.init.listB0_扭曲散弹0_0 == null) || (this.init.listB0_扭曲散弹0_0[this.init.listB0_扭曲散弹0_0.Count - 2] == null))
                {
                    return;
                }
                if (((this.init.listB0_扭曲散弹0_0[this.init.listB0_扭曲散弹0_0.Count - 2].blt == null) || (this.init.listB0_扭曲散弹0_0[this.init.listB0_扭曲散弹0_0.Count - 2].blt.mA0_00 == null)) || (this.init.listB0_扭曲散弹0_0[this.init.listB0_扭曲散弹0_0.Count - 2].blt.mA0_00.p == null))
                {
                    return;
                }
                this.init.IsOver0_扭曲散弹0 = this.init.listB0_扭曲散弹0_0[this.init.listB0_扭曲散弹0_0.Count - 2].IsLastSend;
            }
        }

        /// <summary>
        /// The second twisted-shot pattern fires from ptp0 and ptp3 only. Each side is skipped
        /// while its mover is null, so the pattern stops drawing after the movers are cleared.
        /// </summary>
        private void Draw_1_扭曲散弹1()
        {
            for (int i = 0; i < (this.init.count1扭曲散弹1 - 1); i++)
            {
                if (this.init.ptp0 != null)
                {
                    this.Draw_1_Sub(i, ref this.init.listIs1_扭曲散弹1_0, ref this.init.listB1_扭曲散弹1_0, ref this.init.listTime1_扭曲散弹1_0, this.init.ptp0.RealPos, this.init.Itv1扭曲散弹1);
                }
                if (this.init.ptp3 != null)
                {
                    this.Draw_1_Sub(i, ref this.init.listIs1_扭曲散弹1_3, ref this.init.listB1_扭曲散弹1_3, ref this.init.listTime1_扭曲散弹1_3, this.init.ptp3.RealPos, this.init.Itv1扭曲散弹1);
                }
            }
            // Latches IsOver1_扭曲散弹1 with the same null checks and the same Count - 2 entry as the
            // first pattern. Draw_Blt_P1 relies on this flag to run its pBg2 hand-off.
            if (!this.init.IsOver1_扭曲散弹1)
            {
                if ((this.init.listB1_扭曲散弹1_0 == null) || (this.init.listB1_扭曲散弹1_0[this.init.listB1_扭曲散弹1_0.Count - 2] == null))
                {
                    return;
                }
                if (((this.init.listB1_扭曲散弹1_0[this.init.listB1_扭曲散弹1_0.Count - 2].blt == null) || (this.init.listB1_扭曲散弹1_0[this.init.listB1_扭曲散弹1_0.Count - 2].blt.mA0_00 == null)) || (this.init.listB1_扭曲散弹1_0[this.init.listB1_扭曲散弹1_0.Count - 2].blt.mA0_00.p == null))
                {
                    return;
                }
                this.init.IsOver1_扭曲散弹1 = this.init.listB1_扭曲散弹1_0[this.init.listB1_扭曲散弹1_0.Count - 2].IsLastSend;
            }
        }

        /// <summary>
        /// Each of the seven star rings is drawn at its mover's position only while that mover is
        /// non-null. The rings stop being drawn once Draw_Blt_P1 clears the movers at the pBg3
        /// hand-off.
        /// </summary>
        private void Draw_2_七芒星()
        {
            if (this.init.ptp0 != null)
            {
                this.init.b七芒星环0.Draw(this.init.ptp0.RealPos, this.pIsHp0);
            }
            if (this.init.ptp1 != null)
            {
                this.init.b七芒星环1.Draw(this.init.ptp1.RealPos, this.pIsHp0);
            }
            if (this.init.ptp2 != null)
            {
                this.init.b七芒星环2.Draw(this.init.ptp2.RealPos, this.pIsHp0);
            }
            if (this.init.ptp3 != null)
            {
                this.init.b七芒星环3.Draw(this.init.ptp3.RealPos, this.pIsHp0);
            }
            if (this.init.ptp4 != null)
            {
                this.init.b七芒星环4.Draw(this.init.ptp4.RealPos, this.pIsHp0);
            }
            if (this.init.ptp5 != null)
            {
                this.init.b七芒星环5.Draw(this.init.ptp5.RealPos, this.pIsHp0);
            }
            if (this.init.ptp6 != null)
            {
                this.init.b七芒星环6.Draw(this.init.ptp6.RealPos, this.pIsHp0);
            }
            // Ring 0's IsLastSend alone decides completion for all seven rings. The flag is left
            // untouched until ring 0's blt and its list exist.
            if (!this.init.IsOver2_七芒星环)
            {
                if ((this.init.b七芒星环0 == null) || (this.init.b七芒星环0.blt == null))
                {
                    return;
                }
                if (this.init.b七芒星环0.blt.list == null)
                {
                    return;
                }
                this.init.IsOver2_七芒星环 = this.init.b七芒星环0.IsLastSend;
            }
        }

        /// <summary>
        /// The second star rings are positioned at the circling points pBg5_*, but each one is
        /// still gated on its ptp field being non-null, not on the pBg5 value.
        /// </summary>
        private void Draw_2_七芒星2()
        {
            if (this.init.ptp0 != null)
            {
                this.init.b七芒星环0_2.Draw(this.init.pBg5_0, this.pIsHp0);
            }
            if (this.init.ptp1 != null)
            {
                this.init.b七芒星环1_2.Draw(this.init.pBg5_1, this.pIsHp0);
            }
            if (this.init.ptp2 != null)
            {
                this.init.b七芒星环2_2.Draw(this.init.pBg5_2, this.pIsHp0);
            }
            if (this.init.ptp3 != null)
            {
                this.init.b七芒星环3_2.Draw(this.init.pBg5_3, this.pIsHp0);
            }
            if (this.init.ptp4 != null)
            {
                this.init.b七芒星环4_2.Draw(this.init.pBg5_4, this.pIsHp0);
            }
            if (this.init.ptp5 != null)
            {
                this.init.b七芒星环5_2.Draw(this.init.pBg5_5, this.pIsHp0);
            }
            if (this.init.ptp6 != null)
            {
                this.init.b七芒星环6_2.Draw(this.init.pBg5_6, this.pIsHp0);
            }
            // Latches IsOver2_七芒星环2 from ring 0_2 after the same null checks as Draw_2_七芒星.
            if (!this.init.IsOver2_七芒星环2)
            {
                if ((this.init.b七芒星环0_2 == null) || (this.init.b七芒星环0_2.blt == null))
                {
                    return;
                }
                if (this.init.b七芒星环0_2.blt.list == null)
                {
                    return;
                }
                this.init.IsOver2_七芒星环2 = this.init.b七芒星环0_2.IsLastSend;
            }
        }

        /// <summary>
        /// Each light-bullet group of type 0 draws only once its circling point no longer has X
        /// equal to 9999. That value is rewritten every frame by Draw_A4 in Flag_Arrow state 4.
        /// </summary>
        private void Draw_3_光弹0()
        {
            if (this.init.pBg5_0.X != 9999f)
            {
                this.init.b光弹Type0_0.Draw(this.init.pBg5_0, this.pIsHp0);
            }
            if (this.init.pBg5_1.X != 9999f)
            {
                this.init.b光弹Type0_1.Draw(this.init.pBg5_1, this.pIsHp0);
            }
            if (this.init.pBg5_2.X != 9999f)
            {
                this.init.b光弹Type0_2.Draw(this.init.pBg5_2, this.pIsHp0);
            }
            if (this.init.pBg5_3.X != 9999f)
            {
                this.init.b光弹Type0_3.Draw(this.init.pBg5_3, this.pIsHp0);
            }
            if (this.init.pBg5_4.X != 9999f)
            {
                this.init.b光弹Type0_4.Draw(this.init.pBg5_4, this.pIsHp0);
            }
            if (this.init.pBg5_5.X != 9999f)
            {
                this.init.b光弹Type0_5.Draw(this.init.pBg5_5, this.pIsHp0);
            }
            if (this.init.pBg5_6.X != 9999f)
            {
                this.init.b光弹Type0_6.Draw(this.init.pBg5_6, this.pIsHp0);
            }
            // Completion comes from group 0 alone, once its blt, m0 and p0 exist.
            if (!this.init.IsOver3_光弹0)
            {
                if ((this.init.b光弹Type0_0 == null) || (this.init.b光弹Type0_0.blt == null))
                {
                    return;
                }
                if ((this.init.b光弹Type0_0.blt.m0 == null) || (this.init.b光弹Type0_0.blt.m0.p0 == null))
                {
                    return;
                }
                this.init.IsOver3_光弹0 = this.init.b光弹Type0_0.IsLastSend;
            }
        }

        /// <summary>
        /// Type-1 groups draw unconditionally at the pBg5_* points; unlike type 0, there is no 9999
        /// check.
        /// </summary>
        private void Draw_31_光弹1()
        {
            this.init.b光弹Type1_0.Draw(this.init.pBg5_0, this.pIsHp0);
            this.init.b光弹Type1_1.Draw(this.init.pBg5_1, this.pIsHp0);
            this.init.b光弹Type1_2.Draw(this.init.pBg5_2, this.pIsHp0);
            this.init.b光弹Type1_3.Draw(this.init.pBg5_3, this.pIsHp0);
            this.init.b光弹Type1_4.Draw(this.init.pBg5_4, this.pIsHp0);
            this.init.b光弹Type1_5.Draw(this.init.pBg5_5, this.pIsHp0);
            this.init.b光弹Type1_6.Draw(this.init.pBg5_6, this.pIsHp0);
            if (!this.init.IsOver31_光弹1)
            {
                if ((this.init.b光弹Type1_0 == null) || (this.init.b光弹Type1_0.blt == null))
                {
                    return;
                }
                // listM is an array, so the last element is at Length - 1. The flag latches only
                // after that last element and its p0 exist, and listM must not be empty.
                if ((this.init.b光弹Type1_0.blt.listM == null) || (this.init.b光弹Type1_0.blt.listM[this.init.b光弹Type1_0.blt.listM.Length - 1] == null))
                {
                    return;
                }
                if (this.init.b光弹Type1_0.blt.listM[this.init.b光弹Type1_0.blt.listM.Length - 1].p0 == null)
                {
                    return;
                }
                this.init.IsOver31_光弹1 = this.init.b光弹Type1_0.IsLastSend;
            }
        }

        /// <summary>
        /// Type-2 groups repeat the type-1 pattern. Their completion, after their own delay timer,
        /// opens the second star rings.
        /// </summary>
        private void Draw_32_光弹2()
        {
            this.init.b光弹Type2_0.Draw(this.init.pBg5_0, this.pIsHp0);
            this.init.b光弹Type2_1.Draw(this.init.pBg5_1, this.pIsHp0);
            this.init.b光弹Type2_2.Draw(this.init.pBg5_2, this.pIsHp0);
            this.init.b光弹Type2_3.Draw(this.init.pBg5_3, this.pIsHp0);
            this.init.b光弹Type2_4.Draw(this.init.pBg5_4, this.pIsHp0);
            this.init.b光弹Type2_5.Draw(this.init.pBg5_5, this.pIsHp0);
            this.init.b光弹Type2_6.Draw(this.init.pBg5_6, this.pIsHp0);
            if (!this.init.IsOver32_光弹2)
            {
                if ((this.init.b光弹Type2_0 == null) || (this.init.b光弹Type2_0.blt == null))
                {
                    return;
                }
                if ((this.init.b光弹Type2_0.blt.listM == null) || (this.init.b光弹Type2_0.blt.listM[this.init.b光弹Type2_0.blt.listM.Length - 1] == null))
                {
                    return;
                }
                if (this.init.b光弹Type2_0.blt.listM[this.init.b光弹Type2_0.blt.listM.Length - 1].p0 == null)
                {
                    return;
                }
                this.init.IsOver32_光弹2 = this.init.b光弹Type2_0.IsLastSend;
            }
        }

        /// <summary>
        /// Runs a cascade of shots in which slot i is drawn only while _listIsPtp[i] is true. After
        /// slot i reports IsLastSend, its own timer grows each call until it exceeds _delay, and
        /// then slot i + 1 is switched on. If each call adds 1 and _delay is 3, slot i + 1 starts
        /// on the fourth call after slot i's last send. Slot 0 must already be switched on in the
        /// lists, because nothing here sets it.
        /// </summary>
        private void Draw_1_Sub(int i, ref System.Collections.Generic.List<bool> _listIsPtp, ref System.Collections.Generic.List<RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._0_扭曲散弹.Blt> _list, ref System.Collections.Generic.List<float> _listTimePtp, Vector2 _p, float _delay)
        {
            if (_listIsPtp[i])
            {
                _list[i].Draw(_p, this.pIsHp0);
                if (_list[i].IsLastSend)
                {
                    // Once slot i + 1 is on, slot i's timer stops growing, so every slot's timer
                    // ends just above _delay.
                    if (!_listIsPtp[i + 1])
                    {
                        _listTimePtp[i] += Cfg.ItvPlus / AldeRen.Res.W;
                        if (_listTimePtp[i] > _delay)
                        {
                            _listIsPtp[i + 1] = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws all seven arrows at their movers, including when p1's HP is exactly 0, since the
        /// test is ≥. All seven ptp fields must be non-null when this runs.
        /// </summary>
        private void DrawArrow1()
        {
            if (this.hpPath >= 0f)
            {
                this.DrawArrow(this.init.ptp0.RealPos);
                this.DrawArrow(this.init.ptp1.RealPos);
                this.DrawArrow(this.init.ptp2.RealPos);
                this.DrawArrow(this.init.ptp3.RealPos);
                this.DrawArrow(this.init.ptp4.RealPos);
                this.DrawArrow(this.init.ptp5.RealPos);
                this.DrawArrow(this.init.ptp6.RealPos);
            }
        }

        /// <summary>
        /// Draws a particle at each mover under the same HP ≥ 0 test as the arrows. Again, all
        /// seven ptp fields must be set.
        /// </summary>
        private void DrawAPtc1()
        {
            if (this.hpPath >= 0f)
            {
                this.init.ptc0_0.Draw(this.init.ptp0.RealPos);
                this.init.ptc0_1.Draw(this.init.ptp1.RealPos);
                this.init.ptc0_2.Draw(this.init.ptp2.RealPos);
                this.init.ptc0_3.Draw(this.init.ptp3.RealPos);
                this.init.ptc0_4.Draw(this.init.ptp4.RealPos);
                this.init.ptc0_5.Draw(this.init.ptp5.RealPos);
                this.init.ptc0_6.Draw(this.init.ptp6.RealPos);
            }
        }

        /// <summary>
        /// Every arrow uses the same fixed rotation, built from two entries of the rotation table.
        /// Only the position changes between calls.
        /// </summary>
        private void DrawArrow(Vector2 _p)
        {
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, -AldeRen.Cir.c3600.ro[2700] + AldeRen.Cir.c3600.ro[900]);
        }
    }
}
