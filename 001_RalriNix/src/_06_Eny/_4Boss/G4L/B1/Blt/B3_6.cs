/*
 * Launches expanding rings of 90 bullets each from a moving anchor, where ring 0 is drawn with the
 * large red helper and rings 1 and up with the small green one. Init allocates the grids and must
 * run first. Draw, called every frame, is the only thing that advances the shared clock fTimes,
 * which decides how many rings are active. A bullet takes its start point on its first active
 * frame and then moves by its table direction times Cfg.ItvPlus times 480. After each frame the
 * IsLastOutScr flag is recomputed.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4L.B1.Blt
{
    public class B3_6
    {
        public B3_6(int _count)
        {
            count = _count;
            Init();
        }

        float adj { get { return Ctrl.Init.AdjPrm_T3_Rnd6; } }
        int count = 10;
        public bool IsOver;
        public bool IsLastOutScr;

        /// <summary>
        /// Width of P, P_IsStorm and pAdj, which matches the indexes 0 to 89 used in Cir.c0090.cir.
        /// </summary>
        const int count_Cir = 90;
        public Vector2[,] P;
        public bool[,] P_IsStorm;
        /// <summary>
        /// Accumulates Cfg.ItvPlus / Res.W each drawn frame and is reset only by Init.
        /// </summary>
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
            {
                for (int j = 0; j < count_Cir; j++)
                {
                    P[i, j] = new Vector2(9999, 9999);
                    P_IsStorm[i, j] = false;
                    // The jitter is drawn once per bullet at Init, so restarting the pattern
                    // through Init rerolls the spread of rings 1 and up.
                    pAdj[i, j] = new Vector2(RanHlp.Flt(-adj, adj), RanHlp.Flt(-adj, adj)) * Res.W;
                }
            }
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0) return;


            fTimes += Cfg.ItvPlus / Res.W;

            // Rings are activated in order. For example, after fTimes reaches 0.05, rings 0, 1 and
            // 2 are live, because 0.05 is greater than 0, 0.02 and 0.04, while ring 3 is not.
            for (int i = 0; i < P.GetLength(0); i++)
            {
                if (fTimes > i * itv)
                {
                    if (i == 0)
                    {
                        for (int j = 0; j < P.GetLength(1); j++)
                        {
                            // Bullets flagged in P_IsStorm are neither moved nor drawn, and they
                            // also no longer reach collision.
                            if (!P_IsStorm[i, j])
                            {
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
                                // Rings after the first spawn at the anchor plus their own offset,
                                // so each ring starts slightly scattered around the anchor.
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
            Game1.Ctt.Blt1.Draw_Sub3(_p, 1f, Game1.sbBltNM);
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

            if (P == null) return;
            // Gives up unless both the last grid cell and P[0, 0] pass the Vector2_Sta.IsNull
            // test.
            if (Vector2_Sta.IsNull(P[tmpI, tmpJ])) return;
            if (Vector2_Sta.IsNull(P[0, 0])) return;

            IsLastOutScr = IsOutScr.Chk500(P[0, 0]);
        }

    }
}
