/*
 * Emits 20 waves of 32 bullets from the enemy, each drawn with DrawBig紫. After a short delay each
 * bullet sets off a child bullet, drawn with DrawSmall红, that moves on a rotated heading. Draw
 * advances the clock and updates every wave that is due. Draw_Sub places a wave in a ring, moves
 * it, and once each bullet's own timer passes 0.1 hands it to Draw_Sub_Sub. Init must run first to
 * mark all positions unspawned with X = 9999 and to clear the public storm flags, and a set flag
 * stops that bullet.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P2_Blt1
{
    public class Blt3
    {
        private float fTimes;
        float[,] fTime1 = new float[BGNum, BNum];

        public Vector2[,] Pos1 = new Vector2[BGNum, BNum];
        public bool[,] IsStorm1 = new bool[BGNum, BNum];

        public Vector2[, ,] Pos2_L = new Vector2[BGNum, BNum, SNum];
        public bool[, ,] IsStormL = new bool[BGNum, BNum, SNum];

        public Vector2[, ,] Pos2_R = new Vector2[BGNum, BNum, SNum];
        public bool[, ,] IsStormR = new bool[BGNum, BNum, SNum];

        const int BGNum = 20;
        // ブロック数(個/波)
        const int BNum = 32;
        // 波の数。
        const int SNum = 2;
        // ブロック(波)ごとの時間感覚
        const float itv = 1.2f;
        /// <summary>
        /// Each bullet's child appears once that bullet's fTime1 exceeds 0.1.
        /// </summary>
        const float itv2 = 0.1f;
        const int spd = 240;
        const int spd2 = 500;
        int intTemp;

        public void Init()
        {
            // 暴風がそのブロックに当たったかどうか。
            IsStorm1 = new bool[BGNum, BNum];
            // Child storm flags are reset together with the parent flags.
            IsStormL = new bool[BGNum, BNum, SNum];
            IsStormR = new bool[BGNum, BNum, SNum];

            fTimes = 0f;
            for (int j = 0; j < BGNum; j++)
            {
                for (int i = 0; i < BNum; i++)
                {
                    Pos1[j, i].X = 9999;
                    fTime1[j, i] = 0f;

                    for (int k = 0; k < SNum; k++)
                    {
                        Pos2_L[j, i, k].X = 9999;
                        Pos2_R[j, i, k].X = 9999;
                    }
                }
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The clock runs at ten times TElps whatever the value of _isHp0, so wave j is due
            // after j * 0.12 of elapsed time.
            fTimes += MovTimeHlp.TElps * 10;
            // Every wave is checked each frame, and waves not yet due are skipped.
            for (int j = 0; j < BGNum; j++)
                if (fTimes > j * itv)
                    Draw_Sub(j, _enyPos);
        }
        /// <summary>
        /// それぞれの波について…
        /// </summary>
        private void Draw_Sub(int i, Vector2 _p)
        {
            // Bullet 0 stands for the whole wave: while it is unspawned, all 32 bullets are placed
            // 20 units out along Cir.c0032 around _p.
            if (Pos1[i, 0].X == 9999f)
            {
                for (int j = 0; j < BNum; j++)
                {
                    Pos1[i, j].X = _p.X + Cir.c0032.x[j] * 20f;
                    Pos1[i, j].Y = _p.Y + Cir.c0032.y[j] * 20f;
                }
            }

            // ブロックの一つひとつについて…
            for (int j = 0; j < BNum;j++)
            {
                if (!IsStorm1[i,j])
                {
                    // X moves 1.5 times as fast as Y, which stretches the ring sideways as it
                    // grows.
                    Pos1[i, j].X += Cir.c0032.x[j] *
                        MovTimeHlp.TElps * spd * 1.5f;
                    Pos1[i, j].Y += Cir.c0032.y[j] *
                        MovTimeHlp.TElps * spd;
                    Game1.Ctt.cShot.DrawBig紫(Pos1[i, j], Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(Pos1[i, j]);
                }
                
                // The timer keeps running even after a storm stops the bullet, so its child still
                // appears at the frozen position.
                fTime1[i, j] += MovTimeHlp.TElps;
                if (fTime1[i, j] > itv2)
                    Draw_Sub_Sub(i, j, 0);
            }
        }
        private void Draw_Sub_Sub(int i, int j, int k)
        {
            if (Pos2_L[i, j, k].X == 9999f)
            {
                // The child starts where its parent is on the first frame after the 0.1 delay.
                Pos2_L[i, j, k] = Pos1[i, j];
                Pos2_R[i, j, k] = Pos1[i, j];
            }

            if (!IsStormR[i,j,k])
            {
                // The child's heading is the table entry 8 below the parent's, wrapped by adding
                // 31: parent 10 gives 2, and parent 3 gives 26.
                intTemp = j - 8;
                if (intTemp < 0) intTemp += 31;
                // The child uses the parent's speed, with the same 1.5 × stretch on X.
                Pos2_R[i, j, k].X += Cir.c0032.x[intTemp] *
                    MovTimeHlp.TElps * spd * 1.5f;
                Pos2_R[i, j, k].Y += Cir.c0032.y[intTemp] *
                    MovTimeHlp.TElps * spd;
                Game1.Ctt.cShot.DrawSmall红(Pos2_R[i, j, k], Game1.sbBltA);
                // Hit test for Braver at the child's new position.
                Game1.coll._04x04_ForBraver(Pos2_R[i, j, k]);
            }
        }
    }
}
