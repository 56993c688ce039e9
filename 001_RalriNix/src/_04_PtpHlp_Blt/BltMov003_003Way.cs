/*
 * Fires three bullets together from a start point toward an end point, spread by an angle
 * adjustment, with the paths computed by PtpHelperOneTime_MultiWays. The constructor sets a spin
 * factor for each bullet and then builds the helper. Each Draw call advances the helper by
 * Cfg.ItvPlus and draws the positions it returns.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using AldeRen;
using AldeRen.Ptp;
using ContentSys;

namespace RalriNix._04_PtpHlp_Blt
{
    public class BltMov003_003Way     // 同一时间出发多波子弹
    {
        public float Spd;
        public Vector2 BeginPos;
        public Vector2 EndPos;
        public List<Vector2> RealPos;
        /// <summary>
        /// A bullet whose flag is set is skipped: it is neither drawn nor collision-checked. Init
        /// replaces this array with a new one in which every flag is false.
        /// </summary>
        public bool[] IsStorm = new bool[bltCount];

        private const int bltCount = 3;             // 目前有几波子弹
        private float[] bltRo = new float[bltCount];
        
        private float[] bltRoPrm = new float[bltCount];
        private const float bltRoPrm_Min = 45, bltRoPrm_Max = 45;

        private PtpHelperOneTime_MultiWays ptpOneTime;

        public BltMov003_003Way(Vector2 _pBg, Vector2 _pEd, float _spd, int _angleAdj)
        {

            for (int i = 0; i < bltCount; i++)
            {
                bltRo[i] = 0;
                bltRoPrm[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }

            Init(_pBg, _pEd, _spd, _angleAdj);
        }

        private void Init(Vector2 _pBg, Vector2 _pEd, float _fSpd, int _angleAdj)
        {
            IsStorm = new bool[bltCount];

            BeginPos = _pBg;
            EndPos = _pEd;
            Spd = _fSpd;

            ptpOneTime = new PtpHelperOneTime_MultiWays(BeginPos, EndPos, Spd, _angleAdj, bltCount);
        }     

        public void Draw()
        {
            // Every Draw call advances the paths, so only one overload should be called per frame.
            RealPos = ptpOneTime.Update(Cfg.ItvPlus);

            for (int i = 0; i < bltCount; i++)
                if (!IsStorm[i])
                {
                    // Spin grows by the bullet's factor times the bomb-dependent rate from
                    // MovTimeHlp.
                    bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];

                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, RealPos[i], Game1.Ctt.cShot.Pic_BltElps_Red, bltRo[i]);

                    Game1.coll._04x04_ForBraver(RealPos[i]);
                }
        }


        public void Draw(PicM_OnePic _pic)
        {
            RealPos = ptpOneTime.Update(Cfg.ItvPlus);

            for (int i = 0; i < bltCount; i++)
                if (!IsStorm[i])
                {
                    // This overload draws purple diamonds turned to each bullet's path angle from
                    // the helper. It does no collision check.
                    Game1.Ctt.c.draw菱形紫(RealPos[i], Cir.c0360.ro[ptpOneTime.angle[i]], Game1.sbBltA);
                }
        }



    }
}
