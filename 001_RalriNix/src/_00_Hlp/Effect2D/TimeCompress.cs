/*
 * Draws ten rings of the same magic texture at one point, each shrinking from full size, with even
 * rings turning one way and odd rings the other. Ring 0 starts at Init, and each next ring starts
 * once the one before has shrunk to 0.8, so the rings follow one another. IsOver turns true once
 * the last ring is below 0.1. Init must run before Draw, since it builds the lists. Calling Draw
 * with _isDraw false still advances the animation, just without drawing.
 */
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace RalriNix._00_Hlp.Effect2D
{
    public class TimeCompress
    {
        public bool IsOver = false;

        const int num = 10;

        List<float> listScale;
        List<bool> listIsStart;

        /// <summary>
        /// Rotation angles for the two turning directions, growing and falling by the same amount
        /// on each call.
        /// </summary>
        float ogAdd, ogDec;

        const float scaleLmt1 = 1.0f;
        const float scaleLmt2 = 0.8f;
        const float scaleLmt3 = 0.6f;
        const float scaleLmt4 = 0.4f;
        const float scaleLmt5 = 0.2f;
        const float scaleLmt6 = 0.1f;
        const float scaleLmt7 = 0.05f;

        /// <summary>
        /// Shrink speed per band: 4.2 above 0.8, 3.0 from 0.8 down to 0.6, and 0.42 below that.
        /// </summary>
        const float spdPrm1 = 4.2000003f;
        const float spdPrm2 = 3.0f;
        const float spdPrm3 = 0.42000002f;
        const float spdPrm4 = 0.42000002f;
        const float spdPrm5 = 0.42000002f;
        const float spdPrm6 = 0.42000002f;

        const float roSpdPrm = 1.75f;

        Color cMagic = Color.White;

        public float time = 0;
        public float timeLmt1 = 0.65f;


        public TimeCompress()
        {
        }

        public void Init()
        {
            IsOver = false;
            time = 0;
            listScale = new List<float>();
            listIsStart = new List<bool>();
            for (int i = 0; i < num; i++)
            {
                listScale.Add(scaleLmt1);
                listIsStart.Add(false);
            }
            listIsStart[0] = true;

            ogAdd = 0;
            ogDec = 0;
        }

        public void Draw(Vector2 _p, bool _isDraw)
        {
            if (IsOver) return;

            // time accumulates ItvPlus/Res.W per call.
            time += Cfg.ItvPlus / Res.W;
            ogAdd += (Cfg.ItvPlus / Res.W) * (roSpdPrm);
            ogDec -= (Cfg.ItvPlus / Res.W) * (roSpdPrm);

            // This is checked before the shrink in this call, so the call that first sees the last
            // ring below 0.1 still draws every ring once more.
            if (listScale[listScale.Count - 1] < scaleLmt6) IsOver = true;

            for (int i = 0; i < num; i++)
            {
                if (_isDraw) if (listIsStart[i]) Game1.Ctt.cMagic.Draw_Magic2_02(_p, Game1.sbBltA, (i % 2 == 0) ? ogAdd : ogDec, cMagic, listScale[i]);
                if (listIsStart[i]) listScale[i] = Update_ScaleUpdate(listScale[i]);
            }

            // Runs after the ring loop, so a ring started here is first drawn on the next call.
            Update_IsStartCheck();
        }

        /// <summary>
        /// Ring i starts once ring i-1 has shrunk to 0.8 or below, so a frame step that jumps ring
        /// i-1 over the 0.6 to 0.8 band still starts ring i.
        /// </summary>
        void Update_IsStartCheck()
        {
            for (int i = 1; i < num; i++)
                if (!listIsStart[i]) if (listScale[i - 1] <= scaleLmt2) listIsStart[i] = true;
        }

        /// <summary>
        /// With an elapsed time of 0.016 s, a ring goes 1.0 → 0.9328 → 0.8656 → 0.7984, so the next
        /// ring starts after three calls. A scale at or below 0.05, or above 1.0, is returned
        /// unchanged.
        /// </summary>
        private float Update_ScaleUpdate(float _scale)
        {
            if (scaleLmt2 < _scale && _scale <= scaleLmt1) _scale -= MovTimeHlp.TElps * spdPrm1;
            else if (scaleLmt3 < _scale && _scale <= scaleLmt2) _scale -= MovTimeHlp.TElps * spdPrm2;
            else if (scaleLmt4 < _scale && _scale <= scaleLmt3) _scale -= MovTimeHlp.TElps * spdPrm3;
            else if (scaleLmt5 < _scale && _scale <= scaleLmt4) _scale -= MovTimeHlp.TElps * spdPrm4;
            else if (scaleLmt6 < _scale && _scale <= scaleLmt5) _scale -= MovTimeHlp.TElps * spdPrm5;
            else if (scaleLmt7 < _scale && _scale <= scaleLmt6) _scale -= MovTimeHlp.TElps * spdPrm6;

            return _scale;
        }
    }
}
