/*
 * Releases 20 bursts of 32 purple shots that spread from the boss in a ring wider than it is tall,
 * and each shot, once it has lived over 0.1, spawns a small red shot that flies off a quarter turn
 * away from its parent's direction. Bursts are indexed by i, shots by j and spawned shots by k,
 * and every position uses X = 9999 as the not-yet-placed marker, which Init sets.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P2_Blt1
{
    public class Blt3
    {
        private float[,] fTime1 = new float[20, 32];
        private float fTimes;
        private const int BGNum = 20;
        private const int BNum = 32;
        private const int SNum = 2;

        public Vector2[,] Pos1 = new Vector2[BGNum, BNum];
        public bool[,] IsStorm1 = new bool[BGNum, BNum];

        public Vector2[,,] Pos2_L = new Vector2[BGNum, BNum, SNum];
        public bool[,,] IsStormL = new bool[BGNum, BNum, SNum];

        public Vector2[,,] Pos2_R = new Vector2[BGNum, BNum, SNum];
        public bool[,,] IsStormR = new bool[BGNum, BNum, SNum];

        /// <summary>
        /// Burst i starts once fTimes, which grows ten times as fast as TElps, passes i * 1.2, so
        /// bursts come every 0.12 units of TElps.
        /// </summary>
        private const float itv = 1.2f;
        private const float itv2 = 0.1f;
        private const int spd = 240;
        private const int spd2 = 500;

        public void Init()
        {
            IsStorm1 = new bool[BGNum, BNum];
            IsStormL = new bool[BGNum, BNum, SNum];
            IsStormR = new bool[BGNum, BNum, SNum];
            fTimes = 0;

            for (var i = 0; i < BGNum; i++)
                for (var j = 0; j < BNum; j++)
                {
                    Pos1[i, j].X = 9999;
                    fTime1[i, j] = 0;
                    for (var k = 0; k < SNum; k++)
                    {
                        Pos2_L[i, j, k].X = 9999;
                        Pos2_R[i, j, k].X = 9999;
                    }


                }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            fTimes += MovTimeHlp.TElps * 10;


            for (var i = 0; i < BGNum; i++)
                if (fTimes > i * itv)
                    Draw_Sub(i, _enyPos);

        }

        private void Draw_Sub(int i, Vector2 _enyPos)
        {
            // The first call for a burst sets its 32 shots on a circle of radius 20 around the
            // enemy, using the 32-point direction tables.
            if (Pos1[i, 0].X == 9999)
            {
                for (var j = 0; j < BNum; j++)
                {
                    Pos1[i, j].X = _enyPos.X + AldeRen.Cir.c0032.x[j] * 20;
                    Pos1[i, j].Y = _enyPos.Y + AldeRen.Cir.c0032.y[j] * 20;
                }
            }

            for (var j = 0; j < BNum; j++)
            {
                if (!IsStorm1[i, j])
                {
                    // X speed is 1.5 times Y speed (360 against 240), which stretches the ring
                    // sideways.
                    Pos1[i, j].X += AldeRen.Cir.c0032.x[j] * MovTimeHlp.TElps * spd * 1.5f;
                    Pos1[i, j].Y += AldeRen.Cir.c0032.y[j] * MovTimeHlp.TElps * spd;
                    Game1.Ctt.cShot.DrawBig紫(Pos1[i, j], Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(Pos1[i, j]);
                }
                fTime1[i, j] += MovTimeHlp.TElps;
                // Once a shot has lived over 0.1, its spawned shot is handled on every frame from
                // then on.
                if (fTime1[i, j] > itv2)
                    Draw_Sub_Sub(i, j, 0);
            }
        }
        private int intTemp;

        private void Draw_Sub_Sub(int i, int j, int k)
        {
            // Both copies of the spawned shot start at the parent's position on the first call.
            if (Pos2_L[i, j, k].X == 9999)
            {
                Pos2_L[i, j, k] = Pos1[i, j];
                Pos2_R[i, j, k] = Pos1[i, j];
            }

            if (!IsStormR[i, j, k])
            {
                // Offsets the direction by 8 of 32 steps; below zero it adds BNum - 1, so j = 10
                // uses 2 and j = 3 uses 26.
                intTemp = j - 8;
                if (intTemp < 0) intTemp += (BNum - 1);
                Pos2_R[i, j, k].X += AldeRen.Cir.c0032.x[intTemp] * MovTimeHlp.TElps * spd * 1.5f;
                Pos2_R[i, j, k].Y += AldeRen.Cir.c0032.y[intTemp] * MovTimeHlp.TElps * spd;
                Game1.Ctt.cShot.DrawSmall红(Pos2_R[i, j, k], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos2_R[i, j, k]);
            }
        }



    }
}
