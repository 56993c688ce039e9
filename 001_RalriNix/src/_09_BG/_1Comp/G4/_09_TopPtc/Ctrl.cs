/*
 * Plays a short opening effect. A particle rises from the bottom of the screen, a trail of flash
 * particles is spawned at its position one slot at a time, and two tinted background panels sit
 * either side of the centre. Once the rising particle passes above the top edge, the trail and the
 * panels slide outward to the left and right. Draw advances every timer and stops for good once
 * about 1.8 units of scaled time pass; Init must be called to play it again.
 */
using RalriNix._00_Hlp.PicModel;
using RalriNix._043_FA.Ptc._7;
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G4._09_TopPtc
{
    public class Ctrl : BaseCtrl
    {
        private float fTime;
        private const float fTimeLmt = 1.8f;
        private bool isOver;
        public bool IsOver
        {
            get { return isOver; }
        }
        private PicM_OnePic t黑幕 { get { return Game1.Ctt.c.White; } }
        private PicM_OnePic t黑幕2 { get { return Game1.Ctt.c.Background1; } }

        private Vector2 scale黑幕1 = new Vector2(5f, 5f)* Res.V2;
        private Vector2 scale黑幕2 = new Vector2(1f, 1f)* Res.V2;
        private Vector2 p黑幕L;
        private Vector2 p黑幕R;
        /// <summary>
        /// The panels start 576 units either side of the screen centre, scaled by Res.V2, and Init
        /// copies these values back into the moving positions.
        /// </summary>
        private Vector2 p黑幕L_Static = Res.ScrCenter + new Vector2(-576f, 0f) * Res.V2;
        private Vector2 p黑幕R_Static = Res.ScrCenter + new Vector2(576f, 0f) * Res.V2;
        private Color c黑幕 = new Color(100, 100, 255, 200);

        private static Vector2[] listPtc_下到上 = new Vector2[] { new Vector2(Res.ScrCenter.X, 0f) + new Vector2(0f, Res.HMax) * Res.W };
        private PicM_MainMenu_Ptc3_2 ptc_DownToUp = new PicM_MainMenu_Ptc3_2(listPtc_下到上[0], 2f);
        private const int Ptc2Count = 400;
        private const float fTimePtc2Itv = 0.0015f;
        private const float fMax = 20f;
        private const float flashSpd = 0.6f;
        private FACtrl7_1[] ptcL = new FACtrl7_1[400];
        private Vector2[] ptcL_RanP = new Vector2[400];
        private FACtrl7_1[] ptcR = new FACtrl7_1[400];
        private Vector2[] ptcR_RanP = new Vector2[400];

        private float fTimePtc2 = 0f;
        private bool isBeginMov = false;
        private const float spdMovLR = 350f;
        public Ctrl(Game _g) : base(_g)
        {
            for (int c = 0; c < Ptc2Count; c++)
            {
                // Fills every offset slot once per instance, using RanHlp.V2(-20, fMax) scaled by
                // Res.W.
                ptcL_RanP[c] = RanHlp.V2(-20f, fMax) * Res.W;
                ptcR_RanP[c] = RanHlp.V2(-20f, fMax) * Res.W;
            }
        }
        public void Init()
        {
            BaseInit();

            fTime = 0f;
            isOver = false;
            p黑幕L = p黑幕L_Static;
            p黑幕R = p黑幕R_Static;

            ptc_DownToUp.Init();
            fTimePtc2 = 0f;
            // Init replaces the 400-slot arrays with 100 empty slots, so after Init only 100 trail
            // particles are spawned.
            ptcL = new FACtrl7_1[100];
            ptcR = new FACtrl7_1[100];
            isBeginMov = false;
        }
        public override void Draw(GameTime _t)
        {
            if (!isDraw)
                return;
            if (isOver)
                return;

            fTime += Cfg.ItvPlus / Res.W;
            // isOver is set in the same call that crosses the limit, so that frame still draws;
            // later calls return at the check above.
            isOver = fTime > fTimeLmt;

            sb.Begin(SpriteSortMode.Immediate, BlendState.Additive, SamplerState.AnisotropicClamp);
            ptc_DownToUp.Draw(sb);
            Draw_2();
            Draw_3();
            sb.End();
        }
        private void Draw_2()
        {
            fTimePtc2 += Cfg.ItvPlus / Res.W;
            for (int c = 0; c < ptcL.Length; c++)
            {
                // Slot c is released once fTimePtc2 exceeds c*0.0015; at fTimePtc2 = 0.005, slots
                // 0 to 3 are active. Because the thresholds rise with c, the first slot not yet
                // due ends the loop.
                if (fTimePtc2 > c * fTimePtc2Itv)
                {
                    if (ptcL[c] == null)
                    {
                        // A new pair is created only while PReal.X is not 9999, and both copies
                        // start at the same point.
                        if (ptc_DownToUp.PReal.X != 9999f)
                        {
                            ptcL[c] = new FACtrl7_1(new Vector2[] { ptc_DownToUp.PReal }, false, flashSpd);
                            ptcR[c] = new FACtrl7_1(new Vector2[] { ptc_DownToUp.PReal }, false, flashSpd);
                        }
                    }
                    ptcL[c].Draw(sb);
                    ptcR[c].Draw(sb);

                    if (!isBeginMov)
                    {
                        // isBeginMov latches: once PReal.Y drops below 0 it stays true until Init
                        // runs. Draw_3 reads the same flag to move the panels.
                        isBeginMov = ptc_DownToUp.PReal.Y < 0f;
                    }
                    if (isBeginMov)
                    {
                        ptcL[c].p[0].X -= (Cfg.ItvPlus * spdMovLR);
                        ptcR[c].p[0].X += (Cfg.ItvPlus * spdMovLR);
                    }
                }
                else
                {
                    return;
                }
            }
        }
        private void Draw_3()
        {
            sb.Draw(t黑幕2._01Texture, p黑幕L, t黑幕2._02Rec, c黑幕, 0f, t黑幕2._03Center, scale黑幕2, SpriteEffects.None, 0f);
            sb.Draw(t黑幕2._01Texture, p黑幕R, t黑幕2._02Rec, c黑幕, 0f, t黑幕2._03Center, scale黑幕2, SpriteEffects.None, 0f);

            if (isBeginMov)
            {
                p黑幕L.X -= (Cfg.ItvPlus * spdMovLR);
                p黑幕R.X += (Cfg.ItvPlus * spdMovLR);
            }
        }
    }
}
