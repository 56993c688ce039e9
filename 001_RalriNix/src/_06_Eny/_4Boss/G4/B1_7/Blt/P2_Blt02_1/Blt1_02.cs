/*
 * Provides four bullet emitters that each step a small group of red bullets through the
 * AldeRen.Cir.c3600 table while drifting them in a straight line. The Blt1 types carry 4 bullets a
 * quarter of the table apart; the Blt2 types carry 8 bullets an eighth apart. Each wrapper class
 * whose name ends in "s" holds eight emitters and releases emitter i once its own clock passes i ×
 * 0.022, so the groups leave the enemy one after another. An emitter places its bullets on the
 * enemy position on its first Draw after Init and moves them from the next Draw on. LToR and RToL
 * differ only in the sign of the horizontal drift, and the Blt2 types apply the two speed
 * arguments to swapped axes.
 */
using System;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt02_1
{
    public class Blt1_LToR
    {
        /// <summary>
        /// Four bullets that move as one group and are placed at the enemy position together.
        /// </summary>
        public P2Blt02_Model[] m = new P2Blt02_Model[4];

        float fTime;

        /// <summary>
        /// spd_Ro sets how fast each phase runs through the 3600-step table. At this value the
        /// phase moves 2350 × ItvPlus / Res.W per frame.
        /// </summary>
        const float spd_Ro = 2350;
        /// <summary>
        /// Length scale of the rotating step, applied as table vector × ItvPlus × 100.
        /// </summary>
        const float spd1 = 100;
        float spdX;
        float spdY;

        public Blt1_LToR(float _spdX, float _spdY)
        {
            spdX = _spdX;
            spdY = _spdY;
            for (int i = 0; i < m.Length; i++) m[i] = new P2Blt02_Model();
        }

        public void Init()
        {
            // Phases 0, 900, 1800 and 2700 put the four bullets a quarter of the table apart. Each
            // Init call also sets the 9999 marker and clears the storm flag.
            m[0].Init(0);
            m[1].Init(900);
            m[2].Init(1800);
            m[3].Init(2700);

            fTime = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) fTime += Cfg.ItvPlus / AldeRen.Res.W;

            // The 9999 marker on m[0] stands for the whole group. The frame that sees it only
            // places the bullets at _enyPos and draws nothing; movement and drawing start on the
            // following Draw.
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
            for (int j = 0; j < m.Length; j++)
            {
                // The phase advances even for bullets in the storm; only their movement, drawing
                // and collision test are skipped.
                m[j].p_num = m[j].p_num + Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                if (m[j].p_num >= 3600) m[j].p_num = 0;
                m[j].p_num_int = Convert.ToInt32(m[j].p_num);
                // After the wrap above, p_num is below 3600, so rounding yields at most 3600.
                // Clamping that single value is enough to keep the index within 0–3599.
                if (m[j].p_num_int == 3600) m[j].p_num_int = 3599;
                if (!m[j].IsStorm)
                {
                    // The rotating step is added first, then the straight drift, so the group
                    // turns while it travels.
                    m[j].p += AldeRen.Cir.c3600.cir[m[j].p_num_int] * Cfg.ItvPlus * spd1;
                    m[j].p.X += Cfg.ItvPlus * spdX;
                    m[j].p.Y += Cfg.ItvPlus * spdY;
                    Game1.Ctt.cShot.DrawBig红(m[j].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[j].p); // 碰撞感应
                }
            }
        }
    }

    public class Blt1_LToRs
    {
        /// <summary>
        /// Eight emitters, all built with the same drift speeds.
        /// </summary>
        public Blt1_LToR[] list = new Blt1_LToR[8];

        float fTime;

        /// <summary>
        /// Emitter i is released once fTime exceeds i × 0.022, so emitter 7 starts after 0.154.
        /// </summary>
        const float itv = 0.022f;

        public Blt1_LToRs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++) list[i] = new Blt1_LToR(_spdX, _spdY);
        }

        public void Init()
        {
            fTime = 0;
            for (int i = 0; i < list.Length; i++) list[i].Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The wrapper's clock stops at zero HP or after the player collides, which holds back
            // any emitter not yet released.
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) fTime += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < list.Length; i++)
            {
                // Thresholds rise with i, so the first emitter not yet due ends the loop.
                if (fTime > i * itv)
                {
                    // An emitter reads the enemy position only on its first frame, so each group
                    // starts from wherever the enemy was when that emitter was released.
                    list[i].Draw(_enyPos, _isHp0);
                }
                else return;
            }
        }
    }

    /// <summary>
    /// Same as Blt1_LToR except that the horizontal drift is subtracted, sending the group the
    /// other way along X.
    /// </summary>
    public class Blt1_RToL
    {
        public P2Blt02_Model[] m = new P2Blt02_Model[4];

        float fTime;

        const float spd_Ro = 2350;
        const float spd1 = 100;
        float spdX;
        float spdY;

        public Blt1_RToL(float _spdX, float _spdY)
        {
            spdX = _spdX;
            spdY = _spdY;
            for (int i = 0; i < m.Length; i++) m[i] = new P2Blt02_Model();
        }

        public void Init()
        {
            m[0].Init(0);
            m[1].Init(900);
            m[2].Init(1800);
            m[3].Init(2700);

            fTime = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) fTime += Cfg.ItvPlus / AldeRen.Res.W;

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
            for (int j = 0; j < m.Length; j++)
            {
                m[j].p_num = m[j].p_num + Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                if (m[j].p_num >= 3600) m[j].p_num = 0;
                m[j].p_num_int = Convert.ToInt32(m[j].p_num);
                if (m[j].p_num_int == 3600) m[j].p_num_int = 3599;
                if (!m[j].IsStorm)
                {
                    m[j].p += AldeRen.Cir.c3600.cir[m[j].p_num_int] * Cfg.ItvPlus * spd1;
                    m[j].p.X -= Cfg.ItvPlus * spdX;
                    m[j].p.Y += Cfg.ItvPlus * spdY;
                    Game1.Ctt.cShot.DrawBig红(m[j].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[j].p); // 碰撞感应
                }
            }
        }
    }

    public class Blt1_RToLs
    {
        public Blt1_RToL[] list = new Blt1_RToL[8];

        float fTime;

        const float itv = 0.022f;

        public Blt1_RToLs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++) list[i] = new Blt1_RToL(_spdX, _spdY);
        }

        public void Init()
        {
            fTime = 0;
            for (int i = 0; i < list.Length; i++) list[i].Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Here the clock advances whenever the enemy is not at zero HP; the player's collision
            // status is not checked.
            if (!_isHp0) fTime += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < list.Length; i++)
            {
                if (fTime > i * itv)
                {
                    list[i].Draw(_enyPos, _isHp0);
                }
                else return;
            }
        }
    }

    /// <summary>
    /// Eight-bullet form of Blt1_LToR with the drift axes swapped.
    /// </summary>
    public class Blt2_LToR
    {
        public P2Blt02_Model[] m = new P2Blt02_Model[8];

        float fTime;

        const float spd_Ro = 2350;
        const float spd1 = 100;
        float spdX;
        float spdY;

        public Blt2_LToR(float _spdX, float _spdY)
        {
            spdX = _spdX;
            spdY = _spdY;
            for (int i = 0; i < m.Length; i++) m[i] = new P2Blt02_Model();
        }

        public void Init()
        {
            m[0].Init(0);
            m[1].Init(900);
            m[2].Init(1800);
            m[3].Init(2700);
            // The second four phases, 450 to 3150, fall halfway between the first four, giving
            // eight bullets an eighth of the table apart.
            m[4].Init(450);
            m[5].Init(1350);
            m[6].Init(2250);
            m[7].Init(3150);

            fTime = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) fTime += Cfg.ItvPlus / AldeRen.Res.W;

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
            for (int j = 0; j < m.Length; j++)
            {
                m[j].p_num = m[j].p_num + Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                if (m[j].p_num >= 3600) m[j].p_num = 0;
                m[j].p_num_int = Convert.ToInt32(m[j].p_num);
                if (m[j].p_num_int == 3600) m[j].p_num_int = 3599;
                if (!m[j].IsStorm)
                {
                    m[j].p += AldeRen.Cir.c3600.cir[m[j].p_num_int] * Cfg.ItvPlus * spd1;
                    m[j].p.Y += Cfg.ItvPlus * spdX;
                    m[j].p.X += Cfg.ItvPlus * spdY;
                    Game1.Ctt.cShot.DrawBig红(m[j].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[j].p); // 碰撞感应
                }
            }
        }
    }

    public class Blt2_LToRs
    {
        public Blt2_LToR[] list = new Blt2_LToR[8];

        float fTime;

        const float itv = 0.022f;

        public Blt2_LToRs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++) list[i] = new Blt2_LToR(_spdX, _spdY);
        }

        public void Init()
        {
            fTime = 0;
            for (int i = 0; i < list.Length; i++) list[i].Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) fTime += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < list.Length; i++)
            {
                if (fTime > i * itv)
                {
                    list[i].Draw(_enyPos, _isHp0);
                }
                else return;
            }
        }
    }

    /// <summary>
    /// Same as Blt2_LToR except that the horizontal drift, taken from spdY, is subtracted.
    /// </summary>
    public class Blt2_RToL
    {
        public P2Blt02_Model[] m = new P2Blt02_Model[8];

        float fTime;

        const float spd_Ro = 2350;
        const float spd1 = 100;
        float spdX;
        float spdY;

        public Blt2_RToL(float _spdX, float _spdY)
        {
            spdX = _spdX;
            spdY = _spdY;
            for (int i = 0; i < m.Length; i++) m[i] = new P2Blt02_Model();
        }

        public void Init()
        {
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
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) fTime += Cfg.ItvPlus / AldeRen.Res.W;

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
            for (int j = 0; j < m.Length; j++)
            {
                m[j].p_num = m[j].p_num + Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                if (m[j].p_num >= 3600) m[j].p_num = 0;
                m[j].p_num_int = Convert.ToInt32(m[j].p_num);
                if (m[j].p_num_int == 3600) m[j].p_num_int = 3599;
                if (!m[j].IsStorm)
                {
                    m[j].p += AldeRen.Cir.c3600.cir[m[j].p_num_int] * Cfg.ItvPlus * spd1;
                    m[j].p.Y += Cfg.ItvPlus * spdX;
                    m[j].p.X -= Cfg.ItvPlus * spdY;
                    Game1.Ctt.cShot.DrawBig红(m[j].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[j].p); // 碰撞感应
                }
            }
        }
    }

    public class Blt2_RToLs
    {
        public Blt2_RToL[] list = new Blt2_RToL[8];

        float fTime;

        const float itv = 0.022f;

        public Blt2_RToLs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++) list[i] = new Blt2_RToL(_spdX, _spdY);
        }

        public void Init()
        {
            fTime = 0;
            for (int i = 0; i < list.Length; i++) list[i].Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) fTime += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < list.Length; i++)
            {
                if (fTime > i * itv)
                {
                    list[i].Draw(_enyPos, _isHp0);
                }
                else return;
            }
        }
    }

    /// <summary>
    /// Holds per-bullet state for all four emitter types. A p.X of 9999 marks a bullet not yet
    /// placed.
    /// </summary>
    public class P2Blt02_Model
    {
        public Vector2 p; // 弹药坐标
        public bool IsStorm; // 弹药是否在风暴内

        public float p_num; // 第几个位移量(1~3600)
        public int p_num_int; // 第几个位移量(1~3600) 四舍五入以后
        public float p_dft;
        public P2Blt02_Model()
        {
            // Until Init runs, p is (0, 0) rather than the 9999 marker. An emitter drawn before
            // Init would move its bullets from the origin.
            p = Vector2.Zero;
        }

        public void Init(float _p_dft)
        {
            IsStorm = false;
            p.X = 9999;
            // Init sets the starting phase, so each call restarts the bullet at its fixed place in
            // the table.
            p_num = _p_dft;
        }
    }
}
