/*
 * Spawns 48 groups of 32 bullets at an enemy position and moves each bullet outward along its
 * Cir.c0032 direction, starting a new group every time fTimes passes another multiple of itv. Init
 * must run before Draw, to mark bullets unplaced with X = 9999 and to pick each group's random
 * spawn offset. Draw advances the clock unless HP is zero and passes each started group to
 * Draw_Sub1. Draw_Sub1 chooses a speed from the group's own timers: spd1, then a spdMin pause,
 * then spd2, then spd3. Draw_Sub1_MovBlt moves, spins, draws and collision-checks every bullet not
 * flagged in IsStorm.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P2_Blt00
{
    public class Blt
    {
        const int BgNum = 48;
        const int BNum = 32;

        public float fTimes;

        /// <summary>
        /// With 0.01 spacing, group 20 starts once fTimes passes 0.2.
        /// </summary>
        const float itv = 0.01f;

        const int spd1 = 320;
        const int spd2 = 420;
        const int spd3 = 520;
        const int spdMin = 10;

        /// <summary>
        /// Spawn offsets are floats between -8 and 8, scaled by Res.W on X and by Res.H on Y.
        /// </summary>
        const float RanPosAmendMax = 8;

        const float BgTimesLmt1 = 0.35f;
        const float BgTimesLmt2 = 0.10f;

        public Vector2[,] V2Pos = new Vector2[BgNum, BNum];

        /// <summary>
        /// A true entry stops that bullet from being moved, drawn or collision-checked.
        /// </summary>
        public bool[,] IsStorm = new bool[BgNum, BNum];

        Vector2[] RanPosAmend = new Vector2[BgNum];

        float[] BgTimes = new float[BgNum];

        float[] fBGTimesDelay = new float[BgNum];

        /// <summary>
        /// Group i pauses until fBGTimesDelay reaches 0.25 + 0.02 * i, so group 47 waits 1.19.
        /// </summary>
        float[] fBGTimesDelayLmt = new float[BgNum];

        float[,] bltRo = new float[BgNum, BNum];
        /// <summary>
        /// Spin factors between 35 and 45 are drawn once per bullet in the constructor, not in
        /// Init.
        /// </summary>
        private float[,] bltRoPrm;

        private const float bltRoPrm_Min = 35f;

        private const float bltRoPrm_Max = 45f;

        public Blt()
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
            // Init replaces IsStorm with a new array, so a reference to the old array no longer
            // affects these bullets.
            this.IsStorm = new bool[BgNum, BNum];
            fTimes = 0;
            for (int i = 0; i < BgNum; i++)
            {
                BgTimes[i] = 0;
                fBGTimesDelay[i] = 0;
                fBGTimesDelayLmt[i] = 0.25f + (0.02f * i);

                RanPosAmend[i].X = RanHlp.Flt(-RanPosAmendMax, RanPosAmendMax) * Res.W;
                RanPosAmend[i].Y = RanHlp.Flt(-RanPosAmendMax, RanPosAmendMax) * Res.H;

                for (int j = 0; j < BNum; j++)
                {
                    V2Pos[i, j].X = 9999;
                    bltRo[i, j] = 0;
                }
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // A zero-HP frame freezes the clock, so no more groups start, but running groups
            // continue.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < BgNum; i++)
            {
                // Thresholds rise with i, so returning at the first group not yet due skips only
                // groups that are also not due.
                if (fTimes > i * itv)
                {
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
            // For group 0: spd1 while BgTimes < 0.35, then spdMin until fBGTimesDelay, growing 1.5
            // per TElps unit, reaches 0.25, then spd2 until it reaches 0.35, then spd3.
            BgTimes[i] += MovTimeHlp.TElps;
            if (BgTimes[i] < BgTimesLmt1)
            {
                for (int j = 0; j < BNum; j++)
                {
                    if (V2Pos[i, j].X == 9999)
                    {
                        // Placement happens only in the first phase; a bullet placed this frame
                        // moves from the next frame on.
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
                // The step per frame is the direction component times the phase speed times
                // Cfg.ItvPlus.
                V2Pos[_i, _j].X += Cir.c0032.x[_j] * _spd * Cfg.ItvPlus;
                V2Pos[_i, _j].Y += Cir.c0032.y[_j] * _spd * Cfg.ItvPlus;

                // Updates the spin in place; the drawn sprite uses the new value on the same
                // frame.
                ref float ro = ref bltRo[_i, _j];
                ro += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[_i, _j];

                Game1.Ctt.c.drawpicModel(Game1.sbBltA, V2Pos[_i, _j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, _j]);

                Game1.coll._04x04_ForBraver(V2Pos[_i, _j]);
            }

        }



    }
}
