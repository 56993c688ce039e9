/*
 * Animates 58 blocks of 32 spinning bullets for one boss attack. Draw runs once per frame: it
 * advances a shared clock and passes each block whose start time has come to Draw_Sub1. Draw_Sub1
 * places the block on its first frame and then picks a speed phase for it. Draw_Sub1_MovBlt moves,
 * draws and hit-tests each bullet. Init must run before Draw, because it allocates the sound flags
 * and marks every bullet unspawned with X = 9999. Outside code reads V2Pos and sets IsStorm, and a
 * set flag stops that bullet.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt3
{
    public class BltMov007
    {
        public float fTimes;
        public Vector2[,] V2Pos = new Vector2[BgNum, BNum];
        public bool[,] IsStorm = new bool[BgNum, BNum];

        private const int BgNum = 58; // ブロック数。
        private const int BNum = 32; // ブロックあたりの弾数(弾数の縦変数=角度)
        /// <summary>
        /// Start gap between blocks in fTimes units: block j starts once fTimes &gt; j * 0.0319, so
        /// block 10 waits until fTimes passes 0.319.
        /// </summary>
        private const float itv = 0.0319f;
        private const float spd1 = 155f;
        private const float spd2 = 205f;
        private const float spd3 = 255f;
        private const int spdMin = 10;
        private Vector2[] RanPosAmend = new Vector2[BgNum];
        private float[] BgTimes = new float[BgNum];
        /// <summary>
        /// Each block moves at spd1 until its BgTimes reaches 0.35. After that, fBGTimesDelay
        /// chooses spdMin, then spd2 for a 0.1 window, then spd3.
        /// </summary>
        const float BgTimesLmt1 = 0.35f;
        const float BgTimesLmt2 = 0.1f;
        private float[] fBGTimesDelay = new float[BgNum];
        private float[] fBGTimesDelayLmt = new float[BgNum];
        // ＳＥ二つ以上鳴らさんよう、管理する配列。
        private bool[] isPlaySE;
        const int isPlaySEPrm = 9;

        const float bltRoPrm_Min = 35f;
        const float bltRoPrm_Max = 45f;
        private float[,] bltRoPrm;
        float[,] bltRo = new float[BgNum, BNum];
        /// <summary>
        /// Each bullet's spin factor is drawn once here, between 35 and 45, and Init does not draw
        /// it again.
        /// </summary>
        public BltMov007()
        {
            bltRoPrm = new float[BgNum, BNum];

            for (int j = 0; j < BgNum; j++)
                for (int i = 0; i < BNum; i++)
                    bltRoPrm[j, i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
        }
        /// <summary>再生時間を初期化する。</summary>
        public void Init()
        {
            // ＳＥ。
            isPlaySE = new bool[BgNum];

            // 暴風がそのブロックに当たったかどうか。
            IsStorm = new bool[BgNum, BNum];

            fTimes = 0f;
            for (int j = 0; j < BgNum; j++)
            {
                BgTimes[j] = 0f;
                fBGTimesDelay[j] = 0f;
                // The slow phase gets longer with the block index: block 0 waits for its delay to
                // reach 0.25 and block 57 for 1.39. The delay grows at 1.5 × TElps, so block 0
                // stays slow for about 0.167 of elapsed time.
                fBGTimesDelayLmt[j] = 0.25f + 0.02f * j;
                // All bullets in a block share one offset from the enemy, chosen again on each
                // Init as an integer step scaled by Res.W and Res.H.
                RanPosAmend[j].X = RanHlp.Int(-3, 3) * Res.W;
                RanPosAmend[j].Y = RanHlp.Int(-3, 3) * Res.H;

                for (int i = 0; i < BNum; i++)
                {
                    // X = 9999 is the unspawned marker that Draw_Sub1 and the storm checks outside
                    // this class test for.
                    V2Pos[j, i].X = 9999;
                    bltRo[j, i] = 0f;
                }
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The clock stops while _isHp0 is set, so no new blocks start after zero HP, but
            // blocks already started keep moving.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            // Blocks start in index order, and the first block not yet due ends the loop, so no
            // later block is touched that frame.
            for (int j = 0; j < BgNum; j++)
                if (fTimes > j * itv)
                {
                    // Sound handling is only reached for blocks that have started.
                    Game1.SE.ChkSE(j, isPlaySEPrm,  ref isPlaySE);
                    Draw_Sub1(j, _enyPos);
                }
                else
                    return;
        }
        private void Draw_Sub1(int i, Vector2 _enyPos)
        {
            // BgTimes counts each block's own time from its first frame, separately from fTimes.
            BgTimes[i] += MovTimeHlp.TElps;
            if (BgTimes[i] < BgTimesLmt1)
            {
                for (int j = 0; j < BNum; j++)
                {
                    // On the first frame the whole block is placed at the enemy position plus its
                    // offset. Movement starts on the next frame.
                    if (V2Pos[i, j].X == 9999f)
                        V2Pos[i, j] = _enyPos + RanPosAmend[i];
                    else
                        Draw_Sub1_MovBlt(i, j, spd1);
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
                    // Reached once the slow phase is over: spd2 holds while the delay is below its
                    // limit plus 0.1. For block 0 that is 0.25 to 0.35, about 0.067 of elapsed
                    // time. After that the last branch uses spd3.
                    for (int j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i, j, spd2);
                    }
                }
                else if (BgTimes[i] >= BgTimesLmt2)
                {
                    for (int j = 0; j < BNum; j++) Draw_Sub1_MovBlt(i, j, spd3);
                }
            }
        }
        private void Draw_Sub1_MovBlt(int _i, int _j, float _spd)
        {
            // A bullet caught by a storm is no longer moved, drawn or hit-tested, and it keeps its
            // last position.
            if (!IsStorm[_i, _j])
            {
                // Bullet j steps along entry j of Cir.c0032 scaled by speed and Cfg.ItvPlus, so
                // its heading depends only on its index within the block.
                V2Pos[_i, _j].X += Cir.c0032.x[_j] * Cfg.ItvPlus *  _spd;
                V2Pos[_i, _j].Y += Cir.c0032.y[_j] * Cfg.ItvPlus * _spd;

                // Spin grows by the bomb-dependent rate from MovTimeHlp times this bullet's own
                // factor.
                bltRo[_i, _j] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(
                    Game1.Braver.Bomb.IsBegin,
                    Cfg.eBombType)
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
