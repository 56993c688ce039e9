/*
 * Fires up to 58 groups of 32 bullets from the position passed to Draw, one group released each
 * time the shared clock fTimes passes another multiple of itv. Draw advances fTimes, releases
 * groups in index order, calls Game1.SE.ChkSE for each released group and hands the group to
 * Draw_Sub1. Draw_Sub1 places the group on its first call, then picks a speed from the group's own
 * timers. Draw_Sub1_MovBlt moves, spins and draws one bullet and passes its position to
 * Game1.coll._04x04_ForBraver, unless its IsStorm flag is set. Init must run before Draw, since
 * isPlaySE is only created there.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;



namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3
{
    public class BltMov007
    {
        /// <summary>
        /// A bullet whose X is 9999 has not been placed yet; Init writes this sentinel and
        /// Draw_Sub1 replaces it with the spawn point.
        /// </summary>
        public Vector2[,] Pos = new Vector2[BgNum, BNum];
        /// <summary>
        /// A true flag skips moving, drawing and the collision call for that bullet; Init replaces
        /// the array with an all-false one.
        /// </summary>
        public bool[,] IsStorm = new bool[BgNum, BNum];
        /// <summary>
        /// One offset per group, rerolled by Init, so all 32 bullets of a group share a start
        /// point.
        /// </summary>
        Vector2[] RanPosAmend = new Vector2[BgNum];

        float[] BgTimes = new float[BgNum];
        float[] fBGTimesDelay = new float[BgNum];
        float[] fBGTimesDelayLmt = new float[BgNum];

        public float fTimes;
        const int BgNum = 58;
        const int BNum = 32;
        /// <summary>
        /// Group 10 is released once fTimes passes 10 × 0.0319 = 0.319.
        /// </summary>
        const float itv = 0.0319f;

        const float spd1 = 155;
        const float spd2 = 205;
        const float spd3 = 255;
        const int spdMin = 10;

        const int isPlaySEPrm = 9;
        bool[] isPlaySE;

        const float BgTimesLmt1 = 0.35f;
        const float BgTimesLmt2 = 0.1f;

        /// <summary>
        /// Spin multipliers are drawn once in the constructor from 35..45 and are not rerolled by
        /// Init.
        /// </summary>
        float[,] bltRoPrm;
        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;
        float[,] bltRo = new float[BgNum, BNum];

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
            isPlaySE = new bool[BgNum];

            IsStorm = new bool[BgNum, BNum];
            fTimes = 0;
            for (int i = 0; i < BgNum; i++)
            {
                BgTimes[i] = 0;
                fBGTimesDelay[i] = 0;
                // Later groups pause longer: group 0 until fBGTimesDelay reaches 0.25, group 5
                // until 0.35.
                fBGTimesDelayLmt[i] = 0.25f + 0.02f * i;
                RanPosAmend[i].X = RanHlp.Int(-3, 3) * Res.W;
                RanPosAmend[i].Y = RanHlp.Int(-3, 3) * Res.H;
                for (int j = 0; j < BNum; j++)
                {
                    Pos[i, j].X = 9999;
                    bltRo[i, j] = 0;
                }
            }
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            // Only the release clock stops while _isHp0 is true; groups already released keep
            // moving.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < BgNum; i++)
            {
                if (fTimes > i * itv)
                {
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE, 0.2f);
                    Draw_Sub1(i, _p);
                }
                else
                    return;
            }
        }

        void Draw_Sub1(int i, Vector2 _p)
        {
            BgTimes[i] += Cfg.ItvPlus / Res.W;
            // On the group's first call every bullet is still at the sentinel and is only placed;
            // from the next call on, the bullets move at spd1.
            if (BgTimes[i] < BgTimesLmt1)
            {
                for (int j = 0; j < BNum; j++)
                {
                    if (Pos[i, j].X == 9999)
                        Pos[i, j] = _p + RanPosAmend[i];
                    else
                        Draw_Sub1_MovBlt(i, j, spd1);
                }
            }
            else
            {
                // For group 5 (limit 0.35), the spdMin pause lasts 0.35 / 1.5 ≈ 0.233 of clock
                // time, spd2 follows until this timer reaches 0.45, and spd3 after that.
                fBGTimesDelay[i] += Cfg.ItvPlus / Res.W * 1.5f;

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
                    // BgTimes is already at least BgTimesLmt1 in this branch, so every frame after
                    // the spd2 burst takes spd3.
                    for (int j = 0; j < BNum; j++)
                        Draw_Sub1_MovBlt(i, j, spd3);
                }
            }
        }

        void Draw_Sub1_MovBlt(int _i, int _j, float _spd)
        {
            if (!IsStorm[_i, _j])
            {
                // Each step is entry _j of Cir.c0032's x and y tables times Cfg.ItvPlus and the
                // phase speed.
                Pos[_i, _j].X += Cir.c0032.x[_j] * Cfg.ItvPlus * _spd;
                Pos[_i, _j].Y += Cir.c0032.y[_j] * Cfg.ItvPlus * _spd;
                bltRo[_i, _j] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[_i, _j];
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, Pos[_i, _j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, _j]);
                Game1.coll._04x04_ForBraver(Pos[_i, _j]);
            }
        }
    }
}
