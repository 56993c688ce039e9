/*
 * Two ring-pulse animations that advance once per call to Draw. TimeCompress_Small shrinks 20
 * magic rings from scale 0.1 toward 0.005, and TimeCompress_Small_Back grows 10 rings from 0.005
 * up past 0.08. Init must run before the first Draw, because it builds the per-ring scale and
 * started lists and starts only ring 0. Each Draw advances a timer and two opposed rotation
 * angles, checks the end condition, draws and rescales every started ring, then starts later rings
 * as their predecessor crosses a threshold, so the rings follow one another in a cascade. Once
 * IsOver is set, Draw returns at once until Init is called again.
 */
using System.Collections.Generic;
using AldeRen;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Effect2D.Ptc;

namespace RalriNix._00_Hlp.Effect2D
{
    public class TimeCompress_Small
    {
        private Microsoft.Xna.Framework.Color cRed = Microsoft.Xna.Framework.Color.Red;
        private Microsoft.Xna.Framework.Color cWhite = Microsoft.Xna.Framework.Color.White;
        public bool IsOver = false;
        private const float scalePrm = 0.1f;
        private const float spdPrm = 0.5f;
        private const float roPrm = 1f;
        private const int num = 20;
        public float timeLmt1 = 0.65f;
        private List<float> listScale;
        private List<bool> listIsStart;
        private float ogAdd = 0f;
        private float ogDec = 0f;
        /// <summary>
        /// Offsets of the two white copies drawn beside the red ring, (-5,-5) and (5,-5) times
        /// Res.W, so both sit above the centre point.
        /// </summary>
        private Microsoft.Xna.Framework.Vector2 p1 = new Microsoft.Xna.Framework.Vector2(-5f, -5f) * AldeRen.Res.W;
        private Microsoft.Xna.Framework.Vector2 p2 = new Microsoft.Xna.Framework.Vector2(5f, -5f) * AldeRen.Res.W;
        /// <summary>
        /// Band limits from 0.1 down to 0.005; Update_ScaleUpdate picks a shrink speed by which
        /// band a scale lies in.
        /// </summary>
        private const float scaleLmt1 = 0.1f;
        private const float scaleLmt2 = 0.080000006f;
        private const float scaleLmt3 = 0.060000002f;
        private const float scaleLmt4 = 0.040000003f;
        private const float scaleLmt5 = 0.020000001f;
        private const float scaleLmt6 = 0.010000001f;
        private const float scaleLmt7 = 0.0050000004f;
        /// <summary>
        /// Shrink speed per unit of MovTimeHlp.TElps for each band: fast through the first two
        /// bands, then 0.21 for all the rest.
        /// </summary>
        private const float spdPrm1 = 2.1000001f;
        private const float spdPrm2 = 1.5f;
        private const float spdPrm3 = 0.21000001f;
        private const float spdPrm4 = 0.21000001f;
        private const float spdPrm5 = 0.21000001f;
        private const float spdPrm6 = 0.21000001f;
        /// <summary>
        /// Rotation rate applied to ogAdd and ogDec per unit of Cfg.ItvPlus / Res.W.
        /// </summary>
        private const float roSpdPrm = 1.75f;
        public float time = 0;
        public void Init()
        {
            IsOver = false;
            time = 0f;
            //  Set
            listScale = new List<float>();
            listIsStart = new List<bool>();
            for (int i = 0; i < num; i++)
            {
                listScale.Add(0.1f);
                listIsStart.Add(false);
            }
            // Only ring 0 starts now; Update_IsStartCheck starts the others one at a time as each
            // predecessor shrinks.
            listIsStart[0] = true;

            ogAdd = 0f;
            ogDec = 0f;
        }
        public void Draw(Microsoft.Xna.Framework.Vector2 _p, bool _isDraw)
        {
            if (IsOver) return;
            time += Cfg.ItvPlus / AldeRen.Res.W;
            // ogAdd and ogDec turn by the same amount in opposite directions; even rings use ogAdd
            // and odd rings ogDec, so neighbouring rings counter-rotate.
            ogAdd += (Cfg.ItvPlus / AldeRen.Res.W) * roSpdPrm;
            ogDec -= (Cfg.ItvPlus / AldeRen.Res.W) * roSpdPrm;
            //  用于判断是否结束
            if (listScale[listScale.Count - 1] < scaleLmt6) IsOver = true;
            for (int i = 0; i < num; i++)
            {
                //  Draw
                if (_isDraw) if (listIsStart[i])
                    {
                        Game1.Ctt.cMagic.Draw_Magic2_02(_p, Game1.sbBltA, i % 2 == 0 ? ogAdd : ogDec, cRed, listScale[i]);
                        Game1.Ctt.cMagic.Draw_Magic2_02(_p + p1, Game1.sbBltA, i % 2 == 0 ? ogAdd : ogDec, cWhite, listScale[i]);
                        Game1.Ctt.cMagic.Draw_Magic2_02(_p + p2, Game1.sbBltA, i % 2 == 0 ? ogAdd : ogDec, cWhite, listScale[i]);
                    }

                //  Update
                if (listIsStart[i]) listScale[i] = Update_ScaleUpdate(listScale[i]);
            }

            //  Start
            Update_IsStartCheck();
        }
        /// <summary>
        /// Ring i starts once ring i-1 has shrunk to 0.08 or below, so every ring trails the one
        /// before it.
        /// </summary>
        private void Update_IsStartCheck()
        {
            for (int i = 1; i < num; i++)
                if (!listIsStart[i])
                    if (listScale[i - 1] <= scaleLmt2) listIsStart[i] = true;
        }

