/*
 * Fires up to count rings of 90 bullets from an anchor point, starting one more ring each time the
 * accumulated clock passes another 0.02, with every bullet flying outward along its entry in the
 * 90-entry table Cir.c0090.cir. Init must run before Draw because it builds the position, flag and
 * random offset grids that Draw reads. Draw is called once per frame: it advances fTimes, then
 * spawns, moves, draws and registers each bullet, and finally refreshes IsLastOutScr.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4L.B1.Blt
{
    public class B3_5
    {
        public B3_5(int _count)
        {
            count = _count;
            Init();
        }

        float adj { get { return Ctrl.Init.AdjPrm_T3_Rnd5; } }
        int count = 10;
        public bool IsOver;
        public bool IsLastOutScr;

        /// <summary>
        /// Bullets per ring and the second dimension of every grid, so Cir.c0090.cir is read at
        /// indexes 0 to 89.
        /// </summary>
        const int count_Cir = 90;
        public Vector2[,] P;
        public bool[,] P_IsStorm;
        float fTimes = 0;
        const float itv = 0.02f;
        const float spd1 = 480;

        Vector2[,] pAdj;

        public void Init()
        {
            IsOver = false;
            IsLastOutScr = false;
            fTimes = 0;

            P = new Vector2[count, count_Cir];
            P_IsStorm = new bool[count, count_Cir];
            pAdj = new Vector2[count, count_Cir];

            for (int i = 0; i < count; i++)
            { for (int j = 0; j < count_Cir; j++)
                {
                    P[i, j] = new Vector2(9999, 9999);
                    P_IsStorm[i, j] = false;
                    // Each bullet gets a spawn jitter fixed once here, with each axis drawn from
                    // [-adj, adj] and scaled by Res.W. Ring 0 never uses it.
                    pAdj[i, j] = new Vector2(RanHlp.Flt(-adj, adj), RanHlp.Flt(-adj, adj)) * Res.W;
                }
            }
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0) return;


            // Frames that return early skip this, so the ring schedule pauses with them.
            fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < P.GetLength(0); i++)
            {
                // Ring i starts once fTimes exceeds i * 0.02, so ring 3 waits until the clock
                // passes 0.06. The thresholds rise with i, so the first ring that is not yet due
                // ends the loop.
                if (fTimes  > i * itv)
                {
                    if (i == 0)
                    {
                        for (int j = 0; j < P.GetLength(1); j++)
                        {
                            if (!P_IsStorm[i, j])
                            {
                                // An X of 9999 marks a bullet that has not spawned yet. It latches
                                // the anchor on its first active frame, and later anchor moves no
                                // longer pull it along.
                                if (P[i, j].X == 9999) P[i, j] = _p;
                                P[i, j] += Cir.c0090.cir[j] * Cfg.ItvPlus * spd1;
                                红色大圆(P[i, j]);
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < P.GetLength(1); j++)
                        {
                            if (!P_IsStorm[i, j])
                            {
                                if (P[i, j].X == 9999) P[i, j] = _p + pAdj[i, j];
                                P[i, j] += Cir.c0090.cir[j] * Cfg.ItvPlus * spd1;
                                绿色小圆(P[i, j]);
                            }
                        }
                    }
                }
                else break;
            }

            ChkIsLastOutScr();
        }


        void 绿色小圆(Vector2 _p)
        {
            Game1.Ctt.Blt1 .Draw_Sub3(_p, 1f, Game1.sbBltNM);
            Game1.coll._04x04_ForBraver(_p);
        }
        void 红色大圆(Vector2 _p)
        {
            Game1.Ctt.Blt2.DrawT2_Red(_p, 0, 0f, Game1.sbBltNM);
            Game1.coll._06x06_ForBraver(_p);
        }


        int tmpI, tmpJ;
        void ChkIsLastOutScr()
        {
            tmpI = P.GetLength(0) - 1;
            tmpJ = P.GetLength(1) - 1;

            // Reads P[0, 0], the first bullet of ring 0, to decide whether the volley has left the
            // screen.
            if (P == null) return;
            if (Vector2_Sta.IsNull(P[tmpI, tmpJ])) return;
            if (Vector2_Sta.IsNull(P[0, 0])) return;

            IsLastOutScr = IsOutScr.Chk500(P[0, 0]);
        }

    }
}
