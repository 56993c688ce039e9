/*
 * Keeps fourteen animated sprites that drift down the screen at random speeds and scales, all at
 * one fixed X. The constructor only builds the animations; Init gives each sprite a random speed,
 * scale and Y. Each Draw moves every sprite by its speed times Cfg.ItvPlus. A sprite that passes
 * hMax is rerolled and moved back to hMin. The lists and the poss array share the index i.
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
    public class L2
    {
        /// <summary>
        /// Sizes poss and the lists filled in L1_Sub1.
        /// </summary>
        const int count = 14;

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


        public L2()
        {
            L1_Sub1();

            // Limits lie half of _10H times Res.H beyond each edge; for example, _10H 80 and Res.H
            // 1 give hMin -40 and hMax ScrH + 40.
            hMin = 0 - Ctt.c河流L2.Pic._10H * Res.H / 2;
            hMax = Res.ScrH + Ctt.c河流L2.Pic._10H * Res.H / 2;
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
                faTemp = new FA1(Ctt.c河流L2.Pic._01Texture,
                    Ctt.c河流L2.Pic._05Itv, Ctt.c河流L2.Pic._06FrmCount,
                    Ctt.c河流L2.Pic._07X, Ctt.c河流L2.Pic._08Y,
                    Ctt.c河流L2.Pic._09W, Ctt.c河流L2.Pic._10H);

                fas.Add(faTemp);
                // Until Init runs, every speed and scale stays 0 and every position is the origin,
                // so Draw would leave the sprites still and at zero scale.
                ySpds.Add(0);
                scales.Add(0);
            }
        }

        /// <summary>
        /// Must run before the first Draw to give the sprites motion and size; calling it again
        /// rerolls all fourteen.
        /// </summary>
        public void Init()
        {
            for (int i = 0; i < fas.Count; i++)
                this.InitSub_6_1(i, spdMin, spdMax, scaleMin, scaleMax);
        }
        /// <summary>
        /// Picks a speed and a scale factor inside the given ranges, fixes X at Res.WMin times
        /// Res.W and picks Y from 0 to ScrH. x and y are scratch fields.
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
            // The step per frame is speed times Cfg.ItvPlus; for example, 20 times 0.5 gives 10
            // pixels.
            poss[i].Y += ySpds[i] * Cfg.ItvPlus;

            if (poss[i].Y > hMax)
            {
                this.InitSub_6_1(i, spdMin, spdMax, scaleMin, scaleMax);
                // Set after the reroll so the sprite re-enters above the top instead of at the
                // random Y.
                poss[i].Y = hMin;
            }

            // Scale is type1's base scale times this sprite's factor, drawn in colour c.
            fas[i].Draw(_sb, poss[i], type1._02Rec,
                   (int)type1._03Center.X, (int)type1._03Center.Y,
                   1, type1._04Scale * scales[i],
                   type1._03Center, EBrkType.s1, 1, false, c);
        }
    }
}
