/*
 * Draws four bullets, a quarter of the 3600-step table apart, that circle while drifting at a
 * constant speed from the enemy position. Init sets phases 0, 900, 1800 and 2700 and the 9999
 * sentinel. The first Draw after that only copies the enemy position into all four, and later
 * Draws move, draw and hit-test them in Draw_Sub.
 */
using System;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1
{
    public class Blt1_LToR
    {
        #region Field
        private float fTime = 0;        //时间，延时启动.

        public P2Blt02_Model[] m = new P2Blt02_Model[4];

        private const float spd_Ro = 2350;        //旋转速度

        private float spdX;
        private float spdY;
        private const float spd1 = 100;        //线速度.
        #endregion

        #region Method

        #region Init
        public Blt1_LToR(float _spdX, float _spdY)
        {
            spdX = _spdX;
            spdY = _spdY;
            for (int i = 0; i < m.Length; i++)
                m[i] = new P2Blt02_Model();
        }

        public void Init()
        {
            m[0].Init(0000);
            m[1].Init(900); 
            m[2].Init(1800);
            m[3].Init(2700);
            
            fTime = 0;
        }
        #endregion

        #region Draw
        public void Draw(Vector2 _enyPos,bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / Res.W;

            // Checking m[0] is enough, since all four bullets are set together.
            if (m[0].p.X != 9999)
            {
                Draw_Sub();
            }
            else
            {
                for (int i = 0; i < m.Length; i++) m[i].p = _enyPos;
            }
        }
        private void Draw_Sub()
        {
            for (int i = 0; i < m.Length; i++)
            {
                // The phase advances even for IsStorm bullets, by ItvPlus / Res.W × 2350 per call.
                m[i].p_num += Cfg.ItvPlus / Res.W * spd_Ro;
                if (m[i].p_num >= 3600) m[i].p_num = 0;
                m[i].p_num_int = Convert.ToInt32(m[i].p_num);
                // After the reset the phase is below 3600, so rounding yields at most 3600; this
                // clamp keeps the index at 3599 or less.
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;

                if (!m[i].IsStorm)
                {
                    m[i].p += Cir.c3600.cir[m[i].p_num_int] * Cfg.ItvPlus * spd1;
                    m[i].p.X += Cfg.ItvPlus * spdX;
                    m[i].p.Y += Cfg.ItvPlus * spdY;
                    Game1.Ctt.cShot.DrawBig红(
                        m[i].p,
                        Game1.sbBltA);

                    #region BraverColl
                    Game1.coll._04x04_ForBraver(m[i].p);
                    #endregion
                }
            }
        }
        #endregion

        #endregion
    }
}
