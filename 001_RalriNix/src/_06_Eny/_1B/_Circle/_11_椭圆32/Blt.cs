/*
 * Fires six rings of 32 bullets, one after another, each expanding from a point near the enemy.
 * Each Draw call advances a launch clock only while _isHp0 is false, and group i goes live once
 * the clock passes 11 × i. A live group records its centre on that call, then on later calls grows
 * its radius and places, draws and collision-tests each bullet that IsStorm has not frozen. Init
 * must run before Draw to seed the 9999 sentinels.
 */
using AldeRen;
using Microsoft.Xna.Framework;


namespace RalriNix._06_Eny._1B._Circle._11_椭圆32
{
    public class Blt
    {

        #region 参数

        /// <summary>
        /// Launch clock, set to 20 by Init, so groups 0 and 1 (thresholds 0 and 11) go live on the
        /// first call and group 2 waits for a value above 22.
        /// </summary>
        private float fTimes;
        private const float ItvSpd = 138; 

        private static int BGNum = 6;
        private static int BNum = 32;
        private int[] ranColor;
        private float[] fSttRadius_New;
        private Vector2[] pEnyEachGrp;
        private bool isBeginDrawNext;
        public bool IsBeginDrawNext
        {
            get { return isBeginDrawNext; }
        }
        private const float fSpdPrm = 1.6f;

        private float itvPrm = 11;
        #endregion


        #region listP


        public Vector2[,] P = new Vector2[BGNum, BNum];
        private Vector2[] v2Amend = new Vector2[BGNum];
        public bool[,] IsStorm = new bool[BGNum, BNum];
        #endregion


        #region 构造

        public Blt()
        {
            fSttRadius_New = new float[BGNum];
            pEnyEachGrp = new Vector2[BGNum];
            ranColor = new int[BGNum];

            // These offsets are rolled once per instance, not in Init, so each ring keeps the same
            // random offset from the enemy across restarts.
            for (int i = 0; i < BGNum; i++)
                v2Amend[i] = new Vector2(RanHlp.Flt(-6, 6), RanHlp.Flt(-6, 6)) * Res.V2;
        }
        #endregion


        #region Init

        public void Init()
        {
            IsStorm = new bool[BGNum, BNum];
            fTimes = 20;
            isBeginDrawNext = false;
            for (int i = 0; i < BGNum; i++)
            {
                fSttRadius_New[i] = 0;
                pEnyEachGrp[i].X = 9999;
                ranColor[i] = RanHlp.Int(0, 8 - 1);
                for (int j = 0; j < BNum; j++)
                    P[i, j] = new Vector2(9999, 9999);
            }

        }

        #endregion


        #region Draw       
        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W * ItvSpd;


            for (int i = 0; i < BGNum; i++)
            {

                if (fTimes > itvPrm * i)
                {

                    // An X of 9999 means this group's centre is unset, so the first live call
                    // takes the else branch and draws nothing for this group.
                    if (pEnyEachGrp[i].X != 9999)
                    {
                        fSttRadius_New[i] += Cfg.ItvPlus * ItvSpd;

                        for (int j = 0; j < BNum; j++)
                            if (!IsStorm[i, j])
                            {
                                // The distance from the centre is radius × 1.2 × 1.6, which is
                                // radius × 1.92, times the table entry. The radius keeps growing
                                // after the clock stops, so launched rings still expand.
                                P[i, j] = Cir.c0032.cir[j] * fSttRadius_New[i] * 1.2f * fSpdPrm + pEnyEachGrp[i];

                                Game1.Ctt.c.draw菱形紫(P[i, j], -Cir.c0032.ro[j] + Cir.c0032.ro[16 / 2], Game1.sbBltA); 
                                Game1.coll._04x04_ForBraver(P[i, j]);

                            }

                        
                    }
                    else
                    {
                        pEnyEachGrp[i] = _p + v2Amend[i];
                    }
                }
                else
                {
                    // Thresholds rise with i, so if group i is not due, no later group is either.
                    return;
                }
            }
        }
        #endregion

    }
}
