/*
 * Tests one bullet at a time against the player rectangle Game1.RecBraver in two stages. First, a
 * wide square around the bullet adds one graze point to Game1.score whenever it overlaps. Then,
 * unless Cfg's invincibility flag is on or its enemy collision status is off, a square matching
 * the bullet's size decides a hit. All squares are built once in the constructor from the scale
 * factors and moved onto the bullet's centre on each call, so the class holds shared scratch
 * geometry and no per-bullet state. A hit goes through Intersect_Sub1, which charges at most one
 * life while Cfg.IsStatus_BraverCollided stays true.
 */
namespace RalriNix._00_Hlp
{
    using System;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    // ##########################################################################################################################

    public class BltColl
    {
        // BltColl 命中解析 ---------------------------------------------------------------------------------------------------------

        private const Int32 d = 9999;

        /// <summary>
        /// Square test areas, one per even side length in unscaled units. Each is moved onto a
        /// bullet's centre just before its Intersects call, so the X and Y left behind by one call
        /// mean nothing to the next.
        /// </summary>
        private Rectangle rec02,
                          rec04,
                          rec06,
                          rec08,
                          rec10,
                          rec12,
                          rec14,
                          rec16,
                          rec18,
                          rec20,
                          rec22,
                          rec24,
                          rec26,
                          rec28,
                          rec30,
                          rec32,
                          rec34,
                          rec36,
                          rec38,
                          rec42,
                          rec80;

        /// <summary>
        /// Half width and half height of the matching square, taken with integer division. For
        /// example, a scaled side of 5 gives 2, so the square covers p.X-2 through p.X+2.
        /// </summary>
        private Int32 rec02_X, rec02_Y,
                      rec04_X, rec04_Y,
                      rec06_X, rec06_Y,
                      rec08_X, rec08_Y,
                      rec10_X, rec10_Y,
                      rec12_X, rec12_Y,
                      rec14_X, rec14_Y,
                      rec16_X, rec16_Y,
                      rec18_X, rec18_Y,
                      rec20_X, rec20_Y,
                      rec22_X, rec22_Y,
                      rec24_X, rec24_Y,
                      rec26_X, rec26_Y,
                      rec28_X, rec28_Y,
                      rec30_X, rec30_Y,
                      rec32_X, rec32_Y,
                      rec34_X, rec34_Y,
                      rec36_X, rec36_Y,
                      rec38_X, rec38_Y,
                      rec40_X, rec40_Y,
                      rec42_X, rec42_Y,
                      rec80_X, rec80_Y;

        public Rectangle Rec80x80 { get { return rec40; } }

        /// <summary>
        /// Rectangles with unequal sides, built like the squares but with width scaled by _w and
        /// height by _h separately.
        /// </summary>
        private Rectangle rec28x8,
                          rec32x6,
                          rec36x6,
                          rec50x100,
                          rec20x100,
                          rec40x30,
                          rec50x30,
                          rec40,
                          rec44x40,
                          rec52x40;

