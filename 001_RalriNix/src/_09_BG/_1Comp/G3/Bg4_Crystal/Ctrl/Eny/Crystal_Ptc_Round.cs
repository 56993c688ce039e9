/*
 * Draws 360 dark particles that circle a moving centre, each with its own angular speed and size.
 * The constructor seeds each particle's start index, a speed of 30–120 and a scale of 0.7–1. Init
 * resets the timer and marks the positions as unset. Each Draw advances the indices, rebuilds the
 * positions around the given centre and draws them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;

namespace RalriNix._09_BG._1Comp.G3.Bg4_Crystal.Ctrl.Eny
{ 
    public class Crystal_Ptc_Round
    {
        private const float scaleMin = 0.7f;
        private const float scaleMax = 1f;        
        public const int Count = 360;
        private const float RPrm = 110;

        private Vector2[] Poss = new Vector2[Count];
        private Color c;
                
        private float[] Poss_cir = new float[Count];
        private float[] Poss_cir_RanSpdPrm = new float[Count];
        private float[] Scales = new float[Count];
        private float[] SpdPrms = new float[Count];                
        private OTT ott_1 = new OTT(1f);
        float scalePrm = 1;

        public Crystal_Ptc_Round(float _scalePrm, Color _c)
        {
            this.c = _c;
            this.scalePrm = _scalePrm;

            for (int i = 0; i < Count; i++)
            {
                Poss_cir[i] = i;
                Poss_cir_RanSpdPrm[i] = RanHlp.Flt(2, 4);
                Scales[i] = RanHlp.Flt(scaleMin, scaleMax);
                SpdPrms[i] = RanHlp.Flt(30, 120);
            }
        }

        public void Init()
        {
            ott_1.Init();
            for (int i = 0; i < Count; i++) Poss[i] = new Vector2(9999, 9999);
        }

        public void Draw(SpriteBatch _sb, Vector2 _pos)
        {
            for (int i = 0; i < Count; i++)
            {
                Poss_cir[i] += MovTimeHlp.TElps * SpdPrms[i];
                // An index wraps to 0 instead of carrying the excess. With TElps 0.016 and speed
                // 60, an index gains 0.96 per frame.
                if (Poss_cir[i] >= 359f) Poss_cir[i] = 0f;
            }

            if (Poss[0].X == 9999 && Poss[0].Y == 9999)
            {                
                for (int i = 0; i < Count; i++) Poss[i] = _pos + AldeRen.Cir.c0360.cir[i] * RPrm * scalePrm * Res.V2;
            }
            // The radius is 110 times scalePrm times Res.V2, which is 60.5 at scale 0.55 and unit
            // resolution. The index is rounded to the nearest integer, at most 359.
            for (int i = 0; i < Count; i++) Poss[i] = _pos + AldeRen.Cir.c0360.cir[System.Convert.ToInt32(Poss_cir[i])] * RPrm * scalePrm * Res.V2;
            for (int i = 0; i < Count; i++) Game1.Ctt.c.DrawDarkPtc(_sb, Poss[i], Scales[i] * scalePrm, c);
        }
    }
}
