/*
 * Fires up to 20 rings of 32 shots from the enemy, and each shot later releases a child shot from
 * its own position in an offset direction. Draw advances a clock by ten times MovTimeHlp.TElps and
 * runs ring i once that clock passes i*1.2. Draw_Sub anchors, moves and draws the ring, and
 * Draw_Sub_Sub drives the children. All state is held in fixed [ring, shot] arrays that Init
 * resets, with an X of 9999 marking an unplaced shot.
 */
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt1
{
    public class Blt3
    {
        private float[,] fTime1 = new float[20, 32];
        public Microsoft.Xna.Framework.Vector2[,] Pos1 = new Microsoft.Xna.Framework.Vector2[20, 32];
        public bool[,] IsStorm1 = new bool[20, 32];
        public Microsoft.Xna.Framework.Vector2[,,] Pos2_L = new Microsoft.Xna.Framework.Vector2[20, 32, 2];
        public bool[,,] IsStormL = new bool[20, 32, 2];
        public Microsoft.Xna.Framework.Vector2[,,] Pos2_R = new Microsoft.Xna.Framework.Vector2[20, 32, 2];
        public bool[,,] IsStormR = new bool[20, 32, 2];
        private float fTimes;
        private const int BGNum = 20;
        private const int BNum = 32;
        private const int SNum = 2;
        private const float itv = 1.2f;
        private const float itv2 = 0.1f;
        private const int spd = 240;
        private const int spd2 = 500;
        private int intTemp;
        /// <summary>
        /// Replaces the storm flags with new all-false arrays and resets positions by X alone,
        /// since X is the only part the 9999 checks read.
        /// </summary>
        public void Init()
        {
            IsStorm1 = new bool[BGNum, BNum];
            IsStormL = new bool[BGNum, BNum, SNum];
            IsStormR = new bool[BGNum, BNum, SNum];
            fTimes = 0;
            for (int i = 0; i < BGNum; i++)
                for (int j = 0; j < BNum; j++)
                {
                    Pos1[i, j].X = 9999;
                    fTime1[i, j] = 0;
                    for (int s = 0; s < SNum; s++)
                    { Pos2_L[i, j, s].X = 9999; Pos2_R[i, j, s].X = 9999; }
                }
        }
        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            // Ring i starts once fTimes exceeds i*1.2, which is after i*0.12 of summed TElps; ring
            // 10 waits for 1.2.
            fTimes += AldeRen.MovTimeHlp.TElps * 10;
            for(int i = 0; i < BGNum; i++) 
                if (fTimes > i * itv) { Draw_Sub(i, _enyPos); }
        }
        private void Draw_Sub(int i, Microsoft.Xna.Framework.Vector2 _enyPos)
        {
            if (Pos1[i,0].X == 9999f)
            {
                for (int j = 0; j < BNum; j++)
                {
                    // The first run of a ring places its 32 shots 20 units out from the enemy
                    // along each table entry.
                    Pos1[i, j].X = _enyPos.X + Cir.c0032.x[j] * 20f;
                    Pos1[i, j].Y = _enyPos.Y + Cir.c0032.y[j] * 20f;
                }
            }
            for (int j = 0; j < BNum; j++)
            {
                if (!IsStorm1[i,j])
                {
                    // X moves 1.5 times faster than Y: with spd 240 the step is 360 and 240, each
                    // times TElps times the table entry.
                    Pos1[i, j].X += Cir.c0032.x[j] * MovTimeHlp.TElps*spd*1.5f;
                    Pos1[i, j].Y += Cir.c0032.y[j] * MovTimeHlp.TElps*spd;
                    Game1.Ctt.cShot.DrawBig紫(Pos1[i, j], Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(Pos1[i, j]);
                }
                // Each shot's timer keeps running after the shot is flagged IsStorm1, so its child
                // still appears once 0.1 has passed; only child slot k = 0 is driven.
                fTime1[i, j] += MovTimeHlp.TElps;
                if(fTime1[i,j]>itv2) Draw_Sub_Sub(i,j,0);
            }
        }
        private void Draw_Sub_Sub(int i, int j, int k)
        {
            if (Pos2_L[i,j,k].X== 9999f)
            { Pos2_L[i,j,k] = Pos1[i,j]; Pos2_R[i,j,k] = Pos1[i,j]; }
            if (!IsStormR[i,j,k])
            {
                // The child's direction index is 8 entries back in the 32-entry table and wraps
                // below zero, e.g. shot 3 uses 3-8+32 = 27.
                intTemp = j-8;
                if (intTemp < 0) intTemp += BNum;
                Pos2_R[i, j, k].X += Cir.c0032.x[intTemp] * MovTimeHlp.TElps * spd * 1.5f;
                Pos2_R[i, j, k].Y += Cir.c0032.y[intTemp] * MovTimeHlp.TElps * spd;
                Game1.Ctt.cShot.DrawSmall红(Pos2_R[i, j, k], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos2_R[i, j, k]);
            }
        }
    }
}
