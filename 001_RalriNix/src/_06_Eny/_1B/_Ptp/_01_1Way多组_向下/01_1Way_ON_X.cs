/*
 * Fires five timed groups of ten small red bullets downward from an enemy. When the enemy dies or
 * a bomb defence field begins, it sweeps nearby bullets into gems. Blt holds, for each group, a
 * ten-slot bullet array, a timer and a per-slot collected flag. A group's timer runs only after
 * the previous group's last slot is filled, so the groups fire strictly in order. Ctrl owns one
 * Blt, resets it, and each frame decides whether to draw it, sweep it or end the pattern. The
 * sweeps set the Blt flags that Blt's drawing then honours, so both classes share those arrays.
 */
namespace RalriNix._06_Eny._1B._Ptp._01_1Way多组_向下
{
    using AldeRen;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using System.Collections.Generic;

    using RalriNix._04_PtpHlp_Blt;

    /// <summary>
    /// Fires five groups of ten bullets straight downward, each group starting after the previous
    /// group's last bullet exists.
    /// </summary>
    public class Blt
    {
        //==== cptWayOne_X00 ====
        bool isOver;

        //==== cptMultWayDown_X00 ====
        float fTime0;
        /// <summary>
        /// Each group array is filled in index order by its Draw_Grp method. A slot stays null
        /// until its time threshold passes, and once set it is not replaced until the next Init.
        /// </summary>
        public BltMov002_001Way[] blt0;
        /// <summary>
        /// fTime1 to fTime4 advance only while the previous group's last slot is non-null, and no
        /// timer advances once isOver is set.
        /// </summary>
        float fTime1;
        public BltMov002_001Way[] blt1;
        float fTime2;
        public BltMov002_001Way[] blt2;
        float fTime3;
        public BltMov002_001Way[] blt3;
        float fTime4;
        public BltMov002_001Way[] blt4;

        /// <summary>
        /// A true flag marks a bullet already collected by a sweep in Ctrl. Draw_Grp returns early
        /// for it and the sweeps skip it, so each bullet yields at most one gem.
        /// </summary>
        public bool[] IsStorm0;
        public bool[] IsStorm1;
        public bool[] IsStorm2;
        public bool[] IsStorm3;
        public bool[] IsStorm4;

        /// <summary>
        /// p0 to p4 hold only the latest target of each group, and each new bullet overwrites it.
        /// The bullet gets its own copy, since Vector2 is a struct passed by value.
        /// </summary>
        Vector2 p0;
        Vector2 p1;
        Vector2 p2;
        Vector2 p3;
        Vector2 p4;

        /// <summary>
        /// The speed is scaled by the screen width so bullet travel matches the resolution.
        /// </summary>
        float spd = Spd.B450 * Res.W;
        /// <summary>
        /// Seconds between consecutive bullets of one group; bullet i waits i × itvBlt on its
        /// group's timer.
        /// </summary>
        float itvBlt = 0.01f;
        /// <summary>
        /// With the default values, one group takes 9 × 0.01 = 0.09 s to fire fully, and each later
        /// group adds 0.14 s before its first bullet.
        /// </summary>
        float itvGrp = 0.14f;

        /// <summary>
        /// Leaves every array null, so Init must run before Draw or the first blt0.Length access
        /// throws a NullReferenceException.
        /// </summary>
        public Blt()
        {
        }

        // ==== cptWayOne_X00 ====
        public void Init()
        {
            // This overload keeps the current intervals; only the two-argument Init changes them.
            isOver = false;

            // The group arrays are recreated here, so the collection in Ctrl must run after Init
            // or it sees null arrays.
            fTime0 = 0;
            blt0 = new BltMov002_001Way[10];
            // 9999 means no target yet, and each target is set when its bullet is created.
            p0 = new Vector2(9999, 9999);
            IsStorm0 = new bool[10];

            fTime1 = 0;
            blt1 = new BltMov002_001Way[10];
            p1 = new Vector2(9999, 9999);
            IsStorm1 = new bool[10];

            fTime2 = 0;
            blt2 = new BltMov002_001Way[10];
            p2 = new Vector2(9999, 9999);
            IsStorm2 = new bool[10];

            fTime3 = 0;
            blt3 = new BltMov002_001Way[10];
            p3 = new Vector2(9999, 9999);
            IsStorm3 = new bool[10];

            fTime4 = 0;
            blt4 = new BltMov002_001Way[10];
            p4 = new Vector2(9999, 9999);
            IsStorm4 = new bool[10];

        }

