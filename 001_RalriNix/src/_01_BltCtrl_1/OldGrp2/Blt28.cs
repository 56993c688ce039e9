/*
 * Moves four gun sprites through a repeating cycle and fires lasers from them. During each freeze,
 * once the laser timers reach their limit, it raises a group counter. Draw first holds the guns in
 * a fixed row, turned half a circle, until the intro timer reaches its limit. After that, each
 * call goes to BeginMove, which switches between two phases: a short move phase, where the guns
 * turn toward the boss and travel along their random heading, and a longer freeze phase, where
 * they stay put and show 30 lasers each. The two phase timers, fMoveCycleTime and fFzCycleTime,
 * are shared state: after each call at most one is non-zero, and their zero or non-zero values
 * pick the phase. Ending a freeze gives every gun a new random heading and clears its laser
 * collision points so they are rebuilt at the new spot.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using ContentSys;
using PathSys;
using RalriNix._00_Hlp.Effect2D.Ptc;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt28
    {
        #region 计数
        private int intBulletGroup = 0;
        private static int intANum = 4;     // 箭数量
        /// <summary>
        /// Also sets the middle size of intLaserRanAngle and recLaserCollision, so each gun shows
        /// this many lasers per freeze.
        /// </summary>
        private static int intLNum = 30;    // 1支箭所有层数量
        /// <summary>
        /// Compared with fFzCycleTime, which grows by MovTimeHlp.TElps on each freeze call;
        /// reaching it ends the freeze and gives the guns new headings.
        /// </summary>
        private static float fFzTimeLimit = 3f;     // 冻结时间，箭往上跳
        /// <summary>
        /// Compared with the per-gun fFzCycleTime_SmallLasers timers, which grow by Cfg.ItvPlus /
        /// Res.W per call rather than by elapsed time. Below it a gun shows yellow lasers, at or
        /// above it white ones, and gun 3 reaching it raises the bullet group.
        /// </summary>
        private static float fFzTime_SmallLaserLimit = 1.8f; //冻结时间，小激光时间界限
        /// <summary>
        /// Length of the intro, during which the guns are drawn fixed in a row before the first
        /// move phase.
        /// </summary>
        private static float fStartFzTimeLimit = 0.7f;  // 总冻结时间界限，由靠拢到开始
        /// <summary>
        /// Once fMoveCycleTime reaches this, the move phase ends and the freeze phase begins.
        /// </summary>
        private const float floatMoveCycleTimeLimit = 0.3f; // 移动时间界限
        #endregion
        #region 属性
        // 浮游炮
        Ptc2D[] ptcArrow = new Ptc2D[intANum];

        // 移动？
        private bool isMoveAble = true;
        /// <summary>
        /// Zero doubles as a state flag in BeginMove: non-zero means a move phase is running.
        /// </summary>
        private float fMoveCycleTime = 0f;

        // 冻结
        private float fFzCycleTime = 0f;
        /// <summary>
        /// One freeze timer per gun. All are reset together when a freeze ends and all grow by the
        /// same step, so they stay equal.
        /// </summary>
        private float[] fFzCycleTime_SmallLasers = new float[intANum];
        private float fStartFzTime = 0f;

        // 浮游炮射出的箭
        private float fArrowMoveSpeedParam = 8000f;

        // 4个箭的初始pos
        private int[] intInitPos = new int[4];

        private float fLastMouseXPos;
        private float fLastMouseYPos;

        private Ptc2D_Laser[] particle2DLaser = new Ptc2D_Laser[intANum];

        /// <summary>
        /// Equals 180/π: dividing degrees by it gives radians, so 180f / fRadianToAngle is about
        /// 3.1416.
        /// </summary>
        private float fRadianToAngle = 57.295776f; // 弧度转角度
        /// <summary>
        /// Shared by all guns and kept between calls. When the boss has exactly the same X or the
        /// same Y as a gun, no quadrant case matches and the rotation left from the previous gun or
        /// call is used.
        /// </summary>
        private float fRo = 10000f;
        // 4浮游炮的位置
        private Vector2[] v2ArrowPos = new Vector2[intANum];
        // 激光分两种，黄色小激光transparency 和 白色大激光  ,前置原点
        private Vector2 v2SmallOrigin = new Vector2(Game1.Ctt.cPrm.pLaserOg.X / Game1.Ctt.cPrm.pLaserOg.Y);
        private Vector2 v2BigOrigin = new Vector2(Game1.Ctt.cPrm.pLaserOg.X / Game1.Ctt.cPrm.pLaserOg.Y);
        // 小激光随机角 
        private int[,] intLaserRanAngle = new int[intANum, intLNum];
        #region Larser碰撞区域
        /// <summary>
        /// For gun i and laser j, entry k marks a 2x2 point 2*k units along that laser, so the 260
        /// points reach about 518 units out. An X of 9999 means the points still have to be
        /// computed.
        /// </summary>
        private Rectangle[, ,] recLaserCollision = new Rectangle[intANum, intLNum, 260];
        #endregion
        #region 颜色
        // 小激光颜色 
        private Color cSmallLaser = new Color(255, 255, 0, 150);
        private Color cBigLaser = new Color(255, 255, 255, 200);
        // 箭超出颜色
        private Color[] cTemp;
        #endregion
        #region 绘制大激光动画
        private bool boolDrawArrowBullet = false; // 首次绘制箭弹幕
        /// <summary>
        /// Per gun: true once its white-laser fade animation has reached its last frame; from then
        /// on the animation is no longer updated in this freeze.
        /// </summary>
        private bool[] isBeginDrawLaserFA = new bool[intANum];
        #endregion
        #region load 图片资源varables
        //中间白色激光
        private Rectangle recBigLaser = new Rectangle(Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosX[7],
            Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosY[7], Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].W,
            Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].H);
        /// <summary>
        /// Passed as the scale argument of SpriteBatch.Draw, stretching the laser frame 0.4 times
        /// in width and 7 times in height.
        /// </summary>
        private static Vector2 v2BigLaser_Origion = new Vector2(0.4f, 7f);
        #endregion
        #endregion

        #region 属性
        /// <summary>
        /// Starts at -1 in Init and rises by one per freeze. Blt28_B.Draw does nothing for -1 and
        /// seeds the group with that index for 0 to 39.
        /// </summary>
        public int IntBulletGroup { get => intBulletGroup; set => intBulletGroup = value; }
        /// <summary>
        /// Blt28_B reads the guns' current positions from here to place a newly released bullet
        /// group.
        /// </summary>
        public Ptc2D[] ParticleArrow { get => ptcArrow; set => ptcArrow = value; }
        #endregion

        #region 方法
        public Blt28()
        {
            Init();
        }

        /// <summary>
        /// Resets the whole cycle and is also run by the constructor. A reused instance therefore
        /// replays the intro with new random headings and laser angles.
        /// </summary>
        public void Init()
        {
            // 浮游炮位置
            intInitPos[0] = -120;
            intInitPos[1] = -60;
            intInitPos[2] = 60;
            intInitPos[3] = 120;

            // 移动
            isMoveAble = true;
            fMoveCycleTime = 0f;

            // 冻结
            fFzCycleTime = 0f;
            fStartFzTime = 0f;
            // -1 means no bullet group has been released yet; the first freeze whose laser timers
            // reach their limit raises it to 0.
            intBulletGroup = -1;

            #region 箭超出颜色编码
            cTemp = new Color[20];
            for (int i = 0; i < cTemp.Length; i++)
                cTemp[i] = new Color(255, 100, 100, 255);
            #endregion
            #region 4浮游炮,激光
            // Per gun: places it at X = 240 plus its offset (120, 180, 300 or 360) on Y = 90,
            // gives it a whole-degree random heading converted to radians, and rolls one random
            // angle per laser. The laser angles are set only here, so a gun shows the same fan of
            // lasers in every freeze until Init runs again.
            for (int i = 0; i < intANum; i++)
            {
                // 冻结
                fFzCycleTime_SmallLasers[i] = 0f;
                isBeginDrawLaserFA[i] = false;
                // Rewinds each gun's laser fade animation so the white lasers fade in again.
                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm = 0;

                // 箭
                ptcArrow[i] = new Ptc2D(new Vector2(240 + intInitPos[i], 90f), AldeRen.RanHlp.Int(360) / fRadianToAngle);

                // 激光
                for (int j = 0; j < intLNum; j++)
                {
                    // 随机角度
                    intLaserRanAngle[i, j] = AldeRen.RanHlp.Int(360);
                    // 激光碰撞
                    for (int k = 0; k < recLaserCollision.GetLength(2); k++)
                    {
                        // 9999 puts the points far off-screen and serves as the "not yet computed"
                        // marker read in BeginMove_FreezeTime_Arrow_Laser.
                        recLaserCollision[i, j, k].X = 9999;
                        recLaserCollision[i, j, k].Y = 9999;
                        recLaserCollision[i, j, k].Width = 2;
                        recLaserCollision[i, j, k].Height = 2;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// The intro timer rises only during the intro, so once it reaches its limit every later
        /// call goes to BeginMove.
        /// </summary>
        public void Draw()
        {
            #region 移动
            
                if (fStartFzTime < fStartFzTimeLimit)
                {
                    OnStart();
                    // Time is added after drawing, so the intro lasts until the summed elapsed
                    // time reaches 0.7.
                    fStartFzTime += AldeRen.MovTimeHlp.TElps;
                }
                else
                {
                    BeginMove();
                }

            #endregion
        }

        #region Move组成部分
        private void OnStart()
        {
            for (int i = 0; i < intInitPos.Length; i++)
            {
                // These are the same spots that Init gives ptcArrow, so the guns start moving from
                // where the intro drew them.
                v2ArrowPos[i].X = 240 + intInitPos[i];
                v2ArrowPos[i].Y = 90f;
                // 180f / fRadianToAngle is π radians, so each gun is drawn turned half a circle.
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, v2ArrowPos[i], 180f / fRadianToAngle);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, v2ArrowPos[i],
                    Cfg.ArrowPtcScalePrm, 2);
            }
        }

        /// <summary>
        /// isMoveAble  bool 移动
        /// 1,第一次条件 - 都是0，重新方向
        /// 2，Move状态 +=  fMoveCycleTime = 0f ，fFzCycleTime！= 0f
        /// 3，Freeze状态 += fFzCycleTime = 0，fMoveCycleTime != 0f，重新方向
        /// 4，到达重设状态 - 重设MoveBool，fMoveCycleTime >= floatMoveCycleTimeLimit
        /// 5，冻结状态 - 重设冻结booll，fFzCycleTime >= fFzTimeLimit
        /// </summary>
        private void BeginMove()
        {
            #region 1.2.3
            // Taken on the one call where the freeze timer has just reached its limit. The freeze
            // branch below would also match, so the order of the tests matters. The guns get new
            // headings and the bullet flag is cleared before the reset block sets fFzCycleTime
            // back to 0.
            if (fMoveCycleTime == 0f && fFzCycleTime >= fFzTimeLimit)
            {
                BeginMove_NewDirection();
                boolDrawArrowBullet = false;
            }
            else if (fMoveCycleTime != 0f && fFzCycleTime == 0f)
            {
                // Move phase: only the move timer is running.
                BeginMove_MoveTime();
            }
            else if (fMoveCycleTime == 0f && fFzCycleTime != 0f)
            {
                // Freeze phase. On the very first call after the intro both timers are 0, so no
                // branch runs and nothing is drawn until the move timer is added below.
                BeginMove_FreezeTime_Arrow();
            }
            #endregion

            #region 4，设置状态bool，
            // Example with TElps = 0.125: the move timer reaches 0.375 on its third addition. The
            // next call moves the guns once more, then ends the move here and starts the freeze
            // timer at 0.125. After 24 additions the freeze timer reaches 3 and the cycle turns
            // over.
            if (fMoveCycleTime >= floatMoveCycleTimeLimit)
            {
                isMoveAble = false;
                fMoveCycleTime = 0f;
                fLastMouseXPos = Game1.BossPtc.FBossPosX;
                fLastMouseYPos = Game1.BossPtc.FBossPosY;
            }
            else if (fFzCycleTime >= fFzTimeLimit)
            {
                // Ending a freeze also clears every gun's laser timer and fade state, so the next
                // freeze again starts with yellow lasers.
                isMoveAble = true;
                fFzCycleTime = 0f;

                #region 重新dsl中的fz和状态
                for (int i = 0; i < fFzCycleTime_SmallLasers.Length; i++) fFzCycleTime_SmallLasers[i] = 0f;
                for (int i = 0; i < intANum; i++)
                {
                    isBeginDrawLaserFA[i] = false;
                    Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm = 0;
                }
                #endregion
            }
            #endregion
            #region 加时攒状态
            // Only the timer of the current phase grows, which keeps the other at 0 for the branch
            // tests above.
            if (isMoveAble) fMoveCycleTime += AldeRen.MovTimeHlp.TElps;
            else fFzCycleTime += AldeRen.MovTimeHlp.TElps;
            #endregion
        }

        #region NewDir
        /// <summary>
        /// 重设激光，给每个浮游炮新的随机方向
        /// </summary>
        private void BeginMove_NewDirection()
        {
            #region 重设大激光
            // 清空
            for (int i = 0; i < particle2DLaser.Length; i++)
                if (particle2DLaser[i] != null) particle2DLaser[i] = null;
            #endregion
            #region 重置ptcArrow新方向
            for (int i = 0; i < ptcArrow.Length; i++)
            {
                #region 临死前作画
                // On this turnover call neither the move nor the freeze drawing runs, so the guns
                // are drawn here, unturned (rotation 0).
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, ptcArrow[i].Pos, 0);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, ptcArrow[i].Pos,
                    Cfg.ArrowPtcScalePrm, 2);
                #endregion
                // Only the heading changes: the gun is rebuilt at its current position with a new
                // random angle in radians.
                ptcArrow[i] = new Ptc2D(ptcArrow[i].Pos, AldeRen.RanHlp.Int(360) / fRadianToAngle);
                #region 重置碰撞
                for (int j = 0; j < recLaserCollision.GetLength(1); j++)
                {
                    for (int k = 0; k < recLaserCollision.GetLength(2); k++)
                    {
                        // Only X and Y go back to the 9999 marker; Width and Height stay at 2 from
                        // Init. The points are rebuilt on the next call that draws this gun's
                        // white lasers.
                        recLaserCollision[i, j, k].X = 9999;
                        recLaserCollision[i, j, k].Y = 9999;
                    }
                }
                #endregion
            }        
            #endregion
        }
        #endregion

        #region Arrow移动
        /// <summary>
        /// 移动，更加覆盖，移动过程 - pos , ro参
        /// </summary>
        private void BeginMove_MoveTime()
        {
            // fRo only turns the sprite toward the boss. Where the gun goes comes from the heading
            // its Ptc2D was built with, over a distance of TElps * 8000 per call.
            for (int i = 0; i < ptcArrow.Length; i++)
            {
                #region RO= ...条件
                // 1象限
                if (Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X < 0f
                    && Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y < 0f)
                {
                    // With the boss at dx = -10, dy = -10 from the gun, fRo = -atan(1) ≈ -0.785.
                    // In the two cases with dy > 0, π is added before negating, so dx = 10, dy =
                    // 10 gives -(0.785 + 3.142) ≈ -3.927.
                    fRo = -(float)Math.Atan((Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X)
                        / (Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y));
                }
                // 2象限
                else if (Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X > 0f
                    && Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y < 0f)
                {
                    fRo = -(float)Math.Atan((Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X)
                        / (Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y));
                }
                // 3象限
                else if (Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X > 0f
                    && Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y > 0f)
                {
                    fRo = -((float)(Math.Atan((Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X)
                        / (Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y)) + 180f / fRadianToAngle));
                }
                // 4象限
                else if (Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X < 0f
                    && Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y > 0f)
                {
                    fRo = -((float)(Math.Atan((Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X)
                        / (Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y)) + 180f / fRadianToAngle));
                }
                #endregion
                // 绘制，图片添加净空，ro修正
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, ptcArrow[i].Pos, fRo);

                #region 绘制箭的暗像素
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA,
                ptcArrow[i].Pos, Cfg.ArrowPtcScalePrm, 2);
                #endregion

                // 移动
                ptcArrow[i].Move(AldeRen.MovTimeHlp.TElps * fArrowMoveSpeedParam);
            }
        }

        /// <summary>
        /// 冻结，更加覆盖，冻结过程 - 激光参，pos，ro不变
        /// </summary>
        private void BeginMove_FreezeTime_Arrow()
        {
            #region 浮游炮图案绘制
            // Same rotation toward the boss as in the move phase, but the guns are not moved, so
            // their positions and laser collision points stay valid for the whole freeze.
            for (int i = 0; i < ptcArrow.Length; i++)
            {
                #region RO=...条件
                // 1象限
                if (Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X < 0f
                    && Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y < 0f)
                {
                    fRo = -(float)Math.Atan((Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X)
                        / (Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y));
                }
                // 2象限
                else if (Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X > 0f
                    && Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y < 0f)
                {
                    fRo = -(float)Math.Atan((Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X)
                        / (Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y));
                }
                // 3象限
                else if (Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X > 0f
                    && Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y > 0f)
                {
                    fRo = -((float)(Math.Atan((Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X)
                        / (Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y)) + 180f / fRadianToAngle));
                }
                // 4象限
                else if (Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X < 0f
                    && Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y > 0f)
                {
                    fRo = -((float)(Math.Atan((Game1.BossPtc.FBossPosX - ptcArrow[i].Pos.X)
                        / (Game1.BossPtc.FBossPosY - ptcArrow[i].Pos.Y)) + 180f / fRadianToAngle));
                }
                #endregion
                // 绘制，图片添加净空，ro修正
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, ptcArrow[i].Pos, fRo);

                #region 绘制箭的暗像素
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA,
                ptcArrow[i].Pos, Cfg.ArrowPtcScalePrm, 2);
                #endregion
            }
            #endregion

            #region 浮游炮激光绘制
            // Lasers are drawn after all four guns and use the laser timers as they stood before
            // this call's increase.
            BeginMove_FreezeTime_Arrow_Laser(0);
            BeginMove_FreezeTime_Arrow_Laser(1);
            BeginMove_FreezeTime_Arrow_Laser(2);
            BeginMove_FreezeTime_Arrow_Laser(3);

            // These timers grow by a fixed step per call, not by elapsed time, so how long the
            // yellow lasers last depends on the number of calls and on Res.W.
            fFzCycleTime_SmallLasers[0] += Cfg.ItvPlus / AldeRen.Res.W;
            fFzCycleTime_SmallLasers[1] += Cfg.ItvPlus / AldeRen.Res.W;
            fFzCycleTime_SmallLasers[2] += Cfg.ItvPlus / AldeRen.Res.W;
            fFzCycleTime_SmallLasers[3] += Cfg.ItvPlus / AldeRen.Res.W;

            // 箭弹幕
            if (!boolDrawArrowBullet)
                if (fFzCycleTime_SmallLasers[3] >= fFzTime_SmallLaserLimit * 1f)
                {
                    // Only gun 3's timer is tested, but all four grow in step. The flag lets the
                    // counter rise once per freeze: from -1 to 0 in the first freeze, to 1 in the
                    // second, and so on.
                    boolDrawArrowBullet = true;
                    intBulletGroup += 1;
                }
            #endregion
        }

        /// <summary>
        /// 冻结时小激光 + 大激光,，更加覆盖
        /// </summary>
        /// <param name="intArrowNum"></param>
        private void BeginMove_FreezeTime_Arrow_Laser(int intArrowNum)
        {
            #region 小激光
            // Below the limit the gun shows its 30 lasers in yellow only, with no collision
            // points.
            if (fFzCycleTime_SmallLasers[intArrowNum] < fFzTime_SmallLaserLimit)
            {
                for (int i = 0; i < intLaserRanAngle.GetLength(1); i++)
                {
                    DrawSmallLaser(ptcArrow[intArrowNum].Pos, intLaserRanAngle[intArrowNum, i]);
                }
            }
            #endregion
            #region 大激光
            else
            {
                #region 明确得先画渐变动画
                // The flag is set once the animation shows its last frame (CrtFrm == FrmCount -
                // 1). After that the animation is not updated again until BeginMove clears the
                // flag at the end of the freeze.
                if (!isBeginDrawLaserFA[intArrowNum])
                {
                    // Advances this gun's fade animation by TElps * 1500. In this class its frame
                    // is read only to detect the last frame, since both draw methods use the fixed
                    // recBigLaser source.
                    Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[intArrowNum].Update(AldeRen.MovTimeHlp.TElps * 1500);
                    // 在渐变
                    for (int i = 0; i < intLaserRanAngle.GetLength(1); i++)
                    {
                        // While the fade runs, each laser is drawn twice per call: here and in the
                        // loop below.
                        DrawBigLaser(ptcArrow[intArrowNum].Pos, intLaserRanAngle[intArrowNum, i]);
                    }
                    // 渐变动画完毕
                    if (Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[intArrowNum].CrtFrm == Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[intArrowNum].FrmCount - 1)
                        isBeginDrawLaserFA[intArrowNum] = true;
                }
                #endregion
                // 渐变动画完毕 或 正在渐变，依然在绘制
                for (int i = 0; i < intLaserRanAngle.GetLength(1); i++)
                    DrawBigLaser(ptcArrow[intArrowNum].Pos, intLaserRanAngle[intArrowNum, i]);

                #region 激光碰撞区域
                // Point [gun, 0, 0] stands for the whole set. The points are built once per
                // freeze, on the first white-laser call, because the gun does not move during the
                // freeze.
                if (recLaserCollision[intArrowNum, 0, 0].X == 9999)
                {
                    for (int i = 0; i < recLaserCollision.GetLength(1); i++)
                    {
                        for (int j = 0; j < recLaserCollision.GetLength(2); j++)
                        {
                            // Point k lies 2*k units from the rounded gun position along the
                            // laser's Cir.c0360 direction, moved back 1 to centre the 2x2
                            // rectangle. For example, a table x of 0.5 and k = 10 give X =
                            // round(10) + round(Pos.X) - 1.
                            recLaserCollision[intArrowNum, i, j].X =
                                Convert.ToInt32(AldeRen.Cir.c0360.x[intLaserRanAngle[intArrowNum, i]] * 2 * j) +
                                Convert.ToInt32(ptcArrow[intArrowNum].Pos.X) - 1;
                            recLaserCollision[intArrowNum, i, j].Y =
                                Convert.ToInt32(AldeRen.Cir.c0360.y[intLaserRanAngle[intArrowNum, i]] * 2 * j) +
                                Convert.ToInt32(ptcArrow[intArrowNum].Pos.Y) - 1;
                        }
                    }
                }
                CollisionDetect();
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// 小激光 - 画，更加覆盖
        /// </summary>
        /// <param name="vector2ArrowPos"></param>
        /// <param name="intAngle"></param>
        private void DrawSmallLaser(Vector2 vector2ArrowPos, int intAngle)
        {
            // Arguments map to SpriteBatch.Draw as texture, position, source rectangle, tint,
            // rotation, origin and scale. The yellow tint with alpha 150 is the only difference
            // from DrawBigLaser.
            Game1.sbBltA.Draw(Game1.Ctt.c.LaserA_xp, vector2ArrowPos, 
                recBigLaser, cSmallLaser,
                -AldeRen.Cir.c0360.ro[intAngle], Game1.Ctt.c.anime1图所有帧.v2LaserA_xp_Origin, v2BigLaser_Origion,
                SpriteEffects.None, 0);
        }

        /// <summary>
        /// DrawBigLaser，更加覆盖
        /// </summary>
        /// <param name="vector2ArrowPos"></param>
        /// <param name="intAngle"></param>
        private void DrawBigLaser(Vector2 vector2ArrowPos,int intAngle)
        {
            // Same call as DrawSmallLaser but tinted white; the table angle is negated before use.
            Game1.sbBltA.Draw(Game1.Ctt.c.LaserA_xp, vector2ArrowPos,
                recBigLaser, Color.White,
                -AldeRen.Cir.c0360.ro[intAngle],Game1.Ctt.c.anime1图所有帧.v2LaserA_xp_Origin,v2BigLaser_Origion,
                SpriteEffects.None,0);
        }


        /// <summary>
        /// 碰撞检测
        /// </summary>
        private void CollisionDetect()
        {
        }

        #endregion

        #endregion

        #endregion
    }
}
