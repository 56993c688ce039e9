/*
 * Animates count swimming fish of the first picture kind, each drawn as a frame animation with a
 * dark shadow. Each fish waits a random delay, then follows a PtpOneTime path from a random start
 * to a nearby end point, and when the path reports IsOver a new one is built from a fresh start.
 * The constructor sets the picture, its scale and the shadow offset before calling Init, which
 * recreates all per-fish state.
 */
using RalriNix._00_Hlp;
using RalriNix._043_FA._1_Inv;
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg2_河流.鱼
{
    #region 鱼1
    public class 鱼1 : 鱼Base
    {
        public 鱼1()
        {
            type1 = Game1.Ctt.c鱼1.Pic;

            type1._04Scale = Cfg.PTxtAdj;
            // Shadow offset from the fish position, scaled by Res.V2; each fish kind uses its own
            // value.
            pPosAdj        = (new Vector2(-6, -12) * Res.V2);
            // listColor is already filled here, because the 鱼Base constructor runs before this
            // body.
            Init();
        }

        public void Init()
        {
            // Sized 2 to match count; calling Init again replaces every list, restarting all
            // delays and paths.
            listPos    = new Vector2[2];
            listPtp    = new AldeRen.Ptp.PtpOneTime[2];
            listFA     = new List<FA1>();
            listTime   = new List<float>();
            listTimeLmt = new List<float>();
            listIsDraw = new List<bool>();

            for (int i = 0; i < count; ++i)
            {
                listIsDraw.Add(false);
                listTime.Add(0);

                InitPos(i);

                Vector2 p1 = ranPosBg();
                Vector2 p2 = ranPosEd(p1);
                listPtp[i] = new Ptp.PtpOneTime(p1, p2);

                #region 图片的
                faTemp = new FA1(Game1.Ctt.c鱼1.Pic._01Texture,
                    Game1.Ctt.c鱼1.Pic._05Itv,
                    Game1.Ctt.c鱼1.Pic._06FrmCount,
                    Game1.Ctt.c鱼1.Pic._07X,
                    Game1.Ctt.c鱼1.Pic._08Y,
                    Game1.Ctt.c鱼1.Pic._09W,
                    Game1.Ctt.c鱼1.Pic._10H);
                listFA.Add(faTemp);
                #endregion

                // Start delay between 0 and 1.3, checked against listTime in Draw, so the fish
                // appear at staggered moments.
                listTimeLmt.Add(RanHlp.Flt(0, 1.3f));
            }
        }

        private Vector2 ranPosBg()
        {
            return new Vector2(
                RanHlp.Flt(Res.WMin, Res.WMax) + xAmend * Res.W,
                RanHlp.Flt(0, Res.ScrH));
        }

        /// <summary>
        /// End point is the start plus (-2, -0.5) scaled by Res.V2; with Res.V2 of (1, 1), a start
        /// at (400, 300) gives (398, 299.5).
        /// </summary>
        private Vector2 ranPosEd(Vector2 _p)
        {
            return _p + new Vector2(-2, -0.5f) * Res.V2;
        }

        private void InitPos(int i)
        {
            listPos[i].X = RanHlp.Flt(Res.WMin, Res.WMax);
            listPos[i].Y = RanHlp.Flt(0, Res.ScrH);
        }

        public void Draw(SpriteBatch _sb)
        {
            for (int i = 0; i < count; ++i)
            {
                #region 每个阶段
                if (!listIsDraw[i])
                {
                    // 检验时间的
                    listTime[i] += Cfg.ItvPlus / Res.W;
                    if (listTime[i] > listTimeLmt[i]) listIsDraw[i] = true;
                }

                if (listIsDraw[i])
                {
                    // The speed factor is redrawn from 0.8 to 1.2 every frame, so the pace
                    // jitters; the bomb state and type are passed to the path update unchanged.
                    listPtp[i].Update_always(Spd.E0045 * RanHlp.V2(0.8f, 1.2f), Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
                    Draw_Sub1(i, listPtp[i].RealPos, _sb);
                    Draw_Sub2(listPtp[i].RealPos, _sb);

                    // The finished path is replaced only after this frame has drawn its last
                    // position, so the fish is never skipped for a frame.
                    if (listPtp[i].IsOver)
                    {
                        Vector2 p1 = ranPosBg();
                        Vector2 p2 = ranPosEd(p1);
                        listPtp[i] = new Ptp.PtpOneTime(p1, p2);
                    }
                }
                #endregion
            }
        }

        #region Draw_Sub1：绘制鱼
        private void Draw_Sub1(int i, Vector2 _pos, SpriteBatch _sb)
        {
            listFA[i].Draw(_sb,
                _pos,
                type1._02Rec, (int)type1._03Center.X, (int)type1._03Center.Y, 1, type1._04Scale, type1._03Center, AldeRen.EBrkType.s1,
                1,
                false, listColor[i]
                );
        }
        #endregion

        #region Draw_Sub2：暗影
        private void Draw_Sub2(Vector2 _p, SpriteBatch _sb)
        {
            Game1.Ctt.c.DrawDarkPtc(_sb, _p + pPosAdj, 1f, pColor);
        }
        #endregion
    }
    #endregion
}
