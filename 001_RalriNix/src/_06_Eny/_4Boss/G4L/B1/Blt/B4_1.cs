/*
 * Runs a two-stage pattern: 16 large bullets spawn on a wide ring around the anchor and move
 * inward toward it, while waves of small bullets peel off them. Each small bullet copies the
 * current position of the large bullet in its column and waits there until its OTT reports IsOK.
 * It then splits into a pair that drifts sideways in opposite directions. The large bullets stop
 * moving and being drawn for good once P[0] comes within 5 units of the anchor. The small-bullet
 * clock fTimes_Small only runs while P[0] passes the checks below.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4L.B1.Blt
{
    public class B4_1
    {
        public B4_1(int _count)
        {
            count = _count;
            Init();
        }

        int count = 10;
        public bool IsOver;

        const int count_Cir = 16;
        public Vector2[] P;
        public Vector2[] P_Start;
        public bool[] P_Storm;

        /// <summary>
        /// Each small bullet is tracked as a pair of positions, P_Small1 and P_Small2. Both start
        /// at the same spot, and from the split onward each is moved, drawn and storm-flagged on
        /// its own.
        /// </summary>
        public Vector2[,] P_Small1;
        public Vector2[,] P_Small2;
        /// <summary>
        /// One OTT per small bullet, built with 0.5f. Draw feeds it Cfg.ItvPlus while the bullet
        /// waits, and its IsOK result switches that bullet into the split phase.
        /// </summary>
        OTT[,] ottSmall;
        public bool[,] p_Small1_Storm;
        public bool[,] p_Small2_Storm;

        const float spd1 = 100;
        /// <summary>
        /// The start offset equals direction * ItvPlus * 46000, and each frame moves the bullet
        /// back by direction * ItvPlus * 100. With a steady ItvPlus and a still anchor, a big
        /// bullet reaches the anchor after 460 frames.
        /// </summary>
        const float spd_Start = 46000;
        float fTimes;
        float fTimes_Small;
        const float itv_Small = 0.2f;

        /// <summary>
        /// Set once P[0] lies inside the 5-unit box around the anchor, and cleared only by Init.
        /// While it is set, the big bullets are frozen and not drawn.
        /// </summary>
        bool IsBigBltRectToEny;
        const float spd2 = 50;


        public void Init()
        {
            fTimes = 0;
            fTimes_Small = 0;
            IsBigBltRectToEny = false;

            P = new Vector2[count_Cir];
            P_Storm = new bool[count_Cir];
            P_Start = new Vector2[count_Cir];
            for (int i = 0; i < P.Length; i++)
            {
                P[i] = new Vector2( 9999, 9999 );
                P_Storm[i] = false;
                P_Start[i] = new Vector2(9999, 9999);
            }

            P_Small1 = new Vector2[count, count_Cir];
            P_Small2 = new Vector2[count, count_Cir];
            ottSmall = new OTT[count, count_Cir];
            p_Small1_Storm = new bool[count, count_Cir];
            p_Small2_Storm = new bool[count, count_Cir];
            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j < count_Cir; j++)
                {
                    P_Small1[i, j] = new Vector2(9999,9999);
                    P_Small2[i, j] = new Vector2(9999,9999);
                    p_Small1_Storm[i, j] = false;
                    p_Small2_Storm[i, j] = false;
                    ottSmall[i, j] = new OTT(0.5f);
                    ottSmall[i, j].Init();
                }
            }
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0) return;

            fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < P.Length; i++)
            {
                if (!P_Storm[i])
                {
                    //起点图
                    if (P[i].X == 9999)
                    {
                        // Placement happens on the bullet's first unstormed frame, using that
                        // frame's ItvPlus, so a different frame interval changes the ring radius.
                        P[i] = _p + Cir.c0016.cir[i] * Cfg.ItvPlus * spd_Start;
                        P_Start[i] = P[i];
                    }
                    //扩散开
                    if (!IsBigBltRectToEny)
                    {
                        红色大圆(P[i]);
                        // Only P[0] is tested, and the check runs for every i. Once it turns true
                        // partway through a frame, the remaining big bullets skip drawing and
                        // moving for that frame already.
                        IsBigBltRectToEny = Chk_Rect(P[0], _p, 5);
                        P[i] -= Cir.c0016.cir[i] * Cfg.ItvPlus * spd1;
                    }
                }
            }

            // The wave clock waits until P[0] is usable and not stormed, and it stops again if
            // P[0] becomes stormed.
            if (!Vector2_Sta.IsNull(P[0]))
                if (!P_Storm[0])
                    fTimes_Small += Cfg.ItvPlus / Res.W;


            for (int i = 0; i < P_Small1.GetLength(0); i++)
            {
                // Wave i starts once fTimes_Small exceeds i * 0.2, so wave 2 starts after the
                // clock passes 0.4. Waves are due in order, so the loop breaks at the first one
                // that is not yet due.
                if (fTimes_Small > i * itv_Small)
                {
                    for (int j = 0; j < P_Small1.GetLength(1); j++)
                    {
                        if (!p_Small1_Storm[i, j])
                        if (!ottSmall[i, j].IsOK)
                        {
                            if (P_Small1[i, j].X == 9999)
                            {
                                // Both halves of the pair start at big bullet j's current
                                // position. Waves spawned after the big bullets freeze therefore
                                // all start at the frozen spots.
                                P_Small1[i, j] = P[j];
                                P_Small2[i, j] = P[j];
                            }
                            // Only P_Small1 is drawn while the bullet waits, since both halves
                            // still overlap.
                            绿色小圆(P_Small1[i, j]);

                            ottSmall[i, j].Update(Cfg.ItvPlus);
                        }
                    }
                }
                else break;
            }

            //扩散起来
            for (int i = 0; i < ottSmall.GetLength(0); i++)
            {
                for (int j = 0; j < ottSmall.GetLength(1); j++)
                if (ottSmall[i, j].IsOK)
                {
                    if (!p_Small1_Storm[i, j])
                    {
                        // Moves along direction j rotated a quarter turn. For example, cir[j] =
                        // (1, 0) gives a step of (0, +50 * ItvPlus), while P_Small2 below takes
                        // the mirrored step (0, -50 * ItvPlus).
                        P_Small1[i, j].X -= Cfg.ItvPlus * spd2 * Cir.c0016.cir[j].Y;
                        P_Small1[i, j].Y += Cfg.ItvPlus * spd2 * Cir.c0016.cir[j].X;
                        绿色小圆(P_Small1[i, j]);
                    }

                    if (!p_Small2_Storm[i, j])
                    {
                        P_Small2[i, j].X += Cfg.ItvPlus * spd2 * Cir.c0016.cir[j].Y;
                        P_Small2[i, j].Y -= Cfg.ItvPlus * spd2 * Cir.c0016.cir[j].X;
                        绿色小圆(P_Small2[i, j]);
                    }
                }
            }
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

        bool Chk_Rect(Vector2 _p1, Vector2 _p2, float _max)
        {
            // Inclusive square test with half-width _max. For example, with _p1 = (100, 100) and
            // _max = 5, the point (105, 95) is inside and (106, 100) is outside.
            if (  _p1.X - _max <= _p2.X && _p2.X <= _p1.X + _max && 
                _p1.Y - _max <= _p2.Y && _p2.Y <= _p1.Y + _max ) return true;
            else return false;
        }
    }
}