        /// <summary>
        /// Performs the same reset as Init(), then replaces both intervals. Draw recomputes every
        /// threshold each frame, so the new values apply from the next Draw.
        /// </summary>
        public void Init(float _itvBlt, float _itvGrp)
        {
            isOver = false;

            fTime0 = 0;
            blt0 = new BltMov002_001Way[10];
            p0 = new Vector2(9999, 9999);
            IsStorm0 = new bool[10];

            fTime1 = 0;
            blt1 = new BltMov002_001Way[10];
            p1 = new Vector2(9999, 9999);
            IsStorm1 = new bool[10];

            fTime2 = 0;
            blt2 = new BltMov002_001Way[10];
            p2 = new Vector2(9999, 9999);
            IsStorm2 = new bool[10];

            fTime3 = 0;
            blt3 = new BltMov002_001Way[10];
            p3 = new Vector2(9999, 9999);
            IsStorm3 = new bool[10];

            fTime4 = 0;
            blt4 = new BltMov002_001Way[10];
            p4 = new Vector2(9999, 9999);
            IsStorm4 = new bool[10];

            itvBlt = _itvBlt;
            itvGrp = _itvGrp;
        }


        /// <summary>
        /// Runs once per frame. It advances the group timers, creates any bullet whose threshold
        /// has just passed, and draws every bullet created so far. The enemy position is used only
        /// for bullets created in this call.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once the enemy is dead the timers freeze, so no new bullets appear, but existing
            // bullets still move and draw.
            if (_isHp0)
                isOver = true;

            //==== 时间_累计 ，注释：取消子弹生成的冷却时间
            if (!isOver)
                fTime0 += MovTimeHlp.TElps;

            //==== 子弹创建、绘制 ====
            //[循环][创建][绘制]
            for (int i = 0; i < blt0.Length; i++)
            {
                // Bullet i of the first group is created once time passes i × itvBlt, for example
                // bullet 3 at 0.03 s.
                if (fTime0 > i * itvBlt)
                    Draw_Grp0(i, _enyPos, _isHp0);
            }

            //[完毕] 等待
            if (blt0[blt0.Length - 1] != null)
                if (!isOver)
                    fTime1 += MovTimeHlp.TElps;

            //[循环][创建][绘制]
            for (int i = 0; i < blt1.Length; i++)
            {
                // Later groups also wait itvGrp first, for example bullet 2 of group 1 appears at
                // 0.14 + 0.02 = 0.16 s on its own timer.
                if (fTime1 > i * itvBlt + itvGrp)
                    Draw_Grp1(i, _enyPos, _isHp0);
            }

            //[完毕] 等待
            if (blt1[blt1.Length - 1] != null)
                if (!isOver)
                    fTime2 += MovTimeHlp.TElps;

            //[循环][创建][绘制]
            for (int i = 0; i < blt2.Length; i++)
            {
                // Group 2 uses the same thresholds on its own timer; with the defaults, its bullet
                // 9 appears once fTime2 passes 0.09 + 0.14 = 0.23 s.
                if (fTime2 > i * itvBlt + itvGrp)
                    Draw_Grp2(i, _enyPos, _isHp0);
            }

            //[完毕] 等待
            if (blt2[blt2.Length - 1] != null)
                if (!isOver)
                    fTime3 += MovTimeHlp.TElps;

            //[循环][创建][绘制]
            for (int i = 0; i < blt3.Length; i++)
            {
                if (fTime3 > i * itvBlt + itvGrp)
                    Draw_Grp3(i, _enyPos, _isHp0);
            }

            //[完毕] 等待
            if (blt3[blt3.Length - 1] != null)
                if (!isOver)
                    fTime4 += MovTimeHlp.TElps;

            //[循环][创建][绘制]
            for (int i = 0; i < blt4.Length; i++)
            {
                // Group 4 is the last one. Ctrl.Draw_NoHp0_IsLastOutScreen watches its final slot
                // to decide when the pattern ends.
                if (fTime4 > i * itvBlt + itvGrp)
                    Draw_Grp4(i, _enyPos, _isHp0);
            }
        }

