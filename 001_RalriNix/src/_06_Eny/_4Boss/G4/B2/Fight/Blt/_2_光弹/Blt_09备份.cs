/*
 * Draws and advances a boss bullet pattern along nine directions, taken from Cir.c3600.cir at
 * indices 0, 400, … 3200. Along each direction, a fixed line of 100 small dim bullets is laid out
 * once from the enemy position. A chain of large bullets is also released one by one as the shared
 * timer fTime passes multiples of itvBig, and each large bullet has five trailing copies that
 * start moving after short delays and shrink in scale. Draw both updates and renders, so it is
 * meant to be called once per frame, and Init resets every array to the 9999 sentinel so the
 * pattern can run again. Only the large bullets and their trails reach the collision call.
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
    /// <summary>
    /// Holds nine small-bullet groups (ms0–ms8) and nine large-bullet groups (mb0–mb8). Group k in
    /// both sets uses the same direction index, so each small line lies along the direction its
    /// large chain travels.
    /// </summary>
    public class Blt_09备份
    {
        #region ---------------------  成员

        /// <summary>
        /// Draw checks this first and does nothing while it is true. Init clears it, and no code in
        /// this class sets it to true.
        /// </summary>
        public bool IsOver = false;

        /// <summary>
        /// With spacing itvSmall, each small line reaches 99 × 4 = 396 units out from the point
        /// where it was placed.
        /// </summary>
        const int Count1 = 100;        //子弹个数。
        const float itvSmall = 4f;     //子弹之间间隔。

        const float scale1 = 0.2f;     //小弹：Scale。

        /// <summary>
        /// ms0 also acts as the placement flag. Draw lays out all nine small lines only while
        /// ms0.p[0].X still holds the 9999 sentinel.
        /// </summary>
        Model1 ms0;                    //小弹：组。
        Model1 ms1;
        Model1 ms2;
        Model1 ms3;
        Model1 ms4;
        Model1 ms5;
        Model1 ms6;
        Model1 ms7;
        Model1 ms8;

        /// <summary>
        /// This is the shared release clock for the large chain. It grows by Cfg.ItvPlus / Res.W
        /// per Draw unless _isHp0 is true, and slot i is released once it exceeds itvBig × i.
        /// </summary>
        float fTime = 0;

        const float scale2 = 1f;       //大弹：Scale。
        const float scale3 = 0.8f;
        const float scale4 = 0.7f;
        const float scale5 = 0.6f;
        const float scale6 = 0.5f;
        const float scale7 = 0.4f;

        /// <summary>
        /// These are per-slot delays, in Model2.fTime units, before trails p1..p5 start moving. The
        /// trails start at the head's release point and then move at the head's speed, so each one
        /// stays behind by the distance the head covers during its delay.
        /// </summary>
        const float itvBig1 = 0.015f;  //大弹：距离第0颗子弹的距离。
        const float itvBig2 = 0.03f;
        const float itvBig3 = 0.045f;
        const float itvBig4 = 0.06f;
        const float itvBig5 = 0.075f;

        public Model2 mb0;             //大弹：组。
        public Model2 mb1;
        public Model2 mb2;
        public Model2 mb3;
        public Model2 mb4;
        public Model2 mb5;
        public Model2 mb6;
        public Model2 mb7;
        public Model2 mb8;

        /// <summary>
        /// Alpha 100 makes the small bullets fainter than the large ones, which are drawn with c2
        /// at alpha 255.
        /// </summary>
        Color c1 = new Color(255, 255, 255, 100);
        float itvBig = 0.8f;     //一发连续射出，每颗子弹之前的距离，一般0.8
        /// <summary>
        /// The constructor overwrites this with _spd. On every Draw, each moving head or trail
        /// advances by direction × Cfg.ItvPlus × spd2.
        /// </summary>
        float spd2 = 600f;
        Color c2 = new Color(255, 255, 255, 255);

        #endregion


        #region ---------------------  方法

        /// <summary>
        /// _bltCount sets how many large slots each chain has, _itv sets the release spacing and
        /// _spd sets the speed; small lines always get Count1 bullets. Both Model constructors fill
        /// positions with the sentinel, so a new instance is ready to draw before Init is called.
        /// </summary>
        public Blt_09备份(int _bltCount, float _itv, float _spd)
        {
            itvBig = _itv;
            spd2   = _spd;

            ms0 = new Model1(Count1, 0);
            ms1 = new Model1(Count1, 400);
            ms2 = new Model1(Count1, 800);
            ms3 = new Model1(Count1, 1200);
            ms4 = new Model1(Count1, 1600);
            ms5 = new Model1(Count1, 2000);
            ms6 = new Model1(Count1, 2400);
            ms7 = new Model1(Count1, 2800);
            ms8 = new Model1(Count1, 3200);

            mb0 = new Model2(_bltCount, 0);
            mb1 = new Model2(_bltCount, 400);
            mb2 = new Model2(_bltCount, 800);
            mb3 = new Model2(_bltCount, 1200);
            mb4 = new Model2(_bltCount, 1600);
            mb5 = new Model2(_bltCount, 2000);
            mb6 = new Model2(_bltCount, 2400);
            mb7 = new Model2(_bltCount, 2800);
            mb8 = new Model2(_bltCount, 3200);
        }

        /// <summary>
        /// Clears IsOver and the release clock and puts every position back to the sentinel. On the
        /// next Draw, the small lines are laid out again from the enemy position and each large
        /// slot is released again from wherever the enemy is when its turn comes.
        /// </summary>
        public void Init()
        {
            IsOver = false;
            fTime = 0;

            ms0.Init();
            ms1.Init();
            ms2.Init();
            ms3.Init();
            ms4.Init();
            ms5.Init();
            ms6.Init();
            ms7.Init();
            ms8.Init();

            mb0.Init();
            mb1.Init();
            mb2.Init();
            mb3.Init();
            mb4.Init();
            mb5.Init();
            mb6.Init();
            mb7.Init();
            mb8.Init();
        }
           
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            #region ---------------------------------------------------------------------  初始重要参数

            // Only ms0's first slot is tested because all nine groups are placed and reset
            // together. The sentinel check reads X only.
            if (ms0.p[0].X == 9999f) //第 1 个子弹判断。
            {
                for (int i = 0; i < Count1; i++)  {
                    // Bullet i sits i × itvSmall along the group's direction; for example, i = 10
                    // is 40 units from the enemy. These positions are not updated after this loop.
                    ms0.p[i] = _enyPos + Cir.c3600.cir[ms0.ro] * i * itvSmall;
                    ms1.p[i] = _enyPos + Cir.c3600.cir[ms1.ro] * i * itvSmall;
                    ms2.p[i] = _enyPos + Cir.c3600.cir[ms2.ro] * i * itvSmall;
                    ms3.p[i] = _enyPos + Cir.c3600.cir[ms3.ro] * i * itvSmall;
                    ms4.p[i] = _enyPos + Cir.c3600.cir[ms4.ro] * i * itvSmall;
                    ms5.p[i] = _enyPos + Cir.c3600.cir[ms5.ro] * i * itvSmall;
                    ms6.p[i] = _enyPos + Cir.c3600.cir[ms6.ro] * i * itvSmall;
                    ms7.p[i] = _enyPos + Cir.c3600.cir[ms7.ro] * i * itvSmall;
                    ms8.p[i] = _enyPos + Cir.c3600.cir[ms8.ro] * i * itvSmall;
                }
            }

            #endregion


            #region ---------------------------------------------------------------------  小子弹群     // 小 弹

            // Small bullets are drawn on every call but never moved, and Draw_Blt_1 passes them to
            // no collision call.
            for (int i = 0; i < Count1; i++)
            {
                Draw_Blt_1(ms0.p[i]);
                Draw_Blt_1(ms1.p[i]);
                Draw_Blt_1(ms2.p[i]);
                Draw_Blt_1(ms3.p[i]);
                Draw_Blt_1(ms4.p[i]);
                Draw_Blt_1(ms5.p[i]);
                Draw_Blt_1(ms6.p[i]);
                Draw_Blt_1(ms7.p[i]);
                Draw_Blt_1(ms8.p[i]);
            }

            #endregion


            // Freezing the clock when _isHp0 is true only stops new releases. Slots already
            // released keep moving below, because their motion does not read fTime.
            if (!_isHp0) fTime += Cfg.ItvPlus / Res.W;


            #region ---------------------------------------------------------------------  大子弹链

            // Every group was built with _bltCount slots, so one index i addresses the same slot
            // in all nine chains.
            for (int i = 0; i < mb0.p.Length; i++)
            {
                // The thresholds grow with i. For example, with itvBig 0.8 and fTime 1.7, slots 0,
                // 1 and 2 are active (0, 0.8, 1.6), and at i = 3 (2.4) the loop ends through the
                // return below. The test is strict, so at fTime 0 not even slot 0 is released.
                if (fTime > itvBig * i)
                {
                    #region ---------------------  初始重要参数

                    // A slot still holding the sentinel is being released on this frame. Its head
                    // and all five trails, in all nine groups, start at the enemy's current
                    // position, so a moving enemy sends successive slots out from different
                    // origins.
                    if (mb0.p[i].X == 9999f)
                    {
                        mb0.p[i]  = _enyPos;
                        mb0.p1[i] = _enyPos;
                        mb0.p2[i] = _enyPos;
                        mb0.p3[i] = _enyPos;
                        mb0.p4[i] = _enyPos;
                        mb0.p5[i] = _enyPos;
                        mb1.p[i]  = _enyPos;
                        mb1.p1[i] = _enyPos;
                        mb1.p2[i] = _enyPos;
                        mb1.p3[i] = _enyPos;
                        mb1.p4[i] = _enyPos;
                        mb1.p5[i] = _enyPos;
                        mb2.p[i]  = _enyPos;
                        mb2.p1[i] = _enyPos;
                        mb2.p2[i] = _enyPos;
                        mb2.p3[i] = _enyPos;
                        mb2.p4[i] = _enyPos;
                        mb2.p5[i] = _enyPos;
                        mb3.p[i]  = _enyPos;
                        mb3.p1[i] = _enyPos;
                        mb3.p2[i] = _enyPos;
                        mb3.p3[i] = _enyPos;
                        mb3.p4[i] = _enyPos;
                        mb3.p5[i] = _enyPos;
                        mb4.p[i]  = _enyPos;
                        mb4.p1[i] = _enyPos;
                        mb4.p2[i] = _enyPos;
                        mb4.p3[i] = _enyPos;
                        mb4.p4[i] = _enyPos;
                        mb4.p5[i] = _enyPos;
                        mb5.p[i]  = _enyPos;
                        mb5.p1[i] = _enyPos;
                        mb5.p2[i] = _enyPos;
                        mb5.p3[i] = _enyPos;
                        mb5.p4[i] = _enyPos;
                        mb5.p5[i] = _enyPos;
                        mb6.p[i]  = _enyPos;
                        mb6.p1[i] = _enyPos;
                        mb6.p2[i] = _enyPos;
                        mb6.p3[i] = _enyPos;
                        mb6.p4[i] = _enyPos;
                        mb6.p5[i] = _enyPos;
                        mb7.p[i]  = _enyPos;
                        mb7.p1[i] = _enyPos;
                        mb7.p2[i] = _enyPos;
                        mb7.p3[i] = _enyPos;
                        mb7.p4[i] = _enyPos;
                        mb7.p5[i] = _enyPos;
                        mb8.p[i]  = _enyPos;
                        mb8.p1[i] = _enyPos;
                        mb8.p2[i] = _enyPos;
                        mb8.p3[i] = _enyPos;
                        mb8.p4[i] = _enyPos;
                        mb8.p5[i] = _enyPos;
                    }

                    #endregion


                    #region ---------------------  运动轨迹

                    // The head moves before it is drawn, so on its release frame it is already one
                    // step away from the enemy.
                    mb0.p[i] += Cir.c3600.cir[mb0.ro] * Cfg.ItvPlus * spd2;
                    Draw_Blt_2(mb0.p[i], 1f);
                    mb1.p[i] += Cir.c3600.cir[mb1.ro] * Cfg.ItvPlus * spd2;
                    Draw_Blt_2(mb1.p[i], 1f);
                    mb2.p[i] += Cir.c3600.cir[mb2.ro] * Cfg.ItvPlus * spd2;
                    Draw_Blt_2(mb2.p[i], 1f);
                    mb3.p[i] += Cir.c3600.cir[mb3.ro] * Cfg.ItvPlus * spd2;
                    Draw_Blt_2(mb3.p[i], 1f);
                    mb4.p[i] += Cir.c3600.cir[mb4.ro] * Cfg.ItvPlus * spd2;
                    Draw_Blt_2(mb4.p[i], 1f);
                    mb5.p[i] += Cir.c3600.cir[mb5.ro] * Cfg.ItvPlus * spd2;
                    Draw_Blt_2(mb5.p[i], 1f);
                    mb6.p[i] += Cir.c3600.cir[mb6.ro] * Cfg.ItvPlus * spd2;
                    Draw_Blt_2(mb6.p[i], 1f);
                    mb7.p[i] += Cir.c3600.cir[mb7.ro] * Cfg.ItvPlus * spd2;
                    Draw_Blt_2(mb7.p[i], 1f);
                    mb8.p[i] += Cir.c3600.cir[mb8.ro] * Cfg.ItvPlus * spd2;
                    Draw_Blt_2(mb8.p[i], 1f);

                    #endregion


                    // Draw_1 advances this slot's own timer and trails. It runs for every released
                    // slot, so trails keep moving even while fTime is frozen.
                    Draw_1(i, ref mb0);
                    Draw_1(i, ref mb1);
                    Draw_1(i, ref mb2);
                    Draw_1(i, ref mb3);
                    Draw_1(i, ref mb4);
                    Draw_1(i, ref mb5);
                    Draw_1(i, ref mb6);
                    Draw_1(i, ref mb7);
                    Draw_1(i, ref mb8);
                }
                else
                {
                    // Every later slot has a larger threshold, so none of them can be active
                    // either. This return leaves Draw altogether rather than only the loop.
                    return;
                }

            }

            #endregion

           
        }

        /// <summary>
        /// Adds Cfg.ItvPlus / Res.W to the slot's own timer, the same step as the shared clock.
        /// Each trail moves once that timer passes its delay: trail 1 after 0.015, up to trail 5
        /// after 0.075. The trails are drawn at scales 0.8 down to 0.4, so they taper behind the
        /// head.
        /// </summary>
        private void Draw_1(int i, ref Model2 _m)
        {
            #region ---------------------  子弹轨迹

            _m.fTime[i] += Cfg.ItvPlus / Res.W;

            if (_m.fTime[i] > itvBig1)
            {
                _m.p1[i] += Cir.c3600.cir[_m.ro] * Cfg.ItvPlus * spd2;
                Draw_Blt_2(_m.p1[i], scale3);
            }

            if (_m.fTime[i] > itvBig2)
            {
                _m.p2[i] += Cir.c3600.cir[_m.ro] * Cfg.ItvPlus * spd2;
                Draw_Blt_2(_m.p2[i], scale4);
            }

            if (_m.fTime[i] > itvBig3)
            {
                _m.p3[i] += Cir.c3600.cir[_m.ro] * Cfg.ItvPlus * spd2;
                Draw_Blt_2(_m.p3[i], scale5);
            }

            if (_m.fTime[i] > itvBig4)
            {
                _m.p4[i] += Cir.c3600.cir[_m.ro] * Cfg.ItvPlus * spd2;
                Draw_Blt_2(_m.p4[i], scale6);
            }

            if (_m.fTime[i] > itvBig5)
            {
                _m.p5[i] += Cir.c3600.cir[_m.ro] * Cfg.ItvPlus * spd2;
                Draw_Blt_2(_m.p5[i], scale7);
            }
            #endregion
        }

        /// <summary>
        /// Draws a small bullet at the fixed scale 0.2 in the semi-transparent c1.
        /// </summary>
        private void Draw_Blt_1(Vector2 _p)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, scale1, c1);
        }

        /// <summary>
        /// Draws a large bullet or trail at the given scale in opaque c2. Its position goes to
        /// Game1.coll._04x04_ForBraver on every call, including trails.
        /// </summary>
        private void Draw_Blt_2(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c2);
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c2);

            Game1.coll._04x04_ForBraver(_p);
        }

        /// <summary>
        /// 每颗子弹
        /// </summary>
        class Model1
        {
            /// <summary>
            /// Positions of one small line. X == 9999 marks the line as not yet placed.
            /// </summary>
            public Vector2[] p;
            /// <summary>
            /// Index into Cir.c3600.cir for this group's direction; it is shared by every bullet in
            /// the group.
            /// </summary>
            public int ro;

            public Model1(int _count, int _ro)
            {
                ro = _ro;
                p = new Vector2[_count];
                for (int i = 0; i < p.Length; i++) p[i] = new Vector2(9999f, 9999f);
            }

            public void Init()
            {
                // Only X is reset because the placement test reads only X.
                for (int i = 0; i < p.Length; i++) p[i].X = 9999f;
            }
        }

        /// <summary>
        /// 大子弹及尾迹，每颗。
        /// </summary>
        public class Model2
        {
            /// <summary>
            /// Per-slot timer for the trail delays. It only advances after the slot is released,
            /// because Draw_1 runs only for released slots.
            /// </summary>
            public float[] fTime;

            //位置
            public Vector2[] p;
            /// <summary>
            /// Trail positions behind the head p. Each is set to the enemy position together with p
            /// on release and starts moving only after its delay.
            /// </summary>
            public Vector2[] p1;
            public Vector2[] p2;
            public Vector2[] p3;
            public Vector2[] p4;
            public Vector2[] p5;

            //爆炸
            public bool[] IsStorm;
            public bool[] IsStorm1;
            public bool[] IsStorm2;
            public bool[] IsStorm3;
            public bool[] IsStorm4;
            public bool[] IsStorm5;

            /// <summary>
            /// Index into Cir.c3600.cir, used for the head and all five trails of every slot.
            /// </summary>
            public int ro;

            public Model2(int _count, int _ro)
            {
                //重要参数
                ro = _ro;
                fTime = new float[_count];

                //位置
                p  = new Vector2[_count];
                p1 = new Vector2[_count];
                p2 = new Vector2[_count];
                p3 = new Vector2[_count];
                p4 = new Vector2[_count];
                p5 = new Vector2[_count];

                //爆炸
                IsStorm  = new bool[_count];
                IsStorm1 = new bool[_count];
                IsStorm2 = new bool[_count];
                IsStorm3 = new bool[_count];
                IsStorm4 = new bool[_count];
                IsStorm5 = new bool[_count];

                for (int i = 0; i < p.Length; i++)
                {
                    p[i]  = new Vector2(9999f, 9999f);
                    p1[i] = new Vector2(9999f, 9999f);
                    p2[i] = new Vector2(9999f, 9999f);
                    p3[i] = new Vector2(9999f, 9999f);
                    p4[i] = new Vector2(9999f, 9999f);
                    p5[i] = new Vector2(9999f, 9999f);
                }
            }

            /// <summary>
            /// Sets every slot's timer to 0 and puts its head and trails back to the sentinel X, so
            /// Draw releases each slot again from the enemy position.
            /// </summary>
            public void Init()
            {
                for (int i = 0; i < p.Length; i++)
                {
                    fTime[i] = 0;

                    p[i].X = 9999f;    IsStorm[i]  = false;
                    p1[i].X = 9999f;   IsStorm1[i] = false;
                    p2[i].X = 9999f;   IsStorm2[i] = false;
                    p3[i].X = 9999f;   IsStorm3[i] = false;
                    p4[i].X = 9999f;   IsStorm4[i] = false;
                    p5[i].X = 9999f;   IsStorm5[i] = false;
                }
            }
        }

        #endregion

    }
}
