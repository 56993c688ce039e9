/*
 * Fires seven delayed groups of 16 red bullets from a moving origin. On the first frame the timer
 * is positive, a PtpOneTime is created from the enemy position toward the player's position at
 * that moment. Each later frame it advances, and its RealPos is where each group spawns. Group i
 * is released once fTimes passes 0.6·i. Its bullets start within ±10 of the origin, then fly
 * outward along Cir.c0016 each frame. Init must run before the first Draw.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._08_蝴蝶圆球随机散射
{
    public class Blt
    {
        float fTimes;
        const int BNum = 16;

        const int GrpNum = 7;

        const float itv = 0.6f;
        const float spd = 280;

        const float ranRoMin = 20;
        const float ranRoMax = 70;
        const float ranPosMin = -10;
        const float ranPosMax = 10;

        AldeRen.Ptp.PtpOneTime ptp;

        float[] fGrpTimes =new float[GrpNum];
        float[] ro = new float[GrpNum];
        /// <summary>
        /// Per-group spin rate, rolled once in the constructor in the range 20 to 70; Init does not
        /// reroll it.
        /// </summary>
        float[] roRanPrm = new float[GrpNum];

        public Vector2[,] BPos = new Vector2[GrpNum, BNum];
        public bool[,] IsStorm = new bool[GrpNum,BNum];

        public Blt()
        {
            for (int i = 0; i < roRanPrm.Length; i++)
                roRanPrm[i] = RanHlp.Flt(ranRoMin, ranRoMax);
        }
        public void Init()
        {
            fTimes = 0;
            fGrpTimes = new float[GrpNum];
            IsStorm = new bool[GrpNum, BNum];
            BPos = new Vector2[GrpNum, BNum];
            for (int j = 0; j < GrpNum; j++)
            {
                ro[j] = 0;
                // An X of 9999 in a group's first slot marks the group as not yet spawned;
                // Draw_Sub tests only slot 0.
                BPos[j, 0] = new Vector2(9999, 9999);
            }

            ptp = null;
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The timer advances only while _isHp0 is false, so no new group is released after
            // that.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * ranPosMax;

            // The origin is created only once, so its heading toward the player is fixed for the
            // rest of the pattern.
            if(fTimes>0)if (ptp == null)ptp = new AldeRen.Ptp.PtpOneTime(_enyPos, Game1.Braver.PReal);
            if(ptp!=null) ptp.Update_Q(MovTimeHlp.TElps*spd);

            for (int i = 0; i < GrpNum; i++) ro[i] += MovTimeHlp.TElps * roRanPrm[i];

            for (int i = 0; i < GrpNum; i++)
                if (fTimes > itv*i) Draw_Sub(ptp.RealPos, i);
        }

        void Draw_Sub(Vector2 _enyPos, int _grpNum)
        {
            fGrpTimes[_grpNum] += MovTimeHlp.TElps;

            // On the spawn frame the group is only placed, not moved or drawn.
            if (BPos[_grpNum, 0].X == 9999)
            {
                for (int i = 0; i < BNum; i++)
                    BPos[_grpNum, i] = new Vector2(_enyPos.X + RanHlp.Flt(ranPosMin, ranPosMax), _enyPos.Y + RanHlp.Flt(ranPosMin, ranPosMax));
            }
            else
            {
                for (int i = 0; i < BNum; i++)
                    if (!IsStorm[_grpNum, i])
                {
                    // Bullet i always moves along entry i of Cir.c0016.cir. Bullets flagged in
                    // IsStorm are neither moved, drawn nor registered for collision.
                    BPos[_grpNum, i] += Cir.c0016.cir[i] * Cfg.ItvPlus * spd;

                    Game1.Ctt.Blt2.DrawT2_Red(BPos[_grpNum, i], 4, ro[_grpNum], Game1.sbNM);
                    Game1.coll._04x04_ForBraver(BPos[_grpNum, i]);
                }
            }
        }
    }
}