        /// <summary>
        /// Creates the bullet in slot _count at the enemy's current position on its first call,
        /// then draws it on that frame and every later one. Start and target are passed only at
        /// construction, so later enemy movement never reaches an existing bullet.
        /// </summary>
        void Draw_Grp0(int _count, Vector2 _enyPos, bool _isHp0)
        {
            // A bullet turned into a gem is neither created again nor drawn again.
            if (IsStorm0[_count])
                return;

            if (blt0[_count] == null)
            {
                // The target is about 50 pixels below the enemy with up to 2 pixels of random
                // offset, so the bullet flies roughly straight down.
                p0 = _enyPos + new Vector2(0 + RanHlp.Flt(-2, 2), 50 + RanHlp.Flt(-2, 2));
                blt0[_count] = new BltMov002_001Way(_enyPos, p0, spd);
            }
            // The draw call runs every frame for a created, uncollected bullet, including after
            // the enemy dies, and forwards _isHp0 to the bullet.
            blt0[_count].Draw(Game1.Ctt.cShot.Pic_BltSmallRed, _isHp0);
        }

        /// <summary>
        /// Matches Draw_Grp0 for group 1; the five methods differ only in which array, flag array
        /// and target field they use.
        /// </summary>
        void Draw_Grp1(int _count, Vector2 _enyPos, bool _isHp0)
        {
            if (IsStorm1[_count])
                return;

            if (blt1[_count] == null)
            {
                p1 = _enyPos + new Vector2(0 + RanHlp.Flt(-2, 2), 50 + RanHlp.Flt(-2, 2));
                blt1[_count] = new BltMov002_001Way(_enyPos, p1, spd);
            }
            blt1[_count].Draw(Game1.Ctt.cShot.Pic_BltSmallRed, _isHp0);
        }

        void Draw_Grp2(int _count, Vector2 _enyPos, bool _isHp0)
        {
            if (IsStorm2[_count])
                return;

            if (blt2[_count] == null)
            {
                p2 = _enyPos + new Vector2(0 + RanHlp.Flt(-2, 2), 50 + RanHlp.Flt(-2, 2));
                blt2[_count] = new BltMov002_001Way(_enyPos, p2, spd);
            }
            blt2[_count].Draw(Game1.Ctt.cShot.Pic_BltSmallRed, _isHp0);
        }

        void Draw_Grp3(int _count, Vector2 _enyPos, bool _isHp0)
        {
            if (IsStorm3[_count])
                return;

            if (blt3[_count] == null)
            {
                p3 = _enyPos + new Vector2(0 + RanHlp.Flt(-2, 2), 50 + RanHlp.Flt(-2, 2));
                blt3[_count] = new BltMov002_001Way(_enyPos, p3, spd);
            }
            blt3[_count].Draw(Game1.Ctt.cShot.Pic_BltSmallRed, _isHp0);
        }

