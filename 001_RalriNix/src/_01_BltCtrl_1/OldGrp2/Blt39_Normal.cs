/*
 * Launches 70 rings of 32 bullets from an enemy position, ring i once fTimes exceeds 1.2 × i; each
 * ring bullet sheds up to six pairs of small side bullets as it travels. Draw advances fTimes each
 * frame and calls Draw_Sub for every launched ring. Draw_Sub places the ring on its first call,
 * moves and draws each bullet along its own direction, and adds to that bullet's timer, which
 * starts the side pairs one by one. Draw_Sub_Sub starts a pair at the ring bullet's current
 * position and moves the two members 8 table steps to either side of its direction. No code here
 * culls bullets or stops drawing, so every launched bullet moves each frame.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt39_Normal : BaseBlt
    {
        private const int BGNum = 70;
        private const int BNum = 32;
        private const int SNum = 10;        
        /// <summary>
        /// Ring bullets indexed by [ring, direction]. X = 9999 on entry [i, 0] means ring i has not
        /// been placed yet.
        /// </summary>
        private Vector2[,] Pos1 = new Vector2[BGNum, BNum]; 
        /// <summary>
        /// Running sum of Cfg.ItvPlus / Res.W for each ring bullet. Crossing 0.1, 0.2 ... 0.6
        /// starts side pairs 0 to 5.
        /// </summary>
        private float[,] fTime1 = new float[BGNum, BNum];
        private Vector2[, ,] Pos2_L = new Vector2[BGNum, BNum, SNum];
        private Vector2[, ,] Pos2_R = new Vector2[BGNum, BNum, SNum];

        private const float itv = 1.2f;
        private const int spd = 240;
        private const int spd2 = 500;

        private int intTemp;

        public void Init()
        {
            BaseInit();
            for (int i = 0; i < BGNum; i++)
            {
                for (int j = 0; j < BNum; j++)
                {
                    Pos1[i, j].X = 9999;
                    fTime1[i, j] = 0;
                    for (int k = 0; k < SNum; k++)
                    {
                        Pos2_L[i, j, k].X = 9999;
                        Pos2_R[i, j, k].X = 9999;
                    }
                }
            }
        }

        public void Draw(Vector2 _enyPos)
        {
            fTimes += MovTimeHlp.TElps * 10; //fTimes是[每次加0.00001秒]=[单位时间内比正常多加了10倍]=[每秒十倍]
            // Ring i becomes due once fTimes exceeds 1.2 × i. Because fTimes grows by 10 × TElps,
            // ring 10 appears after 1.2 units of TElps.
            for (int i = 0; i < BGNum; i++) if (fTimes > i * itv) Draw_Sub(i, _enyPos);
        }

        private void Draw_Sub(int i, Vector2 _enyPos)
        {
            if (Pos1[i, 0].X == 9999)
            {
                // The ring starts 20 units out from the enemy along each of the 32 directions.
                for (int j = 0; j < BNum; j++)
                {
                    Pos1[i, j].X = _enyPos.X + Cir.c0032.x[j] * 20;
                    Pos1[i, j].Y = _enyPos.Y + Cir.c0032.y[j] * 20;
                }
            }            

            for (int j = 0; j < BNum; j++)
            {
                Pos1[i, j].X += Cir.c0032.x[j] * Cfg.ItvPlus * spd * 1.5f;///1.5是为了补偿spd2(1.5是由于移动s时会误差导致显示的有些断层，线并非相连)
                Pos1[i, j].Y += Cir.c0032.y[j] * Cfg.ItvPlus * spd;  

                Game1.Ctt.cShot.DrawBig紫(Pos1[i, j], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos1[i, j]);
                
                fTime1[i, j] += Cfg.ItvPlus / Res.W;

                // Each threshold is checked every frame, so once a threshold is crossed its pair
                // is moved on every later frame.
                if (fTime1[i, j] > 0.1f) Draw_Sub_Sub(i, j, 0);
                if (fTime1[i, j] > 0.2f) Draw_Sub_Sub(i, j, 1);
                if (fTime1[i, j] > 0.3f) Draw_Sub_Sub(i, j, 2);
                if (fTime1[i, j] > 0.4f) Draw_Sub_Sub(i, j, 3);
                if (fTime1[i, j] > 0.5f) Draw_Sub_Sub(i, j, 4);
                if (fTime1[i, j] > 0.6f) Draw_Sub_Sub(i, j, 5);
            }
        }

        private void Draw_Sub_Sub(int i, int j, int k) //k是子弹位置
        {
            // Both members of a pair start at the ring bullet's position at the moment its
            // threshold is crossed. Only the left X is tested as the marker.
            if (Pos2_L[i, j, k].X == 9999)
            {
                Pos2_L[i, j, k] = Pos1[i, j];
                Pos2_R[i, j, k] = Pos1[i, j];
            }
            
            // Heading offset of 8 steps in the 32-entry table; for j = 25, 25 + 8 = 33 wraps to 33
            // - 32 = 1.
            intTemp = j + 8;
            if (intTemp > 31) intTemp -= 32;
            // Side bullets move with TElps, while ring bullets move with Cfg.ItvPlus.
            Pos2_L[i, j, k].X += Cir.c0032.x[intTemp] * MovTimeHlp.TElps * spd * 1.5f;///1.5是为了补偿spd2(1.5是由于移动s时会误差导致显示的有些断层，线并非相连)
            Pos2_L[i, j, k].Y += Cir.c0032.y[intTemp] * MovTimeHlp.TElps * spd; 

            Game1.Ctt.cShot.DrawSmall红(Pos2_L[i, j, k], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(Pos2_L[i, j, k]);

            // Mirror offset; for j = 3, 3 - 8 = -5 wraps to -5 + 32 = 27.
            intTemp = j - 8;
            if (intTemp < 0) intTemp += 32;

            Pos2_R[i, j, k].X += Cir.c0032.x[intTemp] * MovTimeHlp.TElps * spd * 1.5f;///1.5是为了补偿spd2(1.5是由于移动s时会误差导致显示的有些断层，线并非相连)
            Pos2_R[i, j, k].Y += Cir.c0032.y[intTemp] * MovTimeHlp.TElps * spd; 

            Game1.Ctt.cShot.DrawSmall红(Pos2_R[i, j, k], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(Pos2_R[i, j, k]);
        }
    }
}
