/*
 * Throws out rings of diamond bullets from a point, each bullet flying at its own random rate with
 * a small random position offset. Init sets these per-bullet random values and marks every
 * position with the 9999 sentinel. Draw is called every frame; it starts the even-numbered big
 * groups one after another, and Draw_Sub anchors, advances and draws them. Each position is
 * rebuilt every frame from origin, offset and distance travelled, rather than stepped from the
 * previous position.
 */
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt
{
    public class BltMov02
    {
        const int BBGC = 8;
        //大组数
        public      bool   [,,]IsStorm;
        const int isPlaySEPrm = 4;
        bool[] isPlaySE;
        const int BGC = 1;//组数
        const int BC = 90;//数量
        float          fTimes        = 0;//总時間
        private static int     ItvAmend     = 70;//间隔值修正参数
        /// <summary>
        /// Even group i starts once fTimes exceeds 5.5*i: group 2 at 11, group 4 at 22 and group 6
        /// at 33, with fTimes growing by 70 × Cfg.ItvPlus / Res.W per frame.
        /// </summary>
        const float    betweenGrpYPos = 5.5f;//小组间隔值
        int        sttRBlt_2      =  1;
        int        edRBlt_2       = 42;
        int        sttLBlt_2      = 48;
        int        edLBlt_2       = 89;
        private Vector2[,,] pBg = new Vector2[BBGC, BGC, BC];
        public  Vector2[,,] RealPos = new Vector2[BBGC, BGC, BC];
        private bool         [] isOutScr = new bool[BBGC];
        /// <summary>
        /// Holds the distance travelled along the bullet's direction, not a speed; it grows by
        /// spdAmend × Cfg.ItvPlus each frame, so the bullet moves at a constant rate.
        /// </summary>
        private float[,,] spd = new float[BBGC, BGC, BC];
        private float[,,] spdAmend = new float[BBGC, BGC, BC];
        private float[] minSpd = new float[BBGC];
        private float[] maxSpd = new float[BBGC];
        private Vector2[,,] pAmend = new Vector2[BBGC, BGC, BC];
        int minAmend = -18;
        int maxAmend = 18;
        public BltMov02() { }
        public void Init()
        {
            isPlaySE = new bool[BBGC];
            IsStorm = new bool[BBGC, BGC, BC];
            fTimes = 0;
            for (int i = 0; i < BBGC; i++)
            {
                isOutScr[i] = false;
                for (int j = 0; j < BGC; j++)
                {
                    for (int k = 0; k < BC; k++)
                    {
                        pAmend[i, j, k].X = 0;
                        pAmend[i, j, k].Y = 0;
                        spdAmend[i, j, k] = 0;
                        spd[i, j, k] = 0;
                        pAmend[i, j, k].X = 0;
                        pAmend[i, j, k].Y = 0;
                        pBg[i, j, k].X = 9999f;
                        pBg[i, j, k].Y = 9999f;
                        RealPos[i, j, k] = new Vector2(9999f, 9999f);
                    }
                }
            }

            // Even big groups draw random rates between 209 and 231, odd ones between 231 and 253.
            for (int i = 0; i < BBGC; i += 2)
            {
                minSpd[i] = 209;
                maxSpd[i] = 231;
            }
            for (int i = 1; i < BBGC; i += 2)
            {
                minSpd[i] = 231;
                maxSpd[i] = 253;
            }
            for (int i = 0; i < BBGC; i++) InitRan(i);
        }
        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * ItvAmend;
            // Only even big groups are drawn here; Draw_Sub also advances the odd group that
            // follows each one.
            for (int i = 0; i < BBGC; i+=2)
            {
                if (RealPos[i, 0, 0].X != 9999) if (IsOutScr.Chk100(RealPos[i, 0, 0])) isOutScr[i] = true;
                // The thresholds rise with i, so the first group not yet due ends the loop.
                if (fTimes > betweenGrpYPos * i)
                {
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);
                    if (! isOutScr[i]) Draw_Sub(i, _p);
                }
                else
                {
                    return;
                }
            }
        }
        private void Draw_Sub(int i, Vector2 _p)
        {
            // Every rate is at least 209, so a zero distance means the group has not started yet.
            // Its origin is then fixed at the current _p, and later changes to _p do not move
            // bullets already in flight.
            if (spd[i, 0, 0] == 0)
                for (int j = 0; j < BGC; j++)
                {
                    for (int k = 0; k < BC; k++) 
                        pBg[i, j, k] = _p;
                }
            for (int j = 0; j < BGC; j++)
            {
                for (int k = 0; k < BC; k++)
                {
                    spd[i, j, k] += Cfg.ItvPlus * spdAmend[i, j, k];
                    spd[i + 1, j, k] += Cfg.ItvPlus * spdAmend[i + 1, j, k];
                }
                // Only indices 1–41 and 48–88 of the 90-direction ring are drawn, which leaves
                // gaps at 0, 42–47 and 89.
                for (int k = sttRBlt_2; k < edRBlt_2; k++)
                {
                    DrawBlt_DetectColl(i, j, k);
                }
                for (int k = sttLBlt_2; k < edLBlt_2; k++)
                {
                    DrawBlt_DetectColl(i, j, k);
                }
            }
        }
        private void InitRan(int _BBGC)
        {
            for (int i = 0; i < BGC; i++)
            {
                for (int j = 0; j < BC; j++)
                {
                    // Offsets fall between -18 and 18 on each axis; they shift the whole path
                    // without changing its heading.
                    pAmend[_BBGC, i, j].X         = RanHlp.Flt(minAmend, maxAmend);
                    pAmend[_BBGC, i, j].Y         = RanHlp.Flt(minAmend, maxAmend);
                    spdAmend[_BBGC, i, j] = RanHlp.Flt(minSpd[_BBGC], maxSpd[_BBGC]);
                }
            }
        }
        private void DrawBlt_DetectColl(int _BBGC, int _BGC, int _BC)
        {
            if (! IsStorm[_BBGC, _BGC, _BC])
            {
                // For example, with offset (3,-5), origin (400,100) and distance 220, the bullet
                // sits 220 units along direction _BC from (403,95).
                RealPos[_BBGC, _BGC, _BC] = pAmend[_BBGC, _BGC, _BC] + pBg[_BBGC, _BGC, _BC] + Cir.c0090.cir[_BC] * spd[_BBGC, _BGC, _BC];
                // The sprite's rotation is measured relative to direction 22 of the table.
                Game1.Ctt.c.draw菱形紫(RealPos[_BBGC, _BGC, _BC], -Cir.c0090.ro[_BC] + Cir.c0090.ro[22],Game1.sbBltA);
                Game1.coll._04x04_ForBraver(RealPos[_BBGC, _BGC, _BC]);
            }
        }
    }
}
