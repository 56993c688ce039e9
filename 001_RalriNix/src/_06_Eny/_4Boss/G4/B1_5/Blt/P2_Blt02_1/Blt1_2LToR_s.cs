/*
 * Builds streams of spinning shots that drift across the screen. Each container class holds eight
 * emitters and starts emitter i once its own clock passes 0.022·i. Each emitter holds eight (Blt2)
 * or four (Blt1) P2Blt02_Model shots, spread at eighth- or quarter-turn phase offsets. On an
 * emitter's first Draw its shots snap to the enemy position. Later calls turn each shot's phase by
 * 2350 units per time unit, move it ItvPlus·100 along the looked-up direction and add a straight
 * drift from the constructor's two speeds. LToR variants add the X drift and RToL variants
 * subtract it. Init must be called on the container before Draw.
 */
using AldeRen;
using System;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P2_Blt02_1
{
    public class Blt2_LToRs
    {
        /// <summary>
        /// Eight emitters built with the same drift speeds; they differ only in when they start.
        /// </summary>
        public Blt2_LToR[] list = new Blt2_LToR[8];
        private float fTime;
        /// <summary>
        /// Start spacing: emitter i begins once fTime exceeds 0.022·i, so with fTime = 0.05
        /// emitters 0–2 run.
        /// </summary>
        private const float itv = 0.022f;

        public Blt2_LToRs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++) list[i] = new Blt2_LToR(_spdX, _spdY);
        }

        public void Init()
        {
            fTime = 0; 
            for (int i = 0; i < list.Length; i++) list[i].Init();
        }
         
        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            // The clock pauses at zero HP or while Cfg.IsStatus_BraverCollided is set. Emitters
            // that have already started keep being drawn.
            if(_isHp0 == false)
            if (Cfg.IsStatus_BraverCollided == false)
                fTime += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < list.Length; i++)
            {
                if (fTime > (i * itv))
                {
                    list[i].Draw(_enyPos, _isHp0);
                }
                else
                {
                    // Each later emitter is due later still, so the first one not yet due ends the
                    // loop.
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Eight-shot emitter. The constructor's first speed drives its Y drift and the second drives
    /// its X drift.
    /// </summary>
    public class Blt2_LToR
    {
        private float fTime;
        /// <summary>
        /// Phase units added per time unit, on the 3600-step circle.
        /// </summary>
        private const float spd_Ro = 2350f;
        private const float spd1 = 100f;
         
        private float spdX;
        private float spdY;

        public P2Blt02_Model[] m = new P2Blt02_Model[8];

        public Blt2_LToR(float _spdX, float _spdY)
        {
            spdX = _spdX;
            spdY = _spdY;
            for (int i = 0; i < m.Length; i++) m[i] = new P2Blt02_Model();
        }

        public void Init()
        {
            // Phases 0, 900, 1800 and 2700 are quarter turns, and 450 … 3150 fill the halfway
            // points, giving eight evenly spaced shots.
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

        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            if (_isHp0 == false)
                if (Cfg.IsStatus_BraverCollided == false)
                    fTime += Cfg.ItvPlus / AldeRen.Res.W;

            // 9999 in the first shot's X marks the group as unplaced. That call only moves every
            // shot onto the enemy position, and movement starts on the next call.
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
                m[i].p_num += Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                // Resetting to 0 drops any overshoot: 3590 plus 20 gives 0, not 10.
                if (m[i].p_num >= 3600) m[i].p_num = 0;
                m[i].p_num_int = Convert.ToInt32(m[i].p_num);
                // Rounding can turn a phase below 3600 into exactly 3600 (3599.7 → 3600), and that
                // single case is pulled back to the last table index.
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;
                // The phase keeps turning even for IsStorm shots; only their movement, drawing and
                // collision stop.
                if (m[i].IsStorm == false)
                {
                    m[i].p += Cir.c3600.cir[m[i].p_num_int] * Cfg.ItvPlus * spd1;
                    m[i].p.Y += Cfg.ItvPlus * spdX;
                    m[i].p.X += Cfg.ItvPlus * spdY;

                    // Draws the shot and passes its position to Game1.coll._04x04_ForBraver.
                    Game1.Ctt.cShot.DrawBig红(m[i].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[i].p);
                }
            }
        }
    }
     
     

    /// <summary>
    /// Same staggered container as Blt2_LToRs, built from Blt2_RToL emitters.
    /// </summary>
    public class Blt2_RToLs
    {
        public Blt2_RToL[] list = new Blt2_RToL[8];
        private float fTime;
        private const float itv = 0.022f;

        public Blt2_RToLs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++) list[i] = new Blt2_RToL(_spdX, _spdY);
        }

        public void Init()
        {
            fTime = 0;
            for (int i = 0; i < list.Length; i++) list[i].Init();
        }

        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            if (_isHp0 == false)
                if (Cfg.IsStatus_BraverCollided == false)
                    fTime += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < list.Length; i++)
            {
                if (fTime > (i * itv))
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
    /// Matches Blt2_LToR, except that the X drift is subtracted, so positive speeds push shots
    /// toward smaller X.
    /// </summary>
    public class Blt2_RToL
    {
        private float fTime;
        private const float spd_Ro = 2350f;
        private const float spd1 = 100f;
        private float spdX;
        private float spdY;
        public P2Blt02_Model[] m = new P2Blt02_Model[8];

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

        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            if (_isHp0 == false)
                if (Cfg.IsStatus_BraverCollided == false)
                    fTime += Cfg.ItvPlus / AldeRen.Res.W;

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
                m[i].p_num += Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                if (m[i].p_num >= 3600) m[i].p_num = 0;
                m[i].p_num_int = Convert.ToInt32(m[i].p_num);
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;
                if (m[i].IsStorm == false)
                {
                    m[i].p += Cir.c3600.cir[m[i].p_num_int] * Cfg.ItvPlus * spd1;
                    m[i].p.Y += Cfg.ItvPlus * spdX;
                    // Subtracted here, while the Y drift is added as in Blt2_LToR. The first speed
                    // still goes to Y and the second to X.
                    m[i].p.X -= Cfg.ItvPlus * spdY;

                    Game1.Ctt.cShot.DrawBig红(m[i].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[i].p);
                }
            }
        }
    }

    /// <summary>
    /// Container of eight four-shot Blt1_LToR emitters, staggered by 0.022 like the others.
    /// </summary>
    public class Blt1_LToRs
    {
        public Blt1_LToR[] list = new Blt1_LToR[8];
        private float fTime;
        private const float itv = 0.022f;

        public Blt1_LToRs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++) list[i] = new Blt1_LToR(_spdX,_spdY);
        }

        public void Init()
        {
            fTime = 0; 
            for (int i = 0; i < list.Length; i++) list[i].Init();
        }

        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            if (_isHp0 == false)
                if (Cfg.IsStatus_BraverCollided == false)
                    fTime += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < list.Length; i++)
            {
                if (fTime > (i * itv))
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
    /// Four-shot emitter with shots at quarter turns. Its first speed drives X and its second
    /// drives Y.
    /// </summary>
    public class Blt1_LToR
    {
        private float fTime;
        private const float spd_Ro = 2350f; 
        private const float spd1 = 100f;

        private float spdX;
        private float spdY;

        public P2Blt02_Model[] m = new P2Blt02_Model[4];

        public Blt1_LToR(float _spdX, float _spdY)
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

        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            if (_isHp0 == false)
                if (Cfg.IsStatus_BraverCollided == false)
                    fTime += Cfg.ItvPlus / AldeRen.Res.W;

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
                m[i].p_num += Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                if (m[i].p_num >= 3600) m[i].p_num = 0;
                m[i].p_num_int = Convert.ToInt32(m[i].p_num);
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;
                if (m[i].IsStorm == false)
                {
                    m[i].p += Cir.c3600.cir[m[i].p_num_int] * Cfg.ItvPlus * spd1;
                    // Both drifts are added here, each speed on the axis of its own name.
                    m[i].p.X += Cfg.ItvPlus * spdX;
                    m[i].p.Y += Cfg.ItvPlus * spdY;

                    Game1.Ctt.cShot.DrawBig红(m[i].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[i].p);
                }
            }
        }
    }



    /// <summary>
    /// Container of eight Blt1_RToL emitters.
    /// </summary>
    public class Blt1_RToLs
    {
        public Blt1_RToL[] list = new Blt1_RToL[8];
        private float fTime;
        private const float itv = 0.022f;

        public Blt1_RToLs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++) list[i] = new Blt1_RToL(_spdX, _spdY);
        }

        public void Init()
        {
            fTime = 0;
            for (int i = 0; i < list.Length; i++) list[i].Init();
        }

        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            // This clock checks only zero HP. It keeps running while Cfg.IsStatus_BraverCollided
            // is set.
            if (_isHp0 == false)
                fTime += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < list.Length; i++)
            {
                if (fTime > (i * itv))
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
    /// Four-shot emitter that matches Blt1_LToR, but with the X drift subtracted.
    /// </summary>
    public class Blt1_RToL
    {
        private float fTime;
        private const float spd_Ro = 2350f;
        private const float spd1 = 100f;
        private float spdX; 
        private float spdY;
        public P2Blt02_Model[] m = new P2Blt02_Model[4];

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

        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            if (_isHp0 == false)
                if (Cfg.IsStatus_BraverCollided == false)
                    fTime += Cfg.ItvPlus / AldeRen.Res.W;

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
                m[i].p_num += Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                if (m[i].p_num >= 3600) m[i].p_num = 0;
                m[i].p_num_int = Convert.ToInt32(m[i].p_num);
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;
                if (m[i].IsStorm == false)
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

    /// <summary>
    /// Per-shot state used by all four emitter types: position p, phase p_num, its rounded index
    /// and the IsStorm flag.
    /// </summary>
    public class P2Blt02_Model
    {
        public Microsoft.Xna.Framework.Vector2 p;
        public bool IsStorm;
        public float p_num;
        public int p_num_int;
        public float p_dft;

        public P2Blt02_Model()
        {
            // The position starts at zero, so the emitter's Init must run before Draw to set the
            // 9999 marker. Otherwise the first Draw moves the shots out from the origin at phase
            // 0.
            p = Microsoft.Xna.Framework.Vector2.Zero;
        }

        /// <summary>
        /// Marks the shot unplaced and sets its phase. Y is left as it is and gets replaced when
        /// the emitter places the group.
        /// </summary>
        public void Init(float _p_dft)
        {
            IsStorm = false;
            p.X = 9999;
            p_num = _p_dft;
        }
    }
}
