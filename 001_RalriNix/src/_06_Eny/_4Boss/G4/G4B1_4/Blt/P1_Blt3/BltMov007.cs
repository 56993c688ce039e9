/*
 * Two boss bullet patterns are driven once per frame through Draw, and each needs Init first to
 * allocate or reset its state. BltMov007 releases 58 rings of 32 bullets one after another. Each
 * ring appears at the enemy position plus a random offset, flies outward, nearly stops for a pause
 * that depends on the ring, then speeds up twice. BltMov022_Old releases bullets from three
 * streams whose firing angles sweep through Cir.c3600 indexes 0–3599, a third of that range apart.
 * In both patterns an X of 9999 marks a bullet not yet placed, and a bullet with its storm flag
 * set is not moved, drawn or collision-checked.
 */
using Microsoft.Xna.Framework;

using AldeRen;


namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt3
{
    public class BltMov007
    {
    
        /// <summary>
        /// Ring count and bullets per ring; bullet j of every ring follows entry j of Cir.c0032.
        /// </summary>
        private const int BgNum = 58;
        private const int BNum = 32;
        /// <summary>
        /// Release spacing on the fTimes clock: ring i starts once fTimes exceeds i × 0.0319, so
        /// ring 10 waits for 0.319.
        /// </summary>
        private const float itv = 0.0319f;

        private const float spd1 = 155;
        private const float spd2 = 205;
        private const float spd3 = 255;
        /// <summary>
        /// Crawl speed used while a ring is paused.
        /// </summary>
        private const int spdMin = 10;

        const int isPlaySEPrm = 9;
        /// <summary>
        /// One flag per ring, passed by reference to Game1.SE.ChkSE together with the ring index
        /// and isPlaySEPrm; Init allocates it anew.
        /// </summary>
        private bool[] isPlaySE;

 
        
        /// <summary>
        /// Length of the first phase on each ring's BgTimes clock, during which bullets are placed
        /// and then fly at spd1.
        /// </summary>
        private const float BgTimesLmt1 = 0.35f;
        /// <summary>
        /// Once the pause ends the ring moves at spd2 until the delay clock is BgTimesLmt2 (0.1)
        /// past the pause, then at spd3.
        /// </summary>
        private const float BgTimesLmt2 = 0.1f;
      
        /// <summary>
        /// Release clock shared by all rings; Draw advances it by Cfg.ItvPlus / Res.W per frame
        /// unless the HP flag is set.
        /// </summary>
        public float fTimes = 0;

        /// <summary>
        /// Per-bullet spin multiplier in the range 35–45, drawn once in the constructor, so it
        /// stays the same across Init calls.
        /// </summary>
        private float[,] bltRoPrm;
        private const float bltRoPrm_Min = 35;
        private const float bltRoPrm_Max = 45;

        /// <summary>
        /// X = 9999 means the bullet has not been placed yet; Draw_Sub1 places it on the ring's
        /// next active frame.
        /// </summary>
        public Vector2[,] V2Pos = new Vector2[BgNum, BNum];
        public bool[,] IsStorm = new bool[BgNum, BNum];

        /// <summary>
        /// Spawn offset shared by all 32 bullets of a ring.
        /// </summary>
        private Vector2[] RanPosAmend = new Vector2[BgNum];

        /// <summary>
        /// Time since each ring was released, advanced by MovTimeHlp.TElps on every active frame.
        /// </summary>
        private float[] BgTimes = new float[BgNum];
        /// <summary>
        /// Pause clock for each ring; it starts only after BgTimes passes BgTimesLmt1 and runs at
        /// 1.5 × TElps.
        /// </summary>
        private float[] fBGTimesDelay = new float[BgNum];
        private float[] fBGTimesDelayLmt = new float[BgNum];

        /// <summary>
        /// Accumulated sprite rotation for each bullet.
        /// </summary>
        private float[,] bltRo = new float[BgNum, BNum];

        public BltMov007()
            : base()
        {
            #region  Blt0  
            bltRoPrm = new float[BgNum, BNum];
            for (int i = 0; i < BgNum; i++)
            {
                for (int j = 0; j < BNum; j++)
                    bltRoPrm[i, j] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
            #endregion
        }
        public void Init()
        {
            isPlaySE = new bool[BgNum];

         
            // The fresh array clears every storm flag from the previous run. V2Pos is not
            // reallocated, but the loop below resets each X.
            IsStorm = new bool[BgNum, BNum];
         
            fTimes = 0;
            for (int i = 0; i < BgNum; i++)
            {
                BgTimes[i] = 0;
                fBGTimesDelay[i] = 0;
                // Ring 0 pauses for 0.25 on the delay clock and ring 57 for 1.39, which is about
                // 0.93 of TElps time because that clock runs 1.5 times faster.
                fBGTimesDelayLmt[i] = 0.25f + 0.02f * i; //快要開時間離隔
                // The offset is a whole multiple of Res.W horizontally and of Res.H vertically,
                // picked by RanHlp.Int(-3, 3).
                RanPosAmend[i].X = RanHlp.Int(-3, 3) * Res.W;
                RanPosAmend[i].Y = RanHlp.Int(-3, 3) * Res.H;


                for (int j = 0; j < BNum; j++)
                {
                    V2Pos[i, j].X = 9999f;
                    bltRo[i, j] = 0;
                }
            }
        }


        public void Draw(Vector2 _enyPos, bool _isHp0)
        {

            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < BgNum; i++)
            {
                // Release thresholds grow with i, so the first ring that is not yet due ends the
                // loop, and later rings are skipped as well.
                if (fTimes > i * itv)
                {
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);
                    Draw_Sub1(i, _enyPos);
                }
                else
                {
                    return;
                }
            }

        }

        private void Draw_Sub1(int i, Vector2 _enyPos)
        {

            // BgTimes starts on the ring's first active frame, so each ring ages on its own clock.
            BgTimes[i] += MovTimeHlp.TElps;
            if (BgTimes[i] < BgTimesLmt1)
            {
                for (int j = 0; j < BNum; j++)
                {
                    // On its first active frame a bullet is only placed, not moved or drawn, so it
                    // shows up one frame later.
                    if (V2Pos[i, j].X == 9999f)
                    {
                        V2Pos[i, j] = _enyPos + RanPosAmend[i];
                    }
                    else
                    {
                        Draw_Sub1_MovBlt(i, j, spd1);
                    }
                }
            }
            else
            {
                // Because the pause clock runs 1.5 times faster than TElps, each pause is shorter
                // in real time by that factor.
                fBGTimesDelay[i] += MovTimeHlp.TElps * 1.5f;
                if (fBGTimesDelay[i] < fBGTimesDelayLmt[i])
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i, j, spdMin);
                    }
                }
                else if (BgTimes[i] >= BgTimesLmt1 && fBGTimesDelay[i] < fBGTimesDelayLmt[i] + BgTimesLmt2)
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i, j, spd2);
                    }
                }
                else if (BgTimes[i] >= BgTimesLmt2)
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i, j, spd3);
                    }
                }
            }


        }

        private void Draw_Sub1_MovBlt(int _i, int _j, float _spd)
        {

            if (!IsStorm[_i, _j])
            {
                // Each step is the direction component × Cfg.ItvPlus × speed; with spd1 = 155, one
                // unit of ItvPlus moves the bullet 155 along direction j.
                V2Pos[_i, _j].X += Cir.c0032.x[_j] * Cfg.ItvPlus * _spd;
                V2Pos[_i, _j].Y += Cir.c0032.y[_j] * Cfg.ItvPlus * _spd;

                // Spin per frame comes from MovTimeHlp, based on the bomb state and bomb type, and
                // is scaled by the bullet's 35–45 multiplier.
                bltRo[_i, _j] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[_i, _j];
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, V2Pos[_i, _j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, _j]);

                // The position goes to the 4×4 collision check on every frame the bullet is drawn.
                Game1.coll._04x04_ForBraver(V2Pos[_i, _j]);
            }
        }

      
        


    }

    /// <summary>
    /// Three streams of up to 352 bullets each. One bullet per stream is released per itv step and
    /// flies straight along the angle its stream had at release.
    /// </summary>
    public class BltMov022_Old
    {
        /// <summary>
        /// Public and not a constant. Init sizes every array from it, so set it before calling
        /// Init.
        /// </summary>
        public int BNum = 352;
        private float fTimes = 0;
        /// <summary>
        /// fTimes grows ten times faster here than in BltMov007, and bullet i is released once
        /// fTimes exceeds i × 0.0551.
        /// </summary>
        private const float itv = 0.0551f;


        private float SpdPrm = 110f;
        /// <summary>
        /// Angle index steps gained per unit of TElps by each stream.
        /// </summary>
        const int RoSpdPrm = 3200;

        // == Model 1 ==
        public Vector2[] Pos1;
        public bool[] IsStorm1;
        private float[] Ro1;
        private int[] intRo1;
        private float RoTimes1 = 0;

        // == Model 2 ==
        public Vector2[] Pos2;
        public bool[] IsStorm2;
        private float[] Ro2;
        private int[] intRo2;
        private float RoTimes2 = 0;

        // == Model 3 ==
        public Vector2[] Pos3;
        public bool[] IsStorm3;
        private float[] Ro3;
        private int[] intRo3;
        private float RoTimes3 = 0;


        public void Init()
        {
            fTimes = 0;

            RoTimes1 = 0;
            // The streams start 1200 index steps apart, splitting the 0–3599 range into thirds.
            RoTimes2 = 1200;
            RoTimes3 = 2400;
            //===
            Pos1 = new Vector2[BNum];
            IsStorm1 = new bool[BNum];
            Ro1 = new float[BNum];
            intRo1 = new int[BNum];

            Pos2 = new Vector2[BNum];
            IsStorm2 = new bool[BNum];
            Ro2 = new float[BNum];
            intRo2 = new int[BNum];

            Pos3 = new Vector2[BNum];
            IsStorm3 = new bool[BNum];
            Ro3 = new float[BNum];
            intRo3 = new int[BNum];

            for (int i = 0; i < BNum; i++)
            {
                // Marks every bullet of all three streams as not yet placed.
                Pos1[i].X = 9999f;
                Pos2[i].X = 9999f;
                Pos3[i].X = 9999f;
            }
        }

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10f;
            // The stream angles advance every frame, even while the HP flag is set and before any
            // bullet is due.
            UpdateBlt();

            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {
                    MovBlt1(i, _pos);
                    MovBlt2(i, _pos);
                    MovBlt3(i, _pos);

                }
                else
                {
                    return;
                }
            }

        }

        private void UpdateBlt()
        {
            RoTimes1 += MovTimeHlp.TElps * RoSpdPrm;
            // Wraps to 0 once it passes 3599, discarding the overshoot, so (int)RoTimes1 stays a
            // usable index from 0 to 3599.
            if (RoTimes1 > 3599) RoTimes1 = 0;

            RoTimes2 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes2 > 3599) RoTimes2 = 0;

            RoTimes3 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes3 > 3599) RoTimes3 = 0;

        }

        private void MovBlt1(int i, Vector2 _pos)
        {

            if (!IsStorm1[i])
            {
                // == 決定位置 ==
                if (Pos1[i].X == 9999f)
                {
                    Pos1[i] = _pos;
                    // The sprite angle is the negated table angle plus Cir.c0360.ro[90]. The
                    // direction index is fixed here once, so the bullet keeps it while RoTimes1
                    // moves on.
                    Ro1[i] = -(Cir.c3600.ro[(int)RoTimes1] + Cir.c0360.ro[90]);
                    intRo1[i] = (int)RoTimes1;
                }

                //== 移動 ==
                Pos1[i].X += Cir.c3600.x[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                Pos1[i].Y += Cir.c3600.y[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                // Unlike BltMov007, the spawn frame also moves, draws and collision-checks the
                // bullet.
                Game1.Ctt.c.draw菱形紫(Pos1[i], Ro1[i], Game1.sbBltA);

                Game1.coll._04x04_ForBraver(Pos1[i]);
            }
        }

        private void MovBlt2(int i, Vector2 _pos)
        {

            if (!IsStorm2[i])
            {
                // == 決定位置 ==
                if (Pos2[i].X == 9999f)
                {
                    // Same steps as MovBlt1, using stream 2's arrays and angle.
                    Pos2[i] = _pos;
                    Ro2[i] = -(Cir.c3600.ro[(int)RoTimes2] + Cir.c0360.ro[90]);
                    intRo2[i] = (int)RoTimes2;
                }

                //== 移動 ==
                Pos2[i].X += Cir.c3600.x[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
                Pos2[i].Y += Cir.c3600.y[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos2[i], Ro2[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos2[i]);
            }
        }

        private void MovBlt3(int i, Vector2 _pos)
        {

            if (!IsStorm3[i])
            {
                // == 決定位置 ==
                if (Pos3[i].X == 9999f)
                {
                    // Same steps as MovBlt1, using stream 3's arrays and angle.
                    Pos3[i] = _pos;
                    Ro3[i] = -(Cir.c3600.ro[(int)RoTimes3] + Cir.c0360.ro[90]);
                    intRo3[i] = (int)RoTimes3;
                }
                //== 移動 ==
                Pos3[i].X += Cir.c3600.x[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
                Pos3[i].Y += Cir.c3600.y[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos3[i], Ro3[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos3[i]);
            }
        }

    }
}
