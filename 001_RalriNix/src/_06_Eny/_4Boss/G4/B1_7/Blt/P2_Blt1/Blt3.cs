/*
 * Fires up to 20 rings of 32 purple bullets. Each ring is placed on a circle of 20 units around
 * the enemy and moves along its spawn offsets, with X speed 1.5 times Y speed. Draw advances
 * fTimes and starts ring i once fTimes passes i × 1.2. Once a bullet is older than 0.1, Draw_Sub
 * hands it to Draw_Sub_Sub every frame, which keeps a small red child bullet moving on a direction
 * a quarter of the table away from its parent's. Init must run first to set the 9999 markers.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt1
{
    public class Blt3
    {
        // 32 发子弹 90度

        float[,] fTime1 = new float[BGNum, BNum];
        public Vector2[,] Pos1 = new Vector2[BGNum, BNum];
        public bool[,] IsStorm1 = new bool[BGNum, BNum];

        public Vector2[,,] Pos2_L = new Vector2[BGNum, BNum, SNum];
        public bool[,,] IsStormL = new bool[BGNum, BNum, SNum];

        /// <summary>
        /// Child positions and storm flags. Draw_Sub always passes k = 0.
        /// </summary>
        public Vector2[,,] Pos2_R = new Vector2[BGNum, BNum, SNum];
        public bool[,,] IsStormR = new bool[BGNum, BNum, SNum];

        const int BGNum = 20;
        const int BNum = 32;
        const int SNum = 2;

        /// <summary>
        /// fTimes runs at ten times TElps, so a new ring is released every 0.12 of TElps.
        /// </summary>
        const float itv = 1.2f;
        const float itv2 = 0.1f;

        const int spd = 240;
        const int spd2 = 500;

        float fTimes = 0; // 一组发后面那一排

        int intTemp;

        public void Init()
        {
            // Reallocating the flag arrays clears every storm flag in one step.
            IsStorm1 = new bool[BGNum, BNum];
            IsStormL = new bool[BGNum, BNum, SNum];
            IsStormR = new bool[BGNum, BNum, SNum];

            fTimes = 0;

            for (int i = 0; i < BGNum; i++)
                for (int ii = 0; ii < BNum; ii++)
                {
                    Pos1[i, ii].X = 9999;
                    fTime1[i, ii] = 0;
                    for (int iii = 0; iii < SNum; iii++)
                    {
                        Pos2_L[i, ii, iii].X = 9999;
                        Pos2_R[i, ii, iii].X = 9999;
                    }
                }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            fTimes += MovTimeHlp.TElps * 10;

            for (int i = 0; i < BGNum; i++)
            {
                if (fTimes > i * itv) Draw_Sub(i, _enyPos);
            }
        }

        private void Draw_Sub(int i, Vector2 _enyPos)
        {
            // A 9999 in the ring's first slot means the ring has not been placed since Init, so
            // all 32 bullets are set around the enemy's current position.
            if (Pos1[i, 0].X == 9999)
            {
                for (int ii = 0; ii < BNum; ii++)
                {
                    Pos1[i, ii].X = _enyPos.X + AldeRen.Cir.c0032.x[ii] * 20;
                    Pos1[i, ii].Y = _enyPos.Y + AldeRen.Cir.c0032.y[ii] * 20;
                }
            }
            for (int ii = 0; ii < BNum; ii++)
            {
                // 子弹
                if (!IsStorm1[i, ii])
                {
                    // For the same table entry, X moves 1.5 times faster than Y, so each ring
                    // spreads wider than it is tall.
                    Pos1[i, ii].X += AldeRen.Cir.c0032.x[ii] * MovTimeHlp.TElps * spd * 1.5f;
                    Pos1[i, ii].Y += AldeRen.Cir.c0032.y[ii] * MovTimeHlp.TElps * spd;
                    Game1.Ctt.cShot.DrawBig紫(Pos1[i, ii], Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(Pos1[i, ii]);
                }
                // The age keeps growing for bullets in the storm, so the child still spawns on
                // time.
                fTime1[i, ii] = fTime1[i, ii] + MovTimeHlp.TElps;
                if (fTime1[i, ii] > itv2) Draw_Sub_Sub(i, ii, 0);
            }
        }

        private void Draw_Sub_Sub(int i, int j, int k)
        {
            if (Pos2_L[i, j, k].X == 9999)
            {
                // The child starts where its parent is on the first frame the parent's age exceeds
                // 0.1.
                Pos2_L[i, j, k] = Pos1[i, j];
                Pos2_R[i, j, k] = Pos1[i, j];
            }

            // 右
            if (!IsStormR[i, j, k])
            {
                // The direction index is shifted back by 8 of the 32 entries, wrapping below zero.
                // For example, j = 3 gives 3 − 8 = −5, which becomes 27.
                intTemp = j - 8; if (intTemp < 0) intTemp += BNum;
                Pos2_R[i, j, k].X += AldeRen.Cir.c0032.x[intTemp] * MovTimeHlp.TElps * spd * 1.5f;
                Pos2_R[i, j, k].Y += AldeRen.Cir.c0032.y[intTemp] * MovTimeHlp.TElps * spd;
                Game1.Ctt.cShot.DrawSmall红(Pos2_R[i, j, k], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos2_R[i, j, k]);
            }
        }
    }
}