        /// <summary>
        /// Moves a scale toward zero at its band's speed. With TElps 0.016, 0.1 loses 0.0336 to
        /// 0.0664, then 0.024 to 0.0424, then 0.00336 to about 0.0390. A scale at or below 0.005
        /// matches no band and is returned unchanged.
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
    /// <summary>
    /// Mirror of TimeCompress_Small: 10 white rings at one point grow from 0.005, slowly while
    /// small and fast above 0.06, with the rotation directions swapped.
    /// </summary>
    public class TimeCompress_Small_Back
    {
        public bool IsOver = false;
        private const float scalePrm = 0.1f;
        private const float spdPrm = 0.5f;
        private const float roPrm = 1f;
        private const int num = 10;
        public float timeLmt1 = 0.65f;
        private List<float> listScale;
        private List<bool> listIsStart;
        private float ogAdd = 0f;
        private float ogDec = 0f;
        private const float scaleLmt1 = 0.1f;
        private const float scaleLmt2 = 0.080000006f;
        private const float scaleLmt3 = 0.060000002f;
        private const float scaleLmt4 = 0.040000003f;
        private const float scaleLmt5 = 0.020000001f;
        private const float scaleLmt6 = 0.010000001f;
        private const float scaleLmt7 = 0.0050000004f;
        private const float spdPrm1 = 2.1000001f;
        private const float spdPrm2 = 1.5f;
        private const float spdPrm3 = 0.21000001f;
        private const float spdPrm4 = 0.21000001f;
        private const float spdPrm5 = 0.21000001f;
        private const float spdPrm6 = 0.21000001f;
        private const float roSpdPrm = 1.75f;
        public float time = 0;
        private Microsoft.Xna.Framework.Color cMagic = Microsoft.Xna.Framework.Color.White;

        public void Init()
        {
            IsOver = false;
            time = 0f;
            //  Set
            listScale = new List<float>();
            listIsStart = new List<bool>();
            for (int i = 0; i < num; i++)
            {
                // Every ring starts at the smallest limit, 0.005, so its first growth step uses
                // the slowest speed.
                listScale.Add(scaleLmt7);
                listIsStart.Add(false);
            }
            listIsStart[0] = true;

            ogAdd = 0f;
            ogDec = 0f;
        }
        public void Draw(Microsoft.Xna.Framework.Vector2 _p, bool _isDraw)
        {
            if (IsOver) return;
            time += Cfg.ItvPlus / AldeRen.Res.W;
            ogAdd -= (Cfg.ItvPlus / AldeRen.Res.W) * roSpdPrm;
            ogDec += (Cfg.ItvPlus / AldeRen.Res.W) * roSpdPrm;
            //  用于判断是否结束
            if (listScale[listScale.Count - 1] > scaleLmt2) IsOver = true;
            for (int i = 0; i < num; i++)
            {
                //  Draw
                if (_isDraw) if (listIsStart[i]) Game1.Ctt.cMagic.Draw_Magic2_02(_p, Game1.sbBltA, i % 2 == 0 ? ogAdd : ogDec, cMagic, listScale[i]);

                //  Update
                if (listIsStart[i]) listScale[i] = Update_ScaleUpdate(listScale[i]);
            }

            //  Start
            Update_IsStartCheck();
        }
        /// <summary>
        /// Ring i starts once ring i-1 has grown past 0.06, so each ring trails the one before it.
        /// </summary>
        private void Update_IsStartCheck()
        {
            for (int i = 1; i < num; i++)
                if (!listIsStart[i])
                    if (scaleLmt3 < listScale[i - 1]) listIsStart[i] = true;
        }

        /// <summary>
        /// Grows a scale by the speed of the lowest band that still holds it. With TElps 0.016,
        /// 0.005 gains 0.00336 to 0.00836, which is still inside the 0.01 band. Any scale above
        /// 0.08 is returned unchanged.
        /// </summary>
        private float Update_ScaleUpdate(float _scale)
        {
            if (scaleLmt7 >= _scale) _scale += MovTimeHlp.TElps * spdPrm6;
            else if (scaleLmt6 >= _scale) _scale += MovTimeHlp.TElps * spdPrm5;
            else if (scaleLmt5 >= _scale) _scale += MovTimeHlp.TElps * spdPrm4;
            else if (scaleLmt4 >= _scale) _scale += MovTimeHlp.TElps * spdPrm3;
            else if (scaleLmt3 >= _scale) _scale += MovTimeHlp.TElps * spdPrm2;
            else if (scaleLmt2 >= _scale) _scale += MovTimeHlp.TElps * spdPrm1;
            return _scale;
        }
    }
}
