/*
 * Builds four rotating fans of chained bullet groups. Blt creates one Blt32_B for each start angle
 * 45, 135, 225 and 315 and forwards Draw to each of them. Inside Blt32_B, a sweep angle fAngle
 * advances every frame. Group 0 draws at once, and each later group starts when the previous
 * group's timer passes 40, fixing the current sweep angle as its own start. A group's five bullets
 * spawn near the enemy and then move in straight lines along consecutive entries of c0360. Pos,
 * IsStorm and IsArrayDone are public.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._10_子弹束Blt32_B
{
    public class Blt
    {
        public const int BGC = 4;
        int[] angleA = new int[BGC];
        int[] angleB = new int[BGC];
        public Blt32_B[] bltB = new Blt32_B[BGC];

        public Blt()
        {
            // Running Init in the constructor means bltB is filled as soon as Blt exists.
            Init();
        }

        public void Init()
        {
            angleA[0] = 0;
            angleA[1] = 90;
            angleA[2] = 180;
            angleA[3] = 270;

            // Each fan starts 45 past its quarter angle, giving 45, 135, 225 and 315.
            angleB[0] = angleA[0] + 45;
            angleB[1] = angleA[1] + 45;
            angleB[2] = angleA[2] + 45;
            angleB[3] = angleA[3] + 45;


            for (int i = 0; i < BGC; i++)
            {
                // Each Init replaces the fans with new instances, discarding their positions and
                // flags.
                bltB[i] = new Blt32_B(angleB[i]);
                bltB[i].Init(angleB[i]);
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            for (int i = 0; i < Blt.BGC; i++)
                bltB[i].Draw(_enyPos, _isHp0);
        }
    }

    public class Blt32_B
    {
        private static int BGC = 10;
        private static int BC = 5;

        /// <summary>
        /// Rate at which the group timers in fTimes grow.
        /// </summary>
        static int spd = 300;
        int intAngle;

        /// <summary>
        /// A group starts once the previous group's timer exceeds this value.
        /// </summary>
        static int itv = 40;

        float fAngle;
        const float fAnglePrm = 80;

        /// <summary>
        /// Start angle fixed when the group first draws; 9999 means not yet fixed.
        /// </summary>
        int[] sttAngle = new int[BGC];

        /// <summary>
        /// Per-group timers; Init sets each to 10.
        /// </summary>
        float[] fTimes = new float[BGC];

        /// <summary>
        /// Spawn jitter in [-8, 8] per bullet.
        /// </summary>
        Vector2[,] ranPos;


        /// <summary>
        /// Per-bullet speed factor in [1, 1.05].
        /// </summary>
        float[,] ranSpd;//ranPos + ranSpd => ranPos / s

        public Vector2[,] Pos;

        public bool[,] IsStorm;

        /// <summary>
        /// Becomes true once the last group has started.
        /// </summary>
        public bool IsArrayDone;

        int temp;

        public Blt32_B(int _angle)
        {
            #region 随机球范围定义及停留时间
            ranPos = new Vector2[BGC, BC];
            ranSpd = new float[BGC, BC];
            #endregion 随机球范围定义


            Pos = new Vector2[BGC, BC];

            IsStorm = new bool[BGC, BC];//布尔类数组也要进行初始化！否则值就依然是null

            Init(_angle);
        }

        public void Init(int _angle)
        {
            IsArrayDone = false;

            fAngle = 0;

            intAngle = _angle;

            for (int i = 0; i < BGC; i++)
            {
                fTimes[i] = 10;

                sttAngle[i] = 9999;

                for (int j = 0; j < BC; j++)
                {
                    Pos[i, j].X = 9999f;

                    ranPos[i, j].X = AldeRen.RanHlp.Flt(-8, 8);
                    ranPos[i, j].Y = AldeRen.RanHlp.Flt(-8, 8);


                    ranSpd[i, j] = AldeRen.RanHlp.Flt(1, 1.05f);
                }
            }
        }

        #region Draw
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // fAngle keeps growing, so each group that starts later fixes a larger start angle,
            // and the groups fan out.
            fAngle += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * fAnglePrm;

            // Group 0's timer advances even at zero HP.
            fTimes[0] += AldeRen.MovTimeHlp.TElps * spd;

            // Example: timers start at 10, so group 1 begins after fTimes[0] gains 30, when
            // accumulated TElps reaches 0.1 at rate 300. Later timers freeze at zero HP.
            for (int i = 1; i < BGC; i++)
                if (fTimes[i - 1] > itv)
                    if (!_isHp0)
                        fTimes[i] += Cfg.ItvPlus / AldeRen.Res.W * spd;

            DrawBullet(_enyPos);
        }

        private void DrawBullet(Vector2 _pos)
        {
            #region 圆形部分

            #region 计算第0个子弹群
            //圆形部分
            if (sttAngle[0] == 9999) sttAngle[0] = intAngle + (int)fAngle;

            // Group 0's five bullets use five consecutive table entries starting at its fixed
            // angle.
            for (int i = 0; i < BC; i++)
            {
                if (IsStorm[0, i]) continue;

                // Only one wrap is applied. Example: a start angle of 358 with i = 3 gives 361,
                // which becomes 1.
                if (sttAngle[0] + i < 360) temp = sttAngle[0] + i;
                else temp = sttAngle[0] + i - 360;

                if (Pos[0, i].X == 9999f)
                {
                    // The first frame only spawns the bullet near the enemy; movement starts on
                    // the next frame.
                    Pos[0, i] = _pos + ranPos[0, i];
                }
                else
                {
                    //在此计算子弹位置角度都是不方便的，因为角度一直在变，所以需要提前准备好角度，去运算子弹角度。
                    Pos[0, i].X += AldeRen.Cir.c0360.x[temp] * ranSpd[0, i] * Cfg.ItvPlus;
                    Pos[0, i].Y += AldeRen.Cir.c0360.y[temp] * ranSpd[0, i] * Cfg.ItvPlus;
                }

                DrawBullets(0, i);
            }
            #endregion 计算第0个子弹群

            #region 基于第0个子弹群链态移动
            //链式部分
            for (int i = 1; i < BGC; i++)
                if (fTimes[i - 1] > itv)
                {
                    #region 子弹静止？
                    //描绘子弹链数组最后一组被绘制完成以后，设置为子弹静止绘制
                    if (i == BGC - 1) IsArrayDone = true;
                    #endregion 子弹静止？

                    if (sttAngle[i] == 9999) sttAngle[i] = intAngle + (int)fAngle;

                    // The wrap uses integer division, so any multiple of 360 is removed. Example:
                    // 725 becomes 725 - 2 * 360 = 5.
                    for (int j = 0; j < BC; j++)
                    {
                        if (IsStorm[i, j]) continue;

                        //将超过360度的角度折回0至359度
                        if ((sttAngle[i] + j) / 360 == 0) temp = sttAngle[i] + j;
                        else temp = sttAngle[i] + j - (sttAngle[i] + j) / 360 * 360;

                        if (Pos[i, j].X == 9999f)
                        {
                            // Spawns at the current enemy position, so groups that start later
                            // leave from wherever the enemy is then.
                            Pos[i, j] = _pos + ranPos[i, j];
                        }
                        else
                        {
                            // Each frame the bullet steps along its table direction, scaled by
                            // ranSpd and ItvPlus.
                            Pos[i, j].X += AldeRen.Cir.c0360.x[temp] * ranSpd[i, j] * Cfg.ItvPlus;
                            Pos[i, j].Y += AldeRen.Cir.c0360.y[temp] * ranSpd[i, j] * Cfg.ItvPlus;
                        }

                        DrawBullets(i, j);
                    }
                }
            #endregion 基于第0个子弹群链态移动
            #endregion 圆形部分
        }
        #endregion Draw

        #region Draw 子弹单元
        /// <summary>
        /// Only draws the sprite; there is no collision call here.
        /// </summary>
        private void DrawBullets(int _BGC, int _BC)
        {
            Game1.Ctt.Blt1.Draw_Sub1(Game1.sbBltA, Pos[_BGC, _BC]);
        }
        #endregion Draw 子弹单元
    }
}
