/*
 * Animates twelve drifting, spinning sprites, three for each of four pictures, falling down the
 * screen with a small parallax shift that follows the player. The constructor allocates four
 * parallel sets of arrays, one set per picture, and fills every slot with a random start position,
 * scale, fall and side speed, spin and tint. Draw both renders and advances the state: for each
 * index it draws pictures 1 to 4 in turn and moves each item after drawing it, so motion happens
 * only while Draw is called.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
namespace RalriNix._09_BG._1Comp.G3.Bg2_河流
{
    //===========================|
    public class 荷花1
    {
        //===========================|
        // 个数
        const int count = 3;
        // 大小 倍数
        const float scale_min = 0.2f;
        /// <summary>
        /// The scale factor is later multiplied by Res.W; e.g. a draw of 0.25 with Res.W 2 gives
        /// 0.5.
        /// </summary>
        const float scale_max = 0.3f;
        // 速度Y
        const float ySpdMin = 20;
        /// <summary>
        /// Fall speed per unit of Cfg.ItvPlus is positive only, so each item moves toward larger Y
        /// and only the bottom edge triggers a respawn.
        /// </summary>
        const float ySpdMax = 30;
        // 速度X
        const float xSpdMin = -10;
        /// <summary>
        /// Side drift can have either sign; X is only reset when the item respawns.
        /// </summary>
        const float xSpdMax = 10;
        // 旋转速度
        const float roSpdMin = -0.5f;
        const float roSpdMax = 0.5f;

        /// <summary>
        /// Items past hMax restart at hMin, and the constructor sets both 22*Res.H outside the
        /// screen, so items leave and enter off screen.
        /// </summary>
        float hMin;
        float hMax;
        /// <summary>
        /// RanColor draws every channel, alpha included, from this range, giving muted, partly
        /// transparent tints.
        /// </summary>
        const int cMin = 110;
        const int cMax = 130;
        //===========================|
        // 变量 位置 1
        Vector2[] p1;
        // 变量 位置 2
        Vector2[] p2;
        // 变量 位置 3
        Vector2[] p3;
        // 变量 位置 4
        Vector2[] p4;
        // 变量 缩放 1
        float[] scale1;
        // 变量 缩放 2
        float[] scale2;
        // 变量 缩放 3
        float[] scale3;
        // 变量 缩放 4
        float[] scale4;
        // 变量 速度 Y 1
        float[] spdY1;
        // 变量 速度 Y 2
        float[] spdY2;
        // 变量 速度 Y 3
        float[] spdY3;
        // 变量 速度 Y 4
        float[] spdY4;
        // 变量 速度 X 1
        float[] spdX1;
        // 变量 速度 X 2
        float[] spdX2;
        // 变量 速度 X 3
        float[] spdX3;
        // 变量 速度 X 4
        float[] spdX4;
        // 变量 旋转角度 1
        float[] ro1;
        // 变量 旋转角度 2
        float[] ro2;
        // 变量 旋转角度 3
        float[] ro3;
        // 变量 旋转角度 4
        float[] ro4;
        // 变量 旋转速度 1
        float[] roSpd1;
        // 变量 旋转速度 2
        float[] roSpd2;
        // 变量 旋转速度 3
        float[] roSpd3;
        // 变量 旋转速度 4
        float[] roSpd4;
        // 变量 颜色 1
        Color[] c1;
        // 变量 颜色 2 
        Color[] c2;
        // 变量 颜色 3
        Color[] c3;
        // 变量 颜色 4
        Color[] c4;
        /// <summary>
        /// The player's offset from the screen centre is scaled by this into v2Temp2, which is
        /// subtracted from every position; e.g. a player 200 pixels right of centre gives X 6, so
        /// all items shift 6 pixels left.
        /// </summary>
        const float braverMovPrm = 0.03f;
        Vector2 v2Temp2 = Vector2.Zero;
        //===========================|
        public 荷花1()
        {
            #region |_InitEmuBegin
            p1 = new Vector2[count];
            scale1 = new float[count];
            spdY1 = new float[count];
            spdX1 = new float[count];
            ro1 = new float[count];
            roSpd1 = new float[count];
            c1 = new Color[count];

            p2 = new Vector2[count];
            scale2 = new float[count];
            spdY2 = new float[count];
            spdX2 = new float[count];
            ro2 = new float[count];
            roSpd2 = new float[count];
            c2 = new Color[count];

            p3 = new Vector2[count];
            scale3 = new float[count];
            spdY3 = new float[count];
            spdX3 = new float[count];
            ro3 = new float[count];
            roSpd3 = new float[count];
            c3 = new Color[count];

            p4 = new Vector2[count];
            scale4 = new float[count];
            spdY4 = new float[count];
            spdX4 = new float[count];
            ro4 = new float[count];
            roSpd4 = new float[count];
            c4 = new Color[count];
            //============================|
            for (int i = 0; i < count; i++)
            {
                // Start Y spans the whole screen height rather than starting at hMin, so items
                // begin spread out instead of all entering from the top.
                p1[i] = Init_RanPos_Begin();
                scale1[i] = RanHlp.Flt(scale_min, scale_max) * Res.W;
                spdY1[i] = RanHlp.Flt(ySpdMin, ySpdMax);
                spdX1[i] = RanHlp.Flt(xSpdMin, xSpdMax);
                ro1[i] = 0;
                roSpd1[i] = RanHlp.Flt(roSpdMin, roSpdMax);
                c1[i] = RanColor();

                p2[i] = Init_RanPos_Begin();
                scale2[i] = RanHlp.Flt(scale_min, scale_max) * Res.W;

                spdY2[i] = RanHlp.Flt(ySpdMin, ySpdMax);
                spdX2[i] = RanHlp.Flt(xSpdMin, xSpdMax);

                ro2[i] = 0;
                roSpd2[i] = RanHlp.Flt(roSpdMin, roSpdMax);
                c2[i] = RanColor();

                p3[i] = Init_RanPos_Begin();
                scale3[i] = RanHlp.Flt(scale_min, scale_max) * Res.W;

                spdY3[i] = RanHlp.Flt(ySpdMin, ySpdMax);
                spdX3[i] = RanHlp.Flt(xSpdMin, xSpdMax);

                ro3[i] = 0;
                roSpd3[i] = RanHlp.Flt(roSpdMin, roSpdMax);
                c3[i] = RanColor();

                p4[i] = Init_RanPos_Begin();
                scale4[i] = RanHlp.Flt(scale_min, scale_max) * Res.W;

                spdY4[i] = RanHlp.Flt(ySpdMin, ySpdMax);
                spdX4[i] = RanHlp.Flt(xSpdMin, xSpdMax);

                ro4[i] = 0;
                roSpd4[i] = RanHlp.Flt(roSpdMin, roSpdMax);
                c4[i] = RanColor();
            }
            #endregion

            hMin = 0 - 22f * Res.H;
            hMax = Res.ScrH + 22f * Res.H;
        }
        //===========================|
        public void Init()
        {
        }
        Color RanColor()
        {
            return new Color(RanHlp.Int(cMin, cMax), RanHlp.Int(cMin, cMax), RanHlp.Int(cMin, cMax), RanHlp.Int(cMin, cMax));
        }
        Vector2 Init_RanPos_Begin()
        {
            return new Vector2(RanHlp.Flt(Res.WMin, Res.WMax), RanHlp.Flt(0f, Res.ScrH));
        }
        //===========================|
        public void Draw(SpriteBatch _sb)
        {
            // The offset is computed once per call, before any item is drawn, so all twelve share
            // the same parallax shift.
            v2Temp2.X = (Game1.Braver.PReal.X - Res.ScrCenter.X) * braverMovPrm;
            v2Temp2.Y = (Game1.Braver.PReal.Y - Res.ScrCenter.Y) * braverMovPrm;
            for (int i = 0; i < count; i++)
            {
                // Drawing precedes the move, so the first call shows the constructor's start
                // position.
                Draw_Sub1(i, _sb);
                p1[i].Y += spdY1[i] * Cfg.ItvPlus;
                p1[i].X += spdX1[i] * Cfg.ItvPlus;
                // Spin accumulates without wrapping at 2π; the check below resets it to 0 once it
                // passes 1000.
                ro1[i] += roSpd1[i] * Cfg.ItvPlus;
                if (ro1[i] > 1000) ro1[i] = 0;
                // Past the bottom band the item jumps to hMin with a fresh X and keeps its speeds,
                // scale, spin and tint; e.g. with ScrH 720 and Res.H 1 it respawns at Y -22 after
                // passing 742.
                if (p1[i].Y > hMax)
                {
                    p1[i].X = RanHlp.Flt(Res.WMin, Res.WMax);
                    p1[i].Y = hMin;
                }
                //============================|
                Draw_Sub2(i, _sb);
                p2[i].Y += spdY2[i] * Cfg.ItvPlus;
                p2[i].X += spdX2[i] * Cfg.ItvPlus;
                ro2[i] += roSpd2[i] * Cfg.ItvPlus;
                if (ro2[i] > 1000) ro2[i] = 0;
                if (p2[i].Y > hMax)
                {
                    p2[i].X = RanHlp.Flt(Res.WMin, Res.WMax);
                    p2[i].Y = hMin;
                }
                //============================|
                Draw_Sub3(i, _sb);
                p3[i].Y += spdY3[i] * Cfg.ItvPlus;
                p3[i].X += spdX3[i] * Cfg.ItvPlus;
                ro3[i] += roSpd3[i] * Cfg.ItvPlus;
                if (ro3[i] > 1000) ro3[i] = 0;
                if (p3[i].Y > hMax)
                {
                    p3[i].X = RanHlp.Flt(Res.WMin, Res.WMax);
                    p3[i].Y = hMin;
                }
                //============================|
                Draw_Sub4(i, _sb);
                p4[i].Y += spdY4[i] * Cfg.ItvPlus;
                p4[i].X += spdX4[i] * Cfg.ItvPlus;
                ro4[i] += roSpd4[i] * Cfg.ItvPlus;
                if (ro4[i] > 1000) ro4[i] = 0;
                if (p4[i].Y > hMax)
                {
                    p4[i].X = RanHlp.Flt(Res.WMin, Res.WMax);
                    p4[i].Y = hMin;
                }
            }

        }
        void Draw_Sub1(int i, SpriteBatch _sb)
        {
            // The parallax offset is applied only at draw time, so stored positions stay in screen
            // space and the hMax test ignores the player.
            Game1.Ctt.c荷花.Draw_Pic1((p1[i] - v2Temp2), scale1[i], _sb, c1[i], ro1[i]);
        }
        void Draw_Sub2(int i, SpriteBatch _sb)
        {
            Game1.Ctt.c荷花.Draw_Pic2((p2[i] - v2Temp2), scale2[i], _sb, c2[i], ro2[i]);
        }
        void Draw_Sub3(int i, SpriteBatch _sb)
        {
            Game1.Ctt.c荷花.Draw_Pic3((p3[i] - v2Temp2), scale3[i], _sb, c3[i], ro3[i]);
        }
        void Draw_Sub4(int i, SpriteBatch _sb)
        {
            Game1.Ctt.c荷花.Draw_Pic4((p4[i] - v2Temp2), scale4[i], _sb, c4[i], ro4[i]);
        }
    }
}
