/*
 * Spawns 48 groups of 32 orange bullets. Each group appears at the enemy position plus a random
 * offset, spreads outward along a 32-entry direction table, nearly stops, then flies out again at
 * 420 and 520. Draw advances fTimes and starts the groups 0.01 apart. Draw_Sub1 picks each group's
 * stage from its own timers, and Draw_Sub1_MovBlt moves, spins, draws and hit-tests each bullet
 * whose IsStorm entry is false. Init must run first: without it, positions keep X = 0 instead of
 * the 9999 marker, so the bullets are never placed at the enemy.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P2_Blt1
{
    public class Blt
    {
        const int BgNum = 48;
        const int BNum = 32;
        /// <summary>
        /// Group i starts once fTimes exceeds i * 0.01, so the last group (47) waits until fTimes
        /// passes 0.47.
        /// </summary>
        const float itv = 0.01f;
        const int spd1 = 320;
        const int spd2 = 420;
        const int spd3 = 520;
        const int spdMin = 10;
        /// <summary>
        /// Init rolls offsets between -8 and 8, scaled by AldeRen.Res.W for X and AldeRen.Res.H for
        /// Y.
        /// </summary>
        const float RanPosAmendMax = 8.0f;
        const float BgTimesLmt1 = 0.35f;
        const float BgTimesLmt2 = 0.1f ;
        public float fTimes = 0;                                 // 一開始驚人畫面掉落畫面的時間累積器
        /// <summary>
        /// 三角形 旋轉 參數
        /// </summary>
        float[,] bltRoPrm;
        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;

        public Vector2[,] V2Pos = new Vector2[BgNum, BNum];             // 各BG的物件們
        /// <summary>
        /// A true entry makes Draw_Sub1_MovBlt skip the bullet; nothing in this class sets one, and
        /// Init resets them all to false.
        /// </summary>
        public bool[,] IsStorm = new bool[BgNum, BNum];             // 每一個BULLET是否離開倉庫區

        Vector2[] RanPosAmend = new Vector2[BgNum];                 // 物件圍成一圈，隨即放在螢幕上，初始位置修正
        float[] BgTimes = new float[BgNum];                         // 各BG的打圈圈時間
        float[] fBGTimesDelay = new float[BgNum];                   // 各BG的橫飛時間累積器
        float[] fBGTimesDelayLmt = new float[BgNum];                // 各BG的橫飛時間上限
        float[,] bltRo = new float[BgNum, BNum];
        /// <summary>
        /// Each bullet's 35–45 spin multiplier is rolled once per instance here and kept across
        /// Init calls.
        /// </summary>
        public Blt()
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
            IsStorm = new bool[BgNum, BNum];                                                // 每一個BULLET是否離開倉庫區

            fTimes = 0;
            for (int i = 0; i < BgNum; i++)
            {
                BgTimes[i] = 0;                                                     // 各BG的打圈圈時間
                fBGTimesDelay[i] = 0;                                               // 各BG的橫飛時間累積器
                // Group 0 stays slow until its delay clock reaches 0.25, and group 47 until 1.19.
                fBGTimesDelayLmt[i] = 0.25f + 0.02f * i;                            // 各BG的橫飛時間上限
                RanPosAmend[i].X = AldeRen.RanHlp.Flt(-RanPosAmendMax, RanPosAmendMax) * AldeRen.Res.W;     // 各BG起始位置修正
                RanPosAmend[i].Y = AldeRen.RanHlp.Flt(-RanPosAmendMax, RanPosAmendMax) * AldeRen.Res.H;     // 各BG起始位置修正
                for (int j = 0; j < BNum; j++)
                {
                    // Only X holds the 9999 sentinel, and Draw_Sub1 tests X alone.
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
            // While _isHp0 holds, fTimes is frozen. If it holds from the first call, no group ever
            // starts, because 0 > 0 is false.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < BgNum; i++)
            {
                if (fTimes > i * itv)
                {
                    Draw_Sub1(i, _enyPos);
                }
                else
                {
                    // Groups come due in index order, so the loop stops at the first one not yet
                    // due.
                    break;
                }
            }
        }

        void Draw_Sub1(int i, Vector2 _enyPos)
        {
            this.BgTimes[i] += AldeRen.MovTimeHlp.TElps;                                     // 各BG的打圈圈時間累積

            // On a group's first frame its bullets are only placed, not drawn or hit-tested. Every
            // later frame before 0.35 moves them at spd1.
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
                // Runs at 1.5 times TElps, so group 0's slow stage lasts about 0.167 of TElps time
                // (0.25 / 1.5).
                fBGTimesDelay[i] += AldeRen.MovTimeHlp.TElps * 1.5f;                          // 各BG的橫飛時間累積
                // In this branch BgTimes is already at least 0.35, so both later BgTimes tests
                // pass and the delay clock alone picks the stage. After the slow stage comes 0.1
                // more at spd2 (the literal 0.1f equals BgTimesLmt2), then spd3.
                if (fBGTimesDelay[i] < fBGTimesDelayLmt[i])
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i, j, 10);                                                     // 初始位置在螢幕的slip speed
                    }
                }
                else if (BgTimes[i] >= BgTimesLmt1 && fBGTimesDelay[i] < fBGTimesDelayLmt[i] + 0.1f)
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i, j, spd2);
                    }
                }                                                              // 鞭子甩出後 快移
                else if (BgTimes[i] >= BgTimesLmt2)
                {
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
                // The step is the direction entry for bullet j times the speed times Cfg.ItvPlus,
                // so the slow speed of 10 covers about 3% of the spd1 distance (10 / 320).
                V2Pos[_i, _j].X += AldeRen.Cir.c0032.x[_j] * _spd * Cfg.ItvPlus;
                V2Pos[_i, _j].Y += AldeRen.Cir.c0032.y[_j] * _spd * Cfg.ItvPlus;
                // The shared rotation factor is scaled by this bullet's own multiplier, so bullets
                // in a group turn at slightly different rates.
                bltRo[_i, _j] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[_i, _j];
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, V2Pos[_i, _j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, _j]);
                Game1.coll._04x04_ForBraver(V2Pos[_i, _j]);
            }
        }
    }
}
