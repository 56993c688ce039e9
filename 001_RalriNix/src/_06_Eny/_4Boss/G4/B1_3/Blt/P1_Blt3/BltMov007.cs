/*
 * Spawns 58 groups of 32 orange bullets. Each group appears at the enemy position plus a random
 * offset, spreads outward along a 32-entry direction table, nearly stops, then flies out again at
 * two rising speeds. Draw advances the shared clock fTimes and starts the groups in turn.
 * Draw_Sub1 picks each group's stage from that group's own timers, and Draw_Sub1_MovBlt moves,
 * spins, draws and hit-tests every bullet whose IsStorm entry is false. Init must run before the
 * first Draw, because it allocates the sound flags and marks every position unset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt3
{
    public class BltMov007
    {
        const int BgNum = 58;
        const int BNum = 32;
        /// <summary>
        /// Group i starts once fTimes exceeds i * 0.0319, so the last group (57) waits until fTimes
        /// passes about 1.82.
        /// </summary>
        const float itv = 0.0319f;
        const float spd1 = 155;
        const float spd2 = 205;
        const float spd3 = 255;
        const int spdMin = 10;
        const int isPlaySEPrm = 9;                  // 確認播曲用
        bool[] isPlaySE;                                        // 確認播曲用
        /// <summary>
        /// BgTimesLmt2 is added to a group's slow-stage limit to mark where its spd2 stage ends.
        /// </summary>
        const float BgTimesLmt1 = 0.35f;
        const float BgTimesLmt2 = 0.1f;
        public float fTimes = 0;                                 // 一開始驚人畫面掉落畫面的時間累積器
        /// <summary>
        /// 三角形 旋轉 參數
        /// </summary>
        float[,] bltRoPrm;
        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;

        public Vector2[,] V2Pos = new Vector2[BgNum, BNum];             // 各BG的物件們
        /// <summary>
        /// Draw_Sub1_MovBlt skips a bullet whose entry is true, but nothing in this class sets an
        /// entry to true; Init only replaces the array with all-false values.
        /// </summary>
        public bool[,] IsStorm = new bool[BgNum, BNum];             // 每一個BULLET是否離開倉庫區

        Vector2[] RanPosAmend = new Vector2[BgNum];                 // 物件圍成一圈，隨即放在螢幕上，初始位置修正
        float[] BgTimes = new float[BgNum];                         // 各BG的打圈圈時間
        float[] fBGTimesDelay = new float[BgNum];                   // 各BG的橫飛時間累積器
        /// <summary>
        /// Grows by 0.02 per group: group 0 gets 0.25 and group 57 gets 1.39, so later groups stay
        /// in the slow stage longer.
        /// </summary>
        float[] fBGTimesDelayLmt = new float[BgNum];                // 各BG的橫飛時間上限
        float[,] bltRo = new float[BgNum, BNum];
        /// <summary>
        /// Rolls a spin multiplier between 35 and 45 for every bullet once per instance; Init does
        /// not roll them again.
        /// </summary>
        public BltMov007()
        {
            bltRoPrm = new float[BgNum, BNum];
            for (int i = 0; i < BgNum; i++)
            {
                for (int j = 0; j < BNum; j++)
                    bltRoPrm[i, j] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Init()
        {
            // Allocated only here and passed by ref to Game1.SE.ChkSE, so Draw needs Init to have
            // run.
            isPlaySE = new bool[BgNum];                                                 // 確認播曲用
            IsStorm = new bool[BgNum, BNum];                                                // 每一個BULLET是否離開倉庫區

            fTimes = 0;
            for (int i = 0; i < BgNum; i++)
            {
                BgTimes[i] = 0;                                                     // 各BG的打圈圈時間
                fBGTimesDelay[i] = 0;                                               // 各BG的橫飛時間累積器
                fBGTimesDelayLmt[i] = 0.25f + 0.02f * i;                            // 各BG的橫飛時間上限
                RanPosAmend[i].X = AldeRen.RanHlp.Int(-3, 3) * AldeRen.Res.W;         // 各BG起始位置修正
                RanPosAmend[i].Y = AldeRen.RanHlp.Int(-3, 3) * AldeRen.Res.H;         // 各BG起始位置修正
                for (int j = 0; j < BNum; j++)
                {
                    // Only X gets the 9999 sentinel, and Draw_Sub1 tests X alone to find unplaced
                    // bullets.
                    V2Pos[i, j].X = 9999;                                           // 設定以辨識還沒給值
                    bltRo[i, j] = 0f;
                }
            }
        }

        /// <summary>
        /// 打圈圈 (一個BG一個參數)
        /// </summary>
        /// <param name="_enyPos"></param>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // While _isHp0 holds, fTimes is frozen. If it holds from the first call, fTimes stays
            // 0 and no group starts, because 0 > 0 is false.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < BgNum; i++)
            {
                if (fTimes > i * itv)
                {
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);                       // 確認播曲用

                    Draw_Sub1(i, _enyPos);
                }
                else
                {
                    // Groups come due in index order, so once one is not due yet, none after it is
                    // either.
                    break;
                }
            }
        }

        void Draw_Sub1(int i, Vector2 _enyPos)
        {
            // BgTimes grows by TElps on every frame after the group starts, in every stage.
            this.BgTimes[i] += AldeRen.MovTimeHlp.TElps;                                     // 各BG的打圈圈時間累積

            // On its first frame a group only places its bullets, so they are neither drawn nor
            // hit-tested until the next frame.
            if (BgTimes[i] < BgTimesLmt1) //0.35
            {
                for (int j = 0; j < BNum; j++)
                {
                    if (V2Pos[i, j].X == 9999)
                    {                                                   // 設定初始位置: V2Pos[i, j] 以辨識還沒給值
                        V2Pos[i, j] = _enyPos + RanPosAmend[i];
                    }
                    else
                    {                                                   // 橫移
                        Draw_Sub1_MovBlt(i, j, spd1);
                    }
                }
            }
            else
            {
                // This clock runs at 1.5 times TElps, so the slow stage lasts the limit divided by
                // 1.5: about 0.167 of TElps time for group 0 (0.25 / 1.5).
                fBGTimesDelay[i] += AldeRen.MovTimeHlp.TElps * 1.5f;                          // 各BG的橫飛時間累積
                // Inside this branch BgTimes is already at least 0.35, so both later BgTimes tests
                // pass and fBGTimesDelay alone picks the stage. Past the limit, bullets run at
                // spd2 for 0.1 more on this clock (about 0.067 of TElps time).
                if (fBGTimesDelay[i] < fBGTimesDelayLmt[i])
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i, j, 10);                                                     // 初始位置在螢幕的slip speed
                    }
                }
                else if (BgTimes[i] >= BgTimesLmt1 && fBGTimesDelay[i] < fBGTimesDelayLmt[i] + BgTimesLmt2)
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i, j, spd2);
                    }
                }                                                              // 鞭子甩出後 快移
                else if (BgTimes[i] >= BgTimesLmt2)
                {
                    // Every bullet past the spd2 window moves at spd3 from here on.
                    for (int j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i, j, spd3);
                    }
                }
            }
        }

        void Draw_Sub1_MovBlt(int _i, int _j, float _spd)
        {
            if (!IsStorm[_i, _j])                                                       // 倉庫區外，
            {
                // The step is the direction entry for bullet j times Cfg.ItvPlus times the speed,
                // so the slow stage's speed of 10 covers about 6% of the spd1 distance (10 / 155).
                V2Pos[_i, _j].X += AldeRen.Cir.c0032.x[_j] * Cfg.ItvPlus * _spd;
                V2Pos[_i, _j].Y += AldeRen.Cir.c0032.y[_j] * Cfg.ItvPlus * _spd;
                // The spin added each frame is the shared rotation factor scaled by this bullet's
                // own 35–45 multiplier, so bullets in one group turn at slightly different rates.
                bltRo[_i, _j] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[_i, _j];
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, V2Pos[_i, _j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, _j]);
                Game1.coll._04x04_ForBraver(V2Pos[_i, _j]);
            }
        }
    }
}
