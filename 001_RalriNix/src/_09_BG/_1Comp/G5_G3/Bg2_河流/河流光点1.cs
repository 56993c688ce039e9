/*
 * Scatters 29 fixed animated light points, each appearing after its own random delay and then
 * drawn every frame. The constructor does all the setup: colour channels from RanHlp.Int(140,
 * 160), a random position, a sprite built from the 河流光点1 picture, and a delay limit between 0 and
 * 1.3. Init leaves these unchanged. Draw adds MovTimeHlp.TElps to each hidden point's timer until
 * it passes its limit. From then on the point is drawn at its fixed position in its own colour.
 */
using ContentSys;
using AldeRen;
using RalriNix._043_FA._1_Inv;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg2_河流
{
    public class 河流光点1
    {
        PicM_PicsFrms type1;
        FA1 faTemp;

        const int count = 29, cMin = 140, cMax = 160;
        Vector2[] listPos;
        List<FA1> listFA;
        List<float> listTime;
        List<bool> listIsDraw;
        List<float> listTimeLmt;
        List<Color> listColor;
        float xAmend = 100;
        public 河流光点1()
        {
            type1 = Game1.Ctt.c河流光点1.Pic;

            listColor = new List<Color>();
            for (int i = 0; i < count; i++)
            {
                // All four channels, alpha included, are drawn separately, so each point gets a
                // slightly different tint and opacity.
                listColor.Add(new Color(RanHlp.Int(cMin, cMax), RanHlp.Int(cMin, cMax), RanHlp.Int(cMin, cMax), RanHlp.Int(cMin, cMax)));
            }


            listPos = new Vector2[count];
            listFA = new List<FA1>();
            listTime = new List<float>();
            listTimeLmt = new List<float>();
            listIsDraw = new List<bool>();
            for (int i = 0; i < count; i++)
            {
                listIsDraw.Add(false);
                listTime.Add(0);
                InitPos(i);

                faTemp = new FA1(Game1.Ctt.c河流光点1.Pic._01Texture, Game1.Ctt.c河流光点1.Pic._05Itv, Game1.Ctt.c河流光点1.Pic._06FrmCount, Game1.Ctt.c河流光点1.Pic._07X, Game1.Ctt.c河流光点1.Pic._08Y, Game1.Ctt.c河流光点1.Pic._09W, Game1.Ctt.c河流光点1.Pic._10H);
                listFA.Add(faTemp);

                listTimeLmt.Add(RanHlp.Flt(0f, 1.3f));
            }
        }
        public void Init()
        {

        }
        private void InitPos(int i)
        {
            // X spans from xAmend * Res.W left of Res.WMin to Res.WMax. Y spans the full screen
            // height.
            listPos[i].X = RanHlp.Flt(Res.WMin - xAmend * Res.W, Res.WMax);
            listPos[i].Y = RanHlp.Flt(0, Res.ScrH);
        }

        public void Draw(SpriteBatch _sb)
        {
            for (int i = 0; i < count; i++)
            {
                // A shown point never hides again, so its timer stops growing. For example, with a
                // limit of 0.5 and TElps 0.2 per call, the point shows on the third call, when 0.6
                // > 0.5.
                if (!listIsDraw[i])
                {
                    listTime[i] += MovTimeHlp.TElps;
                    if (listTime[i] > listTimeLmt[i])
                        listIsDraw[i] = true;
                }

                // This is checked after the timer update, so a point is drawn in the same call its
                // delay runs out.
                if(listIsDraw[i])
                    Draw_Sub(i, listPos[i], _sb);
            }
        }
        private void Draw_Sub(int i, Vector2 _pos, SpriteBatch _sb)
        {
            listFA[i].Draw(_sb, _pos, type1._02Rec, (int)type1._03Center.X, (int)type1._03Center.Y, 1, type1._04Scale, type1._03Center, EBrkType.s1, 1, false, listColor[i]);
        }
    }
}
