/*
 * Draws 48 rings of 32 bullets, released in quick succession from the enemy position. Each ring
 * gets a random offset and flies outward at spd1 for 0.35 of its own TElps clock. It then crawls
 * at spdMin for a pause that lengthens with the ring index, and moves on at spd2 and finally spd3.
 * Every moved bullet spins, is drawn and passes its position to the collision check, while
 * storm-flagged bullets are skipped. Init must run before each use to reset clocks, positions and
 * flags.
 */
using Microsoft.Xna.Framework;

using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt00
{
    public class Blt
    {
        private const int BgNum = 48;
        private const int BNum = 32;
        /// <summary>
        /// Ring i is released once fTimes exceeds i × 0.01, so the last ring comes out after fTimes
        /// passes 0.47.
        /// </summary>
        private const float itv = 0.01f;

        private const int spd1 = 320;
        private const int spd2 = 420;
        private const int spd3 = 520;
        /// <summary>
        /// Crawl speed during the pause; the other phases use 320–520.
        /// </summary>
        private const int spdMin = 10;
        public float fTimes = 0;

        /// <summary>
        /// Range of the random ring offset, in multiples of Res.W and Res.H.
        /// </summary>
        private const float RanPosAmendMax = 8;
        public Vector2[,] V2Pos = new Vector2[BgNum, BNum];
        public bool[,] IsStorm = new bool[BgNum, BNum];


        private Vector2[] RanPosAmend = new Vector2[BgNum];

        private float[] BgTimes = new float[BgNum];
        private float[] fBGTimesDelay = new float[BgNum];
        private float[] fBGTimesDelayLmt = new float[BgNum];

        /// <summary>
        /// Per-bullet spin multiplier in the range 35–45, set only in the constructor.
        /// </summary>
        private float[,] bltRoPrm;

        /// <summary>
        /// Groups are drawn for 0.35 of BgTimes before they slow down; after the pause they move at
        /// spd2 until the delay clock is BgTimesLmt2 (0.1) past it, then the final branch, whose
        /// test of BgTimes against 0.1 is always true by then.
        /// </summary>
        private const float BgTimesLmt1 = 0.35f;
        private const float BgTimesLmt2 = 0.1f;

        private float[,] bltRo = new float[BgNum, BNum];

        private const float bltRoPrm_Min = 35;
        private const float bltRoPrm_Max = 45;
     
        public Blt()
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
            // Reallocating the array clears every storm flag.
            IsStorm = new bool[BgNum, BNum];

            fTimes = 0;
            for (int i = 0; i < BgNum; i++)
            {
                BgTimes[i] = 0;
                fBGTimesDelay[i] = 0;
                // Ring 0 pauses for 0.25 on the delay clock and ring 47 for 1.19, about 0.79 of
                // TElps time because that clock runs 1.5 times faster.
                fBGTimesDelayLmt[i] = 0.25f + 0.02f * i; //快要開時間離隔
                // Offsets are real-valued here, within ±8 × Res.W and ±8 × Res.H.
                RanPosAmend[i].X = RanHlp.Flt(-RanPosAmendMax, RanPosAmendMax) * Res.W;
                RanPosAmend[i].Y = RanHlp.Flt(-RanPosAmendMax, RanPosAmendMax) * Res.H;


                for (int j = 0; j < BNum; j++)
                {
                    V2Pos[i, j].X = 9999f; //全部塞到火星去
                    bltRo[i, j] = 0;
                }
            }
        }


        public void Draw(Vector2 _enyPos, bool _isHp0)
        {

            #region  Blt0

            #region new
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            #endregion

            for (int i = 0; i < BgNum; i++)
            {
                // The first ring that is not yet due ends this frame's loop, since later rings
                // have higher thresholds.
                if (fTimes > i * itv)
                {
                    Draw_Sub1(i, _enyPos);
                }
                else
                {
                    return;
                }
            }
            #endregion 
        }

        private void Draw_Sub1(int i, Vector2 _enyPos)
        {
            BgTimes[i] += MovTimeHlp.TElps;
            if (BgTimes[i] < BgTimesLmt1)
            {
                for (int j = 0; j < BNum; j++)
                {
                    if (V2Pos[i, j].X == 9999f) //全部塞到火星去
                    {
                        // On the ring's first frame the bullet is only placed, not moved or drawn.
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
                // The pause clock starts only after the first phase and runs at 1.5 × TElps.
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

                // Moves along direction j of Cir.c0032, scaled by speed and Cfg.ItvPlus; spd1 =
                // 320 gives 320 × ItvPlus per frame.
                V2Pos[_i, _j].X += Cir.c0032.x[_j] * _spd * Cfg.ItvPlus;
                V2Pos[_i, _j].Y += Cir.c0032.y[_j] * _spd * Cfg.ItvPlus;

                // Spin per frame is the bomb-dependent factor from MovTimeHlp times this bullet's
                // multiplier.
                bltRo[_i, _j] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[_i, _j];
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, V2Pos[_i, _j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, _j]);

                // Every drawn bullet is checked as a 4×4 hit area.
                Game1.coll._04x04_ForBraver(V2Pos[_i, _j]);
            }
        }

    }
}
