/*
 * Animates drifting lotus sprites over the river background: four picture kinds with count copies
 * each, whose state lives in parallel arrays suffixed 1 to 4 and indexed by copy. The constructor
 * randomises every copy. Each Draw call then draws every copy and afterwards advances its position
 * and rotation by speed times Cfg.ItvPlus, so motion happens only while Draw is called. A copy
 * that sinks past hMax is put back at hMin with a new X, and all copies are shifted together by an
 * offset taken from Game1.Braver.PReal's distance to Res.ScrCenter.
 */
using RalriNix._00_Hlp;
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg2_河流
{
    public class 荷花1
    {
        /// <summary>
        /// Copies per picture kind; the arrays are allocated with a literal 3, so a value above 3
        /// would index past their end.
        /// </summary>
        private const int count = 3; // 数量

        #region Scale：缩放
        private                          const float scale_min = 0.2f;
        private                          const float scale_max = 0.3f;
        #endregion

        #region ySpd：Y坐标的移动增量
        /// <summary>
        /// Downward speed per unit of Cfg.ItvPlus, always positive, so every copy moves toward the
        /// bottom; e.g. spdY 25 with an ItvPlus of 0.02 moves 0.5 per Draw.
        /// </summary>
        private                          const float ySpdMin   = 20f;                 // 速度最小
        private                          const float ySpdMax   = 30f;                 // 速度最大
        #endregion

        #region xSpd：X坐标的移动增量
        /// <summary>
        /// Sideways drift is symmetric around zero, so a copy slides left or right and keeps that
        /// direction for the object's lifetime, since respawning resets only the position.
        /// </summary>
        private                          const float xSpdMin   = -10;
        private                          const float xSpdMax   = 10f;
        #endregion

        #region RoSpd：旋转角度的移动增量
        private                          const float roSpdMin  = -0.5f;
        private                          const float roSpdMax  = 0.5f;
        #endregion

        #region 显示范围
        /// <summary>
        /// Filled in the constructor as 22*Res.H beyond the screen on each side: copies respawn
        /// above the top and are recycled only once they are that far past the bottom; with Res.H =
        /// 1 and Res.ScrH = 720 the range is -22 to 742.
        /// </summary>
        private float hMin; // (-荷花的高度)
        private float hMax; // 超出灰色区域 2个字符的产生
        #endregion

        #region 图片颜色的范围值
        /// <summary>
        /// Red, green, blue and alpha are each drawn separately from this range, giving dim, partly
        /// transparent tints that differ slightly per copy.
        /// </summary>
        private                          const int cMin = 110;
        private                          const int cMax = 130;
        #endregion

        #region List<xx>
        // 坐标
        private Vector2[] p1;
        private Vector2[] p2;
        private Vector2[] p3;
        private Vector2[] p4;

        // 图片缩放
        private float[] scale1;
        private float[] scale2;
        private float[] scale3;
        private float[] scale4;

        // 坐标偏移增量
        private float[] spdY1;
        private float[] spdY2;
        private float[] spdY3;
        private float[] spdY4;

        private float[] spdX1;
        private float[] spdX2;
        private float[] spdX3;
        private float[] spdX4;

        // 旋转角度
        private float[] ro1;
        private float[] ro2;
        private float[] ro3;
        private float[] ro4;

        // 旋转角度偏移增量
        private float[] roSpd1;
        private float[] roSpd2;
        private float[] roSpd3;
        private float[] roSpd4;

        // 颜色
        private Color[] c1;
        private Color[] c2;
        private Color[] c3;
        private Color[] c4;
        #endregion

        #region 碰撞-主角的移动位置偏移量
        /// <summary>
        /// Multiplies the braver's offset from the screen centre in Draw; e.g. Game1.Braver.PReal
        /// 200 right of Res.ScrCenter gives a shift of 6, and every copy is drawn 6 to the left.
        /// </summary>
        private const float braverMovPrm = 0.03f;
        #endregion

        /// <summary>
        /// Start positions from Init_RanPos_Begin are shifted left by this amount times Res.W,
        /// while respawns after leaving the bottom use the unshifted X range.
        /// </summary>
        private float xAmend = 100f;

        public 荷花1()
        {
            #region 声明List<xx>
            // Seven arrays per picture kind, one slot per copy; index i refers to the same copy in
            // all seven.
            p1     = new Vector2[3];
            scale1 = new float[3];
            spdY1  = new float[3];
            spdX1  = new float[3];
            ro1    = new float[3];
            roSpd1 = new float[3];
            c1     = new Color[3];

            p2     = new Vector2[3];
            scale2 = new float[3];
            spdY2  = new float[3];
            spdX2  = new float[3];
            ro2    = new float[3];
            roSpd2 = new float[3];
            c2     = new Color[3];

            p3     = new Vector2[3];
            scale3 = new float[3];
            spdY3  = new float[3];
            spdX3  = new float[3];
            ro3    = new float[3];
            roSpd3 = new float[3];
            c3     = new Color[3];

            p4     = new Vector2[3];
            scale4 = new float[3];
            spdY4  = new float[3];
            spdX4  = new float[3];
            ro4    = new float[3];
            roSpd4 = new float[3];
            c4     = new Color[3];
            #endregion

            #region 初始化List<xx>
            // Every copy gets independent random values; ro starts at 0 for all, so the spin speed
            // alone sets them apart.
            for (int i = 0; i < count; i++)
            {
                // 图片1
                p1[i]     = Init_RanPos_Begin();
                scale1[i] = RanHlp.Flt(scale_min, scale_max);
                spdY1[i]  = RanHlp.Flt(ySpdMin, ySpdMax);
                spdX1[i]  = RanHlp.Flt(xSpdMin, xSpdMax);
                ro1[i]    = 0;
                roSpd1[i] = RanHlp.Flt(roSpdMin, roSpdMax);
                c1[i]     = RanColor();

                // 图片2
                p2[i]     = Init_RanPos_Begin();
                scale2[i] = RanHlp.Flt(scale_min, scale_max);
                spdY2[i]  = RanHlp.Flt(ySpdMin, ySpdMax);
                spdX2[i]  = RanHlp.Flt(xSpdMin, xSpdMax);
                ro2[i]    = 0;
                roSpd2[i] = RanHlp.Flt(roSpdMin, roSpdMax);
                c2[i]     = RanColor();

                // 图片3
                p3[i]     = Init_RanPos_Begin();
                scale3[i] = RanHlp.Flt(scale_min, scale_max);
                spdY3[i]  = RanHlp.Flt(ySpdMin, ySpdMax);
                spdX3[i]  = RanHlp.Flt(xSpdMin, xSpdMax);
                ro3[i]    = 0;
                roSpd3[i] = RanHlp.Flt(roSpdMin, roSpdMax);
                c3[i]     = RanColor();

                // 图片4
                p4[i]     = Init_RanPos_Begin();
                scale4[i] = RanHlp.Flt(scale_min, scale_max);
                spdY4[i]  = RanHlp.Flt(ySpdMin, ySpdMax);
                spdX4[i]  = RanHlp.Flt(xSpdMin, xSpdMax);
                ro4[i]    = 0;
                roSpd4[i] = RanHlp.Flt(roSpdMin, roSpdMax);
                c4[i]     = RanColor();
            }
            #endregion

            #region 显示范围
            // Initial copies are spread over the whole screen height, while later respawns enter
            // from just above the top.
            hMin = 0f - 22 * Res.H;
            hMax = Res.ScrH + 22 * Res.H;
            #endregion
        }

        public void Init()
        {
            
        }

        #region RanColor
        private Color RanColor()
        {
            return new Color(RanHlp.Int(cMin, cMax), 
                             RanHlp.Int(cMin, cMax), 
                             RanHlp.Int(cMin, cMax), 
                             RanHlp.Int(cMin, cMax));
        }
        #endregion

        #region Init_RanPos_Begin：构建随机的传入点
        /// <summary>
        /// Random Y across the screen and random X shifted left by xAmend*Res.W; e.g. with Res.W =
        /// 1 an X draw of 300 starts the copy at 200.
        /// </summary>
        private Vector2 Init_RanPos_Begin()
        {
            return new Vector2(
                RanHlp.Flt(Res.WMin, Res.WMax) - xAmend * Res.W,
                RanHlp.Flt(0f, Res.ScrH)
                );
        }
        #endregion

        #region Draw
        /// <summary>
        /// Recomputed at the start of every Draw and subtracted from each position in the Draw_Sub
        /// methods; it changes only where a copy is drawn, never the stored p arrays.
        /// </summary>
        private Vector2 v2Temp2 = Vector2.Zero;
        public void Draw(SpriteBatch _sb)
        {
            v2Temp2.X = (Game1.Braver.PReal.X - Res.ScrCenter.X) * braverMovPrm;
            v2Temp2.Y = (Game1.Braver.PReal.Y - Res.ScrCenter.Y) * braverMovPrm;

            for (int i = 0; i < count; i++)
            {
                #region 1.绘制荷花1
                // Drawing comes before the update, so each frame shows the state left by the
                // previous call.
                Draw_Sub1(i, _sb);

                // (1)更新Y坐标
                p1[i].Y += spdY1[i] * Cfg.ItvPlus;
                p1[i].X += spdX1[i] * Cfg.ItvPlus; // 具有风向动画的效果
                // (2)更新角度
                ro1[i] += roSpd1[i] * Cfg.ItvPlus;
                // Only growth past 1000 is caught here, and at that point the angle restarts at 0.
                if (ro1[i] > 1000) ro1[i] = 0;
                // (3)判断是否超出画布
                if (p1[i].Y > hMax)
                {
                    // X
                    p1[i].X = RanHlp.Flt(Res.WMin, Res.WMax);
                    // Y
                    p1[i].Y = hMin;
                }
                #endregion

                #region 2.绘制荷花2
                // The same draw-then-update steps repeat for kinds 2 to 4, each on its own arrays,
                // so for every i the kinds are layered in the order 1, 2, 3, 4.
                Draw_Sub2(i, _sb);

                // (1)更新Y坐标
                p2[i].Y += spdY2[i] * Cfg.ItvPlus;
                p2[i].X += spdX2[i] * Cfg.ItvPlus; // 具有风向动画的效果
                // (2)更新角度
                ro2[i] += roSpd2[i] * Cfg.ItvPlus;
                if (ro2[i] > 1000) ro2[i] = 0;
                // (3)判断是否超出画布
                if (p2[i].Y > hMax)
                {
                    // X
                    p2[i].X = RanHlp.Flt(Res.WMin, Res.WMax);
                    // Y
                    p2[i].Y = hMin;
                }
                #endregion

                #region 3.绘制荷花3
                Draw_Sub3(i, _sb);

                // (1)更新Y坐标
                p3[i].Y += spdY3[i] * Cfg.ItvPlus;
                p3[i].X += spdX3[i] * Cfg.ItvPlus; // 具有风向动画的效果
                // (2)更新角度
                ro3[i] += roSpd3[i] * Cfg.ItvPlus;
                if (ro3[i] > 1000) ro3[i] = 0;
                // (3)判断是否超出画布
                if (p3[i].Y > hMax)
                {
                    // X
                    p3[i].X = RanHlp.Flt(Res.WMin, Res.WMax);
                    // Y
                    p3[i].Y = hMin;
                }
                #endregion

                #region 4.绘制荷花4
                Draw_Sub4(i, _sb);

                // (1)更新Y坐标
                p4[i].Y += spdY4[i] * Cfg.ItvPlus;
                p4[i].X += spdX4[i] * Cfg.ItvPlus; // 具有风向动画的效果
                // (2)更新角度
                ro4[i] += roSpd4[i] * Cfg.ItvPlus;
                if (ro4[i] > 1000) ro4[i] = 0;
                // (3)判断是否超出画布
                if (p4[i].Y > hMax)
                {
                    // X
                    p4[i].X = RanHlp.Flt(Res.WMin, Res.WMax);
                    // Y
                    p4[i].Y = hMin;
                }
                #endregion
            }
        }

        #region Draw_Sub1
        /// <summary>
        /// Draws copy i of kind 1 at its stored position minus the shared offset v2Temp2, with its
        /// own scale, tint and rotation.
        /// </summary>
        private void Draw_Sub1(int i, SpriteBatch _sb)
        {
            Game1.Ctt.c荷花.Draw_Pic1(p1[i] - v2Temp2, scale1[i], _sb, c1[i], ro1[i]);
        }
        #endregion

        #region Draw_Sub2
        private void Draw_Sub2(int i, SpriteBatch _sb)
        {
            Game1.Ctt.c荷花.Draw_Pic2(p2[i] - v2Temp2, scale2[i], _sb, c2[i], ro2[i]);
        }
        #endregion

        #region Draw_Sub3
        private void Draw_Sub3(int i, SpriteBatch _sb)
        {
            Game1.Ctt.c荷花.Draw_Pic3(p3[i] - v2Temp2, scale3[i], _sb, c3[i], ro3[i]);
        }
        #endregion

        #region Draw_Sub4
        private void Draw_Sub4(int i, SpriteBatch _sb)
        {
            Game1.Ctt.c荷花.Draw_Pic4(p4[i] - v2Temp2, scale4[i], _sb, c4[i], ro4[i]);
        }
        #endregion
        #endregion
    }
}
