/*
 * Draws 360 dark particles on a circle around a given point, each sliding around it at its own
 * random speed. The constructor spreads their starting angle indices evenly and picks a random
 * size and speed for each. Init must run before Draw, which advances every index by elapsed time
 * and redraws the ring at the point passed in.
 */
using System;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G3.B1.P1._3L.Ctrl.Eny {

    public class Crystal_Ptc_Round {

        public const int Count = 360;

        float scalePrm = 1f;
        const float scale1 = 1.5f;

        float[] fPtc1Times = new float[Count];
        float[] ranPtc_xy = new float[Count];
        float[] ranPtc_Scale = new float[Count];
        float[] ptc_spdPrm = new float[Count];

        const float RPrm = 110f;

        Vector2[] pos = new Vector2[Count];

        public Crystal_Ptc_Round(float _scalePrm, Color _c) { 
            c = _c;
            scalePrm = _scalePrm;

            for (int i = 0; i < Count; i++) {
                // Particle i starts at index i, so the 360 begin evenly around the circle.
                fPtc1Times[i] = i;
                ranPtc_xy[i] = RanHlp.Flt(2, 4);
                ranPtc_Scale[i] = RanHlp.Flt(0.3f, 0.8f);
                // Random angular speed between 30 and 120 index steps per unit of
                // MovTimeHlp.TElps.
                ptc_spdPrm[i] = RanHlp.Flt(30, 120);
            }
        }

        Color c;

        AldeRen.OTT ott_1 = new AldeRen.OTT(1f);

        public void Init() {
            ott_1.Init();
            for (int i = 0; i < Count; i++) {
                pos[i] = new Vector2(9999, 9999);
            }
        }
        public void Draw(SpriteBatch _sb, Vector2 _pos) {

            for (int i = 0; i < Count; i++) {
                fPtc1Times[i] += MovTimeHlp.TElps * ptc_spdPrm[i];
                // Indices wrap to 0 on reaching 359. Convert.ToInt32 rounds to nearest with halves
                // to even, so 358.6 reads index 359.
                if (fPtc1Times[i] >= 359) fPtc1Times[i] = 0;
            }

            if (pos[0].X == 9999 && pos[0].Y == 9999) {
                for (int i = 0; i < Count; i++) pos[i] = _pos + Cir.c0360.cir[i] * RPrm * scalePrm * Res.V2;
            }

            // Positions are recomputed every call at radius 110*scalePrm*Res.V2, which is
            // 88*Res.V2 with Crystal's 0.8.
            for (int i = 0; i < Count; i++) pos[i] = _pos + Cir.c0360.cir[Convert.ToInt32(fPtc1Times[i])] * RPrm * scalePrm * Res.V2;
            for (int i = 0; i < Count; i++) Game1.Ctt.c.DrawDarkPtc(_sb, pos[i], ranPtc_Scale[i] * scalePrm * scale1, c);
        }
    }

}
