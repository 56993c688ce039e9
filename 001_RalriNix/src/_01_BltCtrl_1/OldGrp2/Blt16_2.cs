/*
 * Sprays two mirrored sets of spiralling bullets from the boss position: 60 groups of 100 bullets
 * each, with set 1 turning one way and set 2 the other. Init resets the timers, spaces the group
 * start angles 60 apart, and marks every bullet as not yet launched with X = 9999. Draw waits
 * until 2 units of TElps have passed. It then releases bullet j of each group once that group's
 * lead timer reaches 0.8 × j, raises the bullet's speed, and calls both DrawBullets methods for it
 * every frame. Each DrawBullets call turns the bullet's own heading, moves it by speed × TElps and
 * draws it. Nothing culls bullets, so each released bullet moves and draws every frame.
 */
using System;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt16_2
    {
        /// <summary>
        /// Start delay, in TElps units, before any bullet moves. Init resets it.
        /// </summary>
        private float fBufferTime = 0;
        private const float fBufferTimeLimit = 2f;

        /// <summary>
        /// Speed of each set 1 bullet. It grows by 37 × TElps each frame once the bullet is
        /// released, so bullets accelerate. Entry [i, 0] also serves as group i's release clock.
        /// </summary>
        private float[,] fTimes1 = new float[BGNum, BNum];
        /// <summary>
        /// Heading of each set 1 bullet as a Cir.c3600 index, turned every frame so the path
        /// curves.
        /// </summary>
        private float[,] fRo1 = new float[BGNum, BNum];
        public Vector2[,] Pos1 = new Vector2[BGNum, BNum];
        private Vector2[,] v2PosAmend1 = new Vector2[BGNum, BNum];
        private float[,] fTimes2 = new float[BGNum, BNum];
        private float[,] fRo2 = new float[BGNum, BNum];
        private Vector2[,] Pos2 = new Vector2[BGNum, BNum];
        private Vector2[,] v2PosAmend2 = new Vector2[BGNum, BNum];
        
        private const float itv = 0.8f;
        private const float spdPrm = 37f; 
        private const int spdRoPrm = 420;
        private const int BGNum = 60;
        private const int BNum = 100;

        private const int perRadius = 60;

        /// <summary>
        /// Scratch values shared by both DrawBullets methods and rewritten on every call.
        /// </summary>
        private int tempRo;
        private float fTempRo;

        public void Init()
        {
            fBufferTime = 0;
            for (int i = 0; i < BGNum; i++)
            {
                for (int j = 0; j < BNum; j++)
                {
                    fTimes1[i, j] = 0;
                    // Group i starts at angle i × 60, so the 60 groups cover 0 to 3540 evenly.
                    fRo1[i, j] = i * perRadius;
                    Pos1[i, j].X = 9999;
                    v2PosAmend1[i,j].X = RanHlp.Flt(-3,3);
                    v2PosAmend1[i,j].Y = RanHlp.Flt(-3,3);
                    fTimes2[i, j] = 0;
                    fRo2[i, j] = i * perRadius;
                    Pos2[i, j].X = 9999;
                    v2PosAmend2[i,j].X = RanHlp.Flt(-3,3);
                    v2PosAmend2[i,j].Y = RanHlp.Flt(-3,3);
                }
            }
        }
        
        public void Draw()
        {
            if (fBufferTime < fBufferTimeLimit)
            {
                fBufferTime += MovTimeHlp.TElps;
            }
            else
            {
                for (int i = 0; i < BGNum; i++)
                {
                    // Bullet 0 passes at once (0 >= 0), so fTimes1[i, 0] starts growing. Bullet j
                    // joins when it reaches 0.8 × j; for example, bullet 10 joins at 8. Set 2 uses
                    // the same release clock.
                    for (int j = 0; j < BNum; j++)
                        if (fTimes1[i, 0] >= j * itv)
                        {
                            fTimes1[i, j] += MovTimeHlp.TElps * spdPrm;
                            DrawBullets1(i, j);

                            fTimes2[i, j] += MovTimeHlp.TElps * spdPrm;
                            DrawBullets2(i, j);
                        }                    
                }
            }
        }

        private void DrawBullets1(int _BG, int _B)
        {
            // Heading turns each frame by a bomb-dependent factor times 420.
            fRo1[_BG, _B] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * spdRoPrm; 
            if (fRo1[_BG, _B] >= 3600) fRo1[_BG, _B] = 0;
            // Convert.ToInt32 rounds to the nearest integer, so a value such as 3599.6 becomes
            // 3600, which the next line maps to 0.
            tempRo = Convert.ToInt32(fRo1[_BG, _B]);
            if (tempRo == 3600) tempRo = 0;

            // First call: the bullet starts at the boss position read at that moment.
            if (Pos1[_BG, _B].X == 9999)
            {
                Pos1[_BG, _B].X = Game1.BossPtc.FBossPosX;
                Pos1[_BG, _B].Y = Game1.BossPtc.FBossPosY;
            }

            // Step is direction × current speed × TElps.
            Pos1[_BG, _B].X += Cir.c3600.x[tempRo] * fTimes1[_BG, _B] * MovTimeHlp.TElps;
            Pos1[_BG, _B].Y += Cir.c3600.y[tempRo] * fTimes1[_BG, _B] * MovTimeHlp.TElps;

            // Sprite rotation is the negated sum of the heading's ro entry and entry 90 of
            // Cir.c0360.
            fTempRo = -(Cir.c3600.ro[tempRo] + Cir.c0360.ro[90]);
            Game1.Ctt.c.draw菱形紫(Pos1[_BG, _B], fTempRo, Game1.sbBltA);
            Game1.coll._04x04_ForBraver(Pos1[_BG, _B]);
        }

        private void DrawBullets2(int _BG, int _B)
        {
            fRo2[_BG, _B] -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * spdRoPrm;
            // Set 2 turns the other way. At or below 0 it jumps to 3600, which tempRo then maps to
            // 0. Group 0 starts at 0, so it takes this path on its first frame.
            if (fRo2[_BG, _B] <= 0)
            {
                fRo2[_BG, _B] = 3600;
            }
            tempRo = Convert.ToInt32(fRo2[_BG, _B]);
            if (tempRo == 3600) tempRo = 0;

            if (Pos2[_BG, _B].X == 9999)
            {
                Pos2[_BG, _B].X = Game1.BossPtc.FBossPosX;
                Pos2[_BG, _B].Y = Game1.BossPtc.FBossPosY;
            }

            Pos2[_BG, _B].X += Cir.c3600.x[tempRo] * fTimes2[_BG, _B] * MovTimeHlp.TElps;
            Pos2[_BG, _B].Y += Cir.c3600.y[tempRo] * fTimes2[_BG, _B] * MovTimeHlp.TElps;

            fTempRo = -(Cir.c3600.ro[tempRo] + Cir.c0360.ro[90]);
            Game1.Ctt.c.draw菱形紫(Pos2[_BG, _B], fTempRo, Game1.sbBltA);
            Game1.coll._04x04_ForBraver(Pos2[_BG, _B]);
        }
    }
}
