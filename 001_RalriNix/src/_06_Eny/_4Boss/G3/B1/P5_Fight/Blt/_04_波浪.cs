/*
 * Six fans of 100 large red bullets are sprayed from the enemy, one fan per sector of 60 table
 * steps. Each fan's aim sweeps back and forth inside its sector. Each frame Draw advances fTimes
 * and swings every model's roMain through Draw_RoUp. Once fTimes passes 0.05·i, it launches bullet
 * i of all six models together, and it moves every launched bullet in a straight line along the
 * angle the bullet got at launch. _03_波浪_Model holds one sector's sweep state and bullet arrays.
 * Init must run before Draw so that roMain and the 9999 markers are in place.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Blt
{
    public class _04_波浪
    {
        

        float fTimes;

        

        /// <summary>
        /// Bullet i launches once fTimes passes 0.05·i, so the last bullet, index 99, waits until
        /// fTimes is past 4.95.
        /// </summary>
        const float itv = 0.05f;
        const int Count1 = 100;
        const float spd = 250;
        /// <summary>
        /// roMain moves by roSpd·Cfg.ItvPlus on each Draw, so a full 60-step sweep takes a
        /// Cfg.ItvPlus total of 0.3.
        /// </summary>
        const float roSpd = 200;

        public _03_波浪_Model m1,m2,m3,m4,m5,m6;


        public bool IsLast;
        public bool IsOver;

        public _04_波浪()
        {
            m1 = new _03_波浪_Model(Count1, 0, 60);
            m2 = new _03_波浪_Model(Count1, 60, 120);
            m3 = new _03_波浪_Model(Count1, 120, 180);
            m4 = new _03_波浪_Model(Count1, 180, 240);
            m5 = new _03_波浪_Model(Count1, 240, 300);
            // The last sector ends at 359 rather than 360, so after the int cast the highest index
            // read stays 359.
            m6 = new _03_波浪_Model(Count1, 300, 359);
        }

        public void Init()
        {
            IsLast = false; IsOver = false;

            fTimes = 0;
            m1.Init(); m2.Init(); m3.Init(); m4.Init(); m5.Init(); m6.Init();

        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            chkIsLast(); chkIsOver();

            // At zero HP only the launch clock stops. Sweeping and the motion of launched bullets
            // continue.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / AldeRen.Res.W;

            // The sweep runs before launching, so bullets launched in this frame take the updated
            // roMain.
            Draw_RoUp(m1);
            Draw_RoUp(m2);
            Draw_RoUp(m3);
            Draw_RoUp(m4);
            Draw_RoUp(m5);
            Draw_RoUp(m6);


            for (int i = 0; i < Count1; i++)
                if (fTimes > i * itv)
                {
                    // m1's 9999 marker stands for all six models, because bullet i of every model
                    // is launched in the same step.
                    if (m1.pos[i].X == 9999)
                    {

                        m1.pos[i] = _enyPos;
                        m1.ro[i] = m1.roMain;

                        m2.pos[i] = _enyPos;
                        m2.ro[i] = m2.roMain; 
                        
                        m3.pos[i] = _enyPos;
                        m3.ro[i] = m3.roMain; 
                        
                        m4.pos[i] = _enyPos;
                        m4.ro[i] = m4.roMain; 
                        
                        m5.pos[i] = _enyPos;
                        m5.ro[i] = m5.roMain; 
                        
                        m6.pos[i] = _enyPos;
                        m6.ro[i] = m6.roMain;
                    }
                    
                    // Each bullet moves straight along its launch angle. The int cast truncates,
                    // so a ro of 59.7 reads entry 59.
                    m1.pos[i].X += AldeRen.Cir.c0360.cir[(int)m1.ro[i]].X * spd * Cfg.ItvPlus;
                    m1.pos[i].Y += AldeRen.Cir.c0360.cir[(int)m1.ro[i]].Y * spd * Cfg.ItvPlus;
                    红色大圆(m1.pos[i]);

                   
                    m2.pos[i].X += AldeRen.Cir.c0360.cir[(int)m2.ro[i]].X * spd * Cfg.ItvPlus;
                    m2.pos[i].Y += AldeRen.Cir.c0360.cir[(int)m2.ro[i]].Y * spd * Cfg.ItvPlus;
                    红色大圆(m2.pos[i]);

                    
                    m3.pos[i].X += AldeRen.Cir.c0360.cir[(int)m3.ro[i]].X * spd * Cfg.ItvPlus;
                    m3.pos[i].Y += AldeRen.Cir.c0360.cir[(int)m3.ro[i]].Y * spd * Cfg.ItvPlus;
                    红色大圆(m3.pos[i]);

                    
                    m4.pos[i].X += AldeRen.Cir.c0360.cir[(int)m4.ro[i]].X * spd * Cfg.ItvPlus;
                    m4.pos[i].Y += AldeRen.Cir.c0360.cir[(int)m4.ro[i]].Y * spd * Cfg.ItvPlus;
                    红色大圆(m4.pos[i]);

                    
                    m5.pos[i].X += AldeRen.Cir.c0360.cir[(int)m5.ro[i]].X * spd * Cfg.ItvPlus;
                    m5.pos[i].Y += AldeRen.Cir.c0360.cir[(int)m5.ro[i]].Y * spd * Cfg.ItvPlus;
                    红色大圆(m5.pos[i]);

                    
                    m6.pos[i].X += AldeRen.Cir.c0360.cir[(int)m6.ro[i]].X * spd * Cfg.ItvPlus;
                    m6.pos[i].Y += AldeRen.Cir.c0360.cir[(int)m6.ro[i]].Y * spd * Cfg.ItvPlus;
                    红色大圆(m6.pos[i]);
                }
        }

        /// <summary>
        /// Moves roMain up while dir is false and down while dir is true. When roMain reaches roMax
        /// it is clamped there and turned around, and the same happens when it drops below roMin.
        /// For example, m1 climbs from 0 to 60 and then comes back down.
        /// </summary>
        private void Draw_RoUp(_03_波浪_Model _m)
        {
            if (!_m.dir)
                _m.roMain += roSpd * Cfg.ItvPlus;
            else
                _m.roMain -=  roSpd * Cfg.ItvPlus;

            if (_m.roMain >= _m.roMax)
            {
                _m.roMain = _m.roMax;
                _m.dir = !_m.dir;

            }
            else if (_m.roMain < _m.roMin)
            {
                _m.roMain = _m.roMin;
                _m.dir = !_m.dir;
            }
        }

        private void 红色大圆(Vector2 _p)
        {
            Game1.Ctt.Blt2.DrawT2_Red(_p, 0, 0, Game1.sbBltNM);
            Game1.coll._06x06_ForBraver(_p);

        }

        private void chkIsLast()
        { }

        private void chkIsOver()
        { }
    }
    /// <summary>
    /// Holds one sector's state: the sweep limits, the current aim roMain with its direction flag,
    /// and for each bullet its launch angle, position and IsStorm flag.
    /// </summary>
    public class _03_波浪_Model
    {
        public float roMin, roMax;

        public float[] ro;
        public float roMain;
        public bool dir;

        public Vector2[] pos;
        public bool[] IsStorm;

        public _03_波浪_Model(int _c, float _roMin, float _roMax)
        {
            pos = new Vector2[_c];
            IsStorm = new bool[_c];
            ro = new float[_c];
            roMin = _roMin;
            roMax = _roMax;

            for (int c = 0; c < _c; c++)
            {
                pos[c] = Vector2.Zero;
            }
        }

        public void Init()
        {
            this.dir = false;
            // Each sweep restarts at the sector's lower edge and moves upward first.
            roMain = roMin;

            for (int i = 0; i < pos.Length; i++)
            {
                pos[i].X = 9999;
                IsStorm[i] = false;
            }
        }
    }
}