        void Draw_Grp4(int _count, Vector2 _enyPos, bool _isHp0)
        {
            if (IsStorm4[_count])
                return;

            if (blt4[_count] == null)
            {
                p4 = _enyPos + new Vector2(0 + RanHlp.Flt(-2, 2), 50 + RanHlp.Flt(-2, 2));
                blt4[_count] = new BltMov002_001Way(_enyPos, p4, spd);
            }
            blt4[_count].Draw(Game1.Ctt.cShot.Pic_BltSmallRed, _isHp0);
        }
    }

    //Attention 子弹属于哪个对象，自己管理
    public class Ctrl : BltBase, IBlt
    {
        /// <summary>
        /// The arrays of this Blt exist only after Init, so Ctrl.Init must run before the first
        /// Draw.
        /// </summary>
        Blt blt = new Blt();

        public Ctrl()
        {
        }

        /// <summary>
        /// Resets the controller's shared state through BaseInit, then the bullet groups. The
        /// parameterless Blt.Init keeps whatever intervals the Blt already holds, which are 0.01 s
        /// and 0.14 s unless changed.
        /// </summary>
        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        /// <summary>
        /// Each frame, the dead branch sweeps bullets around the enemy into a storm once and
        /// afterwards animates it, while the alive branch watches the last bullet. The bomb-field
        /// sweep, the Blt drawing and the two end checks then run in that order in both cases.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {

            // Once IsOver is set, this controller neither sweeps, draws nor advances its timers.
            if (IsOver) return;

            if (_isHp0)
            {
                //006 风暴开启，碰撞特效
                if (!storm.IsLoadPos)
                {
                    //细节：仇恨是一区块，随机炸开点,2015/8/30注释：和长度无关，profe需要修改；以前这个宽度还不为0，似乎目上减轻密度
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    //2015/9/1 指：传储参数
                    breakFA.ListPos = storm.StormPos;
                    // Setting IsLoadPos limits the enemy sweep to a single frame while it stays
                    // set, and storm.Draw and breakFA.Draw start on the following frame.
                    storm.IsLoadPos = true;
                }
                else
                {
                    // The storm and break effects animate only while the storm timer is below its
                    // limit.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                // Both timers grow only on frames where the enemy is dead and stop changing once
                // they reach their limits. On the frame the bullet timer crosses its limit,
                // blt.Draw below is already skipped.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;

                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                //004 子弹最后一个发射，宣布over
                Draw_NoHp0_IsLastOutScreen();
            }

            //注释：子弹打在玩家盾下的过程
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            //001 子弹打退时间，注释：子弹打退会有一小段特效，发出子弹UI会有点打顿
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                // The Blt groups are only drawn until the bullet death timer reaches its limit.
                blt.Draw(_enyPos, _isHp0);
            }

            //001 将子弹打到风暴特效也结束
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
            {
                // Either limit ends the pattern, and the next call returns at the IsOver check
                // before doing anything.
                IsOver = true;
            }

            //006 将风暴打完也结束
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
            {
                IsOver = true;
            }

        }

        /// <summary>
        /// _dist is the collection radius handed to IsOutScr.IsInStorm, and each bullet found is
        /// appended to _listP. The same method therefore fills storm.StormPos for the enemy sweep
        /// and storm.BombPos for the bomb sweep.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Each group is checked separately because groups that have not fired yet still hold
            // null entries.
            if (blt == null) return;
            Draw_Hp0_StormColl_0(_pos, _dist, _listP);
            Draw_Hp0_StormColl_1(_pos, _dist, _listP);
            Draw_Hp0_StormColl_2(_pos, _dist, _listP);
            Draw_Hp0_StormColl_3(_pos, _dist, _listP);
            Draw_Hp0_StormColl_4(_pos, _dist, _listP);
        }

        /// <summary>
        /// Sweeps one group. Each created, uncollected bullet whose per-axis distances to _pos pass
        /// IsInStorm has its position appended, is flagged so Draw_Grp0 stops drawing it, and adds
        /// one gem.
        /// </summary>
        void Draw_Hp0_StormColl_0(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            //一个阵营所有子弹的特效
            if (blt.blt0 != null)
            {
                for (int i = 0; i < blt.blt0.Length; i++)
                {
                    //Attention 注释：必要的爆炸条件
                    if (blt.blt0[i] != null && !blt.IsStorm0[i])
                    {
                        // RealPos is a Vector2 struct, so this check is always true, and the 9999
                        // check is the one that filters.
                        if (blt.blt0[i].RealPos != null)
                            if (blt.blt0[i].RealPos.X != 9999)
                            {
                                // MathHelper.Distance returns the absolute difference, so X values
                                // 120 and 100 give 20 in either order.
                                distX = MathHelper.Distance(blt.blt0[i].RealPos.X, _pos.X);
                                distY = MathHelper.Distance(blt.blt0[i].RealPos.Y, _pos.Y);

                                if (IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt.blt0[i].RealPos);
                                    //防止重复收集
                                    blt.IsStorm0[i] = true;
                                    // Gems are counted per bullet, so a sweep that catches all
                                    // fifty bullets of the five groups adds fifty.
                                    Game1.score.AddGem(1);
                                }
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Matches Draw_Hp0_StormColl_0 for group 1. After Init the array exists even before the
        /// group fires, so its empty slots are skipped by the null check on each entry.
        /// </summary>
        void Draw_Hp0_StormColl_1(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            //一个阵营所有子弹的特效
            if (blt.blt1 != null)
            {
                for (int i = 0; i < blt.blt1.Length; i++)
                {
                    //Attention 注释：必要的爆炸条件
                    if (blt.blt1[i] != null && !blt.IsStorm1[i])
                    {
                        if (blt.blt1[i].RealPos != null)
                            if (blt.blt1[i].RealPos.X != 9999)
                            {
                                distX = MathHelper.Distance(blt.blt1[i].RealPos.X, _pos.X);
                                distY = MathHelper.Distance(blt.blt1[i].RealPos.Y, _pos.Y);

                                if (IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt.blt1[i].RealPos);
                                    //防止重复收集
                                    blt.IsStorm1[i] = true;
                                    Game1.score.AddGem(1);
                                }
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Matches Draw_Hp0_StormColl_0 for group 2, flagging IsStorm2 so Draw_Grp2 stops drawing
        /// collected bullets.
        /// </summary>
        void Draw_Hp0_StormColl_2(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            //一个阵营所有子弹的特效
            if (blt.blt2 != null)
            {
                for (int i = 0; i < blt.blt2.Length; i++)
                {
                    //Attention 注释：必要的爆炸条件
                    if (blt.blt2[i] != null && !blt.IsStorm2[i])
                    {
                        if (blt.blt2[i].RealPos != null)
                            if (blt.blt2[i].RealPos.X != 9999)
                            {
                                distX = MathHelper.Distance(blt.blt2[i].RealPos.X, _pos.X);
                                distY = MathHelper.Distance(blt.blt2[i].RealPos.Y, _pos.Y);

                                if (IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt.blt2[i].RealPos);
                                    //防止重复收集
                                    blt.IsStorm2[i] = true;
                                    Game1.score.AddGem(1);
                                }
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Matches Draw_Hp0_StormColl_0 for group 3, flagging IsStorm3 so Draw_Grp3 stops drawing
        /// collected bullets.
        /// </summary>
        void Draw_Hp0_StormColl_3(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            //一个阵营所有子弹的特效
            if (blt.blt3 != null)
            {
                for (int i = 0; i < blt.blt3.Length; i++)
                {
                    //Attention 注释：必要的爆炸条件
                    if (blt.blt3[i] != null && !blt.IsStorm3[i])
                    {
                        if (blt.blt3[i].RealPos != null)
                            if (blt.blt3[i].RealPos.X != 9999)
                            {
                                distX = MathHelper.Distance(blt.blt3[i].RealPos.X, _pos.X);
                                distY = MathHelper.Distance(blt.blt3[i].RealPos.Y, _pos.Y);

                                if (IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt.blt3[i].RealPos);
                                    //防止重复收集
                                    blt.IsStorm3[i] = true;
                                    Game1.score.AddGem(1);
                                }
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Matches Draw_Hp0_StormColl_0 for group 4, flagging IsStorm4 so Draw_Grp4 stops drawing
        /// collected bullets.
        /// </summary>
        void Draw_Hp0_StormColl_4(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            //一个阵营所有子弹的特效
            if (blt.blt4 != null)
            {
                for (int i = 0; i < blt.blt4.Length; i++)
                {
                    //Attention 注释：必要的爆炸条件
                    if (blt.blt4[i] != null && !blt.IsStorm4[i])
                    {
                        if (blt.blt4[i].RealPos != null)
                            if (blt.blt4[i].RealPos.X != 9999)
                            {
                                distX = MathHelper.Distance(blt.blt4[i].RealPos.X, _pos.X);
                                distY = MathHelper.Distance(blt.blt4[i].RealPos.Y, _pos.Y);

                                if (IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt.blt4[i].RealPos);
                                    //防止重复收集
                                    blt.IsStorm4[i] = true;
                                    Game1.score.AddGem(1);
                                }
                            }
                    }

                }
            }

        }

        /// <summary>
        /// Decides the end of the pattern from the last slot of the last group only. Until that
        /// bullet exists, IsOver is left unchanged; afterwards it is reassigned from Chk200 on
        /// every frame until it becomes true.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt != null)
                if (blt.blt4 != null)
                    if (blt.blt4[blt.blt4.Length - 1] != null)
                    {
                        if (blt.blt4[blt.blt4.Length - 1].RealPos != null)
                            if (blt.blt4[blt.blt4.Length - 1].RealPos.X != 9999)
                            {
                                V2Temp = blt.blt4[blt.blt4.Length - 1].RealPos;
                                // The 200 threshold used here is larger than the 150 used in the
                                // single-row controllers.
                                IsOver = ChkLastOutScreen.Chk200(V2Temp);
                            }
                    }
        }
    }
}
