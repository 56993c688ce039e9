/*
 * Sprays six fans of bullets from one point, and each fan's aim sweeps back and forth inside its
 * own 60-degree slice (the last covers 300 to 359). Each _03_波浪_Model holds one fan's sweep angle
 * and 900 bullet slots. On every Draw the six sweeps advance first. Then each slot whose launch
 * time has come either starts at _p with its fan's current angle or keeps moving along that angle.
 * A new slot index is released every 0.0425 units of fTimes, in all six fans together. Nothing in
 * this class sets IsLast or IsOver, so the pattern runs until the caller stops calling Draw or
 * calls Init.
 */
using Microsoft.Xna.Framework;
using RalriNix;
using AldeRen;
using AldeRen.Ptp;
using static AldeRen.Cir;

namespace RalriNix._06_Eny._4Boss.G3.B1.P2.Blt
{
    //--------------------------------------------------
    public class _04_波浪
    {
        public bool IsLast;
        public bool IsOver;

        //--------------------------------------------------
        float fTimes;

        /// <summary>
        /// Launch spacing: slot i starts when fTimes exceeds i * 0.0425, so all 900 slots are out
        /// after about 38.25 units.
        /// </summary>
        const float itv = 0.0425f;
        /// <summary>
        /// Bullet speed per Cfg.ItvPlus; unlike the sweep and the release clock, it is not divided
        /// by Res.W.
        /// </summary>
        const float spd = 1f * 135f;
        /// <summary>
        /// Degrees per unit of Cfg.ItvPlus / Res.W that each fan's aim moves while sweeping.
        /// </summary>
        const float roSpd = 108.00001f;

        const int Count1 = 900;

        public _03_波浪_Model m1;
        public _03_波浪_Model m2;
        public _03_波浪_Model m3;
        public _03_波浪_Model m4;
        public _03_波浪_Model m5;
        public _03_波浪_Model m6;

        //--------------------------------------------------
        public _04_波浪()
        {
            // Angles are later truncated to ints and used as indices into c0360, so each fan's
            // range bounds the index; the last range ends at 359 rather than 360.
            m1 = new _03_波浪_Model(Count1, 0.00f, 60.00f);
            m2 = new _03_波浪_Model(Count1, 60.00f, 120.00f);
            m3 = new _03_波浪_Model(Count1, 120.00f, 180.00f);
            m4 = new _03_波浪_Model(Count1, 180.00f, 240.00f);
            m5 = new _03_波浪_Model(Count1, 240.00f, 300.00f);
            m6 = new _03_波浪_Model(Count1, 300.00f, 359.00f);
        }

        public void Init()
        {
            IsLast = false;
            IsOver = false;
            fTimes = 0;

            // Each model resets its sweep to roMin, heading upward, and marks all its slots
            // unlaunched.
            m1.Init();
            m2.Init();
            m3.Init();
            m4.Init();
            m5.Init();
            m6.Init();
        }

