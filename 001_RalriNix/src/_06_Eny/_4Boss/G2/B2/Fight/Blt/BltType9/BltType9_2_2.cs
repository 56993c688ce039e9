/*
 * Fires six spiral arms of 20 diamond bullets from the enemy, like BltType9_2_1, but the sweep
 * runs upward. Each Module is one arm whose roTime index into the 3600-entry direction table rises
 * every frame and wraps to 0. Each bullet keeps the index current at its spawn. Draw releases
 * bullet i once fTimes passes i * itv and moves every released bullet straight out. Init must run
 * before Draw, because it creates the modules.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType9
{
    public class BltType9_2_2
    {
        float fTimes;
        const int BNum = 20;

        /// <summary>
        /// Bullet i is released when fTimes &gt; i * 0.19, and fTimes grows by TElps * 10; for
        /// example, bullet 10 comes once fTimes passes 1.9.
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
            /// Direction index fixed at spawn, so later sweeps don't turn a bullet already in
            /// flight.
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
            // Starting indices 0 to 3000, 600 apart, spread the six arms evenly around the table.
            m1 = new Module(0, BNum);
            m2 = new Module(600, BNum);
            m3 = new Module(1200, BNum);
            m4 = new Module(1800, BNum);
            m5 = new Module(2400, BNum);
            m6 = new Module(3000, BNum);
        }

        //=

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // When HP is zero, Draw returns before anything moves or is drawn.
            if (!_isHp0) fTimes += MovTimeHlp.TElps * 10; else return;

            // roTime rises here, the opposite sweep to the falling one in BltType9_2_1.
            m1.roTime += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            m2.roTime += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            m3.roTime += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            m4.roTime += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            m5.roTime += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            m6.roTime += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            // The wrap keeps (int)roTime within 0..3599: for example, 3598.7 indexes 3598, while
            // 3599.4 passes the test and resets to 0.
            if (m1.roTime > 3599) m1.roTime = 0;
            if (m2.roTime > 3599) m2.roTime = 0;
            if (m3.roTime > 3599) m3.roTime = 0;
            if (m4.roTime > 3599) m4.roTime = 0;
            if (m5.roTime > 3599) m5.roTime = 0;
            if (m6.roTime > 3599) m6.roTime = 0;
            for (int i = 0; i < BNum; i++)
            {
                // Thresholds rise with i, so the first bullet that is not yet due ends the loop.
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
            // A bullet flagged in IsStorm is neither moved, drawn nor checked.
            if (_m.IsStorm[i]) return;
            if (_m.P[i].X == 9999)
            {
                _m.P[i] = _pos;
                // The draw rotation is the negated table angle plus the 90-degree entry; it is set
                // once at spawn.
                _m.ro[i] = -(Cir.c3600.ro[(int)_m.roTime] + Cir.c0360.ro[90]);
                _m.intRo[i] = (int)_m.roTime;
            }
            // The bullet moves along its stored direction at spd times ItvPlus, and is then drawn
            // and checked against the player.
            _m.P[i] += Cir.c3600.cir[_m.intRo[i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形紫(_m.P[i], _m.ro[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_m.P[i]);
        }
    }
}
