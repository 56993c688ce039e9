/*
 * Draws eight rings of bullets that are fired in pairs. Each pair shares an origin taken from the
 * enemy position, and every bullet sits on a 90-entry direction table at a radius that grows at
 * its own random rate. Init must run before Draw: it resets all arrays to the 9999 sentinel, gives
 * even rings a rate range of 380–420 and odd rings 420–460, and rolls per-bullet rates and jitter.
 * Draw unlocks even indices in order as itv grows, and Draw_Sub advances ring i together with ring
 * i + 1. Ctrl reads RealPos and writes IsStorm.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._07_蝴蝶
{
    public class Blt
    {
        #region 定义弹群块
        /// <summary>
        /// Number of rings; Draw and Draw_Sub treat them as pairs (0,1), (2,3) and so on.
        /// </summary>
        private const int BBGC = 8;
        private const int BGC = 1;
        /// <summary>
        /// Slots per ring; the slot index also indexes the c0090 direction and angle tables.
        /// </summary>
        private const int BC = 90;
        #endregion 定义弹群块

        #region 几个波形单元的位移
        /// <summary>
        /// Unlock counter: the pair starting at ring i is drawn once itv exceeds 14 * i.
        /// </summary>
        private float itv = 0f;

        int betweenGrpYPos = 14;//与纵坐标零位的距离
        #endregion 几个波形单元的位移

        #region R and L
        /// <summary>
        /// The drawn ranges are 1..41 and 48..88 (end exclusive); slots 0, 42–47 and 89 are never
        /// positioned and keep the 9999 sentinel.
        /// </summary>
        int sttRBlt_2 = 1,  edRBlt_2 = 42;
        int sttLBlt_2 = 48, edLBlt_2 = 89;
        #endregion R and L



        #region 形状及位移
        //判别是否与激光相碰已而被抵消的数组
        public bool[, ,]  IsStorm;

        #region 定义型 Vector2[, ,] RealPos
        //真正的子弹位置
        public Vector2[, ,] RealPos
        {
            get
            {
                return realPos;
            }
        }
        #endregion 定义型 Vector2[, ,] RealPos

        /// <summary>
        /// Per-ring origin, copied from the enemy position when the pair first draws.
        /// </summary>
        Vector2[, ,] pBg = new Vector2[BBGC, BGC, BC];


        /// <summary>
        /// Final drawn positions; a slot stays at 9999 until DrawBlt_DetectColl computes it.
        /// </summary>
        Vector2[, ,] realPos = new Vector2[BBGC, BGC, BC];

        /// <summary>
        /// Only ever set for even rings; a flagged pair is skipped in Draw.
        /// </summary>
        bool[] isOutScr = new bool[BBGC];
        #endregion 形状及位移

        #region Blt 生成
        public Blt()
        {
            
        }
        #endregion Blt 生成

        #region Init 圆周波形
        public void Init()
        {
            // A fresh array on each Init brings back bullets cancelled in an earlier run;
            // DrawBlt_DetectColl indexes it, so Init must run first.
            IsStorm = new bool[BBGC, BGC, BC];

            itv = 0f;
            for (int i = 0; i < BBGC; i++)
            {
                isOutScr[i] = false;

                for (int j = 0; j < BGC; j++)
                {
                    for (int k = 0; k < BC; k++)
                    {
                        posAmend[i, j, k].X = 0f;
                        posAmend[i, j, k].Y = 0f;
                        spdAmend[i, j, k] = 0;

                        spd[i, j, k] = 0f;

                        posAmend[i, j, k].X = 0f;
                        posAmend[i, j, k].Y = 0f;

                        pBg[i, j, k].X = 9999f;
                        pBg[i, j, k].Y = 9999f;

                        realPos[i, j, k] = new Vector2(9999f, 9999f);

                    }
                }
            }

            //一次发射弹幕块的速度。
            for (int i = 0; i < BBGC; i += 2)
            {
                // Even rings, the first member of each pair, get the slower rate range.
                minSpd[i] = 380;
                maxSpd[i] = 420;
            }

            for (int i = 1; i < BBGC; i += 2)
            {
                // Odd rings expand faster; 420 is the shared bound between the two ranges.
                minSpd[i] = 420;
                maxSpd[i] = 460;
            }

            //每次发射弹幕块的速度都不一样。
            for (int i = 0; i < BBGC; i++)
                InitRan(i);
        }
        #endregion Init 圆周波形

        #region Draw 圆周波形
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // At zero HP itv stops growing, so no new pair starts, while active pairs keep
            // expanding.
            if (!_isHp0)
                itv += Cfg.ItvPlus / AldeRen.Res.W * ItvAmend;

            // Steps by 2 because Draw_Sub handles ring i and ring i + 1; with eight rings the
            // pairs start at 0, 2, 4 and 6.
            for (int i = 0; i < BBGC; i += 2)
            {
                if (realPos[i, 0, 0].X != 9999)
                    if (AldeRen.IsOutScr.Chk100(realPos[i, 0, 0]))
                        isOutScr[i] = true;

                // Example: the pair at 4 waits until itv exceeds 56. The return means later pairs
                // are not checked in the same frame.
                if (itv > betweenGrpYPos * i)
                {
                    if (!isOutScr[i])
                    {
                        Draw_Sub(i, _enyPos.X, _enyPos.Y);
                    }
                }
                else
                    return;
            }
        }
        #endregion Draw 子弹

        #region 规则单元周期齿轮求解
        //生成每单元格的速度。
        private int[] minSpd = new int[BBGC];
        /// <summary>
        /// Per-ring bounds for the random per-bullet rate that InitRan chooses; minSpd is filled
        /// alongside.
        /// </summary>
        private int[] maxSpd = new int[BBGC];

        /// <summary>
        /// Random jitter in [-18, 18] added to the origin before the scaling in DrawBlt_DetectColl.
        /// </summary>
        private Vector2[, ,] posAmend = new Vector2[BBGC, BGC, BC];
        /// <summary>
        /// Radius growth per unit of TElps for each bullet.
        /// </summary>
        private int[, ,] spdAmend = new int[BBGC, BGC, BC];

        private int minAmend = -18;
        private int maxAmend = 18;
        #endregion 规则单元周期齿轮求解

        #region 周期齿轮
        /// <summary>
        /// Rolls jitter and rate for every bullet of ring _BBGC; the loop variables shadow the
        /// constants, so Blt.BGC and Blt.BC supply the limits.
        /// </summary>
        private void InitRan(int _BBGC)
        {
            for (int BGC = 0; BGC < Blt.BGC; BGC++)
            {
                for (int BC = 0; BC < Blt.BC; BC++)
                {
                    posAmend[_BBGC, BGC, BC].X = AldeRen.RanHlp.Flt(minAmend, maxAmend);
                    posAmend[_BBGC, BGC, BC].Y = AldeRen.RanHlp.Flt(minAmend, maxAmend);

                    spdAmend[_BBGC, BGC, BC] = AldeRen.RanHlp.Int(minSpd[_BBGC], maxSpd[_BBGC]);
                }
            }
        }
        #endregion 周期齿轮

        #region 速度精度
        /// <summary>
        /// Current radius of each bullet, accumulated in Draw_Sub; zero means the pair has not
        /// launched.
        /// </summary>
        float[, ,] spd = new float[BBGC, BGC, BC];
        private static int ItvAmend = 70;
        #endregion 速度精度


        #region Draw 一个弹幕块
        private void Draw_Sub(int i, float _x, float _y)
        {
            // spd[i, 0, 0] is raised on the pair's first Draw_Sub call, so the origin is latched
            // once per pair per Init when TElps * spdAmend is positive.
            if (spd[i, 0, 0] == 0f)
            {
                for (int j = 0; j < 1; j++)
                {
                    for (int k = 0; k < BC; k++)
                    {
                        pBg[i, j, k].X = _x;
                        pBg[i, j, k].Y = _y;
                        // Both rings of the pair get the same origin.
                        pBg[i + 1, j, k].X = _x;
                        pBg[i + 1, j, k].Y = _y;
                    }
                }
            }

            for (int BGC = 0; BGC < 1; BGC++)
            {
                for (int BC = 0; BC < Blt.BC; BC++)
                {
                    // Example: TElps 0.016 at rate 400 adds 6.4 to this bullet's radius on this
                    // frame.
                    spd[i, BGC, BC] += AldeRen.MovTimeHlp.TElps* spdAmend[i, BGC, BC];
                    spd[i + 1, BGC, BC] += AldeRen.MovTimeHlp.TElps* spdAmend[i + 1, BGC, BC];
                }

                #region R
                // Both rings of the pair are drawn over the first index range, then over the
                // second.
                for (int j = sttRBlt_2; j < edRBlt_2; j++)
                {
                    DrawBlt_DetectColl(i, BGC, j);
                    DrawBlt_DetectColl(i + 1, BGC, j);
                }
                #endregion R

                #region L
                for (int j = sttLBlt_2; j < edLBlt_2; j++)
                {
                    DrawBlt_DetectColl(i, BGC, j);
                    DrawBlt_DetectColl(i + 1, BGC, j);
                }
                #endregion L
            }
        }
        #endregion Draw 一个弹幕块

        #region DrawBlt 检测碰撞
        private void DrawBlt_DetectColl(int _BBGC, int _BGC, int _BC)
        {
            // Cancelled bullets are neither drawn nor collision-checked, and they keep their last
            // realPos.
            if (!IsStorm[_BBGC, _BGC, _BC])
            {
                // Position = table X times radius, plus (jitter + origin) times Res.W times
                // ItvPlus. Example: X 0.5, radius 100, jitter 2, origin 300, Res.W 1 and ItvPlus 1
                // give 50 + 302 = 352.
                realPos[_BBGC, _BGC, _BC].X = 
                    AldeRen.Cir.c0090.x[_BC] * spd[_BBGC, _BGC, _BC]
                    + (posAmend[_BBGC, _BGC, _BC].X + pBg[_BBGC, _BGC, _BC].X) * AldeRen.Res.W 
                    * Cfg.ItvPlus;
                realPos[_BBGC, _BGC, _BC].Y =
                    AldeRen.Cir.c0090.y[_BC] * spd[_BBGC, _BGC, _BC]
                    + (posAmend[_BBGC, _BGC, _BC].Y + pBg[_BBGC, _BGC, _BC].Y) * AldeRen.Res.H 
                    * Cfg.ItvPlus;

                // The sprite angle is this slot's table angle negated, plus slot 22's angle.
                Game1.Ctt.c.draw菱形紫
                    (
                    realPos[_BBGC, _BGC, _BC],
                    -AldeRen.Cir.c0090.ro[_BC] + AldeRen.Cir.c0090.ro[22],
                    Game1.sbBltA
                    );

                // The final position is passed to the player collision check.
                Game1.coll._04x04_ForBraver(realPos[_BBGC, _BGC, _BC]);
            }
        }
        #endregion DrawBlt 检测碰撞
    }
}
