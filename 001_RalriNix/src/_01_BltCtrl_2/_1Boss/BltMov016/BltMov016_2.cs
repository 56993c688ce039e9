/*
 * Spreads up to 16 groups of 32 bullets from the enemy position, each group growing around its own
 * recorded center. Init randomizes each group's offset, speed factor and table row, and marks
 * every center unset. Draw advances a shared start radius that unlocks the groups in turn. A group
 * records its center on its first unlocked frame, and after that its radius grows and all 32
 * points are drawn and registered for collision.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._01_BltCtrl_2._1Boss.BltMov016
{
    class BltMov016_2
    {
        /// <summary>
        /// itvRadius is the gap on fStartRadius between group unlocks. Init sets it to 35.3 *
        /// AldeRen.Res.W, but Draw rewrites it to 38 as soon as group 0 is processed, so later
        /// groups unlock every 38 units.
        /// </summary>
        private float itvRadius = 0, itvRadiusPrm = 38;
        private float fStartRadius;
        private static int BGNum = 16;
        private const int ItvSpd = 148;
        private static int BNum = 32;
        private Vector2 v2Temp;
        private float fRo;
        private float[] fAmendX, fAmendY, fRanSpdPrm;
        private int[] ranRo, ranColor;
        private float[] fSttRadius_New;
        private Vector2[] v2BPos;
        private bool isBeginDrawNext;
        private float fSpdPrm;

        public bool IsBeginDrawNext { get { return isBeginDrawNext; } }

        public BltMov016_2()
        {
            fSttRadius_New = new float[BGNum];
            v2BPos = new Vector2[BGNum];

            fAmendX = new float[BGNum];
            fAmendY = new float[BGNum];
            fRanSpdPrm = new float[BGNum];
            ranRo = new int[BGNum];
            ranColor = new int[BGNum];
        }

        public void Init()
        {
            fStartRadius = 20;
            v2Temp = Vector2.Zero;
            fRo = 0;

            isBeginDrawNext = false;

            itvRadius = itvRadiusPrm * AldeRen.Res.W - 2.7f * AldeRen.Res.W;

            fSpdPrm = 2.08f;
            


            for (int i = 0; i < BGNum; i++)
            {
                fSttRadius_New[i] = 0;
                fAmendX[i] = AldeRen.RanHlp.Flt(-10, 10) * AldeRen.Res.W;
                fAmendY[i] = AldeRen.RanHlp.Flt(-10, 10) * AldeRen.Res.W;
                v2BPos[i].X = 9999;
                fRanSpdPrm[i] = AldeRen.RanHlp.Flt(0.6f, 0.7f) * AldeRen.Res.W;
                ranRo[i] = AldeRen.RanHlp.Int(0, 71);
                ranColor[i] = AldeRen.RanHlp.Int(0, 7);
            }
        }

        public void Draw(Vector2 _enyPos,bool _isHp0)
        {
            // fStartRadius starts at 20 and grows only while the enemy is not at zero HP; with the
            // 38 gap, group 3 unlocks once it reaches 114.
            if (!_isHp0) fStartRadius += Cfg.ItvPlus / AldeRen.Res.W * 148;
            if (v2BPos[BGNum - 1].X != 9999) isBeginDrawNext = true;

            for (int i = 0; i < BGNum; i++) if (fStartRadius >= (itvRadius * i))
                {
                    // With 16 groups only j = 0 matches here, which sets fSpdPrm to 1 and
                    // itvRadius to 38. The j >= 5 loop below needs i of 150 or more, so it does
                    // not match while BGNum is 16.
                    for (int j = 0; j < 5; j++) if (i >= (30*j) && i < (30 * (j+1) )) 
                        {
                            fSpdPrm = 1f +0.27f*j ;
                            itvRadius = itvRadiusPrm - 0.3f * j; 
                        }
                    for (int j = 5; j < 10; j++) if (i >= (30 * j) && i < (30 * (j + 1)))
                        {
                            itvRadius = itvRadiusPrm - 0.3f * j; 
                        }
                    // On a group's first unlocked frame only its center is stored; its bullets
                    // appear from the next frame on.
                    if (v2BPos[i].X != 9999)
                    {
                        fSttRadius_New[i] += AldeRen.MovTimeHlp.TElps * 148;


                        
                        for (int j = 0; j < BNum; j++)
                        {
                            // Point j is entry j of table row ranRo[i], scaled by the group
                            // radius, the group's random factor and fSpdPrm, then shifted to the
                            // center plus the group's random offset.
                            v2Temp.X = AldeRen.Cir.Elps10_12_0032[ranRo[i]][j].X * fSttRadius_New[i] * fRanSpdPrm[i] * fSpdPrm + v2BPos[i].X + fAmendX[i];
                            v2Temp.Y = AldeRen.Cir.Elps10_12_0032[ranRo[i]][j].Y * fSttRadius_New[i] * fRanSpdPrm[i] * fSpdPrm + v2BPos[i].Y + fAmendY[i];

                            fRo = AldeRen.Cir.c0032.ro[j] + AldeRen.Cir.c0360.ro[ranRo[i] * 5];

                            Game1.Ctt.cShot.DrawBig红(v2Temp, Game1.sbBltA);
                            Game1.coll._04x04_ForBraver(v2Temp);//判定半径
                        }
                    }
                    else
                    {
                        v2BPos[i] = _enyPos;
                    }
                }
        }

        /// <summary>
        /// Places point j of group i as Draw's inner loop does, but with the radius, speed factor
        /// and center supplied by the caller, then draws it and registers its collision point.
        /// </summary>
        private void DrawBltAndDetectColl(int i, int j, float _pPrm, Vector2 v2BPos_, float _tempSpdPrm, bool _isCheckColl)
        {
            v2Temp.X = AldeRen.Cir.Elps10_12_0032[ranRo[i]][j].X * _pPrm * fRanSpdPrm[i] * _tempSpdPrm + v2BPos_.X + fAmendX[i];
            v2Temp.Y = AldeRen.Cir.Elps10_12_0032[ranRo[i]][j].Y * _pPrm * fRanSpdPrm[i] * _tempSpdPrm + v2BPos_.Y + fAmendY[i];

            fRo = AldeRen.Cir.c0032.ro[j] + AldeRen.Cir.c0360.ro[ranRo[i] * 5];

            Game1.Ctt.cShot.DrawBig红(v2Temp, Game1.sbBltA);
            Game1.coll._04x04_ForBraver(v2Temp);//判定半径
        }
    }
}
