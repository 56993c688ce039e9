/*
 * Defines the shot record used by the P2_Blt02_1 patterns and the eight-shot variants Blt2_LToR
 * and Blt2_RToL, each with a launcher that starts eight groups in turn. A group anchors its shots
 * at the enemy on the first Draw after Init. Each later call advances every phase through
 * AldeRen.Cir.c3600.cir, adds a table step of size 100 and a straight drift, and draws the shot.
 * These variants apply the constructor's first speed to Y and its second speed to X, so for the
 * same arguments their drift axes are swapped compared with the four-shot groups.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1
{
    public class P2Blt02_Model
    {
        /// <summary>
        /// Position; an X of 9999 means the group has not yet been anchored at the enemy.
        /// </summary>
        public Microsoft.Xna.Framework.Vector2 p;
        public bool IsStorm;
        public float p_num;
        public int p_num_int;
        public float p_dft;

        public P2Blt02_Model()
        {
            p = Microsoft.Xna.Framework.Vector2.Zero;
        }
        /// <summary>
        /// Marks the shot unplaced by setting only p.X to 9999, which is the value the groups test,
        /// and sets its start phase.
        /// </summary>
        public void Init(float _p_dft)
        {
            IsStorm = false;
            p.X = 9999f;
            p_num = _p_dft;
        }
    }

    public class Blt2_LToR
    {
        private float fTime;
        private const float spd_Ro = 2350.0f;
        private const float spd1 = 100;
        private float spdX;
        private float spdY;
        public P2Blt02_Model[] m = new P2Blt02_Model[8];

        public Blt2_LToR(float _spdX, float _spdY)
        {
            spdX = _spdX; spdY = _spdY;
            for (int i = 0; i < m.Length; i++) m[i] = new P2Blt02_Model();
        }
        public void Init()
        {
            // Eight phases 450 apart: the first four match the four-shot groups (0, 900, 1800,
            // 2700) and the rest fall halfway between them (450, 1350, 2250, 3150).
            m[0].Init(0.0f); m[1].Init(900.0f); m[2].Init(1800.0f); m[3].Init(2700.0f);
            m[4].Init(450.0f); m[5].Init(1350.0f); m[6].Init(2250.0f); m[7].Init(3150.0f);
            fTime = 0;
        }
        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) { fTime += Cfg.ItvPlus / AldeRen.Res.W; }
            // The group is anchored at _enyPos on the call where m[0] is unplaced and moves only
            // from the next call.
            if (m[0].p.X != 9999f) { Draw_Sub(); }
            else { for (int i = 0; i < m.Length; i++) m[i].p = _enyPos; }
        }
        private void Draw_Sub()
        {
            for (int i = 0; i < m.Length; i++)
            {
                // The phase grows by ItvPlus / Res.W * 2350 and wraps to 0 at 3600; it advances
                // even for IsStorm shots.
                m[i].p_num += Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                if (m[i].p_num >= 3600.0f) m[i].p_num = 0.0f;
                // Convert.ToInt32 rounds halves to even, so 3599.5 becomes 3600 and is clamped to
                // 3599 to keep the index below 3600.
                m[i].p_num_int = System.Convert.ToInt32(m[i].p_num);
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;
                if (!m[i].IsStorm)
                {
                    m[i].p += AldeRen.Cir.c3600.cir[m[i].p_num_int] * Cfg.ItvPlus * spd1;
                    // The first constructor speed goes to Y and the second to X, e.g. arguments
                    // (0, 200) drift along X by 200*ItvPlus each call.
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
        private float fTime;
        private const float itv = 0.022f;
        public Blt2_LToR[] list = new Blt2_LToR[8];

        public Blt2_LToRs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++)
                list[i] = new Blt2_LToR(_spdX, _spdY);
        }
        public void Init()
        {
            fTime = 0;
            for (int i = 0; i < list.Length; i++) list[i].Init();

        }
        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            // Launch clock; it stops while _isHp0 or Cfg.IsStatus_BraverCollided is true, and
            // groups already started keep moving.
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) { fTime += Cfg.ItvPlus / AldeRen.Res.W; }
            for (int i = 0; i < list.Length; i++)
            {
                // Group i starts once fTime passes i*0.022; with eight groups, the last starts
                // once fTime exceeds 0.154.
                if (fTime > i * itv)
                {
                    list[i].Draw(_enyPos, _isHp0);
                }
                else { return; }
            }
        }
    }

    public class Blt2_RToL
    {
        private float fTime;
        private const float spd_Ro = 2350.0f;
        private const float spd1 = 100;
        private float spdX;
        private float spdY;
        public P2Blt02_Model[] m = new P2Blt02_Model[8];

        public Blt2_RToL(float _spdX, float _spdY)
        {
            spdX = _spdX; spdY = _spdY;
            for (int i = 0; i < m.Length; i++) m[i] = new P2Blt02_Model();
        }
        public void Init()
        {
            m[0].Init(0.0f); m[1].Init(900.0f); m[2].Init(1800.0f); m[3].Init(2700.0f);
            m[4].Init(450.0f); m[5].Init(1350.0f); m[6].Init(2250.0f); m[7].Init(3150.0f);
            fTime = 0;
        }
        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) { fTime += Cfg.ItvPlus / AldeRen.Res.W; }
            if (m[0].p.X != 9999f) { Draw_Sub(); }
            else { for (int i = 0; i < m.Length; i++) m[i].p = _enyPos; }
        }
        private void Draw_Sub()
        {
            for (int i = 0; i < m.Length; i++)
            {
                m[i].p_num += Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                if (m[i].p_num >= 3600.0f) m[i].p_num = 0.0f;
                m[i].p_num_int = System.Convert.ToInt32(m[i].p_num);
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;
                if (!m[i].IsStorm)
                {
                    m[i].p += AldeRen.Cir.c3600.cir[m[i].p_num_int] * Cfg.ItvPlus * spd1;
                    // Y still gains the first speed while X loses the second, which mirrors
                    // Blt2_LToR's X drift.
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
        private float fTime;
        private const float itv = 0.022f;
        public Blt2_RToL[] list = new Blt2_RToL[8];

        public Blt2_RToLs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++)
                list[i] = new Blt2_RToL(_spdX, _spdY);
        }
        public void Init()
        {
            fTime = 0;
            for (int i = 0; i < list.Length; i++) list[i].Init();

        }
        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            // Stops launching while _isHp0 or Cfg.IsStatus_BraverCollided is true; groups already
            // started keep moving.
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) { fTime += Cfg.ItvPlus / AldeRen.Res.W; }
            for (int i = 0; i < list.Length; i++)
            {
                if (fTime > i * itv)
                {
                    list[i].Draw(_enyPos, _isHp0);
                }
                else { return; }
            }
        }
    }
}
