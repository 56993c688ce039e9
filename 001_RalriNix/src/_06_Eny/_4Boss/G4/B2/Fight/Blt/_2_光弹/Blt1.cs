/*
 * Fires eight chains of shots outward from one point, each along a fixed heading, with every shot
 * followed by five shrinking trail copies. A shared launch clock, fTime, decides how many shots
 * per chain are out. Each shot also keeps its own clock in Model2.fTime, which decides when its
 * trail segments start moving. Each Draw call places newly due shots at the given position, then
 * moves heads and trails, draws them and runs the coll._04x04_ForBraver check on each. Init resets
 * the launch clock and all eight Model2 objects so the pattern can run again.
 */
using AldeRen;
using ContentSys;
using PathSys;
using Microsoft.Xna.Framework;
using Color = Microsoft.Xna.Framework.Color;
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Vector3 = Microsoft.Xna.Framework.Vector3;
using Vector4 = Microsoft.Xna.Framework.Vector4;



namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._2_光弹
{
    public class Blt1
    {
        #region ---------------------  成员

        /// <summary>
        /// Draw returns at once while this is true. Init sets it back to false.
        /// </summary>
        public bool IsOver = false;

        /// <summary>
        /// Shared launch clock for all eight chains. Draw advances it by Cfg.ItvPlus / Res.W per
        /// frame when _isHp0 is false.
        /// </summary>
        float fTime = 0;

        /// <summary>
        /// Delays on each shot's own clock after which trail positions p1 to p5 start moving, one
        /// every 0.032, so the last segment waits 0.16.
        /// </summary>
        const float itv1 = 0.032f;
        const float itv2 = 0.064f;
        const float itv3 = 0.096f;
        const float itv4 = 0.128f;
        const float itv5 = 0.16f;

        const float scale2 = 1f;       //大弹：Scale。
        /// <summary>
        /// scale3 to scale7 size trail positions p1 to p5 in order. The head is drawn at a literal
        /// 1f.
        /// </summary>
        const float scale3 = 0.8f;
        const float scale4 = 0.7f;
        const float scale5 = 0.6f;
        const float scale6 = 0.5f;
        const float scale7 = 0.4f;

        /// <summary>
        /// One Model2 per heading. m0 also holds the sound flags and the launch marker that Draw
        /// checks on behalf of all chains.
        /// </summary>
        public Model2 m0;             //大弹：组。
        public Model2 m1;
        public Model2 m2;
        public Model2 m3;
        public Model2 m4;
        public Model2 m5;
        public Model2 m6;
        public Model2 m7;

        /// <summary>
        /// Launch spacing on fTime: shot i of every chain leaves once fTime exceeds i * itv. The
        /// constructor always overwrites the 0.8 default.
        /// </summary>
        float itv = 0.8f;     //一发连续射出，每颗子弹之前的距离，一般0.8
        /// <summary>
        /// Head and trail speed, multiplied by Cfg.ItvPlus. Unlike the clocks, it is not divided by
        /// Res.W. The constructor also replaces this default.
        /// </summary>
        float spd = 600f;
        /// <summary>
        /// Opaque white tint passed to every particle draw.
        /// </summary>
        Color c = new Color(255, 255, 255, 255);

        #endregion


        #region ---------------------  方法

        /// <summary>
        /// _bltCount sets the shot count of every chain. Draw takes its loop bound from m0 alone,
        /// so all chains must share this count.
        /// </summary>
        public Blt1(int _bltCount, float _itv, float _spd)
        {
            itv = _itv;
            spd = _spd;

            // The eight chains use table indices 0 to 3150 in steps of 450.
            int num = 450;

            // The heading index is fixed here for the life of the object; Init does not change it.
            m0 = new Model2(_bltCount, 0);
            m1 = new Model2(_bltCount, 1 * num);
            m2 = new Model2(_bltCount, 2 * num);
            m3 = new Model2(_bltCount, 3 * num);
            m4 = new Model2(_bltCount, 4 * num);
            m5 = new Model2(_bltCount, 5 * num);
            m6 = new Model2(_bltCount, 6 * num);
            m7 = new Model2(_bltCount, 7 * num);
        }

        /// <summary>
        /// Resets only the launch clock and per-shot state. itv, spd and the chain headings set by
        /// the constructor are kept.
        /// </summary>
        public void Init()
        {
            IsOver = false;
            fTime = 0;

            m0.Init();
            m1.Init();
            m2.Init();
            m3.Init();
            m4.Init();
            m5.Init();
            m6.Init();
            m7.Init();
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            // Nothing moves or draws while IsOver is set, including shots already in flight.
            if (IsOver) return;

            // The launch clock stops while _isHp0 is true. Shots already in flight still move.
            if (!_isHp0) fTime += Cfg.ItvPlus / Res.W;

            #region ---------------------  大子弹链

            // The loop bound comes from m0, and the other chains are indexed with the same i.
            for (int i = 0; i < m0.p0.Length; i++)
            {
                // Shot i launches once fTime exceeds i * itv. The check is strict, so shot 0 waits
                // for the first nonzero time step.
                if (fTime > i * itv)
                {
                    #region ---------------------  初始重要参数

                    // The sound is attempted for each due shot on every frame, but the flag lets
                    // it play only once per shot index.
                    PlaySE(i);

                    // Checking m0 alone is enough, because every chain and trail slot of shot i is
                    // placed together at _p.
                    if (m0.p0[i].X == 9999f)
                    {
                        // The head and all five trail slots start at the launch point, so trail
                        // segments held back by Draw_1 appear to grow out of it.
                        m0.p0[i] = _p;
                        m0.p1[i] = _p;
                        m0.p2[i] = _p;
                        m0.p3[i] = _p;
                        m0.p4[i] = _p;
                        m0.p5[i] = _p;
                        m1.p0[i] = _p;
                        m1.p1[i] = _p;
                        m1.p2[i] = _p;
                        m1.p3[i] = _p;
                        m1.p4[i] = _p;
                        m1.p5[i] = _p;
                        m2.p0[i] = _p;
                        m2.p1[i] = _p;
                        m2.p2[i] = _p;
                        m2.p3[i] = _p;
                        m2.p4[i] = _p;
                        m2.p5[i] = _p;
                        m3.p0[i] = _p;
                        m3.p1[i] = _p;
                        m3.p2[i] = _p;
                        m3.p3[i] = _p;
                        m3.p4[i] = _p;
                        m3.p5[i] = _p;
                        m4.p0[i] = _p;
                        m4.p1[i] = _p;
                        m4.p2[i] = _p;
                        m4.p3[i] = _p;
                        m4.p4[i] = _p;
                        m4.p5[i] = _p;
                        m5.p0[i] = _p;
                        m5.p1[i] = _p;
                        m5.p2[i] = _p;
                        m5.p3[i] = _p;
                        m5.p4[i] = _p;
                        m5.p5[i] = _p;
                        m6.p0[i] = _p;
                        m6.p1[i] = _p;
                        m6.p2[i] = _p;
                        m6.p3[i] = _p;
                        m6.p4[i] = _p;
                        m6.p5[i] = _p;
                        m7.p0[i] = _p;
                        m7.p1[i] = _p;
                        m7.p2[i] = _p;
                        m7.p3[i] = _p;
                        m7.p4[i] = _p;
                        m7.p5[i] = _p;
                    }

                    #endregion


                    #region ---------------------  运动轨迹

                    // A shot whose flag is set stops moving and drawing, and its trail stops too.
                    if (!m0.IsStorm0[i])
                    {
                        // Each frame a head moves by its heading's table vector times spd *
                        // Cfg.ItvPlus; for example, 600 * 0.016 gives 9.6 times that vector.
                        m0.p0[i] += Cir.c3600.cir[m0.ro] * Cfg.ItvPlus * spd;
                        Draw_Blt_2(m0.p0[i], 1f);
                        // Draw_1 runs only while the head is active, so the shot's own clock, and
                        // with it the trail, starts on its first moving frame.
                        Draw_1(i, ref m0); //尾迹。
                    }

                    if (!m0.IsStorm0[i])
                    {
                        m1.p0[i] += Cir.c3600.cir[m1.ro] * Cfg.ItvPlus * spd;
                        Draw_Blt_2(m1.p0[i], 1f);
                        Draw_1(i, ref m1);
                    }

                    if (!m0.IsStorm0[i])
                    {
                        m2.p0[i] += Cir.c3600.cir[m2.ro] * Cfg.ItvPlus * spd;
                        Draw_Blt_2(m2.p0[i], 1f);
                        Draw_1(i, ref m2);
                    }

                    if (!m0.IsStorm0[i])
                    {
                        m3.p0[i] += Cir.c3600.cir[m3.ro] * Cfg.ItvPlus * spd;
                        Draw_Blt_2(m3.p0[i], 1f);
                        Draw_1(i, ref m3);
                    }

                    if (!m0.IsStorm0[i])
                    {
                        m4.p0[i] += Cir.c3600.cir[m4.ro] * Cfg.ItvPlus * spd;
                        Draw_Blt_2(m4.p0[i], 1f);
                        Draw_1(i, ref m4);
                    }

                    if (!m0.IsStorm0[i])
                    {
                        m5.p0[i] += Cir.c3600.cir[m5.ro] * Cfg.ItvPlus * spd;
                        Draw_Blt_2(m5.p0[i], 1f);
                        Draw_1(i, ref m5);
                    }

                    if (!m0.IsStorm0[i])
                    {
                        m6.p0[i] += Cir.c3600.cir[m6.ro] * Cfg.ItvPlus * spd;
                        Draw_Blt_2(m6.p0[i], 1f);
                        Draw_1(i, ref m6);
                    }

                    if (!m0.IsStorm0[i])
                    {
                        m7.p0[i] += Cir.c3600.cir[m7.ro] * Cfg.ItvPlus * spd;
                        Draw_Blt_2(m7.p0[i], 1f);
                        Draw_1(i, ref m7);
                    }

                    #endregion

                }
                else
                {
                    // The thresholds rise with i, so no later shot can be due either.
                    return;
                }

            }

            #endregion


        }

        /// <summary>
        /// Called once per frame for each moving head, so each segment that has started moves
        /// exactly as far as the head does that frame.
        /// </summary>
        private void Draw_1(int i, ref Model2 _m)
        {
            #region ---------------------  子弹尾迹

            // This clock ticks on every call, even while _isHp0 stops the launch clock, so trails
            // keep unfolding for shots already out.
            _m.fTime[i] += Cfg.ItvPlus / Res.W;

            // Trail segments start at 0.032 steps of the shot's own clock. They share the head's
            // speed, so each keeps a fixed lag behind it, shrinking from 0.8 down to 0.4 in size.
            if (_m.fTime[i] > itv1)
            {
                // Until its threshold passes, p1 stays at the launch point and is neither drawn
                // nor collision-checked. The distance the head gains during that wait becomes the
                // fixed gap afterwards.
                _m.p1[i] += Cir.c3600.cir[_m.ro] * Cfg.ItvPlus * spd;
                Draw_Blt_2(_m.p1[i], scale3);
            }

            if (_m.fTime[i] > itv2)
            {
                _m.p2[i] += Cir.c3600.cir[_m.ro] * Cfg.ItvPlus * spd;
                Draw_Blt_2(_m.p2[i], scale4);
            }

            if (_m.fTime[i] > itv3)
            {
                _m.p3[i] += Cir.c3600.cir[_m.ro] * Cfg.ItvPlus * spd;
                Draw_Blt_2(_m.p3[i], scale5);
            }

            if (_m.fTime[i] > itv4)
            {
                _m.p4[i] += Cir.c3600.cir[_m.ro] * Cfg.ItvPlus * spd;
                Draw_Blt_2(_m.p4[i], scale6);
            }

            if (_m.fTime[i] > itv5)
            {
                _m.p5[i] += Cir.c3600.cir[_m.ro] * Cfg.ItvPlus * spd;
                Draw_Blt_2(_m.p5[i], scale7);
            }

            #endregion
        }

        /// <summary>
        /// Every head and trail position is drawn through here, with the shared tint c and the
        /// given scale.
        /// </summary>
        private void Draw_Blt_2(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c);
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c);

            // Each head and trail position runs the player collision check.
            Game1.coll._04x04_ForBraver(_p);
        }

        /// <summary>
        /// The flag lives only on m0, so one sound plays per shot index at volume 0.1, not one per
        /// chain.
        /// </summary>
        private void PlaySE(int i)
        {
            if (!m0.isPlaySE[i])
            {
                m0.isPlaySE[i] = true;
                Game1.SE.PlaySE_EnyShot1(0.1f);
            }
        }

        /// <summary>
        /// 每颗子弹
        /// </summary>
        class Model1
        {
            public Vector2[] p;
            public int ro;

            public Model1(int _count, int _ro)
            {
                ro = _ro;
                p = new Vector2[_count];
                for (int i = 0; i < p.Length; i++) p[i] = new Vector2(9999f, 9999f);
            }

            public void Init()
            {
                for (int i = 0; i < p.Length; i++) p[i].X = 9999f;
            }
        }

        /// <summary>
        /// 大子弹及尾迹，每颗。
        /// </summary>
        public class Model2
        {
            /// <summary>
            /// Per-shot clock, advanced only in Draw_1, that drives the trail thresholds.
            /// </summary>
            public float[] fTime;

            //位置
            public Vector2[] p0;
            public Vector2[] p1;
            public Vector2[] p2;
            public Vector2[] p3;
            public Vector2[] p4;
            public Vector2[] p5;

            //爆炸
            public bool[] IsStorm0;
            public bool[] IsStorm1;
            public bool[] IsStorm2;
            public bool[] IsStorm3;
            public bool[] IsStorm4;
            public bool[] IsStorm5;

            /// <summary>
            /// Heading index into Cir.c3600.cir, shared by the head and all trail positions of
            /// every shot in this chain.
            /// </summary>
            public int ro;

            /// <summary>
            /// Read and set only on m0, by PlaySE.
            /// </summary>
            public bool[] isPlaySE;

            public Model2(int _count, int _ro)
            {
                ro = _ro;
                isPlaySE = new bool[_count];
                fTime = new float[_count];

                //位置
                p0 = new Vector2[_count];
                p1 = new Vector2[_count];
                p2 = new Vector2[_count];
                p3 = new Vector2[_count];
                p4 = new Vector2[_count];
                p5 = new Vector2[_count];

                //爆炸
                IsStorm0 = new bool[_count];
                IsStorm1 = new bool[_count];
                IsStorm2 = new bool[_count];
                IsStorm3 = new bool[_count];
                IsStorm4 = new bool[_count];
                IsStorm5 = new bool[_count];

                // The constructor sets both X and Y to 9999, while Init resets only X. Draw tests
                // X alone, so either state counts as not yet launched.
                for (int i = 0; i < p0.Length; i++)
                {
                    p0[i] = new Vector2(9999f, 9999f);
                    p1[i] = new Vector2(9999f, 9999f);
                    p2[i] = new Vector2(9999f, 9999f);
                    p3[i] = new Vector2(9999f, 9999f);
                    p4[i] = new Vector2(9999f, 9999f);
                    p5[i] = new Vector2(9999f, 9999f);
                }
            }

            /// <summary>
            /// Resets the clocks, the sound flags and the placement sentinel, so the whole pattern
            /// can be fired again from the start.
            /// </summary>
            public void Init()
            {
                for (int i = 0; i < p0.Length; i++)
                {
                    fTime[i] = 0;
                    isPlaySE[i] = false;

                    p0[i].X = 9999f; IsStorm0[i] = false;
                    p1[i].X = 9999f; IsStorm1[i] = false;
                    p2[i].X = 9999f; IsStorm2[i] = false;
                    p3[i].X = 9999f; IsStorm3[i] = false;
                    p4[i].X = 9999f; IsStorm4[i] = false;
                    p5[i].X = 9999f; IsStorm5[i] = false;
                }
            }
        }

        #endregion

    }
}
