using AldeRen;
using Microsoft.Xna.Framework;
using System;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P2_Blt3
{
    public class Blt1_RToL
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
        public P2Blt02_Model[] m = new P2Blt02_Model[4];
        public Blt1_RToL(float _spdX, float _spdY)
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
            // Quarter-circle spacing: 0, 900, 1800 and 2700 of 3600 steps.
            m[0].Init(0);
            m[1].Init(900);
            m[2].Init(1800);
            m[3].Init(2700);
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
            // m[0] stands for the whole cluster; all four shots are placed at once on the first
            // frame.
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
                m[i].p_num += Cfg.ItvPlus / Res.W * spd_Ro;
                if (m[i].p_num >= 3600) m[i].p_num = 0;
                m[i].p_num_int = Convert.ToInt32(m[i].p_num);
                // Convert.ToInt32 rounds, so values from 3599.5 up give 3600, which is pulled back
                // to 3599.
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;
                if (!m[i].IsStorm)
                {
                    m[i].p += Cir.c3600.cir[m[i].p_num_int] * Cfg.ItvPlus * spd1;
                    m[i].p.X -= Cfg.ItvPlus * spdX;
                    m[i].p.Y += Cfg.ItvPlus * spdY;
                    Game1.Ctt.cShot.DrawBig红(m[i].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[i].p);
                }
            }
        }
    }
    public class Blt1_RToLs
    {
        public Blt1_RToL[] list = new Blt1_RToL[8];
        private float fTime;
        /// <summary>
        /// 素材，令间隔
        /// </summary>
        private const float itv = 0.022f;
        public Blt1_RToLs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++)
                list[i] = new Blt1_RToL(_spdX, _spdY);
        }
        public void Init()
        {
            fTime = 0;
            for (int i = 0; i < list.Length; i++)
                list[i].Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The clock here advances whenever HP is above zero, whatever the collided flag says.
            if (!_isHp0)
            {
                //素材，令间隔时间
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
