/*
 * Fires two fixed-direction bullet streams, one per class, each made of four parallel lanes of 30
 * bullets that do not spin. The two classes are identical apart from the four direction-table
 * indices they use. Draw advances a launch clock only while the enemy has hit points, and it
 * launches bullet i once that clock passes i × 0.07. Draw_Sub places each new bullet at the enemy
 * position plus a small random offset. On later calls it moves the bullet straight along its
 * lane's table direction at speed B660, draws it and tests it against the player. Public positions
 * and IsStorm flags let other code capture bullets and stop them. Init must run before Draw,
 * because every array is null until Init allocates it.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._18_4串不旋转LR
{
    // static blt to left
    public class BltMov013_Static_L  // TTT13
    {
        /// <summary>
        /// Launch clock, reset by Init and frozen once hit points reach zero. After that no new
        /// bullets launch, but those already launched keep moving.
        /// </summary>
        float fTimes;

        /// <summary>
        /// With 30 bullets, the last one launches once fTimes passes 29 × 0.07 = 2.03.
        /// </summary>
        const float itv = 0.07f;  // 时间间隔其实换种方式：距离间隔 0.06f 0.02 0.08 原0.1现0.07相当于加速
        const int bltNum = 30;

        /// <summary>
        /// Indices into the c3600 tables that set each lane's travel direction and sprite angle.
        /// Consecutive lanes are 50 entries apart, and each index here plus its matching right-side
        /// index (650–800) equals 3600.
        /// </summary>
        const int radius0 = 2950;
        const int radius1 = 2900;
        const int radius2 = 2850;
        const int radius3 = 2800;

        /// <summary>
        /// X == 9999 marks a slot not yet placed; only listPos0 is tested for it.
        /// </summary>
        public Vector2[] listPos0;
        public Vector2[] listPos1;
        public Vector2[] listPos2;
        public Vector2[] listPos3;

        /// <summary>
        /// Per-bullet spawn jitter, each component in ±3 scaled by Res.V2.
        /// </summary>
        public Vector2[] listPosAmend0;
        public Vector2[] listPosAmend1;

        public Vector2[] listPosAmend2;
        public Vector2[] listPosAmend3;

        /// <summary>
        /// True means the bullet is frozen, undrawn and no longer hit-tested.
        /// </summary>
        public bool[] IsStorm0;
        public bool[] IsStorm1;

        public bool[] IsStorm2;
        public bool[] IsStorm3;
        public BltMov013_Static_L()
        {

        }

        /// <summary>
        /// Allocates new arrays on every call. References to the old arrays that other code kept
        /// stop following this emitter.
        /// </summary>
        public void Init()
        {
            fTimes = 0;

            IsStorm0 = new bool[bltNum];
            IsStorm1 = new bool[bltNum];

            IsStorm2 = new bool[bltNum];
            IsStorm3 = new bool[bltNum];

            listPos0 = new Vector2[bltNum];
            listPos1 = new Vector2[bltNum];

            listPos2 = new Vector2[bltNum];
            listPos3 = new Vector2[bltNum];

            listPosAmend0 = new Vector2[bltNum];
            listPosAmend1 = new Vector2[bltNum];

            listPosAmend2 = new Vector2[bltNum];
            listPosAmend3 = new Vector2[bltNum];

            for (int i = 0; i < bltNum; i++)
            {
                listPos0[i] = new Vector2(9999, 9999);
                listPos1[i] = new Vector2(9999, 9999);
                listPos2[i] = new Vector2(9999, 9999);
                listPos3[i] = new Vector2(9999, 9999);

                listPosAmend0[i] = new Vector2(RanHlp.Flt(-3, 3), RanHlp.Flt(-3, 3)) * Res.V2;
                listPosAmend1[i] = new Vector2(RanHlp.Flt(-3, 3), RanHlp.Flt(-3, 3)) * Res.V2;

                listPosAmend2[i] = new Vector2(RanHlp.Flt(-3, 3), RanHlp.Flt(-3, 3)) * Res.V2;
                listPosAmend3[i] = new Vector2(RanHlp.Flt(-3, 3), RanHlp.Flt(-3, 3)) * Res.V2;
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Example: at a clock of 0.15, bullets 0, 1 and 2 are handled because 0.15 > 0.14, and
            // the loop returns at i = 3 because 0.15 is not above 0.21.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;  // 增加时间计数器

            for (int i = 0; i < bltNum; i++)
            {
                if (fTimes > i * itv) Draw_Sub(i, _enyPos);  // 如果时间到了，出发,子弹1的位置
                else return;
            }
        }

        void Draw_Sub(int i, Vector2 _enyPos)
        {
            // Only lane 0's placeholder is tested. All four lanes of bullet i are placed together
            // here and begin moving on the next call.
            if (listPos0[i].X == 9999)
            {
                listPos0[i] = _enyPos + listPosAmend0[i];
                listPos1[i] = _enyPos + listPosAmend1[i];

                listPos2[i] = _enyPos + listPosAmend2[i];
                listPos3[i] = _enyPos + listPosAmend3[i];
            }
            else
            {
                // Each frame the bullet steps along cir[radius] by Cfg.ItvPlus × B660. Its sprite
                // is drawn at the negated ro entry of the same index, so every bullet in a lane
                // faces the same fixed way.
                if (!IsStorm0[i])
                {
                    listPos0[i] += AldeRen.Cir.c3600.cir[radius0] * Cfg.ItvPlus * Spd.B660;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos0[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[radius0]);
                    Game1.coll._04x04_ForBraver(listPos0[i]);
                }
                if (!IsStorm1[i])
                {
                    listPos1[i] += AldeRen.Cir.c3600.cir[radius1] * Cfg.ItvPlus * Spd.B660;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos1[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[radius1]);
                    Game1.coll._04x04_ForBraver(listPos1[i]);
                }

                // Lanes 2 and 3 follow the same rule with their own indices.
                if (!IsStorm2[i])
                {
                    listPos2[i] += AldeRen.Cir.c3600.cir[radius2] * Cfg.ItvPlus * Spd.B660;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos2[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[radius2]);
                    Game1.coll._04x04_ForBraver(listPos2[i]);
                }
                if (!IsStorm3[i])
                {
                    listPos3[i] += AldeRen.Cir.c3600.cir[radius3] * Cfg.ItvPlus * Spd.B660;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos3[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[radius3]);
                    Game1.coll._04x04_ForBraver(listPos3[i]);
                }

            }

        }

    }
    // static blt to right
    public class BltMov013_Static_R  // TTT13
    {
        /// <summary>
        /// Launch clock with the same rules as the left stream: reset by Init and frozen at zero
        /// hit points.
        /// </summary>
        float fTimes;

       const float itv = 0.07f;  // 时间间隔其实换种方式：距离间隔 0.06f 0.02 0.08 原0.1现0.07相当于加速
        const int bltNum = 30;

        /// <summary>
        /// Right-side direction indices, again 50 entries apart; each equals 3600 minus the
        /// matching left-side index.
        /// </summary>
        const int radius0 = 650;
        const int radius1 = 700;
        const int radius2 = 750;
        const int radius3 = 800;

        public Vector2[] listPos0;
        public Vector2[] listPos1;
        public Vector2[] listPos2;
        public Vector2[] listPos3;

        public Vector2[] listPosAmend0;
        public Vector2[] listPosAmend1;

        public Vector2[] listPosAmend2;
        public Vector2[] listPosAmend3;

        public bool[] IsStorm0;
        public bool[] IsStorm1;

        public bool[] IsStorm2;
        public bool[] IsStorm3;

        public BltMov013_Static_R()
        {

        }

        /// <summary>
        /// Same allocation and placeholder reset as the left stream. Init must run before the first
        /// Draw.
        /// </summary>
        public void Init()
        {
            fTimes = 0;

            IsStorm0 = new bool[bltNum];
            IsStorm1 = new bool[bltNum];

            IsStorm2 = new bool[bltNum];
            IsStorm3 = new bool[bltNum];

            listPos0 = new Vector2[bltNum];
            listPos1 = new Vector2[bltNum];

            listPos2 = new Vector2[bltNum];
            listPos3 = new Vector2[bltNum];

            listPosAmend0 = new Vector2[bltNum];
            listPosAmend1 = new Vector2[bltNum];

            listPosAmend2 = new Vector2[bltNum];
            listPosAmend3 = new Vector2[bltNum];

            for (int i = 0; i < bltNum; i++)
            {
                listPos0[i] = new Vector2(9999, 9999);
                listPos1[i] = new Vector2(9999, 9999);
                listPos2[i] = new Vector2(9999, 9999);
                listPos3[i] = new Vector2(9999, 9999);

                listPosAmend0[i] = new Vector2(RanHlp.Flt(-3, 3), RanHlp.Flt(-3, 3)) * Res.V2;
                listPosAmend1[i] = new Vector2(RanHlp.Flt(-3, 3), RanHlp.Flt(-3, 3)) * Res.V2;

                listPosAmend2[i] = new Vector2(RanHlp.Flt(-3, 3), RanHlp.Flt(-3, 3)) * Res.V2;
                listPosAmend3[i] = new Vector2(RanHlp.Flt(-3, 3), RanHlp.Flt(-3, 3)) * Res.V2;
            }
        }

        /// <summary>
        /// Bullets launch in index order; the loop stops at the first index whose time has not
        /// come.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;  // 增加时间计数器

            for (int i = 0; i < bltNum; i++)
            {
                if (fTimes > i * itv) Draw_Sub(i, _enyPos);  // 如果时间到了，出发,子弹1的位置
                else return;
            }
        }

        void Draw_Sub(int i, Vector2 _enyPos)
        {
            // All four lanes of bullet i are placed on the first visit and start moving one call
            // later.
            if (listPos0[i].X == 9999)
            {
                listPos0[i] = _enyPos + listPosAmend0[i];
                listPos1[i] = _enyPos + listPosAmend1[i];

                listPos2[i] = _enyPos + listPosAmend2[i];
                listPos3[i] = _enyPos + listPosAmend3[i];
            }
            else
            {
                // Uncaptured bullets step along their fixed lane direction, are drawn with the
                // matching fixed angle and are hit-tested against the player.
                if (!IsStorm0[i])
                {
                    listPos0[i] += AldeRen.Cir.c3600.cir[radius0] * Cfg.ItvPlus * Spd.B660;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos0[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[radius0]);
                    Game1.coll._04x04_ForBraver(listPos0[i]);
                }
                if (!IsStorm1[i])
                {
                    listPos1[i] += AldeRen.Cir.c3600.cir[radius1] * Cfg.ItvPlus * Spd.B660;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos1[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[radius1]);
                    Game1.coll._04x04_ForBraver(listPos1[i]);
                }

                if (!IsStorm2[i])
                {
                    listPos2[i] += AldeRen.Cir.c3600.cir[radius2] * Cfg.ItvPlus * Spd.B660;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos2[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[radius2]);
                    Game1.coll._04x04_ForBraver(listPos2[i]);
                }
                if (!IsStorm3[i])
                {
                    listPos3[i] += AldeRen.Cir.c3600.cir[radius3] * Cfg.ItvPlus * Spd.B660;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPos3[i], Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c3600.ro[radius3]);
                    Game1.coll._04x04_ForBraver(listPos3[i]);
                }

            }

        }

    }
}
