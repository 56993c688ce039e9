/*
 * Fires 58 groups of 32 bullets from an enemy position. Group i starts once the fTimes clock
 * passes i * 0.0319. Each started group runs on its own clocks: its bullets spread outward, nearly
 * stop, then speed up in two steps. Init must run before Draw, because it allocates isPlaySE and
 * marks every bullet unplaced with X = 9999; after that, Draw is called once per frame.
 */
using System;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt3
{
    public class BltMov007
    {
        private const Int32 BgNum = 58;
        private const Int32 BNum = 32;
        /// <summary>
        /// Gap between group starts on the fTimes clock; for example, group 10 starts once fTimes
        /// exceeds 0.319.
        /// </summary>
        private const Single itv = 0.0319f;
        /// <summary>
        /// Distance per ItvPlus in each phase: spd1 during the opening spread, spdMin during the
        /// pause, then spd2 and spd3.
        /// </summary>
        private const Single spd1 = 155;
        private const Single spd2 = 205;
        private const Single spd3 = 255;
        private const Int32 spdMin = 10;

        private const Int32 isPlaySEPrm = 9;
        private Boolean[] isPlaySE;

        private const Single BgTimesLmt1 = 0.35f;
        private const Single BgTimesLmt2 = 0.1f;

        public Single fTimes = 0;

        /// <summary>
        /// 9999 in X marks a bullet that has not been placed yet. A true IsStorm entry stops that
        /// bullet from moving, drawing and reaching the collision check.
        /// </summary>
        public Vector2[,] V2Pos = new Vector2[BgNum, BNum];
        public Boolean[,] IsStorm = new Boolean[BgNum, BNum];

        private Vector2[] RanPosAmend = new Vector2[BgNum];

        /// <summary>
        /// BgTimes counts each group's elapsed time. fBGTimesDelay counts the post-spread phase at
        /// 1.5 times speed, and fBGTimesDelayLmt is where that group's pause ends.
        /// </summary>
        private Single[] BgTimes = new Single[BgNum];
        private Single[] fBGTimesDelay = new Single[BgNum];
        private Single[] fBGTimesDelayLmt = new Single[BgNum];

        /// <summary>
        /// bltRoPrm holds each bullet's spin factor. It is rolled once in the constructor, between
        /// 35 and 45, and is kept across Init calls.
        /// </summary>
        private float[,] bltRo = new float[BgNum, BNum];
        private float[,] bltRoPrm;
        private const float bltRoPrm_Min = 35;
        private const float bltRoPrm_Max = 45;

        public BltMov007()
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
            isPlaySE = new Boolean[BgNum];

            // Each Init makes a new IsStorm array, so a reference taken to the old array no longer
            // affects these bullets.
            IsStorm = new Boolean[BgNum, BNum];
            fTimes = 0;
            for (Int32 i = 0; i < BgNum; i++)
            {
                BgTimes[i] = 0;
                fBGTimesDelay[i] = 0;
                // Later groups pause longer: group 0's pause ends at 0.25 on its delay clock, and
                // group 57's at 0.25 + 0.02 * 57 = 1.39.
                fBGTimesDelayLmt[i] = 0.25f + 0.02f * i;
                RanPosAmend[i].X = RanHlp.Int(-3, 3) * Res.W;
                RanPosAmend[i].Y = RanHlp.Int(-3, 3) * Res.H;
                for (Int32 j = 0; j < BNum; j++)
                {
                    V2Pos[i, j].X = 9999;
                    bltRo[i, j] = 0;
                }
            }
        }

        public void Draw(Vector2 _enyPos, Boolean _isHp0)
        {
            // While _isHp0 is true the clock freezes, so no new group starts, but groups already
            // started keep moving.
            if (_isHp0 == false) fTimes += Cfg.ItvPlus / Res.W;
            for (Int32 i = 0; i < BgNum; i++)
            {
                // Groups start in index order, so the first group not yet due ends the loop.
                if (fTimes > i * itv)
                {
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);
                    Draw_Sub1(i, _enyPos);
                }
                else { return; }
            }
        }

        /// <summary>
        /// While BgTimes is under 0.35, the group spreads at spd1. After that, the delay clock
        /// picks the speed: spdMin until the group's limit, spd2 for the next 0.1, then spd3.
        /// Example for group 10: the limit is 0.45, so the pause lasts 0.3 s of elapsed time, the
        /// spd2 step about 0.067 s, and then spd3 holds.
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
            if (IsStorm[_i, _j] == false)
            {
                // Bullet j always moves along entry j of Cir.c0032, so every group uses the same
                // set of directions.
                V2Pos[_i, _j].X += Cir.c0032.x[_j] * Cfg.ItvPlus * _spd;
                V2Pos[_i, _j].Y += Cir.c0032.y[_j] * Cfg.ItvPlus * _spd;

                // The shared rate from MovTimeHlp depends on the bomb state and is multiplied by
                // this bullet's own factor, so neighbouring bullets turn at slightly different
                // speeds.
                bltRo[_i, _j] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)
                     * bltRoPrm[_i, _j];
                    
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, V2Pos[_i, _j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, _j]);

                Game1.coll._04x04_ForBraver(V2Pos[_i, _j]);
            }
        }
    }
}
