/*
 * Moves two bullets that leave the same start point with paths spread by an angle, both driven by
 * one multi-way path helper built with a way count of 2. Each Draw advances both positions by one
 * frame step. For each bullet whose IsStorm flag is clear, it then draws a small red shot and runs
 * a 4x4 collision check.
 */
using RalriNix;
using ContentSys;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._04_PtpHlp_Blt
{
    public class BltMov003_002Way
    {
        public float Spd;
        public Vector2 BeginPos;
        public Vector2 EndPos;
        public List<Vector2> RealPos;

        /// <summary>
        /// One flag per bullet, indexed like RealPos; a set flag hides and disables only that
        /// bullet.
        /// </summary>
        public List<bool> IsStorm;

        private PtpHelperOneTime_MultiWays ptpOneTime;
        
        public BltMov003_002Way(Vector2 _pBg, Vector2 _pEd, float _spd, int _angleAdj)
        {
            Init(_pBg, _pEd, _spd, _angleAdj);
        }

        public void Init(Vector2 _pBg, Vector2 _pEd, float _fSpd, int _angleAdj)
        {
            IsStorm = new List<bool>();
            // Exactly two entries, matching the way count given to the helper, because Draw reads
            // indexes 0 and 1 directly.
            IsStorm.Add(false); IsStorm.Add(false); 
            
            BeginPos = _pBg;
            EndPos = _pEd;
            Spd = _fSpd;

            ptpOneTime = new PtpHelperOneTime_MultiWays(BeginPos, EndPos, Spd, _angleAdj, 2);
        }

        public void Draw()
        {
            // The helper is updated before the flags are checked, so a hidden bullet keeps moving
            // along its path.
            RealPos = ptpOneTime.Update(Cfg.ItvPlus);

            if (IsStorm[0] == false)
            {
                Game1.Ctt.cShot.DrawSmall红(RealPos[0], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(RealPos[0]);
            }
            if (IsStorm[1] == false)
            {
                Game1.Ctt.cShot.DrawSmall红(RealPos[1], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(RealPos[1]);
            }
        }

    }
}
