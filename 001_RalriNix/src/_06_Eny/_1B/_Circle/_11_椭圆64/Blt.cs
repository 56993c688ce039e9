/*
 * Fires nine expanding rings from the enemy's position, each using half of a 64-entry direction
 * table. Odd groups fill odd bullet indices and even groups fill even ones, so consecutive rings
 * interleave. Nothing happens until the ottDelay gate passes. After that, a launch clock that
 * advances only while _isHp0 is false releases group i once it exceeds 11 × i. A live group
 * records its centre on its first call, then grows its radius each call and places, draws and
 * collision-tests its unfrozen bullets. Slots of the other parity stay at (9999, 9999).
 */
using AldeRen;
using Microsoft.Xna.Framework;


namespace RalriNix._06_Eny._1B._Circle._11_椭圆64
{
    public class Blt
    {

        #region 参数

        private float fTimes;
        private const float ItvSpd = 138; 

        private static int BGNum = 9;
        private static int BNum = 64;
        private int[] ranRo;
        private int[] ranColor;
        private float[] fTimes2;
        private Vector2[] pEnyEachGrp;
        private const float fSpdPrm = 1.6f;

        private float itv = 11;
        #endregion


        #region listP


        public Vector2[,] P = new Vector2[BGNum, BNum];

        public bool[,] IsStorm = new bool[BGNum, BNum];
        

        #endregion


        #region 构造

        public Blt()
        {
            fTimes2 = new float[BGNum];
            pEnyEachGrp = new Vector2[BGNum];
            ranRo = new int[BGNum];
            ranColor = new int[BGNum];
        }
        #endregion


        #region Init


        /// <summary>
        /// This 0.2 gate is restarted by Init, and Draw returns before touching anything until its
        /// Update reports true.
        /// </summary>
        OTT ottDelay = new OTT(0.2f);
        public void Init()
        {
            ottDelay.Init();

            IsStorm = new bool[BGNum, BNum];
            // Because the clock starts at 20, groups 0 and 1 go live on the first call past the
            // delay, and group 2 needs a value above 22.
            fTimes = 20;
            for (int i = 0; i < BGNum; i++)
            {
                fTimes2[i] = 0;
                pEnyEachGrp[i].X = 9999;
                ranRo[i] = RanHlp.Int(0, 72 - 1);
                ranColor[i] = RanHlp.Int(0, 8 - 1);
                for (int j = 0; j < BNum; j++)
                    P[i, j] = new Vector2(9999, 9999);
            }

        }

        #endregion


        #region Draw       

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The clock does not advance during the delay, so every launch is pushed back by it.
            if (!ottDelay.Update(Cfg.ItvPlus)) return;

            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W * ItvSpd;

            for (int i = 0; i < BGNum; i++)
            {
                // Both branches are identical except for the bullet-index parity filter, so keep
                // them in step when editing either.
                if (i % 2 == 1)
                {
                    if (fTimes > itv * i)
                    {

                        if (pEnyEachGrp[i].X != 9999)
                        {
                            // The radius grows by ItvPlus × 138 each call, even after _isHp0 turns
                            // true, and the offset is radius × 1.2 × 1.6 = radius × 1.92 times the
                            // table entry.
                            fTimes2[i] += Cfg.ItvPlus * ItvSpd;

                            for (int j = 0; j < BNum; j++)
                                if (j % 2 == 1)
                                    if (!IsStorm[i, j])
                                    {
                                        P[i, j].X = Cir.c0064.x[j] * fTimes2[i] * 1.2f * fSpdPrm + pEnyEachGrp[i].X;
                                        P[i, j].Y = Cir.c0064.y[j] * fTimes2[i] * 1.2f * fSpdPrm + pEnyEachGrp[i].Y;

                                        Game1.Ctt.c.draw菱形紫(P[i, j], -Cir.c0064.ro[j] + Cir.c0064.ro[16], Game1.sbBltA);
                                        Game1.coll._04x04_ForBraver(P[i, j]);

                                    }

                        }
                        else
                        {
                            // The first live call only sets the centre, and the ring is drawn from
                            // the next call onward.
                            pEnyEachGrp[i] = _enyPos;
                        }
                    }
                    else
                    {
                        // Thresholds rise with i, so no later group can be due either.
                        return;
                    }
                }
                else
                {
                    if (fTimes > itv * i)
                    {

                        if (pEnyEachGrp[i].X != 9999)
                        {
                            fTimes2[i] += Cfg.ItvPlus * ItvSpd;

                            for (int j = 0; j < BNum; j++)
                                if (j % 2 != 1)
                                    if (!IsStorm[i, j])
                                    {
                                        P[i, j].X = Cir.c0064.x[j] * fTimes2[i] * 1.2f * fSpdPrm + pEnyEachGrp[i].X;
                                        P[i, j].Y = Cir.c0064.y[j] * fTimes2[i] * 1.2f * fSpdPrm + pEnyEachGrp[i].Y;

                                        Game1.Ctt.c.draw菱形紫(P[i, j], -Cir.c0064.ro[j] + Cir.c0064.ro[16], Game1.sbBltA);
                                        Game1.coll._04x04_ForBraver(P[i, j]);

                                    }

                        }
                        else
                        {
                            pEnyEachGrp[i] = _enyPos;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }

        }
        #endregion

    }
}
