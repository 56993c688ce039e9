/*
 * Sends out groups of four bullets from the enemy, launching one group per step of a shared timer.
 * Each of the four lanes moves along its own fixed vector from Cir.c0360.cir at the same speed.
 * The lanes are parallel arrays indexed by group, each with a matching storm flag array. Ctrl sets
 * a storm flag when it clears a bullet. A cleared bullet keeps moving but is no longer drawn or
 * checked for hits. Init must run before Draw, because Draw only places a group whose Pos1 X is
 * 9999, and both constructors leave positions at zero.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._21_4X星
{
    public class Blt
    {
        #region 成员
        /// <summary>
        /// Group i launches once fTimes passes 0.025 * i. For example, group 4 waits until fTimes
        /// is above 0.1.
        /// </summary>
        private const float itv = 0.025f;  // 向心型弹幕发射间隔
        public Vector2[] Pos1, Pos2, Pos3, Pos4;
        public bool[] IsStorm1, IsStorm2, IsStorm3, IsStorm4;
        /// <summary>
        /// Each read draws a new random number, so the two ranF terms in one Vector2 differ.
        /// </summary>
        float ranF { get { return RanHlp.Flt(-2, 2); } }

        public int BGNum = 10;
        float fTimes = 0;

        /// <summary>
        /// The default speed comes from Spd.B300, and the two-argument constructor replaces it.
        /// </summary>
        float spd = Spd.B300;
        #endregion

        /// <summary>
        /// ==> BGNum = 10,
        /// </summary>
        public Blt()
        {
            Pos1 = new Vector2[BGNum];
            Pos2 = new Vector2[BGNum];
            Pos3 = new Vector2[BGNum];
            Pos4 = new Vector2[BGNum];

            IsStorm1 = new bool[BGNum];
            IsStorm2 = new bool[BGNum];
            IsStorm3 = new bool[BGNum];
            IsStorm4 = new bool[BGNum];

            for (int i = 0; i < BGNum; i++)
            {
                Pos1[i].X = Pos1[i].Y = 0;
                Pos2[i].X = Pos2[i].Y = 0;
                Pos3[i].X = Pos3[i].Y = 0;
                Pos4[i].X = Pos4[i].Y = 0;
            }
        }

        /// <summary>
        /// BGNum = _bnum, spd = _bspd,
        /// </summary>
        public Blt(int _bnum, float _bspd)
        {
            // BGNum must be set before the arrays are allocated, since every loop in Init and Draw
            // runs up to it.
            BGNum = _bnum;
            spd = _bspd;
            Pos1 = new Vector2[BGNum];
            Pos2 = new Vector2[BGNum];
            Pos3 = new Vector2[BGNum];
            Pos4 = new Vector2[BGNum];

            IsStorm1 = new bool[BGNum];
            IsStorm2 = new bool[BGNum];
            IsStorm3 = new bool[BGNum];
            IsStorm4 = new bool[BGNum];

            for (int i = 0; i < BGNum; i++)
            {
                Pos1[i].X = Pos1[i].Y = 0;
                Pos2[i].X = Pos2[i].Y = 0;
                Pos3[i].X = Pos3[i].Y = 0;
                Pos4[i].X = Pos4[i].Y = 0;
            }
        }

        public void Init()
        {
            fTimes = 0;

            // Fresh arrays clear every storm flag. Ctrl reads these public fields on each call, so
            // it sees the new arrays.
            IsStorm1 = new bool[BGNum];
            IsStorm2 = new bool[BGNum];
            IsStorm3 = new bool[BGNum];
            IsStorm4 = new bool[BGNum];
            for (int i = 0; i < BGNum; i++)
            {
                // Only X is marked. Draw tests Pos1 X alone and then overwrites all four lane
                // positions of the group together.
                Pos1[i].X = 9999;
                Pos2[i].X = 9999;
                Pos3[i].X = 9999;
                Pos4[i].X = 9999;
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // fTimes only grows while the enemy lives, so no group launches after zero HP.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;
            for (int i = 0; i < BGNum; i++)
            {
                // Groups launch in index order, so the first group that is not yet due ends the
                // pass.
                if (fTimes > itv * i)
                {
                    if (Pos1[i].X == 9999)
                    {
                        // All four lanes of a group start at the enemy, each with two fresh ranF
                        // offsets scaled by Res.W.
                        Pos1[i] = _enyPos + new Vector2(ranF, ranF) * Res.W;
                        Pos2[i] = _enyPos + new Vector2(ranF, ranF) * Res.W;
                        Pos3[i] = _enyPos + new Vector2(ranF, ranF) * Res.W;
                        Pos4[i] = _enyPos + new Vector2(ranF, ranF) * Res.W;
                    }
                    // Four indices 90 apart in Cir.c0360.cir give each lane its own fixed step.
                    // This movement runs even for cleared bullets.
                    Pos1[i].X += Cir.c0360.cir[45].X * Cfg.ItvPlus * spd;
                    Pos1[i].Y += Cir.c0360.cir[45].Y * Cfg.ItvPlus * spd;

                    Pos2[i].X += Cir.c0360.cir[135].X * Cfg.ItvPlus * spd;
                    Pos2[i].Y += Cir.c0360.cir[135].Y * Cfg.ItvPlus * spd;

                    Pos3[i].X += Cir.c0360.cir[225].X * Cfg.ItvPlus * spd;
                    Pos3[i].Y += Cir.c0360.cir[225].Y * Cfg.ItvPlus * spd;

                    Pos4[i].X += Cir.c0360.cir[315].X * Cfg.ItvPlus * spd;
                    Pos4[i].Y += Cir.c0360.cir[315].Y * Cfg.ItvPlus * spd;

                    // The storm flag only hides the bullet and drops its 4x4 hit check.
                    if (!IsStorm1[i])
                    {
                        Game1.Ctt.cShot.DrawSmall红(Pos1[i], Game1.sbBltA);
                        Game1.coll._04x04_ForBraver(Pos1[i]);
                    }

                    if (!IsStorm2[i])
                    {
                        Game1.Ctt.cShot.DrawSmall红(Pos2[i], Game1.sbBltA);
                        Game1.coll._04x04_ForBraver(Pos2[i]);
                    }

                    if (!IsStorm3[i])
                    {
                        Game1.Ctt.cShot.DrawSmall红(Pos3[i], Game1.sbBltA);
                        Game1.coll._04x04_ForBraver(Pos3[i]);
                    }

                    if (!IsStorm4[i])
                    {
                        Game1.Ctt.cShot.DrawSmall红(Pos4[i], Game1.sbBltA);
                        Game1.coll._04x04_ForBraver(Pos4[i]);
                    }
                }
                else return;
            }
        }
    }
}
