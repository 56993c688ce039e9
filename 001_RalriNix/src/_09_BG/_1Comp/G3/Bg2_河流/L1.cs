/*
 * Keeps five animated sprites that drift down the screen at random speeds and scales, all at one
 * fixed X. The constructor builds the animations and gives each sprite a random start. Each Draw
 * moves every sprite by its speed times Cfg.ItvPlus. Once a sprite passes hMax it is rerolled and
 * moved back to hMin. The lists fas, ySpds, scales and the poss array are read by the same index i
 * and must stay the same length.
 */
using RalriNix._043_FA._1_Inv;
using ContentSys;
using static RalriNix.Game1;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace RalriNix._09_BG._1Comp.G3.Bg2_河流
{
    public class L1
    {
        /// <summary>
        /// Sizes poss and the three lists filled in L1_Sub1.
        /// </summary>
        const int count = 5;

        FA1 faTemp;
        List<FA1> fas;
        Vector2[] poss;//直接显示，只管Y
        List<float> ySpds;
        List<float> scales;
        float scaleMin = 1.82f;
        float scaleMax = 2.48f;

        float spdMin = 20;
        float spdMax = 70;

        PicM_PicsFrms type1;

        Color c = new Color(40, 40, 40, 40);

        public float hMin;
        public float hMax;

        float x;
        float y;


        public L1()
        {
            L1_Sub1();

            // The limits sit half of _10H times Res.H beyond the top and bottom edges; for
            // example, _10H 100 and Res.H 1 give hMin -50 and hMax ScrH + 50.
            hMin = 0 - Ctt.c河流L1.Pic._10H * Res.H / 2;
            hMax = Res.ScrH + Ctt.c河流L1.Pic._10H * Res.H / 2;
        }

        void L1_Sub1()
        {
            fas = new List<FA1>();
            poss = new Vector2[count];
            ySpds = new List<float>();
            scales = new List<float>();
            type1 = Ctt.c河流光点1.Pic;

            for (int i = 0; i < count; i++)
            {
                faTemp = new FA1(Ctt.c河流L1.Pic._01Texture,
                    Ctt.c河流L1.Pic._05Itv, Ctt.c河流L1.Pic._06FrmCount,
                    Ctt.c河流L1.Pic._07X, Ctt.c河流L1.Pic._08Y,
                    Ctt.c河流L1.Pic._09W, Ctt.c河流L1.Pic._10H);

                fas.Add(faTemp);
                // Placeholders so InitSub_6_1 can assign by index; the loop below overwrites them.
                ySpds.Add(0);
                scales.Add(0);
            }

            for (int i = 0; i < fas.Count; i++)
                this.InitSub_6_1(i, spdMin, spdMax, scaleMin, scaleMax);
        }

        /// <summary>
        /// Empty; the random start is already set in the constructor through L1_Sub1.
        /// </summary>
        public void Init()
        {

        }
        /// <summary>
        /// Rerolls sprite i: a speed from _spdMin to _spdMax, a scale factor from _scaleMin to
        /// _scaleMax, X at Res.WMin times Res.W and Y anywhere from 0 to ScrH. The fields x and y
        /// are only scratch values.
        /// </summary>
        public void InitSub_6_1(int i, float _spdMin, float _spdMax, float _scaleMin, float _scaleMax)
        {
            ySpds[i] = RanHlp.Flt(_spdMin, _spdMax);
            scales[i] = RanHlp.Flt(_scaleMin, _scaleMax);

            x = Res.WMin * Res.W;
            y = RanHlp.Flt(0, Res.ScrH);
            poss[i] = new Vector2(x, y);
        }

        public void Draw(SpriteBatch _sb)
        {
            for (int i = 0; i < fas.Count; i++)
                this.Draw_Sub(i, _sb);
        }

        void Draw_Sub(int i, SpriteBatch _sb)
        {
            // For example, speed 50 with ItvPlus 0.016 moves the sprite 0.8 pixels this frame.
            poss[i].Y += ySpds[i] * Cfg.ItvPlus;

            if (poss[i].Y > hMax)
            {
                this.InitSub_6_1(i, spdMin, spdMax, scaleMin, scaleMax);
                // The reroll gives a random Y, so hMin is assigned afterwards to restart the
                // sprite above the top edge.
                poss[i].Y = hMin;
            }

            // Drawn scale is the type1 base scale times the sprite's own factor, tinted with the
            // dim translucent colour c.
            fas[i].Draw(_sb, poss[i], type1._02Rec,
                   (int)type1._03Center.X, (int)type1._03Center.Y,
                   1, type1._04Scale * scales[i],
                   type1._03Center, EBrkType.s1, 1, false, c);
        }
    }
}
