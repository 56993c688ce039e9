/*
 * Animates 48 blocks of 32 spinning bullets that burst out from around the enemy. Once per frame,
 * Draw advances a shared clock and hands each block that has started to Draw_Sub1. Draw_Sub1
 * places the block and chooses its speed phase, and Draw_Sub1_MovBlt moves, draws and hit-tests
 * every bullet. Init must run before Draw to mark all bullets unspawned with X = 9999 and to clear
 * the storm flags. Outside code sets those flags to stop single bullets.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P2_Blt00
{
    public class Blt
    {
        public float fTimes;

        private const int BgNum = 48; // ブロック数。
        private const int BNum = 32; // ブロックあたりの弾数(弾数の縦変数=角度)
        /// <summary>
        /// Block j starts once fTimes &gt; j * 0.01, so all 48 blocks have started once fTimes
        /// passes 0.47.
        /// </summary>
        private const float itv = 0.01f;
        private const int spd1 = 320;
        private const int spd2 = 420;
        private const int spd3 = 520;
        private const int spdMin = 10;
        private Vector2[] RanPosAmend = new Vector2[BgNum];
        const float RanPosAmendMax = 8f;
        private float[] BgTimes = new float[BgNum];
        /// <summary>
        /// Each block runs at spd1 until its BgTimes reaches 0.35. After that its delay counter
        /// chooses spdMin, then spd2 for a 0.1 window, then spd3.
        /// </summary>
        const float BgTimesLmt1 = 0.35f;
        const float BgTimesLmt2 = 0.1f;
        private float[] fBGTimesDelay = new float[BgNum];
        private float[] fBGTimesDelayLmt = new float[BgNum];

        public Vector2[,] V2Pos = new Vector2[BgNum, BNum];
        public bool[,] IsStorm = new bool[BgNum, BNum];

        const float bltRoPrm_Min = 35f;
        const float bltRoPrm_Max = 45f;
        private float[,] bltRoPrm;
        float[,] bltRo = new float[BgNum, BNum];
        /// <summary>
        /// Spin factors between 35 and 45 are drawn once per bullet here and kept across Init
        /// calls.
        /// </summary>
        public Blt()
        {
            bltRoPrm = new float[BgNum, BNum];

            for (int j = 0; j < BgNum; j++)
                for (int i = 0; i < BNum; i++)
                    bltRoPrm[j, i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
        }
        /// <summary>再生時間を初期化する。</summary>
        public void Init()
        {
            // 暴風がそのブロックに当たったかどうか。
            IsStorm = new bool[BgNum, BNum];
            
            fTimes = 0f;
            for (int j = 0; j < BgNum; j++)
            {
                BgTimes[j] = 0f;
                fBGTimesDelay[j] = 0f;
                // The slow phase gets longer with the block index: block 0 waits for its delay to
                // reach 0.25 and block 47 for 1.19. The delay grows at 1.5 × TElps.
                fBGTimesDelayLmt[j] = 0.25f + 0.02f * j;
                // One offset per block, a float within ±8 scaled by Res.W and Res.H, drawn again
                // on each Init.
                RanPosAmend[j].X = RanHlp.Flt(-RanPosAmendMax, RanPosAmendMax) * Res.W;
                RanPosAmend[j].Y = RanHlp.Flt(-RanPosAmendMax, RanPosAmendMax) * Res.H;

                for (int i = 0; i < BNum; i++)
                {
                    // X = 9999 marks a bullet as unspawned for Draw_Sub1 and for the storm checks
                    // outside this class.
                    V2Pos[j, i].X = 9999;
                    bltRo[j, i] = 0f;
                }
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The clock stops while _isHp0 is set, so no further blocks start.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            // Blocks are due in index order, so the first one not yet due ends the loop for this
            // frame.
            for (int j = 0; j < BgNum; j++)
                if (fTimes > j * itv)
                    Draw_Sub1(j, _enyPos);
                else
                    return;
        }
        private void Draw_Sub1(int i, Vector2 _enyPos)
        {
            BgTimes[i] += MovTimeHlp.TElps;
            if (BgTimes[i] < BgTimesLmt1)
            {
                for (int j = 0; j < BNum; j++)
                {
                    // On its first frame the whole block appears at the enemy position plus the
                    // block's offset. It starts moving on the next frame.
                    if (V2Pos[i, j].X == 9999f)
                        V2Pos[i, j] = _enyPos + RanPosAmend[i];
                    else
                        Draw_Sub1_MovBlt(i, j, spd1);
                }    
            }
            else 
            {
                // The delay counter runs only after the block's first 0.35 of time.
                fBGTimesDelay[i] += MovTimeHlp.TElps * 1.5f;
                if (fBGTimesDelay[i] < fBGTimesDelayLmt[i])
                {
                    for (int j = 0; j < BNum; j++)
                        Draw_Sub1_MovBlt(i, j, spdMin);
                }
                else if (BgTimes[i] >= BgTimesLmt1 && fBGTimesDelay[i] < fBGTimesDelayLmt[i] + BgTimesLmt2)
                {
                    // Reached after the slow phase. spd2 holds until the delay passes its limit
                    // plus 0.1, for block 0 from 0.25 to 0.35. After that the final branch uses
                    // spd3.
                    for (int j = 0; j < BNum; j++)
                        Draw_Sub1_MovBlt(i, j, spd2);
                }
                else if (BgTimes[i] >= BgTimesLmt2)
                {
                    for (int j = 0; j < BNum; j++) Draw_Sub1_MovBlt(i, j, spd3);
                }


            }
        }
        private void Draw_Sub1_MovBlt(int _i, int _j, float _spd)
        {
            // A bullet caught by a storm keeps its last position and is no longer drawn or
            // hit-tested.
            if (!IsStorm[_i, _j])
            {
                // Bullet j always steps along entry j of Cir.c0032, scaled by speed and
                // Cfg.ItvPlus.
                V2Pos[_i, _j].X += Cir.c0032.x[_j] *
                    _spd * Cfg.ItvPlus;
                V2Pos[_i, _j].Y += Cir.c0032.y[_j] *
                    _spd * Cfg.ItvPlus;
                // Spin grows by the bomb-dependent MovTimeHlp rate times the bullet's own factor.
                bltRo[_i, _j] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(
                    Game1.Braver.Bomb.IsBegin, Cfg.eBombType)
                    * bltRoPrm[_i, _j];
                Game1.Ctt.c.drawpicModel(
                    Game1.sbBltA,
                    V2Pos[_i, _j],
                    Game1.Ctt.cShot.Pic_BltElps_Orange,
                    bltRo[_i, _j]);
                // Hit test for Braver at the bullet's new position.
                Game1.coll._04x04_ForBraver(V2Pos[_i, _j]);
            }
        }
    }
}
