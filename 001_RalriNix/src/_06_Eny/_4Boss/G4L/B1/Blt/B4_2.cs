/*
 * Builds a pattern around 32 large bullets placed on a wide circle about the anchor, which then
 * close in on it each frame. Behind them come timed waves of small bullets, one per large bullet
 * per wave. A small bullet first sits at its large bullet's position until its OTT reports IsOK.
 * It then becomes two bullets sliding perpendicular to that direction, one each way. The large
 * stage ends for good when P[0] falls within a 5-unit box of the anchor. Init must run before
 * Draw, and Draw runs once per frame.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4L.B1.Blt
{
    public class B4_2
    {
        public B4_2(int _count)
        {
            count = _count;
            Init();
        }

        int count = 10;
        public bool IsOver;

        /// <summary>
        /// Size of P and width of every small-bullet grid. The small bullet in column j always
        /// pairs with large bullet j and table entry Cir.c0032.cir[j].
        /// </summary>
        const int count_Cir = 32;
        public Vector2[] P;
        public Vector2[] P_Start;
        public bool[] P_Storm;

        public Vector2[,] P_Small1;
        public Vector2[,] P_Small2;
        /// <summary>
        /// Per small bullet state: OTT objects from Init, the two positions of the split pair, and
        /// a storm flag for each half.
        /// </summary>
        OTT[,] ottSmall;
        public bool[,] p_Small1_Storm;
        public bool[,] p_Small2_Storm;

        const float spd1 = 100;
        /// <summary>
        /// Ratio to spd1 is 436, so with a constant ItvPlus and a still anchor the big bullets need
        /// 436 inward steps to reach it.
        /// </summary>
        const float spd_Start = 43600;
        float fTimes;
        float fTimes_Small;
        /// <summary>
        /// Waves start 0.2 apart on fTimes_Small, which only advances after the first big bullet
        /// exists.
        /// </summary>
        const float itv_Small = 0.2f;

        /// <summary>
        /// Latched to true by the box check on P[0], and reset only by Init. After that, no big
        /// bullet is moved or drawn.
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
                P[i] = new Vector2(9999, 9999);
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
                    P_Small1[i, j] = new Vector2(9999, 9999);
                    P_Small2[i, j] = new Vector2(9999, 9999);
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
                        // An X of 9999 means not yet placed. The bullet is placed once, at the
                        // anchor plus its table direction scaled by this frame's ItvPlus * 43600.
                        P[i] = _p + Cir.c0032.cir[i] * Cfg.ItvPlus * spd_Start;
                        P_Start[i] = P[i];
                    }
                    //扩散开
                    if (!IsBigBltRectToEny)
                    {
                        红色大圆(P[i]);
                        // Recomputed for every i from P[0] alone. After P[0]'s step brings it into
                        // the box, the bullets after it in the same frame are already skipped.
                        IsBigBltRectToEny = Chk_Rect(P[0], _p, 5);
                        // Stepping against the outward table direction moves each big bullet back
                        // toward the point it was placed around.
                        P[i] -= Cir.c0032.cir[i] * Cfg.ItvPlus * spd1;
                    }
                }
            }

            // fTimes_Small advances only while P[0] passes Vector2_Sta.IsNull's check and is not
            // flagged in P_Storm.
            if (!Vector2_Sta.IsNull(P[0]))
                if (!P_Storm[0])
                    fTimes_Small += Cfg.ItvPlus / Res.W;


            for (int i = 0; i < P_Small1.GetLength(0); i++)
            {
                // With fTimes_Small at 0.5, waves 0, 1 and 2 are live, because 0.5 is greater than
                // 0, 0.2 and 0.4. Wave 3 breaks the loop.
                if (fTimes_Small > i * itv_Small)
                {
                    for (int j = 0; j < P_Small1.GetLength(1); j++)
                    {
                        if (!p_Small1_Storm[i, j])
                            if (!ottSmall[i, j].IsOK)
                            {
                                // The first active frame copies big bullet j's current spot into
                                // both halves. Bullets spawned after the freeze share the frozen
                                // positions.
                                if (P_Small1[i, j].X == 9999)
                                {
                                    P_Small1[i, j] = P[j];
                                    P_Small2[i, j] = P[j];
                                }
                                绿色小圆(P_Small1[i, j]);

                                // Updating the OTT only while waiting means its IsOK result
                                // decides how long the bullet stays parked.
                                ottSmall[i, j].Update(Cfg.ItvPlus);
                            }
                    }
                }
                else break;
            }

            //扩散起来
            for (int i = 0; i < ottSmall.GetLength(0); i++)
            {
                // Covers all waves. A bullet moves here regardless of whether its wave was reached
                // in the loop above, as long as its OTT reports IsOK.
                for (int j = 0; j < ottSmall.GetLength(1); j++)
                    if (ottSmall[i, j].IsOK)
                    {
                        if (!p_Small1_Storm[i, j])
                        {
                            // P_Small1 steps along (-cir.Y, cir.X) and P_Small2 steps along
                            // (cir.Y, -cir.X), both 50 * ItvPlus per frame. For example, cir[j] =
                            // (0, 1) sends P_Small1 toward -X and P_Small2 toward +X.
                            P_Small1[i, j].X -= Cfg.ItvPlus * spd2 * Cir.c0032.cir[j].Y;
                            P_Small1[i, j].Y += Cfg.ItvPlus * spd2 * Cir.c0032.cir[j].X;
                            绿色小圆(P_Small1[i, j]);
                        }

                        if (!p_Small2_Storm[i, j])
                        {
                            // Each half is checked against its own storm flag, so one half can
                            // stop while the other keeps moving and colliding.
                            P_Small2[i, j].X += Cfg.ItvPlus * spd2 * Cir.c0032.cir[j].Y;
                            P_Small2[i, j].Y -= Cfg.ItvPlus * spd2 * Cir.c0032.cir[j].X;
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
            // Inclusive box check: true when _p2 is within _max of _p1 on both axes. For example,
            // (0, 0) against (5, -5) with _max 5 is true.
            if (_p1.X - _max <= _p2.X && _p2.X <= _p1.X + _max &&
                _p1.Y - _max <= _p2.Y && _p2.Y <= _p1.Y + _max) return true;
            else return false;
        }
    }
}
