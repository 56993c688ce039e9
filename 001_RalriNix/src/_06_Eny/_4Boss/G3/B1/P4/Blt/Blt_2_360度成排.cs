/*
 * Spawns up to 300 groups, each a short arc of 8 bullets placed 25 units from the enemy at a
 * random index into Cir.c0720, released one after another by group 0's clock. Each released group
 * advances its own timers, and its bullets then fly outward at a speed that grows with that timer.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using static RalriNix.Game1;

namespace RalriNix._06_Eny._4Boss.G3.B1.P4.Blt
{
    public class Blt_2_360度成排
    {
        private const int BGNum = 300;
        private const int RNum = 8;

        public Vector2[] Pos0 = new Vector2[BGNum];
        public bool[] IsStorm0 = new bool[BGNum];
        public Vector2[,] PosR = new Vector2[BGNum, RNum];
        public bool[,] IsStormR = new bool[BGNum, RNum];

        private float[] fTimes = new float[BGNum];
        private float[] fTimes2 = new float[BGNum];
        private const float itv = 0.045f;
        private bool[] isBegin = new bool[BGNum];
        private const int r_base = 25;
        private const float fTimePrm = 3.2f;

        private int[] ro = new int[BGNum];
        private int[,] roR = new int[BGNum, RNum];

        public void Init()
        {
            IsStorm0 = new bool[BGNum];
            IsStormR = new bool[BGNum, RNum];

            for (int i = 0; i < BGNum; i++)
            {
                isBegin[i] = false;
                fTimes[i] = 0;
                fTimes2[i] = 0;
                Pos0[i].X = 9999;
                // Random starting index; the row offsets in DrawBullets wrap their sums back below
                // 720.
                ro[i] = RanHlp.Int(0, 720);
                for (int j = 0; j < RNum; j++) PosR[i, j] = Vector2.Zero;
            }
        }

        private float fTempRo;
        private const float spd = 30;

        /// <summary>
        /// 暂停时
        /// ItvPlus 不更新
        /// </summary>
        /// <param name="_pos"></param>
        public void Draw(Vector2 _pos, bool _isHp0)
        {
            for (int i = 0; i < BGNum; i++)
            {
                // fTimes[0] is the master clock: group 0 is always released, and group i joins
                // when it reaches i * 0.045, e.g. group 10 at 0.45. Timers stop while _isHp0 is
                // true, but released bullets keep moving at their current speed.
                if (fTimes[0] >= i * itv)
                {
                    if(!_isHp0) fTimes[i] += Cfg.ItvPlus / Res.W * fTimePrm;
                    if(!_isHp0) fTimes2[i] += Cfg.ItvPlus / Res.W * fTimePrm;
                    DrawBullets(i, _pos);
                }
            }
        }

        private void DrawBullets(int i, Vector2 _pos)
        {
            if (!IsStorm0[i])
            {
                // Spawning needs IsStorm0[i] false and the X = 9999 sentinel; it sets the group's
                // anchor and eight row indexes 2, 4 and so on steps after ro.
                if (Pos0[i].X == 9999)
                {
                    Pos0[i].X = _pos.X + Cir.c0720.x[ro[i]] * r_base;
                    Pos0[i].Y = _pos.Y + Cir.c0720.y[ro[i]] * r_base;

                    for (int j = 0; j < RNum; j++)
                    {
                        roR[i, j] = ro[i] + 2 * (j + 1);
                        // Integer wrap into 0 to 719: ro 715 with j = 2 gives 721, which becomes
                        // 1.
                        roR[i, j] = roR[i, j] - roR[i, j] / 720 * 720;
                        PosR[i, j].X = _pos.X + Cir.c0720.x[roR[i, j]] * r_base;
                        PosR[i, j].Y = _pos.Y + Cir.c0720.y[roR[i, j]] * r_base;
                    }
                }
            }

            for (int j = 0; j < RNum; j++)
            {
                if (!IsStormR[i, j])
                {
                    // Step length is fTimes2 * 30 * ItvPlus, so bullets accelerate as the group's
                    // timer grows.
                    PosR[i, j].X += Cir.c0720.x[roR[i, j]] * fTimes2[i] * spd * Cfg.ItvPlus;
                    PosR[i, j].Y += Cir.c0720.y[roR[i, j]] * fTimes2[i] * spd * Cfg.ItvPlus;

                    fTempRo = -(Cir.c0720.ro[roR[i, j]] + Cir.c0360.ro[90]);
                    Ctt.c.draw菱形紫(PosR[i, j], fTempRo, Game1.sbBltA);
                    coll._04x04_ForBraver(PosR[i, j]);
                }
            }
        }

    }
}
