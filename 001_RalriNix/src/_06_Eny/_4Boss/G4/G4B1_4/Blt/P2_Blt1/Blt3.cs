/*
 * Emits up to 20 rings of 32 bullets from the enemy position, ring j starting once fTimes passes j
 * × 1.2; fTimes grows at ten times MovTimeHlp.TElps. Each bullet flies outward along its Cir.c0032
 * entry. Once its own timer passes 0.1, a second bullet appears where it was and follows the entry
 * eight slots earlier. Init must run first to set the 9999 sentinels.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt1
{
    public class Blt3
    {
        #region 字段

        private float fTimes;
        private const int BGNum = 20;
        private const int BNum = 32;
        /// <summary>
        /// Per-bullet timers, indexed [ring, bullet]; they keep counting for storm-flagged bullets
        /// too.
        /// </summary>
        private float[,] fTime1 = new float[BGNum, BNum];//储存g32 时间.
        public Vector2[,] Pos1 = new Vector2[BGNum, BNum];
        public bool[,] IsStorm1 = new bool[BGNum, BNum];

        #region Cfg. 对两个螺环左右移位.
        private const int SNum = 2;            //螺环数量.
        private const float itv = 1.2f;        //启动
        private const float itv2 = 0.1f;           //16x24 32x 之间的闪烁 距离时间.
        private const int spd = 240;        //螺环速度
        private const int spd2 = 500;      //螺环向左或右平移速度.
        #endregion

        public Vector2[,,] Pos2_L = new Vector2[BGNum, BNum, SNum];
        public bool[,,] IsStormL = new bool[BGNum, BNum, SNum];
        public Vector2[,,] Pos2_R = new Vector2[BGNum, BNum, SNum];
        public bool[,,] IsStormR = new bool[BGNum, BNum, SNum];

        private int intTemp;

        #endregion

        #region 方法

        #region Init
        public void Init()
        {
            IsStorm1 = new bool[BGNum, BNum];
            IsStormL = new bool[BGNum, BNum, 2];
            IsStormR = new bool[BGNum, BNum, 2];

            fTimes = 0;
            for (int j = 0; j < BGNum; j++)
            {
                for (int i = 0; i < BNum; i++)
                {
                    Pos1[j, i].X = 9999;
                    fTime1[j, i] = 0;

                    for (int k = 0; k < SNum; k++)
                    {
                        Pos2_L[j, i, k].X = 9999;
                        Pos2_R[j, i, k].X = 9999;
                    }
                }
            }
        }
        #endregion

        #region Draw

        public void Draw(Vector2 _enyPos,bool _isHp0)
        {
            // Example: ring 19 starts once TElps sums past 19 × 1.2 / 10 = 2.28. Started rings are
            // drawn on every call.
            fTimes += MovTimeHlp.TElps * 10;
            for (int j = 0; j < BGNum; j++)
                if (fTimes > j * itv) Draw_Sub(j, _enyPos);
        }

        private void Draw_Sub(int i, Vector2 _enyPos)
        {
            // On a ring's first call, its 32 bullets are placed 20 times their table entry away
            // from the enemy.
            if (Pos1[i, 0].X == 9999)//首次初始化.
            {
                for (int j = 0; j < BNum; j++)
                {
                    Pos1[i, j].X = _enyPos.X + Cir.c0032.x[j] * 20;
                    Pos1[i, j].Y = _enyPos.Y + Cir.c0032.y[j] * 20;
                }
            }

            for (int j = 0; j < BNum; j++)
            {
                if (!IsStorm1[i, j])
                {
                    // X moves at 240 × 1.5 = 360 per unit of TElps, while Y moves at 240.
                    Pos1[i, j].X += Cir.c0032.x[j] * MovTimeHlp.TElps * spd * 1.5f;
                    Pos1[i, j].Y += Cir.c0032.y[j] * MovTimeHlp.TElps * spd;
                    Game1.Ctt.cShot.DrawBig紫(Pos1[i, j], Game1.sbBltA);

                    #region BraverColl
                    Game1.coll._04x04_ForBraver(Pos1[i, j]);
                    #endregion
                }

                fTime1[i, j] += MovTimeHlp.TElps;
                // k is always 0 here, so only the first second-bullet slot is used.
                if (fTime1[i, j] > itv2) Draw_Sub_Sub(i, j, 0);
            }
        }

        private void Draw_Sub_Sub(int i, int j, int k)
        {
            // Pos2_L only marks first use. Both arrays get the parent bullet's current position,
            // but only Pos2_R moves and is drawn afterwards.
            if (Pos2_L[i, j, k].X == 9999)
            {
                Pos2_L[i, j, k] = Pos1[i, j];
                Pos2_R[i, j, k] = Pos1[i, j];
            }

            if (!IsStormR[i, j, k])
            {
                // Example: bullet 3 uses entry 27 (3 − 8 + 32); bullets 8 to 31 use j − 8
                // directly.
                intTemp = j - 8;
                if (intTemp < 0) intTemp += BNum;

                Pos2_R[i, j, k].X += Cir.c0032.x[intTemp] * MovTimeHlp.TElps * spd * 1.5f;
                Pos2_R[i, j, k].Y += Cir.c0032.y[intTemp] * MovTimeHlp.TElps * spd;
                Game1.Ctt.cShot.DrawSmall红(Pos2_R[i, j, k], Game1.sbBltA);

                #region BraverColl
                Game1.coll._04x04_ForBraver(Pos2_R[i, j, k]);
                #endregion
            }
        }
        #endregion

        #endregion
    }
}
