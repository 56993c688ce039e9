/*
 * Builds drifting shot patterns for a boss: each small group is a handful of red shots that circle
 * a moving centre while the whole group slides across the screen at a fixed velocity. The four
 * group classes differ only in shot count, start headings and which axis and sign each drift speed
 * drives; each wrapper class holds eight such groups and releases them one by one as its own timer
 * passes steps of 0.022. A group snaps its shots to the enemy position on the first Draw after
 * Init and moves them from the next Draw on, so each group starts from wherever the enemy is when
 * it is released. Init has to run before Draw, since only Init sets the 9999 placement marker and
 * the start headings.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P2_Blt02_1
{

    public class Blt1_LToR
    {

        public P2Blt02_Model[] m = new P2Blt02_Model[4];
        private float fTime;

        /// <summary>
        /// Heading steps gained per unit of Cfg.ItvPlus / Res.W; spd1 below scales the circling
        /// motion.
        /// </summary>
        private const float spd_Ro = 2350;
        private const float spd1 = 100;

        private float spdX, spdY;

        public Blt1_LToR(float _spdX, float _spdY)
        {
            spdX = _spdX;
            spdY = _spdY;

            for (var i = 0; i < m.Length; i++)
                m[i] = new P2Blt02_Model();
        }

        public void Init()
        {
            // Start headings 0, 900, 1800 and 2700 on the 3600-step circle put the four shots a
            // quarter turn apart.
            m[0].Init(0);
            m[1].Init(900);
            m[2].Init(1800);
            m[3].Init(2700);
            fTime = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / Res.W;

            // A first shot still at 9999 means the group was reset but not placed; this call only
            // places every shot on the enemy, and movement starts on the next call.
            if (m[0].p.X != 9999)
            {
                Draw_Sub();
            }
            else
            {
                for (var i = 0; i < m.Length; i++)
                    m[i].p = _enyPos;
            }
        }

        private void Draw_Sub()
        {
            for (var i = 0; i < m.Length; i++)
            {
                // The heading advances and wraps even for shots with IsStorm set; only their
                // movement and drawing are skipped.
                m[i].p_num += Cfg.ItvPlus / Res.W * spd_Ro;
                if (m[i].p_num >= 3600) m[i].p_num = 0;
                m[i].p_num_int = System.Convert.ToInt32(m[i].p_num);
                // Rounding can turn a value just under 3600 into 3600; this clamps it to the last
                // table index 3599.
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;

                if (!m[i].IsStorm)
                {

                    // Circle step plus straight drift: the circle term alone would loop in place,
                    // and the drift carries the loop across the screen.
                    m[i].p += AldeRen.Cir.c3600.cir[m[i].p_num_int] * Cfg.ItvPlus * spd1;
                    m[i].p.X += Cfg.ItvPlus * spdX;
                    m[i].p.Y += Cfg.ItvPlus * spdY;

                    Game1.Ctt.cShot.DrawBig红(m[i].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[i].p);
                }
            }
        }
    }



    /// <summary>
    /// Releases eight Blt1_LToR groups in sequence, all with the same drift speeds.
    /// </summary>
    public class Blt1_LToRs
    {
        public Blt1_LToR[] list = new Blt1_LToR[8];
        private float fTime;
        private const float itv = 0.022f;
        public Blt1_LToRs(float _spdX, float _spdY)
        {

            for (var i = 0; i < list.Length; i++)
                list[i] = new Blt1_LToR(_spdX, _spdY);
        }

        public void Init()
        {
            fTime = 0;
            for (var i = 0; i < list.Length; i++)
                list[i].Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // This clock stops while boss HP is zero or the player has been hit, so no new group
            // is released then, while groups already released keep moving because their movement
            // does not depend on those flags.
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / Res.W;

            for (var i = 0; i < list.Length; i++)
            {
                // Group i is due once fTime exceeds i * 0.022; thresholds rise with i, so the
                // first group not yet due ends the loop, and for example fTime = 0.05 draws groups
                // 0 to 2.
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



    public class Blt1_RToL
    {

        public P2Blt02_Model[] m = new P2Blt02_Model[4];
        private float fTime;
        private const float spd_Ro = 2350;
        private const float spd1 = 100;

        private float spdX, spdY;
        public Blt1_RToL(float _spdX, float _spdY)
        {
            spdX = _spdX;
            spdY = _spdY;

            for (var i = 0; i < m.Length; i++)
                m[i] = new P2Blt02_Model();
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

            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / Res.W;

            if (m[0].p.X != 9999)
            {
                Draw_Sub();
            }
            else
            {
                for (var i = 0; i < m.Length; i++)
                    m[i].p = _enyPos;
            }
        }

        private void Draw_Sub()
        {
            for (var i = 0; i < m.Length; i++)
            {
                m[i].p_num += Cfg.ItvPlus / Res.W * spd_Ro;
                if (m[i].p_num >= 3600) m[i].p_num = 0;
                m[i].p_num_int = System.Convert.ToInt32(m[i].p_num);
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;

                if (!m[i].IsStorm)
                {

                    m[i].p += AldeRen.Cir.c3600.cir[m[i].p_num_int] * Cfg.ItvPlus * spd1;
                    m[i].p.X -= Cfg.ItvPlus * spdX;
                    m[i].p.Y += Cfg.ItvPlus * spdY;

                    Game1.Ctt.cShot.DrawBig红(m[i].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[i].p);
                }
            }
        }
    }


    /// <summary>
    /// Releases eight Blt1_RToL groups on the same 0.022 schedule as Blt1_LToRs.
    /// </summary>
    public class Blt1_RToLs
    {
        public Blt1_RToL[] list = new Blt1_RToL[8];
        private float fTime;
        private const float itv = 0.022f;
        public Blt1_RToLs(float _spdX, float _spdY)
        {

            for (var i = 0; i < list.Length; i++)
                list[i] = new Blt1_RToL(_spdX, _spdY);
        }

        public void Init()
        {
            fTime = 0;
            for (var i = 0; i < list.Length; i++)
                list[i].Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / Res.W;

            for (var i = 0; i < list.Length; i++)
            {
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
    /// Group of eight shots an eighth of a turn apart; unlike the Blt1 groups, the first
    /// constructor speed drives Y and the second drives X.
    /// </summary>
    public class Blt2_LToR
    {

        public P2Blt02_Model[] m = new P2Blt02_Model[8];
        private float fTime;
        private const float spd_Ro = 2350;
        private const float spd1 = 100;

        private float spdX, spdY;
        public Blt2_LToR(float _spdX, float _spdY)
        {
            spdX = _spdX;
            spdY = _spdY;

            for (var i = 0; i < m.Length; i++)
                m[i] = new P2Blt02_Model();
        }

        public void Init()
        {
            m[0].Init(0);
            m[1].Init(900);
            m[2].Init(1800);
            m[3].Init(2700);
            // Headings 450, 1350, 2250 and 3150 fill the gaps between the first four, giving eight
            // shots 450 steps apart.
            m[4].Init(450);
            m[5].Init(1350);
            m[6].Init(2250);
            m[7].Init(3150);
            fTime = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / Res.W;

            if (m[0].p.X != 9999)
            {
                Draw_Sub();
            }
            else
            {
                for (var i = 0; i < m.Length; i++)
                    m[i].p = _enyPos;
            }
        }

        private void Draw_Sub()
        {
            for (var i = 0; i < m.Length; i++)
            {
                m[i].p_num += Cfg.ItvPlus / Res.W * spd_Ro;
                if (m[i].p_num >= 3600) m[i].p_num = 0;
                m[i].p_num_int = System.Convert.ToInt32(m[i].p_num);
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;

                if (!m[i].IsStorm)
                {

                    m[i].p += AldeRen.Cir.c3600.cir[m[i].p_num_int] * Cfg.ItvPlus * spd1;
                    m[i].p.Y += Cfg.ItvPlus * spdX;
                    m[i].p.X += Cfg.ItvPlus * spdY;

                    Game1.Ctt.cShot.DrawBig红(m[i].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[i].p);
                }
            }
        }
    }



    /// <summary>
    /// Releases eight Blt2_LToR groups on the 0.022 schedule.
    /// </summary>
    public class Blt2_LToRs
    {
        public Blt2_LToR[] list = new Blt2_LToR[8];
        private float fTime;
        private const float itv = 0.022f;
        public Blt2_LToRs(float _spdX, float _spdY)
        {

            for (var i = 0; i < list.Length; i++)
                list[i] = new Blt2_LToR(_spdX, _spdY);
        }

        public void Init()
        {
            fTime = 0;
            for (var i = 0; i < list.Length; i++)
                list[i].Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / Res.W;


            for (var i = 0; i < list.Length; i++)
            {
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
    /// Eight-shot group like Blt2_LToR, with the second constructor speed subtracted from X so its
    /// horizontal drift is reversed.
    /// </summary>
    public class Blt2_RToL
    {

        public P2Blt02_Model[] m = new P2Blt02_Model[8];
        private float fTime;
        private const float spd_Ro = 2350;
        private const float spd1 = 100;

        private float spdX, spdY;
        public Blt2_RToL(float _spdX, float _spdY)
        {
            spdX = _spdX;
            spdY = _spdY;

            for (var i = 0; i < m.Length; i++)
                m[i] = new P2Blt02_Model();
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
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / Res.W;

            if (m[0].p.X != 9999)
            {
                Draw_Sub();
            }
            else
            {
                for (var i = 0; i < m.Length; i++)
                    m[i].p = _enyPos;
            }
        }

        private void Draw_Sub()
        {
            for (var i = 0; i < m.Length; i++)
            {
                m[i].p_num += Cfg.ItvPlus / Res.W * spd_Ro;
                if (m[i].p_num >= 3600) m[i].p_num = 0;
                m[i].p_num_int = System.Convert.ToInt32(m[i].p_num);
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;

                if (!m[i].IsStorm)
                {

                    m[i].p += AldeRen.Cir.c3600.cir[m[i].p_num_int] * Cfg.ItvPlus * spd1;
                    m[i].p.Y += Cfg.ItvPlus * spdX;
                    m[i].p.X -= Cfg.ItvPlus * spdY;

                    Game1.Ctt.cShot.DrawBig红(m[i].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[i].p);
                }
            }
        }
    }


    /// <summary>
    /// Releases eight Blt2_RToL groups on the 0.022 schedule.
    /// </summary>
    public class Blt2_RToLs
    {
        public Blt2_RToL[] list = new Blt2_RToL[8];
        private float fTime;
        private const float itv = 0.022f;
        public Blt2_RToLs(float _spdX, float _spdY)
        {

            for (var i = 0; i < list.Length; i++)
                list[i] = new Blt2_RToL(_spdX, _spdY);
        }

        public void Init()
        {
            fTime = 0;
            for (var i = 0; i < list.Length; i++)
                list[i].Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)

                fTime += Cfg.ItvPlus / Res.W;

            for (var i = 0; i < list.Length; i++)
            {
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
    /// State of one shot in these groups: p is the position, with X = 9999 meaning not yet placed,
    /// p_num the float heading and p_num_int its rounded table index.
    /// </summary>
    public class P2Blt02_Model
    {
        public Vector2 p;
        public bool IsStorm;
        public float p_num, p_dft;
        public int p_num_int;

        /// <summary>
        /// p starts at zero, not at the 9999 marker; the marker and start heading come only from
        /// Init.
        /// </summary>
        public P2Blt02_Model()
        {
            p = Vector2.Zero;
        }

        /// <summary>
        /// Sets the start heading and the placement marker, and clears IsStorm so the shot moves
        /// and draws again.
        /// </summary>
        public void Init(float _p_dft)
        {

            IsStorm = false;
            p.X = 9999;
            p_num = _p_dft;

        }

    }
}
