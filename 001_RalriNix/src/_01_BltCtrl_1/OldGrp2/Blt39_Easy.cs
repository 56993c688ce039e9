/*
 * Emits up to 70 rings of 32 purple shots from the enemy position, a new ring each time fTimes,
 * advanced here at ten times elapsed time, passes another multiple of 1.2. Each ring appears
 * around the position passed on its first Draw and spreads outward, 1.5 times faster in X than in
 * Y. Every ring shot releases two red shots at 0.1, 0.2, 0.3, 0.4 and 0.5 of its own time, which
 * fly 8 table steps to either side of its direction. Every shot is drawn and tested against the
 * player on every call; 9999 in X marks a shot not yet placed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using RalriNix._00_Hlp;



namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt39_Easy:BaseBlt
    {
        private Vector2[,] Pos1 = new Vector2[BGNum, BNum];
        private float[,] fTime1 = new float[BGNum, BNum];

        /// <summary>
        /// Red shot positions per ring, ring shot and release; slot k is filled by the release at
        /// (k + 1) × 0.1.
        /// </summary>
        private Vector2[, ,] Pos2_L = new Vector2[BGNum, BNum, SNum];
        private Vector2[, ,] Pos2_R = new Vector2[BGNum, BNum, SNum];

        private const int BGNum = 70;
        private const int BNum = 32;
        private const int SNum = 10;
        private const float itv = 1.2f;
        private const int spd = 240;
        private const int spd2 = 500;
        private int intTemp;

        public void Init()
        {
            BaseInit();
            for (int i = 0; i < BGNum; i++)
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
        public void Draw(Vector2 _enyPos)
        {
            fTimes += AldeRen.MovTimeHlp.TElps * 10;
            // Ring i starts once fTimes passes i × 1.2, which is every 0.12 units of elapsed time;
            // for example, ring 10 starts after 1.2.
            for (int i = 0; i < BGNum; i++) if (fTimes > i * itv) Draw_Sub(i,_enyPos);
        }
        private void Draw_Sub(int i, Vector2 _enyPos)
        {
            // Only shot 0 is checked, so the whole ring is placed at once: shot j sits 20 pixels
            // out along table direction j from the position given on that call.
            if (Pos1[i, 0].X == 9999)
                for (int j = 0; j < BNum; j++)
                {
                    Pos1[i, j].X = _enyPos.X + AldeRen.Cir.c0032.x[j] * 20;
                    Pos1[i, j].Y = _enyPos.Y + AldeRen.Cir.c0032.y[j] * 20;
                }

            for (int j = 0; j < BNum; j++)
            {
                // X moves at 1.5 × spd and Y at spd, so the ring grows wider than it is tall.
                Pos1[i, j].X += AldeRen.Cir.c0032.x[j] * AldeRen.MovTimeHlp.TElps * spd * 1.5f;
                Pos1[i, j].Y += AldeRen.Cir.c0032.y[j] * AldeRen.MovTimeHlp.TElps * spd;
                Game1.Ctt.cShot.DrawBig紫(Pos1[i, j], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos1[i, j]);

                fTime1[i, j] += AldeRen.MovTimeHlp.TElps;
                // A threshold stays passed once reached, so release k starts when fTime1 exceeds
                // (k + 1) × 0.1 and is called again on every later call.
                if (fTime1[i, j] > 0.1f) Draw_Sub_Sub(i, j, 0);
                if (fTime1[i, j] > 0.2f) Draw_Sub_Sub(i, j, 1);
                if (fTime1[i, j] > 0.3f) Draw_Sub_Sub(i, j, 2);
                if (fTime1[i, j] > 0.4f) Draw_Sub_Sub(i, j, 3);
                if (fTime1[i, j] > 0.5f) Draw_Sub_Sub(i, j, 4);
            }
        }
        private void Draw_Sub_Sub(int i, int j,int k)
        {
            if (Pos2_L[i, j, k].X == 9999)
            {
                // Both red shots of a release start at the ring shot's position at that moment.
                Pos2_L[i, j, k] = Pos1[i, j];
                Pos2_R[i, j, k] = Pos1[i, j];
            }

            // The red shots turn 8 of the 32 table steps away from the parent, wrapped around. For
            // example, j = 28 gives 36 - 32 = 4 for the left shot, and j = 3 gives -5 + 32 = 27
            // for the right shot.
            intTemp = j + 8; if (intTemp > BNum - 1) intTemp -= BNum;

            Pos2_L[i, j, k].X += AldeRen.Cir.c0032.x[intTemp] * AldeRen.MovTimeHlp.TElps * spd * 1.5f;
            Pos2_L[i, j, k].Y += AldeRen.Cir.c0032.y[intTemp] * AldeRen.MovTimeHlp.TElps * spd;
            Game1.Ctt.cShot.DrawSmall红(Pos2_L[i, j, k], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(Pos2_L[i, j, k]);
            intTemp = j - 8; if (intTemp < 0) intTemp += BNum;
            Pos2_R[i, j, k].X += AldeRen.Cir.c0032.x[intTemp] * AldeRen.MovTimeHlp.TElps * spd * 1.5f;
            Pos2_R[i, j, k].Y += AldeRen.Cir.c0032.y[intTemp] * AldeRen.MovTimeHlp.TElps * spd;
            Game1.Ctt.cShot.DrawSmall红(Pos2_R[i, j, k], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(Pos2_R[i, j, k]);
        }
    }
}
