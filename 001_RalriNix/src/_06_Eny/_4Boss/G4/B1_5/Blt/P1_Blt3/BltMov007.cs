/*
 * Spawns 58 groups of 32 bullets at an enemy position and moves each group's bullets outward along
 * the 32 directions of Cir.c0032, starting one more group each time fTimes passes another multiple
 * of itv. Init must run before Draw, because isPlaySE is only allocated there and every bullet
 * must be marked unplaced with X = 9999. Each Draw call advances the shared clock and hands every
 * started group to Draw_Sub1, which picks a speed phase from that group's own timers.
 * Draw_Sub1_MovBlt then moves, spins, draws and collision-checks each bullet whose IsStorm flag is
 * false.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt3
{
    public class BltMov007
    {
        const int BgNum = 58;
        /// <summary>
        /// j also indexes Cir.c0032, so BNum must not exceed that table's length.
        /// </summary>
        const int BNum = 32;

        public float fTimes;

        /// <summary>
        /// Group i starts once fTimes &gt; i * itv; for example group 3 waits until fTimes passes
        /// 0.0957.
        /// </summary>
        const float itv = 0.0319f;

        const float spd1 = 155;
        const float spd2 = 205;
        const float spd3 = 255;
        const int spdMin = 10;

        const int isPlaySEPrm = 9;
        bool[] isPlaySE;

        /// <summary>
        /// Phase 1 lasts while a group's BgTimes stays below 0.35; BgTimesLmt2 is the extra
        /// delay-time window for the spd2 phase.
        /// </summary>
        const float BgTimesLmt1 = 0.35f;
        const float BgTimesLmt2 = 0.10f;

        /// <summary>
        /// An X of 9999 marks a bullet that has not yet been placed at the enemy.
        /// </summary>
        public Vector2[,] V2Pos = new Vector2[BgNum, BNum];

        /// <summary>
        /// A true entry freezes that bullet: it is neither moved, drawn nor collision-checked.
        /// </summary>
        public bool[,] IsStorm = new bool[BgNum, BNum];

        /// <summary>
        /// Offset added to a group's spawn point: an integer from RanHlp.Int(-3, 3) times Res.W or
        /// Res.H.
        /// </summary>
        Vector2[] RanPosAmend = new Vector2[BgNum];

        float[] BgTimes = new float[BgNum];
        float[] fBGTimesDelay = new float[BgNum];

        /// <summary>
        /// Pause length per group, growing 0.02 per index: group 0 waits 0.25, group 10 waits 0.45.
        /// </summary>
        float[] fBGTimesDelayLmt = new float[BgNum];

        float[,] bltRo = new float[BgNum, BNum];
        /// <summary>
        /// Spin factor per bullet, drawn once in the constructor, so it keeps its value across
        /// later Init calls.
        /// </summary>
        private float[,] bltRoPrm;

        private const float bltRoPrm_Min = 35f;

        private const float bltRoPrm_Max = 45f;

        public BltMov007()
        {
            bltRoPrm = new float[BgNum, BNum];
            for (int i = 0; i < BgNum; i++)
            {
                for (int j = 0; j < BNum; j++)
                    bltRoPrm[i, j] = RanHlp.Flt(_min: bltRoPrm_Min, _max: bltRoPrm_Max);
            }
        }

        public void Init()
        {
            isPlaySE = new bool[BgNum];
            this.IsStorm = new bool[BgNum, BNum];
            fTimes = 0;
            for (int i = 0; i < BgNum; i++)
            {
                BgTimes[i] = 0;
                fBGTimesDelay[i] = 0;
                fBGTimesDelayLmt[i] = 0.25f + (0.02f * i);

                RanPosAmend[i].X = RanHlp.Int(-3, 3) * Res.W;
                RanPosAmend[i].Y = RanHlp.Int(-3, 3) * Res.H;

                for (int j = 0; j < BNum; j++)
                {
                    V2Pos[i, j].X = 9999;
                    bltRo[i, j] = 0;
                }
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // With HP at zero the clock stops, so no new group starts, but groups already started
            // keep moving.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < BgNum; i++)
            {
                // Thresholds grow with i, so the first group not yet due ends the loop for this
                // frame.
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

            // Worked trace for group 0: spd1 until BgTimes reaches 0.35, then spdMin until
            // fBGTimesDelay reaches 0.25, then spd2 until it reaches 0.35, then spd3 for good.
            BgTimes[i] += MovTimeHlp.TElps;
            if (BgTimes[i] < BgTimesLmt1)
            {
                for (int j = 0; j < BNum; j++)
                {
                    if (V2Pos[i, j].X == 9999)
                    {
                        // A bullet is only placed during phase 1, and it is not moved or drawn on
                        // the frame it is placed.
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
                // The delay clock runs 1.5 times faster than the phase clock, so the 0.25 pause of
                // group 0 takes about 0.167 of TElps time.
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
                // Displacement per frame is the direction component times Cfg.ItvPlus times the
                // phase speed.
                V2Pos[_i, _j].X += Cir.c0032.x[_j] * Cfg.ItvPlus * _spd;
                V2Pos[_i, _j].Y += Cir.c0032.y[_j] * Cfg.ItvPlus * _spd;

                // The ref local updates the array cell in place.
                ref float ro = ref bltRo[_i, _j];
                ro += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[_i, _j];

                Game1.Ctt.c.drawpicModel(Game1.sbBltA, V2Pos[_i, _j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, _j]);

                Game1.coll._04x04_ForBraver(V2Pos[_i, _j]);
            }

        }

    }
}
