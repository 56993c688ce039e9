/*
 * Scatters 29 animated light points at random fixed positions. Each point appears after its own
 * random delay and then stays visible. The constructor picks each point's colour, position,
 * animation and delay limit. Each Draw adds MovTimeHlp.TElps to the timers of points still hidden
 * and draws every point whose delay has passed.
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
    /// <summary>
    /// 河流光点
    /// </summary>
    public class 河流光点1
    {
        const int count = 29;

        /// <summary>
        /// Every channel, alpha included, comes from RanHlp.Int(cMin, cMax), giving near-grey,
        /// partly translucent tints.
        /// </summary>
        const int cMin = 140;
        const int cMax = 160;

        PicM_PicsFrms type1;
        FA1 faTemp;
        Vector2[] listPos;
        List<FA1> listFA;
        List<float> listTime;
        List<bool> listIsDraw;
        List<float> listTimeLmt;

        List<Color> listColor;

        public 河流光点1()
        {
            type1 = Ctt.c河流光点1.Pic;

            this.listColor = new List<Color>();
            for (int i = 0; i < count; i++)
            {
                listColor.Add(new Color( RanHlp.Int(cMin,cMax),  RanHlp.Int(cMin,cMax),  RanHlp.Int(cMin,cMax),  RanHlp.Int(cMin,cMax)));
            }


            listPos = new Vector2[count];
            listFA = new List<FA1>();
            listTime = new List<float>();
            listTimeLmt = new List<float>();
            listIsDraw = new List<bool>();

            for (int i = 0; i < count; i++)
            {
                this.listIsDraw.Add(false);
                this.listTime.Add(0);

                InitPos(i);

                faTemp = new FA1(Ctt.c河流光点1.Pic._01Texture,
                    Ctt.c河流光点1.Pic._05Itv, Ctt.c河流光点1.Pic._06FrmCount,
                    Ctt.c河流光点1.Pic._07X, Ctt.c河流光点1.Pic._08Y,
                    Ctt.c河流光点1.Pic._09W, Ctt.c河流光点1.Pic._10H);
                listFA.Add(faTemp);
                // Delay before the point first shows, from 0 to 1.3 in the units of
                // MovTimeHlp.TElps.
                listTimeLmt.Add(RanHlp.Flt(0.0f, 1.3f));
            }
        }

        /// <summary>
        /// Empty; all random state is set in the constructor.
        /// </summary>
        public void Init()
        {

        }
        /// <summary>
        /// X spans Res.WMin to Res.WMax and is not multiplied by Res.W, while Y spans 0 to ScrH.
        /// </summary>
        private void InitPos(int i)
        {
            this.listPos[i].X = RanHlp.Flt(Res.WMin, Res.WMax);
            this.listPos[i].Y = RanHlp.Flt(0, Res.ScrH);
        }

        public void Draw(SpriteBatch _sb)
        {
            for (int i = 0; i < count; i++)
            {
                // A shown point's timer stops, and no method in this class sets listIsDraw back to
                // false, so the point stays visible.
                if (!listIsDraw[i])
                {
                    this.listTime[i] += MovTimeHlp.TElps;

                    // For example, a limit of 0.5 with TElps 0.2 per frame is crossed on the third
                    // frame (0.6), and that same frame draws the point.
                    if (listTime[i] > listTimeLmt[i])
                        listIsDraw[i] = true;
                }

                if (listIsDraw[i])
                    Draw_Sub(i, listPos[i], _sb);
            }
        }
        private void Draw_Sub(int i, Vector2 _pos, SpriteBatch _sb)
        {
            // The position, source rectangle, origin and scale stay fixed; only the animation
            // frame and the per-point colour differ between points.
            listFA[i].Draw(_sb, _pos, type1._02Rec,
                   (int)type1._03Center.X, (int)type1._03Center.Y,
                   1, type1._04Scale, type1._03Center, EBrkType.s1,
                   1, false, listColor[i]);
        }
    }
}
