/*
 * Runs the fish cycle with this type's picture, a path heading right and up, and a shadow below
 * and to the right. Per-fish state lives in parallel lists built by Init, which the constructor
 * calls. Draw walks every index each frame, so those lists must all hold count entries.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._043_FA._1_Inv;
using AldeRen;
namespace RalriNix._09_BG._1Comp.G3.Bg2_河流.鱼
{
    public class 鱼4 : 鱼Base
    {
        public 鱼4()
        {
            type1 = Game1.Ctt.c鱼4.Pic;
            type1._04Scale = Cfg.PTxtAdj;

            // The shadow sits 20 right and 20 down from the fish, scaled by Res.V2.
            pAdj = new Vector2(20f, 20f) * Res.V2;

            Init();
        }

        public void Init()
        {
            listPos = new Vector2[count];
            listPtp = new Ptp.PtpOneTime[count];
            listFA = new List<RalriNix._043_FA._1_Inv.FA1>();
            listTime = new List<float>();
            listTimeLmt = new List<float>();
            listIsDraw = new List<bool>();
            for (int i = 0; i < count; i++)
            {
                listIsDraw.Add(false);
                listTime.Add(0f);

                InitPos(i);

                Vector2 pBg = ranPosBg();
                Vector2 pEd = ranPosEd(pBg);

                listPtp[i] = new Ptp.PtpOneTime(pBg, pEd);
                //===============|
                faTemp = new RalriNix._043_FA._1_Inv.FA1(Game1.Ctt.c鱼4.Pic._01Texture
                     , Game1.Ctt.c鱼4.Pic._05Itv, Game1.Ctt.c鱼4.Pic._06FrmCount
                     , Game1.Ctt.c鱼4.Pic._07X, Game1.Ctt.c鱼4.Pic._08Y, Game1.Ctt.c鱼4.Pic._09W, Game1.Ctt.c鱼4.Pic._10H);
                listFA.Add(faTemp);
                // The start delay is random from 0 to 1.3, in the same units that Draw sums.
                listTimeLmt.Add(RanHlp.Flt(0f, 1.3f));
            }
        }
        Vector2 ranPosBg()
        {
            // Start X is random across WMin to WMax and then pushed right by 100 * Res.W, so a
            // fish may start past WMax.
            return new Vector2(RanHlp.Flt(Res.WMin, Res.WMax) + 100f * Res.W, RanHlp.Flt(0, Res.ScrH));
        }
        Vector2 ranPosEd(Vector2 _p)
        {
            // At unit scale the path ends 2 right and 2.2 up from its start.
            return _p + new Vector2(2f, -2.2f) * Res.V2;
        }
        void InitPos(int i)
        {
            listPos[i].X = RanHlp.Flt(Res.WMin, Res.WMax);
            listPos[i].Y = RanHlp.Flt(0, Res.ScrH);
        }
        public void Draw(SpriteBatch _sb)
        {
            for (int i = 0; i < count; i++)
            {
                if (!listIsDraw[i])
                {
                    // Time grows by Cfg.ItvPlus / Res.W each frame, so a larger Res.W delays the
                    // fish's appearance.
                    listTime[i] += Cfg.ItvPlus / Res.W;
                    if (listTime[i] > listTimeLmt[i])
                        listIsDraw[i] = true;
                }
                if (listIsDraw[i])
                {
                    // The path is updated before drawing, so the fish and its shadow both use this
                    // frame's RealPos.
                    listPtp[i].Update_always(Spd.E0045 * RanHlp.V2(0.8f, 1.2f), Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
                    Draw_Sub1(i, listPtp[i].RealPos, _sb);

                    Draw_Sub2(listPtp[i].RealPos, _sb);

                    // A finished path is replaced with a new random one at once.
                    if (listPtp[i].IsOver)
                    {
                        Vector2 pBg = ranPosBg();
                        Vector2 pEd = ranPosEd(pBg);
                        listPtp[i] = new Ptp.PtpOneTime(pBg, pEd);
                    }
                }
            }
        }
        void Draw_Sub1(int i, Vector2 _pos, SpriteBatch _sb)
        {
            listFA[i].Draw(_sb, _pos, type1._02Rec, (int)type1._03Center.X, (int)type1._03Center.Y, 1f
                , type1._04Scale * Res.W, type1._03Center, AldeRen.EBrkType.s1, 1, false, listColor[i]);
        }
        void Draw_Sub2(Vector2 _p, SpriteBatch _sb)
        {
            Game1.Ctt.c.DrawDarkPtc(_sb, (_p + pAdj), 1f, pColor);
        }
    }
}