        /// <summary>
        /// _w scales every width and _h every height, so _w = 1.5 and _h = 2 turn the 40 unit
        /// square into 60 by 80. Positions start at d (9999) and are overwritten before any test.
        /// </summary>
        public BltColl(Single _w, Single _h)
        {
            // Sides go through c, which rounds midpoints to the even integer. With _w = 1.25, 2 *
            // 1.25 = 2.5 becomes 2, while 6 * 1.25 = 7.5 becomes 8.
            rec02 = new Rectangle(d, d, c(02 * _w), c(02 * _h));
            rec02_X = rec02.Width / 2; rec02_Y = rec02.Height / 2;
            rec04 = new Rectangle(d, d, c(04 * _w), c(04 * _h));
            rec04_X = rec04.Width / 2; rec04_Y = rec04.Height / 2;
            rec06 = new Rectangle(d, d, c(06 * _w), c(06 * _h));
            rec06_X = rec06.Width / 2; rec06_Y = rec06.Height / 2;
            rec08 = new Rectangle(d, d, c(08 * _w), c(08 * _h));
            rec08_X = rec08.Width / 2; rec08_Y = rec08.Height / 2;
            rec10 = new Rectangle(d, d, c(10 * _w), c(10 * _h));
            rec10_X = rec10.Width / 2; rec10_Y = rec10.Height / 2;
            rec12 = new Rectangle(d, d, c(12 * _w), c(12 * _h));
            rec12_X = rec12.Width / 2; rec12_Y = rec12.Height / 2;
            rec14 = new Rectangle(d, d, c(14 * _w), c(14 * _h));
            rec14_X = rec14.Width / 2; rec14_Y = rec14.Height / 2;
            rec16 = new Rectangle(d, d, c(16 * _w), c(16 * _h));
            rec16_X = rec16.Width / 2; rec16_Y = rec16.Height / 2;
            rec18 = new Rectangle(d, d, c(18 * _w), c(18 * _h));
            rec18_X = rec18.Width / 2; rec18_Y = rec18.Height / 2;
            rec20 = new Rectangle(d, d, c(20 * _w), c(20 * _h));
            rec20_X = rec20.Width / 2; rec20_Y = rec20.Height / 2;
            rec22 = new Rectangle(d, d, c(22 * _w), c(22 * _h));
            rec22_X = rec22.Width / 2; rec22_Y = rec22.Height / 2;
            rec24 = new Rectangle(d, d, c(24 * _w), c(24 * _h));
            rec24_X = rec24.Width / 2; rec24_Y = rec24.Height / 2;
            rec26 = new Rectangle(d, d, c(26 * _w), c(26 * _h));
            rec26_X = rec26.Width / 2; rec26_Y = rec26.Height / 2;
            rec28 = new Rectangle(d, d, c(28 * _w), c(28 * _h));
            rec28_X = rec28.Width / 2; rec28_Y = rec28.Height / 2;
            rec30 = new Rectangle(d, d, c(30 * _w), c(30 * _h));
            rec30_X = rec30.Width / 2; rec30_Y = rec30.Height / 2;
            rec32 = new Rectangle(d, d, c(32 * _w), c(32 * _h));
            rec32_X = rec32.Width / 2; rec32_Y = rec32.Height / 2;
            rec34 = new Rectangle(d, d, c(34 * _w), c(34 * _h));
            rec34_X = rec34.Width / 2; rec34_Y = rec34.Height / 2;
            rec36 = new Rectangle(d, d, c(36 * _w), c(36 * _h));
            rec36_X = rec36.Width / 2; rec36_Y = rec36.Height / 2;
            rec38 = new Rectangle(d, d, c(38 * _w), c(38 * _h));
            rec38_X = rec38.Width / 2; rec38_Y = rec38.Height / 2;
            rec40 = new Rectangle(d, d, c(40 * _w), c(40 * _h));
            rec40_X = rec40.Width / 2; rec40_Y = rec40.Height / 2;
            rec42 = new Rectangle(d, d, c(42 * _w), c(42 * _h));
            rec42_X = rec42.Width / 2; rec42_Y = rec42.Height / 2;
            rec80 = new Rectangle(d, d, c(80 * _w), c(80 * _h));
            rec80_X = rec80.Width / 2; rec80_Y = rec80.Height / 2;

            rec28x8 = new Rectangle(d, d, c(28 * _w), c(08 * _h));
            rec32x6 = new Rectangle(d, d, c(32 * _w), c(06 * _h));
            rec36x6 = new Rectangle(d, d, c(36 * _w), c(06 * _h));
            rec50x100 = new Rectangle(d, d, c(50 * _w), c(100 * _h));
            rec20x100 = new Rectangle(d, d, c(20 * _w), c(100 * _h));
            rec44x40 = new Rectangle(d, d, c(44 * _w), c(40 * _h));
            rec52x40 = new Rectangle(d, d, c(52 * _w), c(40 * _h));
            rec50x30 = new Rectangle(d, d, c(50 * _w), c(30 * _h));
            rec40x30 = new Rectangle(d, d, c(40 * _w), c(30 * _h));
        }

