/*
 * Plays a short opening effect in which a PtpOneTime point travels from below the bottom of the
 * screen to 20*Res.W above the top. 150 flash particles are spawned one after another around its
 * current position, each at its own random offset, while two tinted panels sit either side of the
 * centre. Once the point is above the top edge, the particles and panels slide outward to the left
 * and right. Draw advances every timer and stops once scaled time passes 1.8; Init resets all
 * state so the effect can play again.
 */
namespace RalriNix._09_BG._1Comp.G4._09_TopPtc
{
    using RalriNix._043_FA.Ptc._7;
    using ContentSys;
    using AldeRen;
    using AldeRen.Ptp;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class Ctrl2 : BaseCtrl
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

        private Vector2 scale黑幕1 = new Vector2(5f, 5f) * Res.V2;
        private Vector2 scale黑幕2 = new Vector2(1f, 1f) * Res.V2;
        private Vector2 p黑幕L;
        private Vector2 p黑幕R;
        private Vector2 p黑幕L_Static = Res.ScrCenter + new Vector2(-576f, 0f) * Res.V2;
        private Vector2 p黑幕R_Static = Res.ScrCenter + new Vector2(576f, 0f) * Res.V2;
        private Color c黑幕 = new Color(100, 100, 255, 200);

        /// <summary>
        /// The start point has X at the screen centre and Y at HMax*Res.W plus 20*Res.W. The end
        /// point is 20*Res.W above the top edge, so RealPos.Y goes below 0 only on the last stretch
        /// of the trip.
        /// </summary>
        private Vector2 p下到上Bg = new Vector2(Res.ScrCenter.X, 20f * Res.W) + new Vector2(0f, Res.HMax) * Res.W;
        private Vector2 p下到上Ed = new Vector2(Res.ScrCenter.X, 0f) + new Vector2(0f, -20f * Res.W);
        private PtpOneTime ptp下到上;
        private const int Ptc2Count = 150;
        private const float fTimePtc2Itv = 0.001f;
        private const float fMax = 10f;
        private const float flashSpd = 0.6f;
        private FACtrl7_1[] ptcL = new FACtrl7_1[Ptc2Count];
        private Vector2[] ptcL_RanP = new Vector2[Ptc2Count];
        private FACtrl7_1[] ptcR = new FACtrl7_1[Ptc2Count];
        private Vector2[] ptcR_RanP = new Vector2[Ptc2Count];

        private float fTimePtc2 = 0f;
        private bool isBeginMov = false;
        private const float spdMovLR = 350f;
        public Ctrl2(Game _g) : base(_g)
        {
            for (int c = 0; c < Ptc2Count; c++)
            {
                // Each slot gets its pair of offsets once, from RanHlp.V2(-10, fMax) scaled by
                // Res.W. The offsets survive Init, so every replay scatters the particles the same
                // way.
                ptcL_RanP[c] = RanHlp.V2(-10f, fMax) * Res.W;
                ptcR_RanP[c] = RanHlp.V2(-10f, fMax) * Res.W;
            }
            ptp下到上 = new PtpOneTime(p下到上Bg, p下到上Ed);
        }
        public void Init()
        {
            BaseInit();

            fTime = 0f;
            isOver = false;
            p黑幕L = p黑幕L_Static;
            p黑幕R = p黑幕R_Static;

            ptp下到上.Init();
            fTimePtc2 = 0f;
            // The arrays are rebuilt at Ptc2Count with every slot null, so each replay spawns all
            // 150 particles afresh.
            ptcL = new FACtrl7_1[Ptc2Count];
            ptcR = new FACtrl7_1[Ptc2Count];
            isBeginMov = false;
        }
        public override void Draw(GameTime _t)
        {
            if (!isDraw)
                return;
            if (isOver)
                return;

            fTime += Cfg.ItvPlus / Res.W;
            isOver = fTime > fTimeLmt;

            sb.Begin(SpriteSortMode.Immediate, BlendState.Additive, SamplerState.AnisotropicClamp);
            // The point is advanced before Draw_2 reads RealPos, so particles spawned this frame
            // use its new position. The bomb state is passed through to Update_always.
            ptp下到上.Update_always(Spd.E3500, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
            Draw_2();
            Draw_3();
            sb.End();
        }
        private void Draw_2()
        {
            fTimePtc2 += Cfg.ItvPlus / Res.W;
            for (int c = 0; c < ptcL.Length; c++)
            {
                // Slot c opens once fTimePtc2 exceeds c*0.001; at fTimePtc2 = 0.0105, slots 0 to
                // 10 are open. The first closed slot ends the loop because later thresholds are
                // higher, and the last slot opens after 0.149.
                if (fTimePtc2 > c * fTimePtc2Itv)
                {
                    if (ptcL[c] == null)
                    {
                        // No particle is created while RealPos.X equals 9999. Otherwise the left
                        // and right copies start at the same point plus their own offsets.
                        if (ptp下到上.RealPos.X != 9999f)
                        {
                            ptcL[c] = new FACtrl7_1(new Vector2[] { ptp下到上.RealPos + ptcL_RanP[c] }, false, flashSpd);
                            ptcR[c] = new FACtrl7_1(new Vector2[] { ptp下到上.RealPos + ptcR_RanP[c] }, false, flashSpd);
                        }
                    }
                    ptcL[c].Draw(sb);
                    ptcR[c].Draw(sb);

                    if (!isBeginMov)
                        isBeginMov = ptp下到上.RealPos.Y < 0f;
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
