/*
 * Keeps up to 40 groups of bullets released by Blt28, each made of 4 clusters of 64 bullets that
 * spread outward from where the four guns stood. Draw takes the current group index from
 * Blt28.IntBulletGroup together with the guns. The first call that sees a new index from 0 to 39
 * seeds that group at the guns' positions plus small fixed random offsets. Every seeded group then
 * widens its radius on each call. DrawBullet turns the radius into bullet positions and 2x2
 * collision rectangles and retires bullets that leave the area from -10 to 490. CollisionDetect
 * checks the remaining ones against Game1.RecBraver.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using ContentSys;
using PathSys;
using RalriNix._00_Hlp.Effect2D;
using Ptc = RalriNix._00_Hlp.Effect2D.Ptc;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt28_B
    {
        #region 计数,刷新数
        /// <summary>
        /// Number of groups kept. Blt28 keeps raising its counter, but indices of 40 or more match
        /// no group, so nothing new is seeded after the 40th release.
        /// </summary>
        private const int intBGroupNumLimit = 40;
        private const int intANum = 4;
        // 半径计算
        private const int intBRadiusParam = 40;
        #endregion

        #region 属性
        private bool isOver;
        // 0-39 子弹计数数组
        private bool[] isDraw = new bool[intBGroupNumLimit];
        // 半径
        private float[] fBRadius = new float[intBGroupNumLimit];
        // 基础pos
        private Vector2[, ,] v2BPos = new Vector2[intBGroupNumLimit, 4, intLNum];
        // 移动pos
        private Vector2[, ,] v2BMovePos = new Vector2[intBGroupNumLimit, 4, intLNum];
        // 基础角度
        private int[, ,] intBRanAngle = new int[intBGroupNumLimit, 4, intLNum];
        // 基础pos修正
        private Vector2[, ,] v2BRanPosAmend = new Vector2[intBGroupNumLimit, 4, intLNum];
        // 碰撞区域
        private Rectangle[, ,] recColl = new Rectangle[intBGroupNumLimit, 4, intLNum];
        // 边界控制
        private bool[, ,] isCanDraw = new bool[intBGroupNumLimit, 4, intLNum];


        #region 计数
        /// <summary>
        /// Bullets per gun in a group. Bullet k uses direction index k of Cir.c0064, so
        /// intBRanAngle holds fixed indices, not random ones.
        /// </summary>
        private const int intLNum = 64; // 每个箭64个
        #endregion
        #endregion

        #region 方法
        public Blt28_B()
        {
            Init();
        }

        public void Init()
        {
            isOver = false;
            for (int i = 0; i < intBGroupNumLimit; i++)
            {
                isDraw[i] = false;
                fBRadius[i] = 0f;
            }
            for (int i = 0; i < intBGroupNumLimit; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < intLNum; k++)
                    {
                        // 基础pos            
                        v2BPos[i, j, k].X = 9999f;
                        // 9999 marks positions that are not in use yet.
                        v2BPos[i, j, k].Y = 9999f;
                        // 移动pos            
                        v2BMovePos[i, j, k].X = 9999f;
                        v2BMovePos[i, j, k].Y = 9999f;
                        // 角度
                        intBRanAngle[i, j, k] = k;
                        // Each bullet's start offset is drawn once here, between -10 and 10 on
                        // each axis, and reused when its group is seeded.
                        v2BRanPosAmend[i, j, k].X = AldeRen.RanHlp.Flt(-10, 10);
                        v2BRanPosAmend[i, j, k].Y = AldeRen.RanHlp.Flt(-10, 10);
                        // 碰撞
                        recColl[i, j, k].X = 9999;
                        // Collision rectangles start far off-screen at 2x2; later only X and Y
                        // change.
                        recColl[i, j, k].Y = 9999;
                        recColl[i, j, k].Width = 2;
                        recColl[i, j, k].Height = 2;
                        // 边界控制
                        isCanDraw[i, j, k] = true;
                    }

        }

        /// <summary>
        /// Takes Blt28's counter and guns; -1 means no group has been released yet.
        /// </summary>
        public void Draw(int intBulletGroup,Ptc.Ptc2D[] particleArrow)
        {
            if (intBulletGroup == -1)
                return;
            // All 40 groups are checked every frame; only released groups are stepped, so their
            // radius grows from the release.
            for (int i = 0; i < 40; i++)
            {
                 // A new index seeds its group only once. The guns' positions at that call fix the
                 // group's start points for good.
                 if(intBulletGroup == i)
                     if (!isDraw[i])
                     {
                    #region INIT
                    // 第i批弹幕
                    InitBullet(i,particleArrow);

                    // 已初始化
                    isDraw[i] = true;
                     #endregion
                }
                #region 移动
                // 第i批弹幕移动
                if (isDraw[i])
                    DrawBullet(i);
                #endregion
            }
            #region 碰撞
            CollisionDetect();
            #endregion
        }

        /// <summary>
        /// 初始化每支箭的基础pos
        /// </summary>
        private void InitBullet(int intBulletGroupCount_,Ptc.Ptc2D[] particleArrow)
        {
            // 4支箭
            for (int i = 0; i < 4; i++)
            {
                #region 箭位置赋值
                // 64层弹幕
                for (int j = 0; j < intLNum; j++)
                {
                    // 箭pos + 随机修正
                    v2BPos[intBulletGroupCount_, i, j].X = particleArrow[i].Pos.X + v2BRanPosAmend[intBulletGroupCount_, i, j].X;
                    // The 64 start points of one gun are its position plus each bullet's fixed
                    // offset, so they lie within ±10 of the gun.
                    v2BPos[intBulletGroupCount_, i, j].Y = particleArrow[i].Pos.Y + v2BRanPosAmend[intBulletGroupCount_, i, j].Y;
                }
                #endregion
            }
        }

        /// <summary>
        /// 扩大半径，计算移动pos和碰撞区域
        /// </summary>
        private void DrawBullet(int intBulletGroupCount)
        {
            // 计算半径
            fBRadius[intBulletGroupCount] += AldeRen.MovTimeHlp.TElps * intBRadiusParam;
            // All 256 bullets of a group share one radius, which grows by TElps * 40; a call with
            // TElps = 0.5 adds 20.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < intLNum; j++)
                {
                    // Once a bullet is marked out of bounds it is never moved again, and its
                    // collision rectangle stays at its last in-bounds place.
                    if (isCanDraw[intBulletGroupCount, i, j])
                    {
                        #region 移动 + 边界 + 碰撞
                        // Position is the start point plus the bullet's Cir.c0064 direction times
                        // the group radius.
                        v2BMovePos[intBulletGroupCount, i, j].X = v2BPos[intBulletGroupCount, i, j].X +
                            AldeRen.Cir.c0064.x[intBRanAngle[intBulletGroupCount, i, j]] *
                            fBRadius[intBulletGroupCount];
                        v2BMovePos[intBulletGroupCount, i, j].Y = v2BPos[intBulletGroupCount, i, j].Y +
                            AldeRen.Cir.c0064.y[intBRanAngle[intBulletGroupCount, i, j]] *
                            fBRadius[intBulletGroupCount];

                        // 边界控制
                        if (v2BMovePos[intBulletGroupCount, i, j].X > 490)
                            isCanDraw[intBulletGroupCount, i, j] = false;
                        else if (v2BMovePos[intBulletGroupCount, i, j].X < -10)
                            isCanDraw[intBulletGroupCount, i, j] = false;

                        else if (v2BMovePos[intBulletGroupCount, i, j].Y > 490)
                            isCanDraw[intBulletGroupCount, i, j] = false;
                        else if (v2BMovePos[intBulletGroupCount, i, j].Y < -10)
                            isCanDraw[intBulletGroupCount, i, j] = false;

                        #region 碰撞赋值
                        // Only bullets still in bounds get their rectangle moved.
                        if (isCanDraw[intBulletGroupCount, i, j])
                        {
                            // Convert.ToInt32 rounds to the nearest whole number, and the -1
                            // centres the 2x2 rectangle. A bullet at (100.6, 50.2) gets a
                            // rectangle at (100, 49).
                            recColl[intBulletGroupCount, i, j].X =
                                Convert.ToInt32(v2BMovePos[intBulletGroupCount, i, j].X) - 1;
                            recColl[intBulletGroupCount, i, j].Y =
                                Convert.ToInt32(v2BMovePos[intBulletGroupCount, i, j].Y) - 1;
                        }
                        #endregion
                        #endregion
                    }
                }
            }
        }

        private void CollisionDetect()
        {
            if (isOver) return;

            // Scans all 40 × 4 × 64 entries, including groups never seeded; those keep their 9999
            // rectangles, far off-screen.
            for (int i = 0; i < intBGroupNumLimit; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < intLNum; k++)
                        if (isCanDraw[i, j, k])
                            if (Game1.RecBraver.Intersects(recColl[i, j, k]))
                            {
                            }
        }

        #endregion
    }
}