        /// <summary>
        /// 02x02 弹 对 玩家的擦弹判定以及碰撞判定
        /// </summary>
        /// <param name="_p">弹的位置</param>
        public void _02x02_ForBraver(Vector2 _p)
        {
            // ******
            rec32.X = (Int32)_p.X - rec32_X;
            // Together with the X line above, this centres the graze square on the bullet. The
            // cast truncates toward zero, so _p.Y = 50.9 with rec32_Y = 16 puts the top edge at
            // 34.
            rec32.Y = (Int32)_p.Y - rec32_Y;
            // Graze is counted before the invincibility and collision checks, so an overlapping
            // bullet adds one point on every call, even while the player is invincible.
            if (Game1.RecBraver.Intersects(rec32))
                Game1.score.AddGraze(1);
            // ******

            if (Cfg.IsEn_Braver无敌) return;
            // Both flags must allow hit testing: invincibility on, or enemy collision status off,
            // ends the call after the graze step.
            if (!Cfg.IsStatus_BraverCollEny) return;

            // The hit square has the bullet's own size, so a hit needs real overlap, not just a
            // near pass.
            rec02.X = (Int32)_p.X - rec02_X;
            rec02.Y = (Int32)_p.Y - rec02_Y;
            // The outcome is not returned; a hit only acts through Intersect_Sub1.
            if (Game1.RecBraver.Intersects(rec02))
            {
                Intersect_Sub1();
            }
        }
        /// <summary>
        /// Same two-stage test with a 4 unit hit square; the 2, 4, 6 and 8 variants all share the
        /// 32 unit graze square.
        /// </summary>
        public void _04x04_ForBraver(Vector2 _p) 
        {
            // ******
            rec32.X = (Int32)_p.X - rec32_X;
            rec32.Y = (Int32)_p.Y - rec32_Y;
            if (Game1.RecBraver.Intersects(rec32))
                Game1.score.AddGraze(1);
            // ******

            if (Cfg.IsEn_Braver无敌) return;
            if (!Cfg.IsStatus_BraverCollEny) return;

            rec04.X = (Int32)_p.X - rec04_X;
            rec04.Y = (Int32)_p.Y - rec04_Y;
            if (Game1.RecBraver.Intersects(rec04))
            {
                Intersect_Sub1();
            }
        }
        public void _06x06_ForBraver(Vector2 _p) 
        {
            // ******
            rec32.X = (Int32)_p.X - rec32_X;
            rec32.Y = (Int32)_p.Y - rec32_Y;
            if (Game1.RecBraver.Intersects(rec32))
                Game1.score.AddGraze(1);
            // ******

            if (Cfg.IsEn_Braver无敌) return;
            if (!Cfg.IsStatus_BraverCollEny) return;

            rec06.X = (Int32)_p.X - rec06_X;
            rec06.Y = (Int32)_p.Y - rec06_Y;
            if (Game1.RecBraver.Intersects(rec06))
            {
                Intersect_Sub1();
            }
        }
        public void _08x08_ForBraver(Vector2 _p)
        {
            // ******
            rec32.X = (Int32)_p.X - rec32_X;
            rec32.Y = (Int32)_p.Y - rec32_Y;
            if (Game1.RecBraver.Intersects(rec32))
                Game1.score.AddGraze(1);
            // ******

            if (Cfg.IsEn_Braver无敌) return;
            if (!Cfg.IsStatus_BraverCollEny) return;

            rec08.X = (Int32)_p.X - rec08_X;
            rec08.Y = (Int32)_p.Y - rec08_Y;
            if (Game1.RecBraver.Intersects(rec08))
            {
                Intersect_Sub1();
            }
        }

        /// <summary>
        /// For 12 unit bullets the graze area grows to the 40 unit square, which keeps a margin of
        /// (40 - 12) / 2 = 14 units per side before scaling.
        /// </summary>
        public void _12x12_ForBraver(Vector2 _p) 
        {
            // ******
            rec40.X = (Int32)_p.X - rec40_X;
            rec40.Y = (Int32)_p.Y - rec40_Y;
            if (Game1.RecBraver.Intersects(rec40))
                Game1.score.AddGraze(1);
            // ******

            if (Cfg.IsEn_Braver无敌) return;
            if (!Cfg.IsStatus_BraverCollEny) return;

            rec12.X = (Int32)_p.X - rec12_X;
            rec12.Y = (Int32)_p.Y - rec12_Y;
            if (Game1.RecBraver.Intersects(rec12))
            {
                Intersect_Sub1();
            }
        }
        /// <summary>
        /// 14 unit bullets use the 42 unit graze square, again a margin of 14 units per side.
        /// </summary>
        public void _14x14_ForBraver(Vector2 _p) 
        {
            // ******
            rec42.X = (Int32)_p.X - rec42_X;
            rec42.Y = (Int32)_p.Y - rec42_Y;
            if (Game1.RecBraver.Intersects(rec42))
                Game1.score.AddGraze(1);
            // ******

            if (Cfg.IsEn_Braver无敌) return;
            if (!Cfg.IsStatus_BraverCollEny) return;

            rec14.X = (Int32)_p.X - rec14_X;
            rec14.Y = (Int32)_p.Y - rec14_Y;
            if (Game1.RecBraver.Intersects(rec14))
            {
                Intersect_Sub1();
            }
        }

        /// <summary>
        /// Centres _rec on _p using the given half sizes and returns -1 if _pBltPos lies inside,
        /// else 0. Rectangle is a struct, so the moved copy is local and the caller's rectangle
        /// keeps its position.
        /// </summary>
        public Int32 EnyRec_BraverBlt(Vector2 _p, Rectangle _rec, Int32 _centerX, Int32 _centerY, Vector2 _pBltPos)
        {
            _rec.X = (Int32)_p.X - _centerX;
            _rec.Y = (Int32)_p.Y - _centerY;

            return _rec.Contains(_pBltPos) ? -1 : 0;
        }

        private void Intersect_Sub1()
        {
            // While the collided flag is true, further hits cost nothing; only the first hit takes
            // a life.
            if (Cfg.IsStatus_BraverCollided) return;

            Cfg.LifeCount--;
            // A hit sets the bomb count to its maximum.
            Cfg.BombCount = Cfg.BombCount_Max;
            Cfg.IsStatus_BraverCollided = true;
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer with ties to even, where a cast would
        /// truncate: 2.5 becomes 2 and 3.5 becomes 4. A value outside the Int32 range throws
        /// OverflowException.
        /// </summary>
        private Int32 c(Single _f)
        {
            return Convert.ToInt32(_f);
        }
    }
}
