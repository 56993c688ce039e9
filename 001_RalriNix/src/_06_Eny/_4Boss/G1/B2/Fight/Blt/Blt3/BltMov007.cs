/*
 * Launches five groups of 32 orange spinning bullets from the enemy position, each group starting
 * 0.11 clock units after the previous one. Draw advances the shared clock and runs Draw_Sub1 for
 * every group that has started. Draw_Sub1 drives a per-group speed schedule: fast outward, then
 * nearly stopped, then two faster bursts. Draw_Sub1_MovBlt moves one bullet along one of 32 fixed
 * directions from Cir.c0032, spins it, draws it and checks collision. Init must run before Draw,
 * since it creates the sound flags and places the launch markers.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt3
{
    public class BltMov007
    {
        /// <summary>
        /// Number of bullet groups; group i starts once fTimes exceeds i * itv.
        /// </summary>
        private const int BgNum = 5;
        /// <summary>
        /// Bullets per group. Bullet j always travels along direction j of Cir.c0032.
        /// </summary>
        private const int BNum = 32;
        private bool[] isPlaySE;
        private const int isPlaySEPrm = 9;

        private const float itv = 0.11f;
        private const float spd1 = 110.2f;
        private const float spd2 = 133.4f;
        private const float spd3 = 162.4f;
        /// <summary>
        /// Slow-phase speed, and also the range of the random integer RanHlp.Int(-10, 10) used for
        /// each group's spawn offset.
        /// </summary>
        private const int spdMin = 10;

        /// <summary>
        /// Per-bullet spin multipliers between 35 and 45, rolled once in the constructor and not
        /// re-rolled by Init.
        /// </summary>
        private float[,] bltRoPrm;
        private const float bltRoPrm_Min = 35;
        private const float bltRoPrm_Max = 45;

        private const float BgTimesLmt1 = 0.35f;
        /// <summary>
        /// Length of the spd2 burst, measured on fBGTimesDelay after its slow-phase limit is
        /// reached.
        /// </summary>
        private const float BgTimesLmt2 = 0.1f;

        public float fTimes = 0;
        public bool[,] IsStorm = new bool[BgNum, BNum];
        public Vector2[,] V2Pos = new Vector2[BgNum, BNum];
        private Vector2[] RanPosAmend = new Vector2[BgNum];
        private float[] BgTimes = new float[BgNum];
        private float[] fBGTimesDelay = new float[BgNum];
        /// <summary>
        /// Per-group slow-phase length, 0.25 + 0.02 * i. Group 4 waits until fBGTimesDelay reaches
        /// 0.33.
        /// </summary>
        private float[] fBGTimesDelayLmt = new float[BgNum];
        private float[,] bltRo = new float[BgNum, BNum];

        public BltMov007()
        {
            bltRoPrm = new float[BgNum, BNum];
            for (int i = 0; i < BgNum; i++)
                for (int j = 0; j < BNum; j++)
                    bltRoPrm[i, j] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
        }
        public void Init()
        {
            isPlaySE = new bool[BgNum];
            IsStorm = new bool[BgNum, BNum];
            fTimes = 0;

            for (int i = 0; i < BgNum; i++)
            {
                BgTimes[i] = 0;
                fBGTimesDelay[i] = 0;
                fBGTimesDelayLmt[i] = 0.25f + 0.02f * i;

                // Spawn offset re-rolled on every Init, scaled by Res.W and Res.H.
                RanPosAmend[i].X = RanHlp.Int(-spdMin, spdMin) * Res.W;
                RanPosAmend[i].Y = RanHlp.Int(-spdMin, spdMin) * Res.H;

                for (int j = 0; j < BNum; j++)
                {
                    // X = 9999 marks a bullet as not yet placed; Draw_Sub1 sets it to the spawn
                    // point.
                    V2Pos[i, j].X = 9999;
                    bltRo[i, j] = 0;
                }
            }
        }

        public void Draw(Vector2 _enyPos ,bool _isHp0)
        {
            //	１つ目が発射された時には画面上では合っても機能して無い状態だから
            //	これ無いと、ドットが０、０から始まる。
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;
            for (int i = 0; i < BgNum; i++)
            {
                // Groups start in order, so the first one not yet due returns and skips the later
                // groups this frame.
                if (fTimes > i * itv)
                {
                    Draw_Sub1(i,_enyPos,_isHp0);
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);
                }
                else
                {
                    return;
                }
            }
        }
        private void Draw_Sub1(int i,Vector2 _enyPos,bool _isHp0)
        {
            // The group's timer freezes while _isHp0 is true; fBGTimesDelay below keeps advancing
            // regardless.
            if (!_isHp0) BgTimes[i] += MovTimeHlp.TElps;
            
            if (BgTimes[i] < BgTimesLmt1)
            {
                for (int j = 0; j < BNum; j++)
                {
                    // On its first frame a bullet is only placed, not moved or drawn.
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
                // Advances 1.5 times faster than TElps. Group 0, with a 0.25 limit, therefore
                // stays slow for about 0.167 s of TElps, then bursts at spd2 for about 0.067 s.
                fBGTimesDelay[i] += MovTimeHlp.TElps * 1.5f;
                if (fBGTimesDelay[i] < fBGTimesDelayLmt[i])
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i, j, spdMin);
                    }
                }else if(BgTimes[i] >= BgTimesLmt1 && fBGTimesDelay[i] < fBGTimesDelayLmt[i] + BgTimesLmt2)
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i, j, spd2);
                    }
                }else if (BgTimes[i] >= BgTimesLmt2)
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
                // The step is direction j times Cfg.ItvPlus times the phase speed.
                V2Pos[_i, _j].X += Cir.c0032.x[_j] * Cfg.ItvPlus * _spd;
                V2Pos[_i, _j].Y += Cir.c0032.y[_j] * Cfg.ItvPlus * _spd;

                // The spin increment comes from MovTimeHlp using the bomb state and bomb type,
                // scaled by this bullet's own multiplier.
                bltRo[_i, _j] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)
                                    * bltRoPrm[_i, _j];

                Game1.Ctt.c.drawpicModel(Game1.sbBltA, V2Pos[_i, _j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, _j]);
                Game1.coll._04x04_ForBraver(V2Pos[_i, _j]);
            }
        }
    }
}
