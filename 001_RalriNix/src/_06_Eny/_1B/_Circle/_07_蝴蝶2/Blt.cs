/*
 * Draws up to ten rings of bullets, each bullet tied to one of 90 table directions. A bullet
 * spawns at the enemy position plus random jitter and then moves in a straight line along its
 * direction at its own fixed step. Init resets sentinels and rates (even rings 4.35–4.75, odd
 * rings 4.75–5.15) and must precede Draw. Draw unlocks even ring indices in order as itv grows,
 * and Draw_Sub draws only that ring, over the index ranges 1..41 and 48..88. Positions accumulate
 * in Pos, so spawned bullets do not follow the enemy.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._07_蝴蝶2
{
    public class Blt
    {
        #region 定义弹群块
        private const int BBGC = 10;//BaseBulletGroupCount 
        private const int BGC = 90;
        #endregion 定义弹群块

        #region 几个波形单元的位移
        private float itv = 0f;

        int betweenGrpYPos = 14;//与纵坐标零位的距离
        #endregion 几个波形单元的位移

        #region R and L
        /// <summary>
        /// End indices are exclusive; slots 0, 42–47 and 89 are never spawned and keep the 9999
        /// sentinel.
        /// </summary>
        int sttRBlt_2 = 1, edRBlt_2 = 42;
        int sttLBlt_2 = 48, edLBlt_2 = 89;
        #endregion R and L

        #region 形状及位移
        //判别是否与激光相碰已而被抵消的数组
        public bool[,] IsStorm;

        /// <summary>
        /// Read by Ctrl; an X of 9999 marks a bullet that has not spawned.
        /// </summary>
        public Vector2[,] Pos = new Vector2[BBGC, BGC];
        public Blt()
        {
            
        }
        #endregion 形状及位移

        #region 圆周波形
        public void Init()
        {
            // A new array on each Init makes bullets cancelled before drawable again.
            IsStorm = new bool[BBGC, BGC];

            itv = 0f;
            for (int i = 0; i < BBGC; i++)
            {
                for (int j = 0; j < BGC; j++)
                {
                    posAmend[i, j].X = 0f;
                    posAmend[i, j].Y = 0f;
                    spdAmend[i, j] = 0f;

                    spd[i, j] = 0f;

                    posAmend[i, j].X = 0f;
                    posAmend[i, j].Y = 0f;

                    // Only X is reset because both the spawn test and Ctrl test X alone.
                    Pos[i, j].X = 9999f;
                }
            }

            //每次发射弹幕块的速度都不一样。
            for (int i = 0; i < BBGC; i += 2)
            {
                // Even rings use the slower step range.
                minSpd[i] =  spdMin1;
                maxSpd[i] =  spdMax1;
            }

            for (int i = 1; i < BBGC; i += 2)
            {
                minSpd[i] =  spdMin2;
                maxSpd[i] =  spdMax2;
            }

            // Every ring gets fresh jitter and steps on each Init.
            for (int i = 0; i < BBGC; i++)
                InitRan(i);
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // At zero HP itv freezes, so no further ring unlocks, while spawned bullets keep
            // moving.
            if (!_isHp0)
                itv += Cfg.ItvPlus / AldeRen.Res.W * ItvAmend;

            for (int i = 0; i < BBGC; i += 2)
            {
                // Example: ring 8 waits until itv exceeds 112; the return stops the loop at the
                // first locked ring.
                if (itv > betweenGrpYPos * i)
                {
                    Draw_Sub(i, _enyPos);
                }
                else
                    return;
            }
        }
        #endregion 圆周波形

        #region 规则单元周期齿轮求解
        //生成每单元格的速度。
        private float[] minSpd = new float[BBGC];
        private float[] maxSpd = new float[BBGC];
        private const float spdMin1 = 4.35f;
        private const float spdMax1 = 4.75f;
        private const float spdMin2 = 4.75f;
        private const float spdMax2 = 5.15f;

        private Vector2[,] posAmend = new Vector2[BBGC, BGC];
        /// <summary>
        /// Per-bullet step length, multiplied by ItvPlus on every frame after spawn.
        /// </summary>
        private float[,] spdAmend = new float[BBGC, BGC];

        private int minAmend = -18;
        private int maxAmend = 18;
        #endregion 规则单元周期齿轮求解

        #region 周期齿轮
        private void InitRan(int _BBGC)
        {
            for (int BGC = 0; BGC < Blt.BGC; BGC++)
            {
                // Jitter in [-18, 18] is added unscaled to the spawn position.
                posAmend[_BBGC, BGC].X = AldeRen.RanHlp.Flt(minAmend, maxAmend);
                posAmend[_BBGC, BGC].Y = AldeRen.RanHlp.Flt(minAmend, maxAmend);
                spdAmend[_BBGC, BGC] = AldeRen.RanHlp.Flt(minSpd[_BBGC], maxSpd[_BBGC]);
            }
        }
        #endregion 周期齿轮

        #region 速度精度
        float[,] spd = new float[BBGC, BGC];
        private static int ItvAmend = 400;
        #endregion 速度精度


        #region Draw 1个弹幕块

        private void Draw_Sub(int i, Vector2 _pos)
        {
            #region R
            // Cancelled bullets are skipped, so they stop moving and are not drawn.
            for (int j = sttRBlt_2; j < edRBlt_2; j++)
                if (!IsStorm[i, j])
                    Draw_Sub_DetectColl(i, j, _pos);

            #endregion R

            #region L
            for (int j = sttLBlt_2; j < edLBlt_2; j++)
                if (!IsStorm[i, j])
                    Draw_Sub_DetectColl(i, j, _pos);
            #endregion L
        }
        #endregion Draw 1个弹幕块

        #region DrawBlt 检测碰撞

        private void Draw_Sub_DetectColl(int _BBGC, int _BGC, Vector2 _pos)
        {

            //初始点在敌人位置上。
            if (Pos[_BBGC, _BGC].X == 9999f)
            {
                Pos[_BBGC, _BGC].X = _pos.X + posAmend[_BBGC, _BGC].X;
                Pos[_BBGC, _BGC].Y = _pos.Y + posAmend[_BBGC, _BGC].Y;
            }
            //方向
            else
            {
                // Example: a direction X of 0.7, a step of 4.5 and ItvPlus 1 move the bullet 3.15
                // along X this frame.
                Pos[_BBGC, _BGC].X += AldeRen.Cir.c0090.x[_BGC] * spdAmend[_BBGC, _BGC] * Cfg.ItvPlus;
                Pos[_BBGC, _BGC].Y += AldeRen.Cir.c0090.y[_BGC] * spdAmend[_BBGC, _BGC] * Cfg.ItvPlus;
            }

            #region +45度偏移
            // The sprite angle is the slot's table angle negated, plus slot 22's angle.
            Game1.Ctt.c.draw菱形紫
                (
                Pos[_BBGC, _BGC],
                -AldeRen.Cir.c0090.ro[_BGC] + AldeRen.Cir.c0090.ro[22],
                Game1.sbBltA
                );
            #endregion  +45度偏移

            // The drawn position goes to the player collision check.
            Game1.coll._04x04_ForBraver(Pos[_BBGC, _BGC]);
        }
        #endregion DrawBlt 检测碰撞
    }
}
