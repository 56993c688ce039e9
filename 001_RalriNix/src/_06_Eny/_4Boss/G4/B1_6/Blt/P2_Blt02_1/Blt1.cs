/*
 * Moves groups of four circling shots that drift across the screen, with Blt1_LToR adding the X
 * speed and Blt1_RToL subtracting it. Blt1_LToRs and Blt1_RToLs each launch eight such groups in
 * turn. A group spends one Draw call anchoring its shots at the enemy. Each later call advances
 * every shot's phase through AldeRen.Cir.c3600.cir, adds a table step of size 100 plus a straight
 * drift from the constructor's speeds, and draws the shot. The launcher clocks start group i once
 * their time passes i*0.022, and Init must run on a launcher before its first Draw.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt02_1
{
    public class Blt1_LToR
    {
        private float fTime;
        private const float spd_Ro = 2350.0f;
        private const float spd1 = 100;
        private float spdX;
        private float spdY;
        public P2Blt02_Model[] m = new P2Blt02_Model[4];

        public Blt1_LToR(float _spdX,float _spdY)
        {
            spdX = _spdX; spdY = _spdY;
            for (int i = 0; i < m.Length; i++) m[i] = new P2Blt02_Model();
        }
        public void Init()
        {
            // Start phases are a quarter of the 3600 range apart (0, 900, 1800, 2700), so the four
            // shots move out of step; Init also sets p.X to 9999 so the next Draw re-anchors the
            // group.
            m[0].Init(0.0f); m[1].Init(900.0f); m[2].Init(1800.0f); m[3].Init(2700.0f);
            fTime = 0;
        }
        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) { fTime += Cfg.ItvPlus / AldeRen.Res.W; }
            // While m[0].p.X still holds 9999, the whole group is placed at _enyPos and not moved;
            // movement starts on the following call.
            if (m[0].p.X != 9999f) { Draw_Sub(); }
            else { for (int i = 0; i < m.Length; i++) m[i].p = _enyPos; }
        }
        private void Draw_Sub()
        {
            for (int i = 0; i < m.Length; i++)
            {
                // The phase grows by ItvPlus / Res.W * 2350 per call and wraps to 0 at 3600;
                // unlike movement, it advances even for IsStorm shots.
                m[i].p_num += Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                if (m[i].p_num >= 3600.0f) m[i].p_num = 0.0f;
                // Rounding can turn a phase such as 3599.7 into 3600, so that one value is clamped
                // to 3599.
                m[i].p_num_int = System.Convert.ToInt32(m[i].p_num);
                if (m[i].p_num_int == 3600) m[i].p_num_int = 3599;
                if (!m[i].IsStorm)
                {
                    m[i].p += AldeRen.Cir.c3600.cir[m[i].p_num_int] * Cfg.ItvPlus * spd1;
                    m[i].p.X += Cfg.ItvPlus * spdX;
                    m[i].p.Y += Cfg.ItvPlus * spdY;
                    Game1.Ctt.cShot.DrawBig红(m[i].p, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(m[i].p);
                }
            }
        }
    }

    public class Blt1_LToRs
    {
        private float fTime;
        private const float itv = 0.022f;
        public Blt1_LToR[] list = new Blt1_LToR[8];

        public Blt1_LToRs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++)
                list[i] = new Blt1_LToR(_spdX, _spdY);
        }
        public void Init()
        {
            fTime = 0;
            for (int i = 0; i < list.Length; i++) list[i].Init();

        }
        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            // Launch clock; it stops while _isHp0 or Cfg.IsStatus_BraverCollided is true, so no
            // further groups start, though groups already started keep moving.
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) { fTime += Cfg.ItvPlus / AldeRen.Res.W; }
            for (int i = 0; i < list.Length; i++)
            {
                // Group i starts once fTime exceeds i*0.022, e.g. group 5 after 0.11; the
                // thresholds rise with i, so the first group not yet due ends the loop.
                if (fTime > i * itv)
                {
                    list[i].Draw(_enyPos, _isHp0);
                }
                else { return; }
            }
        }
    }

    public class Blt1_RToL
    {
        private float fTime;
        private const float spd_Ro = 2350.0f;
        private const float spd1 = 100;
        private float spdX;
        private float spdY;
        public P2Blt02_Model[] m = new P2Blt02_Model[4];

        public Blt1_RToL(float _spdX, float _spdY)
        {
            spdX = _spdX; spdY = _spdY;
            for (int i = 0; i < m.Length; i++) m[i] = new P2Blt02_Model();
        }
        public void Init()
        {
            m[0].Init(0.0f); m[1].Init(900.0f); m[2].Init(1800.0f); m[3].Init(2700.0f);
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
        private float fTime;
        private const float itv = 0.022f;
        public Blt1_RToL[] list = new Blt1_RToL[8];

        public Blt1_RToLs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++)
                list[i] = new Blt1_RToL(_spdX, _spdY);
        }
        public void Init()
        {
            fTime = 0;
            for (int i = 0; i < list.Length; i++) list[i].Init();

        }
        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            // This clock checks only _isHp0, so Cfg.IsStatus_BraverCollided does not pause
            // launches here.
            if (!_isHp0) { fTime += Cfg.ItvPlus / AldeRen.Res.W; }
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
