/*
 * Emits up to 20 rings of 32 shots from the boss. Ring i starts once a clock running at ten times
 * elapsed time passes 1.2·i. Each ring shot moves outward along its Cir.c0032 entry, with X at 1.5
 * times the Y speed. Once its own timer passes 0.1, it also drives a child shot that starts where
 * the parent is and moves along the entry eight places earlier. Init must run first to set the
 * 9999 markers.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P2_Blt1
{
    public class Blt3
    {
        private float[,] fTime1 = new float[20, 32];
        public Vector2[,] Pos1 = new Vector2[20, 32];
        public bool[,] IsStorm1 = new bool[20, 32];

        public Vector2[,,] Pos2_L = new Vector2[20, 32, 2];
        public bool[,,] IsStormL = new bool[20, 32, 2];

        public Vector2[,,] Pos2_R = new Vector2[20, 32, 2];
        public bool[,,] IsStormR = new bool[20, 32, 2];

        private float fTimes;
        private const int BGNum = 20; 
        private const int BNum = 32;
        private const int SNum = 2;
        /// <summary>
        /// Ring spacing example: with fTimes = 3, rings 0–2 run (0, 1.2, 2.4) and ring 3 waits.
        /// </summary>
        private const float itv = 1.2f;
        private const float itv2 = 0.1f;
        private const int spd = 240;
        private const int spd2 = 500;

        public void Init()
        {
            // New arrays clear every IsStorm flag in one step, while positions only get their X
            // set to 9999.
            IsStorm1 = new bool[BGNum,BNum];
            IsStormL = new bool[BGNum, BNum, SNum];
            IsStormR = new bool[BGNum, BNum, SNum];
            fTimes = 0;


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

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            fTimes += MovTimeHlp.TElps * 10;

            for (int i = 0; i < BGNum; i++)
                if (fTimes > i * itv) Draw_Sub(i, _enyPos);
        }

        int intTemp;
        private void Draw_Sub(int i, Vector2 _enyPos)
        {
            if (Pos1[i, 0].X == 9999)
            {
                for (int j = 0; j < BNum; j++)
                {
                    // A new ring starts on a radius of 20 around the enemy.
                    Pos1[i, j].X = _enyPos.X + Cir.c0032.x[j] * 20;
                    Pos1[i, j].Y = _enyPos.Y + Cir.c0032.y[j] * 20;
                }
            }

            for (int j = 0; j < BNum; j++)
            {
                if (IsStorm1[i, j] == false)
                {
                    Pos1[i, j].X += Cir.c0032.x[j] * MovTimeHlp.TElps * spd * 1.5f; 
                    Pos1[i, j].Y += Cir.c0032.y[j] * MovTimeHlp.TElps * spd;

                    Game1.Ctt.cShot.DrawBig紫(Pos1[i, j], Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(Pos1[i, j]);
                }

                // This timer keeps running after IsStorm freezes the parent, so the child still
                // appears and moves.
                fTime1[i, j] += MovTimeHlp.TElps;
                if (fTime1[i, j] > itv2) Draw_Sub_Sub(i, j, 0);
            }
        }

        private void Draw_Sub_Sub(int i, int j, int k)
        {
            // Pos2_L's X holds the marker, so the child copies the parent's position only once,
            // when the timer first passes 0.1.
            if (Pos2_L[i, j, k].X == 9999)
            {
                Pos2_L[i, j, k] = Pos1[i, j];
                Pos2_R[i, j, k] = Pos1[i, j];
            }

            if (IsStormR[i, j, k] == false)
            {
                // Uses the entry eight places back, wrapping around: j = 3 uses entry 27.
                intTemp = j - 8;
                if (intTemp < 0) intTemp += BNum;

                Pos2_R[i, j, k].X += Cir.c0032.x[intTemp] * MovTimeHlp.TElps * spd *1.5f;
                Pos2_R[i, j, k].Y += Cir.c0032.y[intTemp] * MovTimeHlp.TElps * spd;

                Game1.Ctt.cShot.DrawSmall红(Pos2_R[i, j, k], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos2_R[i, j, k]);
            }
        }
    }
}