        //--------------------------------------------------
        public void Draw(Vector2 _p,bool _isHp0)
        {
            if (IsOver)
                return;

            chkIsLast();
            chkIsOver();


            // While HP is zero the release clock stops, but the sweeps still advance and launched
            // bullets keep moving.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W;


            // Sweeps advance before any launch, so a slot launched this frame takes the updated
            // angle.
            Draw_RoUp(m1);
            Draw_RoUp(m2);
            Draw_RoUp(m3);
            Draw_RoUp(m4);
            Draw_RoUp(m5);
            Draw_RoUp(m6);

            for (int i = 0; i < Count1; i++ )
            {

                if (fTimes > i * itv)
                {
                    // Only m1's slot is tested; since all six models launch together, its sentinel
                    // stands for the whole index i.
                    if (m1.pos[i].X == 9999)
                    {
                        m1.pos[i] = _p;
                        // The angle is copied at launch, so a bullet flies straight while its fan
                        // keeps sweeping.
                        m1.ro[i] = m1.roMain;

                        m2.pos[i] = _p;
                        m2.ro[i] = m2.roMain;

                        m3.pos[i] = _p;
                        m3.ro[i] = m3.roMain;

                        m4.pos[i] = _p;
                        m4.ro[i] = m4.roMain;

                        m5.pos[i] = _p;
                        m5.ro[i] = m5.roMain;

                        m6.pos[i] = _p;
                        m6.ro[i] = m6.roMain;
                    }
                    //--------------
                    if (!m1.IsStorm[i])
                    {
                        // The cast truncates, so an angle of 59.9 uses table entry 59. A slot with
                        // IsStorm set skips this step entirely and stays frozen, undrawn and
                        // unchecked.
                        m1.pos[i].X += (c0360.cir[(int)m1.ro[i]].X * spd) * Cfg.ItvPlus;
                        m1.pos[i].Y += (c0360.cir[(int)m1.ro[i]].Y * spd) * Cfg.ItvPlus;

                        红色大圆(m1.pos[i]);
                    }

                    //--------------
                    if (!m2.IsStorm[i])
                    {
                        m2.pos[i].X += (c0360.cir[(int)m2.ro[i]].X * spd) * Cfg.ItvPlus;
                        m2.pos[i].Y += (c0360.cir[(int)m2.ro[i]].Y * spd) * Cfg.ItvPlus;

                        红色大圆(m2.pos[i]);

                    }

                    //--------------
                    if (!m3.IsStorm[i])
                    {
                        m3.pos[i].X += (c0360.cir[(int)m3.ro[i]].X * spd) * Cfg.ItvPlus;
                        m3.pos[i].Y += (c0360.cir[(int)m3.ro[i]].Y * spd) * Cfg.ItvPlus;

                        红色大圆(m3.pos[i]);

                    }

                    //--------------
                    if (!m4.IsStorm[i])
                    {
                        m4.pos[i].X += (c0360.cir[(int)m4.ro[i]].X * spd) * Cfg.ItvPlus;
                        m4.pos[i].Y += (c0360.cir[(int)m4.ro[i]].Y * spd) * Cfg.ItvPlus;

                        红色大圆(m4.pos[i]);

                    }

                    //--------------
                    if (!m5.IsStorm[i])
                    {
                        m5.pos[i].X += (c0360.cir[(int)m5.ro[i]].X * spd) * Cfg.ItvPlus;
                        m5.pos[i].Y += (c0360.cir[(int)m5.ro[i]].Y * spd) * Cfg.ItvPlus;

                        红色大圆(m5.pos[i]);

                    }

                    //--------------
                    if (!m6.IsStorm[i])
                    {
                        m6.pos[i].X += (c0360.cir[(int)m6.ro[i]].X * spd) * Cfg.ItvPlus;
                        m6.pos[i].Y += (c0360.cir[(int)m6.ro[i]].Y * spd) * Cfg.ItvPlus;

                        红色大圆(m6.pos[i]);

                    }

                }
            }
        }

        //--------------------------------------------------
        void Draw_RoUp(_03_波浪_Model _m)
        {
            // dir false moves the angle up toward roMax; dir true moves it down toward roMin.
            if (!_m.dir)
                _m.roMain += roSpd * Cfg.ItvPlus / Res.W;
            else
                _m.roMain -= roSpd * Cfg.ItvPlus / Res.W;


            // At a bound the angle is clamped and the direction flips. For example, m1 at 59.5
            // stepping by 1.0 reaches 60.5, is clamped to 60 and then sweeps down.
            if (_m.roMain >= _m.roMax)
            {
                _m.roMain = _m.roMax;
                _m.dir = !_m.dir;
            }
            else if (_m.roMain < _m.roMin)
            {
                // This is reached only when the angle drops strictly below roMin, so landing
                // exactly on roMin goes one more step down before the bounce.
                _m.roMain = _m.roMin;
                _m.dir = !_m.dir;
            }

        }

        //--------------------------------------------------
        void 红色大圆(Vector2 _p)
        {
            // Draws one bullet at _p and registers a 6x6 hit check against Braver at the same
            // point.
            Game1.Ctt.Blt2.DrawT2_Red(_p, 0, 0, Game1.sbBltNM);
            Game1.coll._06x06_ForBraver(_p);
        }


        //--------------------------------------------------
        void chkIsLast()
        {
        }


        void chkIsOver()
        {
        }

        //--------------------------------------------------
    }

    /// <summary>
    /// One fan's state: the sweeping aim roMain with its direction and bounds, plus the position,
    /// launch angle and IsStorm flag of each slot, all sized by the count given to the constructor.
    /// </summary>
    public class _03_波浪_Model
    {
        public float roMin;
        public float roMax;

        public float[] ro;
        public float roMain;
        public bool dir;

        public Vector2[] pos;
        /// <summary>
        /// Set from outside; a true slot is skipped by _04_波浪.Draw.
        /// </summary>
        public bool[] IsStorm;

        //--------------------------------------------------
        public _03_波浪_Model(int _c, float _roMin, float _roMax)
        {
            pos = new Vector2[_c];
            IsStorm = new bool[_c];

            ro = new float[_c];

            roMin = _roMin;
            roMax = _roMax;

            for (int i = 0; i < _c; i++)
                pos[i] = Vector2.Zero;
        }

        //--------------------------------------------------
        public void Init()
        {
            dir = false;
            roMain = roMin;

            for (int i = 0; i < pos.Length; i++)
            {
                // X = 9999 is the unlaunched sentinel that _04_波浪.Draw tests; Y and ro keep old
                // values until a launch overwrites them.
                pos[i].X = 9999;
                IsStorm[i] = false;
            }
        }
        //--------------------------------------------------
    }
}
