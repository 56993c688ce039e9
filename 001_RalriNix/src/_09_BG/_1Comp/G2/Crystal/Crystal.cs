/*
 * Draws fa引导水晶外围 and fa引导水晶 along fixed paths, then draws two particle effects on an additive
 * batch at the outer sprite's position. It also holds three particle classes that place dark
 * particles around a center point. Crystal creates its sprites in the constructor but its paths
 * and particles only in Init, so Init must run before Draw. Each particle class marks Poss with a
 * (9999, 9999) sentinel in Init and fills real positions on its first Draw. After that,
 * Crystal_Ptc1 refreshes the positions on a timer, Crystal_Ptc2 spreads them out from the center
 * and resets on a timer, and Crystal_Ptc3_Zbak turns them at a fixed radius.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


using RalriNix._09_BG._1Comp.G2;
using RalriNix._09_BG._1Comp.G2.Crystal.Path;

using FA_ = RalriNix._043_FA._1;

namespace RalriNix
{
    namespace _09_BG._1Comp.G2.Crystal
    {
        public class Crystal
        {
            private const float scalePrm = 0.8f;

            // 引导水晶

            private FA_.FA1C fa引导水晶;
            private Vector2 pos_引导水晶;
            private const float scale_引导水晶 = 0.8f;
            public Path.Path path_引导水晶;
            private Vector2 posAmend_引导水晶;

            //  地球

            private FA_.FA1C fa地球;
            private Vector2 pos_地球;
            private const float scale_地球 = 0.8f;
            private Path.Path path_地球;
            private Vector2 posAmend_地球;

            /// <summary>
            /// 引导水晶外围
            /// </summary>
            private FA_.FA1C fa引导水晶外围;
            private Vector2 pos_引导水晶外围;
            private const float scale_引导水晶外围 = 0.8f;
            private Path.Path path_引导水晶外围;
            private Vector2 posAmend_引导水晶外围;

            private static Color c引导水晶 = new Color(100, 100, 100, 255);
            private static Color c地球 = new Color(100, 10, 10, 10);
            private static Color c引导水晶外围 = new Color(100, 100, 100, 255);

            private Vector2 v2Base = Vector2.Zero;

            private Crystal_Ptc_Round ptc圆 = new Crystal_Ptc_Round();
            private Crystal_Ptc_Center ptc中心 = new Crystal_Ptc_Center();

            public Crystal()
            {
                this.fa引导水晶 = new FA_.FA1C(AldeRen.Hp._999999, Game1.Ctt.c引导水晶.Pic);
                pos_引导水晶 = new Vector2(8 * AldeRen.Res.W, -11 * AldeRen.Res.H);
                // These offsets, (8, -11) and (13, -15) scaled by Res.V2, are handed to each Path
                // in Init.
                posAmend_引导水晶 = (new Vector2(8, -11)) * AldeRen.Res.V2;

                fa地球 = new FA_.FA1C(AldeRen.Hp._999999, Game1.Ctt.c水晶地球.Pic);
                pos_地球 = new Vector2(13 * AldeRen.Res.W, -15 * AldeRen.Res.H);
                posAmend_地球 = (new Vector2(13, -15)) * AldeRen.Res.V2;

                fa引导水晶外围 = new FA_.FA1C(AldeRen.Hp._999999, Game1.Ctt.c引导水晶外围.Pic);
                pos_引导水晶外围 = new Vector2();
                posAmend_引导水晶外围 = new Vector2();
            }
            /// <summary>
            /// Replaces all three paths with new objects on every call and re-runs both particle
            /// Inits. v2Base is set to the screen center.
            /// </summary>
            public void Init()
            {
                this.ptc圆.Init();
                this.ptc中心.Init();

                v2Base = AldeRen.Res.ScrCenter;

                // All three paths share the speed and the zero overDelay; only the sprite and the
                // offset differ.
                path_引导水晶 = new Path.Path(fa引导水晶, AldeRen.Spd.E0200, 0, posAmend_引导水晶);
                path_地球 = new Path.Path(fa地球, AldeRen.Spd.E0200, 0, posAmend_地球);
                path_引导水晶外围 = new Path.Path(fa引导水晶外围, AldeRen.Spd.E0200, 0, posAmend_引导水晶外围);
            }
            /// <summary>
            /// The outer sprite is updated and drawn before fa引导水晶 in the same batch. Both particle
            /// effects then draw on the additive batch at the outer path's RealPos plus
            /// posAmend_地球, so they follow that sprite as it moves.
            /// </summary>
            public void Draw(SpriteBatch _sbNM, SpriteBatch _sbAdtv)
            {
                // Both Cfg status flags are false while these sprites are handled. On exit they
                // are set to true, whatever they held before the call.
                Cfg.IsStatus_BraverBltTakeEffect = false;
                Cfg.IsStatus_BraverCollEny = false;

                // 引导水晶外围
                path_引导水晶外围.Update();
                path_引导水晶外围.Draw_HPCheck(_sbNM, AldeRen.EBrkType.b1);

                // 引导水晶
                path_引导水晶.Update();
                path_引导水晶.Draw_HPCheck(_sbNM, AldeRen.EBrkType.b2);

                ptc圆.Draw(_sbAdtv, path_引导水晶外围.RealPos + posAmend_地球);
                ptc中心.Draw(_sbAdtv, path_引导水晶外围.RealPos + posAmend_地球);

                Cfg.IsStatus_BraverBltTakeEffect = true;
                Cfg.IsStatus_BraverCollEny = true;
            }
        }
        /// <summary>
        /// 中心 圆 大
        /// </summary>
        public class Crystal_Ptc1
        {
            /// <summary>
            /// There is one particle per entry of Cir.c3600.cir, so that table must hold at least
            /// Count points.
            /// </summary>
            public const int Count = 3600;
            private const float RPrm = 110;
            private float[] Scales = new float[Count];
            private float[] SpdPrms = new float[Count];
            private Vector2[] Poss = new Vector2[Count];
            private AldeRen.OTT ott_1 = new AldeRen.OTT(1);

            public Crystal_Ptc1() { }
            /// <summary>
            /// Must run before the first Draw. It writes the sentinel that makes Draw place the
            /// ring around the first center it receives.
            /// </summary>
            public void Init()
            {
                ott_1.Init();

                for (int i = 0; i < Count; i++)
                {
                    Poss[i] = new Vector2(9999, 9999);
                    Scales[i] = AldeRen.RanHlp.Flt(.1f, .2f);
                    SpdPrms[i] = AldeRen.RanHlp.Flt(.7f, 1f);
                }
            }
            /// <summary>
            /// Only Poss[0] is checked for the sentinel. Positions are recomputed on that first
            /// call and again only when ott_1 reports its interval passed; between those ticks the
            /// ring stays put even if _pos moves. Vector2 products are per component: with Res.V2 =
            /// (2, 1) the offset is cir[i] times (220, 110).
            /// </summary>
            public void Draw(Vector2 _pos, GameTime _t)
            {
                if (Poss[0].X == 9999 && Poss[0].Y == 9999)
                {
                    for (int i = 0; i < Count; i++)
                    {
                        Poss[i] = _pos + AldeRen.Cir.c3600.cir[i] * RPrm * AldeRen.Res.V2;
                    }
                }

                if (ott_1.Update(Cfg.ItvPlus))
                {
                    ott_1.Init();
                    for (int i = 0; i < Count; i++)
                    {
                        Poss[i] = _pos + AldeRen.Cir.c3600.cir[i] * RPrm * AldeRen.Res.V2;
                    }
                }

                for (int i = 0; i < Count; i++)
                    Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, Poss[i], Scales[i]);
            }
        }
        /// <summary>
        /// 中心 圆 小
        /// </summary>
        public class Crystal_Ptc2
        {
            /// <summary>
            /// Each particle keeps an angle index in Poss_cir that starts at its own degree, a
            /// growing spread yPrm and a shrinking scale.
            /// </summary>
            public const int Count = 360;
            private float[] Poss_cir = new float[Count];
            private float[] Poss_cir_RanSpdPrm = new float[Count];
            private const float RPrm = 110;
            private float[] Scales = new float[Count];
            private float[] Scales_DecPrm = new float[Count];
            private Vector2[] Poss = new Vector2[Count];
            private float[] SpdPrms = new float[Count];
            private float[] SpdPrmsX = new float[Count];
            private float[] SpdPrmsY = new float[Count];
            private Vector2[] yPrm = new Vector2[Count];
            private AldeRen.OTT ott_1 = new AldeRen.OTT(1.3f);

            public Crystal_Ptc2()
            {
                for (int i = 0; i < Count; i++)
                {
                    Poss_cir[i] = i;
                    Poss_cir_RanSpdPrm[i] = AldeRen.RanHlp.Flt(.8f, 1.2f);

                    Scales[i] = AldeRen.RanHlp.Flt(.4f, .8f);
                    Scales_DecPrm[i] = AldeRen.RanHlp.Flt(.5f, 1f);

                    SpdPrms[i] = AldeRen.RanHlp.Flt(.8f, 1.2f);
                    SpdPrmsX[i] = AldeRen.RanHlp.Flt(.8f, 1.2f);
                    SpdPrmsY[i] = AldeRen.RanHlp.Flt(.8f, 1.2f);
                }
            }
            public void Init()
            {
                ott_1.Init();
                for (int i = 0; i < Count; i++)
                {
                    Poss[i] = new Vector2(9999, 9999);
                    yPrm[i] = new Vector2(0, 0);
                }
            }
            public void Draw(Vector2 _pos, GameTime _t)
            {
                for (int i = 0; i < Count; i++)
                {
                    // Angles wrap to 0 at 359. Convert.ToInt32 rounds, so the largest index is 359
                    // (358.9 becomes 359), which still fits the 360-entry table.
                    Poss_cir[i] += AldeRen.MovTimeHlp.TElps * SpdPrms[i];
                    if (Poss_cir[i] >= 359) Poss_cir[i] = 0;
                }

                if (Poss[0].X == 9999 && Poss[0].Y == 9999)
                    for (int i = 0; i < Count; i++)
                        Poss[i] = _pos + AldeRen.Cir.c0360.cir[i] * RPrm * AldeRen.Res.V2;

                // Each timer tick restarts the burst: scales are rerolled and yPrm returns to
                // zero, so the particles jump back onto _pos. Between ticks, yPrm grows by 2 ×
                // TElps × a 0.8 to 1.2 factor per axis. With factor 1, it reaches 1 after 0.5 time
                // units, which is the offset Crystal_Ptc1 uses, and keeps growing.
                if (ott_1.Update(Cfg.ItvPlus))
                {
                    ott_1.Init();
                    for (int i = 0; i < Count; i++)
                    {
                        Scales[i] = AldeRen.RanHlp.Flt(.4f, .8f);
                        yPrm[i].X = 0f;
                        yPrm[i].Y = 0f;
                    }
                }
                else
                {
                    for (int i = 0; i < Count; i++)
                    {
                        yPrm[i].Y += AldeRen.MovTimeHlp.TElps * 2 * SpdPrmsX[i];
                        yPrm[i].X += AldeRen.MovTimeHlp.TElps * 2 * SpdPrmsY[i];
                        // yPrm scales the horizontal and vertical offsets separately. On the first
                        // frame this overwrites the sentinel placement unless the timer fired.
                        Poss[i] = _pos + AldeRen.Cir.c0360.cir[Convert.ToInt32(Poss_cir[i])] * RPrm * AldeRen.Res.V2 * yPrm[i];

                        // A particle starting at scale 0.8 with factor 1 reaches 0 after 0.8 time
                        // units and stays there until a tick rerolls it.
                        Scales[i] -= AldeRen.MovTimeHlp.TElps * Scales_DecPrm[i];
                        if (Scales[i] < 0) Scales[i] = 0;
                    }
                }

                for (int i = 0; i < Count; i++)
                    Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, Poss[i], Scales[i]);
            }
        }
        /// <summary>
        /// 马赛克旋转风
        ///   
        /// 只转不放
        ///   
        /// 取角度时，一定要用 Convert.ToInt32(角度);
        /// </summary>
        public class Crystal_Ptc3_Zbak
        {
            public const int Count = 360;

            private float[] Poss_cir = new float[Count];
            private float[] Poss_cir_RanSpdPrm = new float[Count];

            private const float RPrm = 110;

            private float[] Scales = new float[Count];

            private float[] SpdPrms = new float[Count];
            private Vector2[] Poss = new Vector2[Count];
            private AldeRen.OTT ott_1 = new AldeRen.OTT(1);

            public Crystal_Ptc3_Zbak()
            {
                for (int i = 0; i < Count; i++)
                {
                    Poss_cir[i] = i;
                    Poss_cir_RanSpdPrm[i] = AldeRen.RanHlp.Flt(2, 4);

                    Scales[i] = AldeRen.RanHlp.Flt(.3f, .8f);

                    SpdPrms[i] = AldeRen.RanHlp.Flt(30, 120f);
                }
            }
            public void Init()
            {
                ott_1.Init();

                for (int i = 0; i < Count; i++)
                    Poss[i] = new Vector2(9999, 9999);
            }
            /// <summary>
            /// The particles keep a radius of 110 scaled by Res.V2 and only turn. At 30 to 120
            /// index steps per time unit, one lap takes about 3 to 12 time units. Every call
            /// recomputes all positions from the current _pos, so unlike Crystal_Ptc1 the ring
            /// follows _pos each frame.
            /// </summary>
            public void Draw(Vector2 _pos, GameTime _t)
            {
                for (int i = 0; i < Count; i++)
                {
                    Poss_cir[i] += AldeRen.MovTimeHlp.TElps * SpdPrms[i];
                    if (Poss_cir[i] >= 359) Poss_cir[i] = 0;
                }

                if (Poss[0].X == 9999 && Poss[0].Y == 9999)
                    for (int i = 0; i < Count; i++)
                        Poss[i] = _pos + AldeRen.Cir.c0360.cir[i] * RPrm * AldeRen.Res.V2;

                for (int i = 0; i < Count; i++)
                    Poss[i] = _pos + AldeRen.Cir.c0360.cir[Convert.ToInt32(Poss_cir[i])] * RPrm * AldeRen.Res.V2;


                for (int i = 0; i < Count; i++)
                    Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, Poss[i], Scales[i]);
            }
        }
    }
}
