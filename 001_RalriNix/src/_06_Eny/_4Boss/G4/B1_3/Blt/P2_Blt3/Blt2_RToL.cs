/*
 * Runs the mirrored eight-shot clusters, whose drift subtracts the constructor's second speed from
 * X and adds the first to Y. Also defines P2Blt02_Model, the per-shot state used by Blt1_LToR,
 * Blt1_RToL, Blt2_LToR and Blt2_RToL. Blt2_RToLs starts eight clusters one by one from the enemy.
 * Each cluster places its shots on the first frame after Init, then moves, draws and hit-tests
 * those not flagged IsStorm.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P2_Blt3
{
    public class Blt2_RToL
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
        public Blt2_RToL(float _spdX, float _spdY)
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
            // Same 450-step spread as the left-to-right version, so the eight shots ring the start
            // point evenly.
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
                // Stormed shots still have their angle advanced; only the movement block below is
                // skipped.
                m[i].p_num += Cfg.ItvPlus / Res.W * spd_Ro;
                if (m[i].p_num >= 3600) m[i].p_num = 0;
                m[i].p_num_int = Convert.ToInt32(m[i].p_num);
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;
                if (!m[i].IsStorm)
                {
                    m[i].p += Cir.c3600.cir[m[i].p_num_int] * Cfg.ItvPlus * spd1;
                    m[i].p.Y += Cfg.ItvPlus * spdX;
                    m[i].p.X -= Cfg.ItvPlus * spdY;
                    Game1.Ctt.cShot.DrawBig红(m[i].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[i].p);
                }
            }
        }
    }
    public class Blt2_RToLs
    {
        public Blt2_RToL[] list = new Blt2_RToL[8];
        private float fTime;
        /// <summary>
        /// 素材，令间隔
        /// </summary>
        private const float itv = 0.022f;
        public Blt2_RToLs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++)
                list[i] = new Blt2_RToL(_spdX, _spdY);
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
    /// <summary>
    /// Holds one shot: position p, angle p_num in 3600-step units with its rounded index p_num_int,
    /// and the IsStorm freeze flag.
    /// </summary>
    public class P2Blt02_Model
    {
        public Vector2 p;
        public bool IsStorm;
        public float p_num;
        public int p_num_int;
        public float p_dft;
        /// <summary>
        /// p starts at zero, not at the 9999 marker, so Init must run before any cluster's first
        /// Draw.
        /// </summary>
        public P2Blt02_Model()
        {
            p = Vector2.Zero;
        }
        /// <summary>
        /// Marks the shot unplaced through X, clears IsStorm and restarts the angle at _p_dft, so
        /// every run begins from the same spread.
        /// </summary>
        public void Init(float _p_dft)
        {
            IsStorm = false;
            p.X = 9999;
            p_num = _p_dft;
        }
    }
}
