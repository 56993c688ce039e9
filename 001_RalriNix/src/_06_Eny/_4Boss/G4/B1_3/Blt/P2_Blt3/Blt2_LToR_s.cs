/*
 * Launches eight clusters of eight red shots from the enemy, one after another. Each cluster moves
 * its shots in fast loops plus a straight drift, in which the constructor's first speed drives Y
 * and the second drives X. Blt2_LToRs times the clusters with a shared clock. Each Blt2_LToR
 * places its shots at the enemy on the first frame after Init and moves them from then on.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P2_Blt3
{
    public class Blt2_LToR
    {
        private float fTime;
        /// <summary>
        /// 角度/转圈数：一圈是360度
        /// </summary>
        private const float spd_Ro = 2350;
        /// <summary>
        /// 前向速度
        /// </summary>
        private const float spd1 = 100;
        private float spdX;
        private float spdY;
        public P2Blt02_Model[] m = new P2Blt02_Model[8];
        public Blt2_LToR(float _spdX, float _spdY)
        {
            spdX = _spdX;
            spdY = _spdY;
            for (int i = 0; i < m.Length; i++)
            {
                m[i] = new P2Blt02_Model();
            }
        }
        public void Init()
        {
            // Eight starts 450 steps apart: m[4] to m[7] fill the gaps between the quarter angles
            // set by m[0] to m[3].
            m[0].Init(0);
            m[1].Init(900);
            m[2].Init(1800);
            m[3].Init(2700);
            m[4].Init(450);
            m[5].Init(1350);
            m[6].Init(2250);
            m[7].Init(3150);
            fTime = 0;
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0)
            {
                //素材，令间隔时间
                if (!Cfg.IsStatus_BraverCollided)
                    fTime += Cfg.ItvPlus / Res.W;
            }
            // Only m[0]'s X is checked for the 9999 marker that Init sets.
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
                // The angle advances at spd_Ro per unit of Cfg.ItvPlus / Res.W; the wrap to 0
                // drops the overshoot, and a value rounded to 3600 is clamped to 3599.
                m[i].p_num += Cfg.ItvPlus / Res.W * spd_Ro;
                if (m[i].p_num >= 3600) m[i].p_num = 0;
                m[i].p_num_int = Convert.ToInt32(m[i].p_num);
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;
                if (!m[i].IsStorm)
                {
                    m[i].p += Cir.c3600.cir[m[i].p_num_int] * Cfg.ItvPlus * spd1;
                    m[i].p.Y += Cfg.ItvPlus * spdX;
                    m[i].p.X += Cfg.ItvPlus * spdY;
                    Game1.Ctt.cShot.DrawBig红(m[i].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[i].p);
                }
            }
        }
    }
    public class Blt2_LToRs
    {
        public Blt2_LToR[] list = new Blt2_LToR[8];
        private float fTime;
        /// <summary>
        /// 素材，令间隔
        /// </summary>
        private const float itv = 0.022f;
        public Blt2_LToRs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++) list[i] = new Blt2_LToR(_spdX, _spdY);
        }
        public void Init()
        {
            fTime = 0;
            for (int i = 0; i < list.Length; i++)
                list[i].Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0)
            {
                //素材，令间隔时间
                if (!Cfg.IsStatus_BraverCollided)
                    fTime += Cfg.ItvPlus / Res.W;
            }
            for (int i = 0; i < list.Length; i++)
            {
                //素材，令间隔时间
                if (fTime > i * itv)
                {
                    list[i].Draw(_enyPos, _isHp0);
                }
                else
                {
                    return;
                }
            }
        }
    }
}
