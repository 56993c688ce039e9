/*
 * Draws a ring of 360 particles around a centre given by the caller, each sliding round the ring
 * at its own random rate. Every Draw advances each particle's slot by MovTimeHlp.TElps times its
 * rate and wraps it to 0 at 359. Each particle is then placed at _pos plus its Cir.c0360.cir entry
 * times RPrm, scalePrm and Res.V2, and drawn in the single colour given to the constructor.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg4_Crystal.Ctrl.Eny
{
    //圆：粒子
    public class Crystal_Ptc_Round
    {
        OTT ott_1 = new OTT(1);

        const float scaleMin = 0.7f, scaleMax = 1f;
        public const int Count = 360;
        const float RPrm = 110;
        float scalePrm = 1f;

        Vector2[] Poss = new Vector2[Count];
        float[] Poss_cir = new float[Count], Poss_cir_RanSpdPrm = new float[Count];
        float[] Scales = new float[Count], SpdPrms = new float[Count];
        Color c;

        public Crystal_Ptc_Round(float _scalePrm,Color _c)
        {
            this.c = _c;
            this.scalePrm = _scalePrm;
            for (int i = 0; i <Count; i++)
            {
                // Particle i starts in slot i, so the ring begins evenly filled.
                Poss_cir[i] = i;
                Poss_cir_RanSpdPrm[i] = RanHlp.Flt(2f, 4f);
                Scales[i] = RanHlp.Flt(scaleMin, scaleMax);
                SpdPrms[i] = RanHlp.Flt(30, 120);
            }
        }
        public void Init()
        {
            ott_1.Init();

            for (int i = 0; i < Count; i++)
                Poss[i] = new Vector2(9999, 9999);
        }
        public void Draw(SpriteBatch _sb,Vector2 _pos)
        {
            for (int i = 0; i < Count; i++)
            {
                Poss_cir[i] += MovTimeHlp.TElps * SpdPrms[i];
                // For example, slot 358.6 plus 0.5 gives 359.1, which resets to 0. Fractional
                // slots below 359 are rounded to a whole index by Convert.ToInt32 further down.
                if (Poss_cir[i] >= 359)
                    Poss_cir[i] = 0;
            }

            // The 9999 marker is set by Init. When it is present, the first Draw places every
            // particle before the per-slot placement below.
            if (Poss[0].X == 9999 && Poss[0].Y == 9999)
            {
                for (int i = 0; i < Count; i++)
                    Poss[i] = _pos + Cir.c0360.cir[i] * RPrm * scalePrm * Res.V2;
            }

            for (int i = 0; i < Count; i++)
                Poss[i] = _pos + Cir.c0360.cir[Convert.ToInt32(Poss_cir[i])] * RPrm * scalePrm * Res.V2;

            // Each particle is drawn at its own random scale, 0.7 to 1, times scalePrm.
            for (int i=0;i<Count;i++)
                Game1.Ctt.c.DrawDarkPtc(_sb, Poss[i], Scales[i] * scalePrm, c);
        }
    }
}
