/*
 * Fires 48 groups of 32 bullets from an enemy position and starts group i once the fTimes clock
 * passes i * 0.01. Each group spreads along the 32 directions of Cir.c0032, nearly stops for a
 * pause that is longer for later groups, then speeds up in two steps, all on its own clocks. Init
 * must run before Draw to reset the clocks, roll each group's spawn offset and mark every bullet
 * unplaced with X = 9999.
 */
using System;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt00
{
    public class Blt
    {
        private const Int32 BgNum = 48;
        private const Int32 BNum = 32;
        private const Single itv = 0.01f;
        
        /// <summary>
        /// Distance per ItvPlus: spd1 during the opening spread, spdMin during the pause, then spd2
        /// and spd3.
        /// </summary>
        private const Int32 spd1 = 320;
        private const Int32 spd2 = 420;
        private const Int32 spd3 = 520;
        private const Int32 spdMin = 10;

        /// <summary>
        /// Spawn offsets fall within plus or minus 8 times Res.W horizontally and 8 times Res.H
        /// vertically.
        /// </summary>
        private const Single RanPosAmendMax = 8;

        private const Single BgTimesLmt1 = 0.35f;
        private const Single BgTimesLmt2 = 0.1f;

        public Single fTimes = 0;

        public Vector2[,] V2Pos = new Vector2[BgNum, BNum];
        public Boolean[,] IsStorm = new Boolean[BgNum, BNum];

        private Vector2[] RanPosAmend = new Vector2[BgNum];

        private Single[] BgTimes = new Single[BgNum];
        private Single[] fBGTimesDelay = new Single[BgNum];
        private Single[] fBGTimesDelayLmt = new Single[BgNum];

        /// <summary>
        /// bltRoPrm is rolled between 35 and 45 once in the constructor and is reused by every
        /// Init.
        /// </summary>
        private float[,] bltRo = new float[BgNum, BNum];
        private float[,] bltRoPrm;
        private const float bltRoPrm_Min = 35;
        private const float bltRoPrm_Max = 45;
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
            // Each Init makes a new IsStorm array, so references to the old array no longer affect
            // these bullets.
            IsStorm = new Boolean[BgNum, BNum];
            fTimes = 0;
            for (Int32 i = 0; i < BgNum; i++)
            {
                BgTimes[i] = 0;
                fBGTimesDelay[i] = 0;
                // The pause ends on the delay clock at 0.25 for group 0 and at 0.25 + 0.94 = 1.19
                // for group 47.
                fBGTimesDelayLmt[i] = 0.25f + 0.02f * i;
                RanPosAmend[i].X = RanHlp.Flt(-RanPosAmendMax, RanPosAmendMax) * Res.W;
                RanPosAmend[i].Y = RanHlp.Flt(-RanPosAmendMax, RanPosAmendMax) * Res.H;
                for (Int32 j = 0; j < BNum; j++)
                {
                    V2Pos[i, j].X = 9999;
                    bltRo[i, j] = 0;
                }
            }
        }

        public void Draw(Vector2 _enyPos, Boolean _isHp0)
        {
            // While _isHp0 is true the clock stops, so no new groups start, while groups already
            // started keep moving.
            if (_isHp0 == false)
                fTimes += Cfg.ItvPlus / Res.W;
            for (Int32 i = 0; i < BgNum; i++)
            {
                if (fTimes > i * itv)
                {
                    Draw_Sub1(i, _enyPos);
                }
                else { return; }
            }
        }

        /// <summary>
        /// For its first 0.35 of elapsed time a group spreads at spd1. After that, a delay clock
        /// growing 1.5 times as fast as elapsed time chooses the speed: spdMin below the group's
        /// pause end, spd2 for the next 0.1, then spd3. For group 5 the pause end is 0.35, so the
        /// pause lasts about 0.233 s and the spd2 step about 0.067 s.
        /// </summary>
        private void Draw_Sub1(Int32 i, Vector2 _enyPos)
        {
            BgTimes[i] += MovTimeHlp.TElps;
            if (BgTimes[i] < BgTimesLmt1)
            {
                for (Int32 j = 0; j < BNum; j++)
                {
                    // On a group's first frame its bullets are only placed; they start moving on
                    // the next frame.
                    if (V2Pos[i, j].X == 9999)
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
                fBGTimesDelay[i] += MovTimeHlp.TElps * 1.5f;

                if (fBGTimesDelay[i] < fBGTimesDelayLmt[i])
                {
                    for (Int32 j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i, j, spdMin);
                    }
                }
                else if (BgTimes[i] >= BgTimesLmt1
                        && fBGTimesDelay[i] < fBGTimesDelayLmt[i] + BgTimesLmt2)
                {
                    for (Int32 j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i, j, spd2);
                    }
                }
                else if (BgTimes[i] >= BgTimesLmt2)
                {
                    for (Int32 j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i, j, spd3);
                    }
                }
            }
        }

        //IsStorm[i, j]==false代表還沒被吃掉
        private void Draw_Sub1_MovBlt(Int32 _i, Int32 _j, Single _spd)
        {
            // A true IsStorm entry skips moving, drawing and the collision check for that bullet.
            if (IsStorm[_i, _j] == false)
            {
                V2Pos[_i, _j].X += Cir.c0032.x[_j] * _spd * Cfg.ItvPlus;
                V2Pos[_i, _j].Y += Cir.c0032.y[_j] * _spd * Cfg.ItvPlus;
                
                bltRo[_i, _j] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)
                     * bltRoPrm[_i, _j];

                Game1.Ctt.c.drawpicModel(Game1.sbBltA, V2Pos[_i, _j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, _j]);

                Game1.coll._04x04_ForBraver(V2Pos[_i, _j]);
            }
        }
    }
}
