/*
 * Fires up to ten rings of bullets from the enemy, one ring after another on a shared timer. Each
 * ring is a 64-slot row of Pos. Odd rings move only their odd slots at spd菱形 as small shots with a
 * 4x4 hit check. Even rings move only their even slots at the slower spd圆 as big shots with a 6x6
 * hit check. Init must run before Draw, because Draw only places a ring whose slot 0 X is 9999,
 * and the constructor leaves positions at zero.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._20_奇偶360_2
{
    public class Blt
    {
        #region 成员
        /// <summary>
        /// Launch spacing on the itv timer. Ring i starts once itv passes i/11, so ring 0 starts on
        /// the first tick and ring 9 starts after itv passes about 0.82.
        /// </summary>
        private const float itvLmt = 1f / 11;
        private const float spd菱形 = 220f;
        private const float spd圆 = 154f;

        /// <summary>
        /// Indexed [ring, slot]. An X of 9999 in slot 0 means the ring has not been placed yet.
        /// </summary>
        public Vector2[,] Pos;
        /// <summary>
        /// Ctrl sets a flag when it clears a bullet. A flagged bullet is no longer moved, drawn or
        /// hit-checked.
        /// </summary>
        public bool[,] IsStorm;

        /// <summary>
        /// The constructor sizes both arrays from these values, and Init and Draw loop to them, so
        /// they must not grow after construction.
        /// </summary>
        public int BGNum = 10;
        public int BNum = 64;
        float itv = 0;
        #endregion

        /// <summary>
        /// ==> BGNum = 10, BNum = 64,
        /// </summary>
        public Blt()
        {
            Pos = new Vector2[BGNum, BNum];
            IsStorm = new bool[BGNum, BNum];
        }

        public void Init()
        {
            itv = 0;
            for (int i = 0; i < BGNum; i++)
            {
                for (int j = 0; j < BNum; j++) Pos[i, j].X = 9999;
            }
            IsStorm = new bool[BGNum, BNum];
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The timer only runs while the enemy lives. At zero HP no further ring launches, but
            // rings already launched keep moving.
            if (!_isHp0) itv += Cfg.ItvPlus / Res.W;
            for (int i = 0; i < BGNum; i++)
            {
                // Rings launch in index order, so the first ring that is not yet due ends the
                // whole pass.
                if (itv > itvLmt * i)
                {
                    if (Pos[i, 0].X == 9999)
                    {
                        // The whole ring is placed at the enemy in one step, each slot with its
                        // own random offset scaled by Res.V2.
                        for (int j = 0; j < BNum; j++)
                            Pos[i, j] = _enyPos + new Vector2(RanHlp.Flt(-8, 8), RanHlp.Flt(-8, 8)) * Res.V2;
                    }

                    if (i % 2 == 1)//菱形
                    {
                        for (int j = 0; j < BNum; j++)
                            if (!IsStorm[i, j])
                                if (j % 2 == 1)
                                {
                                    Pos[i, j].X += Cir.c0064.cir[j].X * Cfg.ItvPlus * spd菱形;
                                    Pos[i, j].Y += Cir.c0064.cir[j].Y * Cfg.ItvPlus * spd菱形;
                                    Game1.Ctt.cShot.DrawSmall红(Pos[i, j], Game1.sbBltA);
                                    Game1.coll._04x04_ForBraver(Pos[i, j]);
                                }
                    }
                    else
                    {
                        for (int j = 0; j < BNum; j++)
                            if (!IsStorm[i, j])
                                if (j % 2 != 1)
                                {
                                    Pos[i, j].X += Cir.c0064.cir[j].X * Cfg.ItvPlus * spd圆;
                                    Pos[i, j].Y += Cir.c0064.cir[j].Y * Cfg.ItvPlus * spd圆;
                                    Game1.Ctt.cShot.DrawBig红(Pos[i, j], Game1.sbBltA);
                                    Game1.coll._06x06_ForBraver(Pos[i, j]);
                                }
                    }
                }
                else return;
            }
        }
    }
}
