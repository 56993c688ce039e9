/*
 * Sends eight timed bursts of purple diamond bullets from the enemy. Each burst has a lead bullet
 * and 74 followers, released one after another from the lead's current position. While the enemy
 * has health, Draw advances a shared timer and runs every burst whose start time has passed.
 * Draw_BG places or moves the lead and releases followers on that burst's own timer, Draw_SG
 * places or moves one follower, and Draw_Blt draws and collision-checks one bullet. Init must run
 * before Draw to set the unplaced markers.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._01_BltCtrl_2._1Boss.BltMov017
{
    class BltMov017_1
    {
        public bool IsLastSend { get { return isLastSend; } }

        // 实现2环半径篇序益少
        internal void Init()
        {
            fTime = 0;
            isLastSend = false;

            for (int i = 0; i < BGNum; i++)
            {
                fTimes[i] = 0;
                for (int j = 0; j < SGNum; j++)
                {
                    // 9999 in X marks a bullet as not yet placed, and 9999 in fRo marks its
                    // rotation as not yet computed.
                    Pos[i, j].X = 9999;
                    fRo[i, j] = 9999;

                    // Each bullet gets its own speed in the range 2.7 to 3.2 times Res.W. Small
                    // bullets move at 0.8 of it.
                    fRanSpdPrm[i, j] = RanHlp.Flt(2.7f, 3.2f) * Res.W;
                    isNeedDraw1[i, j] = true;
                }
            }
        }

        internal void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0)
                fTime += Cfg.ItvPlus / Res.W;   //动态累加器时间

            // 更智能的检测最后一颗弹丸已经发射完毕
            if (Pos[7, SGNum - 1].X != 9999)
                isLastSend = true;

            // There is no early return here, so every burst is tested on each call. Burst i starts
            // once fTime passes 0.65 * i, so burst 7 starts after 4.55.
            for (int i = 0; i < BGNum; i++)
                    if (fTime > i * fGItv)
                        Draw_BG(i, _enyPos);
        }



        private void Draw_BG(int i, Vector2 _pos)
        {
            // 1. 设置初始getPos
            if (Pos[i, 0].X != 9999)
            {
                // The movement is per call and not scaled by elapsed time: each frame the lead
                // moves its random speed along its table direction.
                Pos[i, 0].X += Cir.c0360.x[RanRo[i,0]] * fRanSpdPrm[i, 0];
                Pos[i, 0].Y += Cir.c0360.y[RanRo[i,0]] * fRanSpdPrm[i, 0];
                if (fRo[i, 0] == 9999)
                    fRo[i, 0] = -(Cir.c0360.ro[RanRo[i, 0]] + Cir.c0360.ro[90]);
                Draw_Blt(Pos[i, 0], fRo[i, 0]);

                fTimes[i] += MovTimeHlp.TElps;
                // Follower j leaves once the burst's timer passes 0.015 * j, so the last follower
                // (j = 74) leaves after 1.11. fTimes[i] starts counting on the lead's second call.
                for (int j = 1; j < SGNum; j++)                         // j从１开始传完一组SC
                    if (fTimes[i] > j * fBItv)                          // 每组大环 * 每组数量 间内隔时间点
                        if (isNeedDraw1[i, j])
                            Draw_SG(i, j);
            }
            else
            {
                // On its first call a burst only places the lead at the enemy and picks a random
                // table index for its direction. The lead is drawn from the next call on.
                Pos[i, 0] = _pos;
                RanRo[i, 0] = RanHlp.Int(0, 20, 340, 360);
            }

        }

        private void Draw_SG(int i, int j)
        {
            if (Pos[i, j].X != 9999)
            {
                // Once a follower is off screen it is flagged, so Draw_BG stops calling it. It is
                // still moved and drawn on this frame.
                if (IsOutScr.Chk030(Pos[i, j]))
                    isNeedDraw1[i, j] = false;

                Pos[i, j].X += Cir.c0360.x[RanRo[i, j]] * fRanSpdPrm[i, j] * 0.8f;
                Pos[i, j].Y += Cir.c0360.y[RanRo[i, j]] * fRanSpdPrm[i, j] * 0.8f;

                if (fRo[i, j] == 9999)
                    fRo[i, j] = -(Cir.c0360.ro[RanRo[i, j]] + Cir.c0360.ro[90]);

                Draw_Blt(Pos[i, j], fRo[i, j]);
            }
            else
            {
                // A new follower starts where the lead is now, with its own random direction
                // index. It then moves at 0.8 of its speed.
                Pos[i, j] = Pos[i, 0];
                RanRo[i, j] = RanHlp.Int(0, 45, 315, 360);
            }

        }


        private void Draw_Blt(Vector2 _pos, float _ro)
        {
            Game1.Ctt.c.draw菱形紫(_pos, _ro, Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_pos);
        }




        private const float fGItv = 0.65f;            //fBigGrpItv
        private const float fBItv = (0.015f);          //== fSmallBagItv;

        private float[,] fRanSpdPrm = new float[8, 75];

        private Vector2[,] Pos = new Vector2[8, 75];    // SG: small grp SG1..n
        private int[,] RanRo = new int[8, 75];

        private const int BGNum = 8;
        private const int SGNum = 75;
        private float[] fTimes = new float[8];

        private float fTime;
        private float[,] fRo = new float[8, 75];

        private bool[,] isNeedDraw1 = new bool[8, 75];

        private bool isLastSend;
    }
}
