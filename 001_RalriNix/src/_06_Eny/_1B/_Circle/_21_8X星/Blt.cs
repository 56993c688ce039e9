/*
 * Sends out groups of eight bullets from the enemy, launching one group per step of a shared
 * timer. Each of the eight lanes moves along its own fixed vector from Cir.c3600.cir at the same
 * speed. The lanes are parallel arrays indexed by group, each with a matching storm flag array.
 * Ctrl sets a storm flag when it clears a bullet. A cleared bullet keeps moving but is neither
 * drawn nor hit-checked. Init must run before Draw, because Draw only places a group whose Pos1 X
 * is 9999.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._21_8X星
{
    public class Blt
    {
        #region 成员
        /// <summary>
        /// Group i launches once fTimes passes 0.025 * i. With BGNum at 10, the last group (group
        /// 9) waits until fTimes is above 0.225.
        /// </summary>
        private const float itv = 0.025f;  // 向心型弹幕发射间隔
        /// <summary>
        /// Eight parallel lanes indexed by group. A Pos1 X of 9999 marks a group that has not been
        /// placed yet.
        /// </summary>
        public Vector2[] Pos1, Pos2, Pos3, Pos4, Pos5, Pos6, Pos7, Pos8;
        /// <summary>
        /// Ctrl sets a flag when it clears a bullet. A set flag hides the bullet and drops its hit
        /// check, but the bullet still moves.
        /// </summary>
        public bool[] IsStorm1, IsStorm2, IsStorm3, IsStorm4, IsStorm5, IsStorm6, IsStorm7, IsStorm8;
        /// <summary>
        /// Each read gives a new random value, so every spawn offset uses two separate draws scaled
        /// by Res.W.
        /// </summary>
        float ranF { get { return RanHlp.Flt(-2, 2); } }

        /// <summary>
        /// The constructor sizes the arrays from this value, and Init and Draw loop up to it, so it
        /// must not grow after construction.
        /// </summary>
        public int BGNum = 10;
        float fTimes = 0;

        float spd = Spd.B300;
        #endregion

        /// <summary>
        /// Positions start at zero here, which Draw does not treat as unplaced, so Init must run
        /// before the first Draw.
        /// </summary>
        public Blt()
        {
            Pos1 = new Vector2[BGNum];
            Pos2 = new Vector2[BGNum];
            Pos3 = new Vector2[BGNum];
            Pos4 = new Vector2[BGNum];
            Pos5 = new Vector2[BGNum];
            Pos6 = new Vector2[BGNum];
            Pos7 = new Vector2[BGNum];
            Pos8 = new Vector2[BGNum];


            IsStorm1 = new bool[BGNum];
            IsStorm2 = new bool[BGNum];
            IsStorm3 = new bool[BGNum];
            IsStorm4 = new bool[BGNum];
            IsStorm5 = new bool[BGNum];
            IsStorm6 = new bool[BGNum];
            IsStorm7 = new bool[BGNum];
            IsStorm8 = new bool[BGNum];

            for (int i = 0; i < BGNum; i++)
            {
                Pos1[i].X = Pos1[i].Y = 0;
                Pos2[i].X = Pos2[i].Y = 0;
                Pos3[i].X = Pos3[i].Y = 0;
                Pos4[i].X = Pos4[i].Y = 0;
                Pos5[i].X = Pos5[i].Y = 0;
                Pos6[i].X = Pos6[i].Y = 0;
                Pos7[i].X = Pos7[i].Y = 0;
                Pos8[i].X = Pos8[i].Y = 0;
            }
        }

        public void Init()
        {
            fTimes = 0;

            // New arrays clear all flags. Ctrl reads the public fields on each call, so it sees
            // the new arrays.
            IsStorm1 = new bool[BGNum];
            IsStorm2 = new bool[BGNum];
            IsStorm3 = new bool[BGNum];
            IsStorm4 = new bool[BGNum];
            IsStorm5 = new bool[BGNum];
            IsStorm6 = new bool[BGNum];
            IsStorm7 = new bool[BGNum];
            IsStorm8 = new bool[BGNum];
            for (int i = 0; i < BGNum; i++)
            {
                // Only X is set to 9999. Draw tests Pos1 alone and then overwrites all eight
                // positions of the group.
                Pos1[i].X = 9999;
                Pos2[i].X = 9999;
                Pos3[i].X = 9999;
                Pos4[i].X = 9999;
                Pos5[i].X = 9999;
                Pos6[i].X = 9999;
                Pos7[i].X = 9999;
                Pos8[i].X = 9999;
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // fTimes advances only while the enemy lives. At zero HP no new group launches, while
            // groups already launched keep moving.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;
            for (int i = 0; i < BGNum; i++)
            {
                // Launches go in index order, so the first group that is not yet due ends the
                // pass.
                if (fTimes > itv * i)
                {
                    // All eight lanes are placed together at the enemy, each with its own random
                    // offset.
                    if (Pos1[i].X == 9999)
                    {
                        Pos1[i] = _enyPos + new Vector2(ranF, ranF) * Res.W;
                        Pos2[i] = _enyPos + new Vector2(ranF, ranF) * Res.W;
                        Pos3[i] = _enyPos + new Vector2(ranF, ranF) * Res.W;
                        Pos4[i] = _enyPos + new Vector2(ranF, ranF) * Res.W;
                        Pos5[i] = _enyPos + new Vector2(ranF, ranF) * Res.W;
                        Pos6[i] = _enyPos + new Vector2(ranF, ranF) * Res.W;
                        Pos7[i] = _enyPos + new Vector2(ranF, ranF) * Res.W;
                        Pos8[i] = _enyPos + new Vector2(ranF, ranF) * Res.W;
                    }
                    // Indices 0 to 3150 in steps of 450 give the eight lanes evenly spaced entries
                    // of Cir.c3600.cir, each scaled by ItvPlus and spd.
                    Pos1[i].X += Cir.c3600.cir[0].X * Cfg.ItvPlus * spd;
                    Pos1[i].Y += Cir.c3600.cir[0].Y * Cfg.ItvPlus * spd;

                    Pos2[i].X += Cir.c3600.cir[450].X * Cfg.ItvPlus * spd;
                    Pos2[i].Y += Cir.c3600.cir[450].Y * Cfg.ItvPlus * spd;

                    Pos3[i].X += Cir.c3600.cir[900].X * Cfg.ItvPlus * spd;
                    Pos3[i].Y += Cir.c3600.cir[900].Y * Cfg.ItvPlus * spd;

                    Pos4[i].X += Cir.c3600.cir[1350].X * Cfg.ItvPlus * spd;
                    Pos4[i].Y += Cir.c3600.cir[1350].Y * Cfg.ItvPlus * spd;

                    Pos5[i].X += Cir.c3600.cir[1800].X * Cfg.ItvPlus * spd;
                    Pos5[i].Y += Cir.c3600.cir[1800].Y * Cfg.ItvPlus * spd;

                    Pos6[i].X += Cir.c3600.cir[2250].X * Cfg.ItvPlus * spd;
                    Pos6[i].Y += Cir.c3600.cir[2250].Y * Cfg.ItvPlus * spd;

                    Pos7[i].X += Cir.c3600.cir[2700].X * Cfg.ItvPlus * spd;
                    Pos7[i].Y += Cir.c3600.cir[2700].Y * Cfg.ItvPlus * spd;

                    Pos8[i].X += Cir.c3600.cir[3150].X * Cfg.ItvPlus * spd;
                    Pos8[i].Y += Cir.c3600.cir[3150].Y * Cfg.ItvPlus * spd;

                    // The storm flag is tested separately for drawing and for the 4x4 hit check.
                    // Both are skipped for a cleared bullet.
                    if (!IsStorm1[i]) Game1.Ctt.cShot.DrawSmall红(Pos1[i], Game1.sbBltA);
                    if (!IsStorm1[i]) Game1.coll._04x04_ForBraver(Pos1[i]);

                    if (!IsStorm2[i]) Game1.Ctt.cShot.DrawSmall红(Pos2[i], Game1.sbBltA);
                    if (!IsStorm2[i]) Game1.coll._04x04_ForBraver(Pos2[i]);

                    if (!IsStorm3[i]) Game1.Ctt.cShot.DrawSmall红(Pos3[i], Game1.sbBltA);
                    if (!IsStorm3[i]) Game1.coll._04x04_ForBraver(Pos3[i]);

                    if (!IsStorm4[i]) Game1.Ctt.cShot.DrawSmall红(Pos4[i], Game1.sbBltA);
                    if (!IsStorm4[i]) Game1.coll._04x04_ForBraver(Pos4[i]);

                    if (!IsStorm5[i]) Game1.Ctt.cShot.DrawSmall红(Pos5[i], Game1.sbBltA);
                    if (!IsStorm5[i]) Game1.coll._04x04_ForBraver(Pos5[i]);

                    if (!IsStorm6[i]) Game1.Ctt.cShot.DrawSmall红(Pos6[i], Game1.sbBltA);
                    if (!IsStorm6[i]) Game1.coll._04x04_ForBraver(Pos6[i]);

                    if (!IsStorm7[i]) Game1.Ctt.cShot.DrawSmall红(Pos7[i], Game1.sbBltA);
                    if (!IsStorm7[i]) Game1.coll._04x04_ForBraver(Pos7[i]);

                    if (!IsStorm8[i]) Game1.Ctt.cShot.DrawSmall红(Pos8[i], Game1.sbBltA);
                    if (!IsStorm8[i]) Game1.coll._04x04_ForBraver(Pos8[i]);
                }
                else return;
            }
        }
    }
}
