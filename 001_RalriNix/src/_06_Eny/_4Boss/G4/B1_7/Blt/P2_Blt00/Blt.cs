/*
 * Releases up to 48 groups of 32 bullets from the enemy position, group i once fTimes exceeds i *
 * itv, with bullet j moving along entry j of Cir.c0032's tables. Draw_Sub1 places a group, then
 * drives its speed through four phases from two per-group timers fed by MovTimeHlp.TElps: spd1
 * outward, a spdMin pause, a short spd2 burst, then spd3. Draw_Sub1_MovBlt moves, spins and draws
 * one bullet and passes its position to Game1.coll._04x04_ForBraver, unless IsStorm marks it.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt00
{
    public class Blt
    {
        public Vector2[,] V2Pos = new Vector2[BgNum, BNum];
        public bool[,] IsStorm = new bool[BgNum, BNum];
        Vector2[] RanPosAmend = new Vector2[BgNum];

        float[] BgTimes = new float[BgNum];
        float[] fBGTimesDelay = new float[BgNum];
        float[] fBGTimesDelayLmt = new float[BgNum];

        public float fTimes;

        const int BgNum = 48;
        const int BNum = 32;
        /// <summary>
        /// Group 20 is released once fTimes passes 0.2.
        /// </summary>
        const float itv = 0.01f;

        const int spd1 = 320;
        const int spd2 = 420;
        const int spd3 = 520;
        const int spdMin = 10;

        /// <summary>
        /// Spawn offsets lie within ±8, scaled by Res.W horizontally and Res.H vertically, and
        /// every Init rerolls them per group.
        /// </summary>
        const float RanPosAmendMax = 8;
        const float BgTimesLmt1 = 0.35f;
        const float BgTimesLmt2 = 0.1f;

        float[,] bltRoPrm;
        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;
        float[,] bltRo = new float[BgNum, BNum];

        public Blt()
        {
            bltRoPrm = new float[BgNum, BNum];
            for (int i = 0; i < BgNum; i++)
            {
                for (int j = 0; j < BNum; j++)
                    bltRoPrm[i, j] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Init()
        {
            IsStorm = new bool[BgNum, BNum];
            fTimes = 0;
            for (int i = 0; i < BgNum; i++)
            {
                BgTimes[i] = 0;
                fBGTimesDelay[i] = 0;
                // Pause length grows with the group index: group 0 pauses until fBGTimesDelay
                // reaches 0.25, group 10 until 0.45.
                fBGTimesDelayLmt[i] = 0.25f + 0.02f * i;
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
            // Only the release of new groups stops on _isHp0; released groups keep advancing their
            // phase timers.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < BgNum; i++)
            {
                if (fTimes > i * itv)
                    Draw_Sub1(i, _enyPos);
                else
                    return;
            }
        }

        void Draw_Sub1(int i, Vector2 _enyPos)
        {
            // Phase timers use MovTimeHlp.TElps, while the release clock uses Cfg.ItvPlus / Res.W.
            BgTimes[i] += MovTimeHlp.TElps;
            if (BgTimes[i] < BgTimesLmt1)
            {
                for (int j = 0; j < BNum; j++)
                {
                    // The first call places every bullet of the group at the offset spawn point
                    // without moving it.
                    if (V2Pos[i, j].X == 9999)
                        V2Pos[i, j] = _enyPos + RanPosAmend[i];
                    else
                        Draw_Sub1_MovBlt(i, j, spd1);
                }
            }
            else
            {
                // For group 10, the spdMin pause lasts 0.45 / 1.5 = 0.3 of TElps time. spd2 then
                // runs until this timer reaches 0.55, about 0.067 more, and spd3 follows.
                fBGTimesDelay[i] += MovTimeHlp.TElps * 1.5f;

                if (fBGTimesDelay[i] < fBGTimesDelayLmt[i])
                {
                    for (int j = 0; j < BNum; j++)
                        Draw_Sub1_MovBlt(i, j, spdMin);
                }
                else if (BgTimes[i] >= BgTimesLmt1 && fBGTimesDelay[i] < fBGTimesDelayLmt[i] + BgTimesLmt2)
                {
                    for (int j = 0; j < BNum; j++)
                        Draw_Sub1_MovBlt(i, j, spd2);

                }
                else if (BgTimes[i] >= BgTimesLmt2)
                {
                    // BgTimes is at least BgTimesLmt1 in this branch, so every frame after the
                    // spd2 burst uses spd3.
                    for (int j = 0; j < BNum; j++)
                        Draw_Sub1_MovBlt(i, j, spd3);
                }
            }
        }

        void Draw_Sub1_MovBlt(int _i, int _j, float _spd)
        {
            if (!IsStorm[_i, _j])
            {
                V2Pos[_i, _j].X += Cir.c0032.x[_j] * _spd * Cfg.ItvPlus;
                V2Pos[_i, _j].Y += Cir.c0032.y[_j] * _spd * Cfg.ItvPlus;
                bltRo[_i, _j] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[_i, _j];
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, V2Pos[_i, _j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, _j]);
                Game1.coll._04x04_ForBraver(V2Pos[_i, _j]);
            }
        }
    }
}
