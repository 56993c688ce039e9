/*
 * Moves a caller-chosen number of bullets along spread paths from a start point to an end point,
 * and checks them against the player. Init records the count, builds a PtpHelperOneTime_MultiWays
 * for that many ways, and rolls a sprite variant and spin step for each bullet. Draw advances the
 * helper once per call and then either only checks collision or also draws blue bullets with a
 * shared rotation.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using ContentSys;
using AldeRen;
using AldeRen.Ptp;

namespace RalriNix._04_PtpHlp_Blt
{
    public class BltMov03_MultiWays
    {
        public bool[] IsStorm;
        public float Spd;
        public Vector2 BeginPos;
        public Vector2 EndPos;
        public List<Vector2> RealPos;
        public List<int> BltType => bltType;

        public List<float> BltRo => bltRo;
        public List<float> BltRoPrm => bltRoPrm;

        /// <summary>
        /// This is -1 until Init sets the real count. Both Draw loops use it as their bound.
        /// </summary>
        public int bltCount = -1;

        private List<int> bltType;
        private List<float> bltRo;
        private List<float> bltRoPrm;

        private const float bltRoPrm_Min = 0.3f, bltRoPrm_Max = 0.6f;
        private PtpHelperOneTime_MultiWays ptpMultiWaysTime;

        public BltMov03_MultiWays(Vector2 _pBg, Vector2 _pEd, float _spd, int _angleAdj, int _bltCount)
        {
            Init(_pBg, _pEd, _spd, _angleAdj, _bltCount);
        }

        public void Init(Vector2 _pBg, Vector2 _pEd, float _fSpd, int _angleAdj, int _bltCount)
        {
            bltCount = _bltCount;

            BeginPos = _pBg;
            EndPos = _pEd;
            Spd = _fSpd;

            ptpMultiWaysTime = new PtpHelperOneTime_MultiWays(BeginPos, EndPos, Spd, _angleAdj, _bltCount);

            bltType = new List<int>();
            bltRo = new List<float>();
            bltRoPrm = new List<float>();
            for (int i = 0; i < bltCount; i++)
            {
                // One sprite variant and one spin step (0.3 to 0.6) are stored per bullet and
                // exposed through the read-only list properties.
                bltType.Add ( RanHlp.Int ( Game1.Ctt.Blt2.T2_Blue.Count - 1 ) );
                bltRo.Add(0);
                bltRoPrm.Add(RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max));
            }

            // The flags are sized by the requested count and start false, so every bullet is
            // active until a caller sets its flag.
            IsStorm = new bool[_bltCount];
        }


        public void Draw()
        {
            // This overload moves the bullets and checks collision but draws nothing; Draw(float)
            // is the overload that also draws them.
            RealPos = ptpMultiWaysTime.Update(Cfg.ItvPlus);

            for (int i = 0; i < bltCount; i++)
                if (!IsStorm[i])
                {
                    Game1.coll._04x04_ForBraver(RealPos[i]);
                }
        }

        public void Draw(float ro)
        {
            RealPos = ptpMultiWaysTime.Update(Cfg.ItvPlus);

            for (int i = 0; i < bltCount; i++)
                if (!IsStorm[i])
                {
                    // Every bullet uses the same rotation ro, while each keeps its own sprite
                    // variant.
                    Game1.Ctt.Blt2.DrawT2_Blue ( RealPos[i] , bltType [i] , ro , Game1.sbBltNM );

                    Game1.coll._04x04_ForBraver(RealPos[i]);
  
                }

        }
   
    }
}
