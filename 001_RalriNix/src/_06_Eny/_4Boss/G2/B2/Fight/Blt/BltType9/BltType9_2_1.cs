/*
 * Fires six spiral arms of 20 diamond bullets from the enemy. Each Module is one arm. Its roTime
 * is an index into the 3600-entry direction table and sweeps downward every frame. Each bullet
 * takes the index current at its spawn, so successive bullets leave at different angles. Draw
 * releases bullet i once fTimes passes i * itv and moves every released bullet straight out along
 * its stored direction. Init must run before Draw, because it creates the modules.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType9
{
    public class BltType9_2_1
    {
        float fTimes;
        const int BNum = 20;

        /// <summary>
        /// Bullet i is released when fTimes &gt; i * 0.19; since fTimes grows by TElps * 10, bullet
        /// 5 comes once the summed TElps passes 0.095.
        /// </summary>
        const float itv = 0.19f;

        const float spd = 250;

        //=

        const float roSpd = 1500;
        public Module m1, m2, m3, m4, m5, m6;

        //= 模块

        public class Module
        {
            public int bnum;
            public float roTime;
            /// <summary>
            /// X == 9999 marks a bullet that has not spawned yet.
            /// </summary>
            public Vector2[] P;
            public bool[] IsStorm;
            public float[] ro;
            /// <summary>
            /// Direction index fixed when the bullet spawns, so later sweeps of roTime don't turn
            /// it.
            /// </summary>
            public int[] intRo;

            //=

            public Module(float _fRoTimes, int _bnum)
            {
                bnum = _bnum;
                P = new Vector2[_bnum];
                IsStorm = new bool[_bnum];
                ro = new float[_bnum];
                intRo = new int[_bnum];
                roTime = _fRoTimes;
                for (int i = 0; i < _bnum; i++)
                {
                    P[i] = new Vector2();
                    P[i].X = 9999;
                }
            }
        }

        //=

        public void Init()
        {
            fTimes = 0;
            // Starting indices are 600 apart, so the six arms begin evenly spread around the
            // table.
            m1 = new Module(3599, BNum);
            m2 = new Module(2999, BNum);
            m3 = new Module(2399, BNum);
            m4 = new Module(1799, BNum);
            m5 = new Module(1199, BNum);
            m6 = new Module(599, BNum);
        }

        //=

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // When HP is zero, Draw returns before anything moves or is drawn.
            if (!_isHp0) fTimes += MovTimeHlp.TElps * 10; else return;

            m1.roTime -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            m2.roTime -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            m3.roTime -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            m4.roTime -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            m5.roTime -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            m6.roTime -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            // roTime is clamped at 0 rather than wrapped, which keeps the (int) index inside the
            // table; once an arm reaches 0, its later bullets all use direction 0.
            if (m1.roTime < 0) m1.roTime = 0;
            if (m2.roTime < 0) m2.roTime = 0;
            if (m3.roTime < 0) m3.roTime = 0;
            if (m4.roTime < 0) m4.roTime = 0;
            if (m5.roTime < 0) m5.roTime = 0;
            if (m6.roTime < 0) m6.roTime = 0;
            for (int i = 0; i < BNum; i++)
            {
                // Thresholds rise with i, so the first bullet that is not yet due ends the loop,
                // since no later one can be due.
                if (fTimes > i * itv)
                {
                    MovBlt(ref m1, i, _enyPos);
                    MovBlt(ref m2, i, _enyPos);
                    MovBlt(ref m3, i, _enyPos);
                    MovBlt(ref m4, i, _enyPos);
                    MovBlt(ref m5, i, _enyPos);
                    MovBlt(ref m6, i, _enyPos);

                }
                else
                {
                    return;
                }
            }
        }

        //=

        void MovBlt(ref Module _m, int i, Vector2 _pos)
        {
            if (!_m.IsStorm[i])
            {
                if (_m.P[i].X == 9999)
                {
                    _m.P[i] = _pos;
                    // The draw rotation is the negated table angle plus the 90-degree entry; it is
                    // set once, so the diamond keeps its launch facing.
                    _m.ro[i] = -(Cir.c3600.ro[(int)_m.roTime] + Cir.c0360.ro[90]);
                    _m.intRo[i] = (int)_m.roTime;
                }
                // The bullet moves along its stored direction at spd times ItvPlus.
                _m.P[i] += Cir.c3600.cir[_m.intRo[i]] * Cfg.ItvPlus * spd;
                Game1.Ctt.c.draw菱形紫(_m.P[i], _m.ro[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(_m.P[i]);
            }
        }
    }
}
