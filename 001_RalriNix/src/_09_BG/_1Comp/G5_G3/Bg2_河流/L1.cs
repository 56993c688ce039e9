/*
 * Keeps five animated sprites that fall straight down at random speeds and scales, all in one
 * column left of Res.WMin. The constructor builds the sprites and randomizes each one at once.
 * Each Draw then moves every sprite by its speed times Cfg.ItvPlus before drawing it. A sprite
 * that passes hMax gets a new speed and scale and restarts at hMin.
 */
using ContentSys;
using AldeRen;
using RalriNix._043_FA._1_Inv;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg2_河流
{
    public class L1
    {
        const int count = 5;
        const float scaleMin = 1.82f, scaleMax = 2.48f, spdMin = 20, spdMax = 70;

        FA1 faTemp;
        List<FA1> fas;
        Vector2[] poss;
        List<float> ySpds;
        List<float> scales;
        PicM_PicsFrms type1;
        public float hMin, hMax;
        float x, y, xAmend = 100;

        Color c = new Color(40, 40, 40, 40);
        public L1()
        {
            L1_Sub1();
            // The bounds lie half of _10H * Res.H beyond the top and bottom of the screen, so
            // sprites enter and leave out of view. For example, 200 and ScrH 1080 give hMin -100
            // and hMax 1180.
            hMin = 0 - Game1.Ctt.c河流L1.Pic._10H * Res.H / 2;
            hMax = Res.ScrH + Game1.Ctt.c河流L1.Pic._10H * Res.H / 2;
        }
        private void L1_Sub1()
        {
            fas = new List<FA1>();
            poss = new Vector2[count];
            ySpds = new List<float>();
            scales = new List<float>();
            type1 = Game1.Ctt.c河流光点1.Pic;
            for (int i = 0; i < count; i++)
            {
                faTemp = new FA1(Game1.Ctt.c河流L1.Pic._01Texture, Game1.Ctt.c河流L1.Pic._05Itv, Game1.Ctt.c河流L1.Pic._06FrmCount, Game1.Ctt.c河流L1.Pic._07X, Game1.Ctt.c河流L1.Pic._08Y, Game1.Ctt.c河流L1.Pic._09W, Game1.Ctt.c河流L1.Pic._10H);
                fas.Add(faTemp);
                ySpds.Add(0);
                scales.Add(0);
            }

            for (int i = 0; i < fas.Count; i++)
                InitSub_6_1(i, spdMin, spdMax, scaleMin, scaleMax);
        }

        public void Init()
        {

        }
        /// <summary>
        /// Also used for recycling. Here x does not depend on i, so every sprite shares the same
        /// column, and only Y, speed and scale vary.
        /// </summary>
        public void InitSub_6_1(int i, float _spdMin, float _spdMax, float _scaleMin, float _scaleMax)
        {
            ySpds[i] = RanHlp.Flt(_spdMin, _spdMax);
            scales[i] = RanHlp.Flt(_scaleMin, _scaleMax);

            x = Res.WMin + 0 - xAmend * Res.W;
            y = RanHlp.Flt(0, Res.ScrH);
            poss[i] = new Vector2(x, y);
        }



        public void Draw(SpriteBatch _sb)
        {
            for (int i = 0; i < fas.Count; i++)
                Draw_Sub(i, _sb);
        }
        private void Draw_Sub(int i, SpriteBatch _sb)
        {
            // The sprite moves before the bounds check, so a recycled sprite is drawn at hMin in
            // the same call.
            poss[i].Y += ySpds[i] * Cfg.ItvPlus;
            if (poss[i].Y > hMax)
            {
                InitSub_6_1(i, spdMin, spdMax, scaleMin, scaleMax);
                poss[i].Y = hMin;
            }
            // Frame rectangle, origin and base scale come from type1. The base scale is multiplied
            // by the sprite's own random scale, for example 1.82 to 2.48 times type1._04Scale.
            fas[i].Draw(_sb, poss[i], type1._02Rec, (int)type1._03Center.X, (int)type1._03Center.Y, 1, type1._04Scale * scales[i], type1._03Center, EBrkType.s1, 1, false, c);
        }
    }
}
