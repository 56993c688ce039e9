/*
 * Fires five blue bullets together along spread paths from a start point to an end point, each
 * with a random sprite variant and its own spin. The constructor calls Init, and Init can be
 * called again to re-aim. Init resets the skip flags, builds the path helper for five ways, and
 * rolls the sprite types and spin steps. Each Draw advances the helper once and draws the
 * positions it returns.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ContentSys;

using AldeRen;
using AldeRen.Ptp;
using System.Resources;

namespace RalriNix._04_PtpHlp_Blt
{
    public class BltMov003_005Way
    {
        public float Spd;
        public Vector2 BeginPos;
        public Vector2 EndPos;
        public List<Vector2> RealPos;
        public List<bool> IsStorm;
        /// <summary>
        /// These properties return the arrays themselves, so a caller can change their contents.
        /// </summary>
        public int[] BltType => bltType; 
        public float[] BltRo => bltRo;
        public float[] BltRoPrm => bltRoPrm;

        private const int bltCount = 5;             // 目前有几波子弹
        private int[] bltType = new int[bltCount];
        private float[] bltRo = new float[bltCount];
        private float[] bltRoPrm = new float[bltCount];
        private const float bltRoPrm_Min = 0.3f, bltRoPrm_Max = 0.6f;

        private PtpHelperOneTime_MultiWays ptpOneTime;




        public BltMov003_005Way(Vector2 _pBg, Vector2 _pEd, float _spd, int _angleAdj)
        {
            Init(_pBg, _pEd, _spd, _angleAdj);
        }

        public void Init(Vector2 _pBg, Vector2 _pEd, float _fSpd, int _angleAdj)
        {
            IsStorm = new List<bool> ( );
            for(int i = 0 ; i < bltCount ; i ++)
                IsStorm.Add ( false );

            BeginPos = _pBg;
            EndPos = _pEd;
            Spd = _fSpd;

            ptpOneTime = new PtpHelperOneTime_MultiWays(BeginPos, EndPos, Spd, _angleAdj, bltCount);
            
            // This must follow the helper creation only in order; the helper does not read the
            // types.
            Init_NewBltType ( );
        }

        private void Init_NewBltType ( )
        {
            for (int i = 0 ; i < bltCount ; i ++)
            {
                // The index selects which T2_Blue variant DrawT2_Blue uses for this bullet, drawn
                // from RanHlp.Int with Count - 1.
                bltType [ i ] = RanHlp.Int ( Game1.Ctt.Blt2.T2_Blue.Count - 1 );
                bltRo [ i ] = 0;
                bltRoPrm [ i ] = RanHlp.Flt ( bltRoPrm_Min , bltRoPrm_Max );
            }
        }

        public void Draw()
        {
            RealPos = ptpOneTime.Update(Cfg.ItvPlus);

            for (int i = 0; i < bltCount; i++)
            {
                if (!IsStorm[i])
                {
                    // The spin advances by a fixed 0.3 to 0.6 per frame and is not scaled by
                    // elapsed time.
                    bltRo[i] += bltRoPrm[i];

                    Game1.Ctt.Blt2.DrawT2_Blue (  RealPos [ i ] , bltType[i] , bltRo[i] , Game1.sbBltNM );

                    Game1.coll._04x04_ForBraver(RealPos[i]);
                }
            }
        }

        public void Draw(PicM_OnePic _picModel, float _ro)
        {
            RealPos = ptpOneTime.Update(Cfg.ItvPlus);

            // If the flags are null, one false flag is created for each returned position.
            if (IsStorm == null)
            {
                IsStorm = new List<bool>( );
                for(int i = 0 ; i < RealPos.Count ; i ++ )
                    IsStorm.Add(false);
            }

            // This overload draws the given picture with one shared rotation for every bullet,
            // instead of the blue variants.
            for (int i = 0; i < bltCount; i++)
                if (!IsStorm[i])
                {
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, RealPos[i], _picModel, _ro);
                    Game1.coll._04x04_ForBraver(RealPos[i]);
                }
        }
    }
}
