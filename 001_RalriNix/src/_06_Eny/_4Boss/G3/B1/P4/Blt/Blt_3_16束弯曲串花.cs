/*
 * Sends 12 arms of 30 bullets from the enemy in two sets whose headings into Cir.c3600 turn in
 * opposite directions, so each arm curves one way and its mirror the other. Each arm's release
 * follows the timer of its first set-1 bullet, and every bullet's own timer is both its age and
 * its speed, so bullets speed up while they bend.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System;
using static RalriNix.Game1;

namespace RalriNix._06_Eny._4Boss.G3.B1.P4.Blt
{
    /// <summary>
    /// 16束弯曲串花
    /// </summary>
    public class Blt_3_16束弯曲串花
    {
        private const int BGNum = 12;
        private const int BNum = 30;
        private const float itv = 0.1f;
        private const float spd = 7;
        private const int spdRoPrm = 420;

        private float[,] fTimes1 = new float[BGNum, BNum];
        private float[,] fRo1 = new float[BGNum, BNum];
        public Vector2[,] Pos1 = new Vector2[BGNum, BNum];
        public bool[,] IsStorm1 = new bool[BGNum, BNum];

        private float[,] fTimes2 = new float[BGNum, BNum];
        private float[,] fRo2 = new float[BGNum, BNum];
        public Vector2[,] Pos2 = new Vector2[BGNum, BNum];
        public bool[,] IsStorm2 = new bool[BGNum, BNum];

        private const int ro = 300;

        public void Init()
        {
            IsStorm1 = new bool[BGNum, BNum];
            IsStorm2 = new bool[BGNum, BNum];
            for (int i = 0; i < BGNum; i++)
            {
                for (int j = 0; j < BNum; j++)
                {
                    fTimes1[i, j] = 0;
                    // Arms start 300 steps apart, so the 12 arms cover the 3600-step cycle evenly.
                    fRo1[i, j] = i * ro;
                    Pos1[i, j].X = 9999;

                    fTimes2[i, j] = 0;
                    fRo2[i, j] = i * ro;
                    Pos2[i, j].X = 9999;
                }
            }
        }

        private int tmpCirNum;
        private float tmpRo;

        /// <summary>
        /// 暂停时
        /// ItvPlus 不更新
        /// </summary>
        /// <param name="_pos"></param>
        public void Draw(Vector2 _pos, bool _isHp0)
        {
            for (int i = 0; i < BGNum; i++)
            {
                for (int j = 0; j < BNum; j++)
                {
                    // Bullet j of arm i is released once fTimes1[i,0] reaches j * 0.1; that clock
                    // advances only while bullet 0 of set 1 is not stormed and _isHp0 is false.
                    if (fTimes1[i,0] >= j * itv)
                    {
                        if (!IsStorm1[i,j]) {
                            // Timers grow by ItvPlus / Res.W * 7 before drawing, so a bullet
                            // already moves on its first drawn frame unless _isHp0 is true.
                            if(!_isHp0) fTimes1[i,j] += Cfg.ItvPlus / Res.W * spd;
                            DrawBullets1(i, j, _pos);
                        }
                        if (!IsStorm2[i,j])
                        {
                            if(!_isHp0) fTimes2[i,j] += Cfg.ItvPlus / Res.W * spd;
                            DrawBullets2(i, j, _pos);
                        }
                    }
                }
            }
        }

        private void DrawBullets1(int _BG, int _B, Vector2 _pos)
        {
            // Heading turns by ItvPlus / Res.W * 420 each frame, even while _isHp0 is true, and
            // wraps at 3600.
            fRo1[_BG, _B] += Cfg.ItvPlus / Res.W * spdRoPrm;
            if (fRo1[_BG, _B] >= 3600) fRo1[_BG, _B] = 0;

            // Convert.ToInt32 rounds to nearest, so a heading of 3599.6 becomes 3600, which the
            // next line maps to index 0.
            tmpCirNum = Convert.ToInt32(fRo1[_BG, _B]);
            if (tmpCirNum == 3600) tmpCirNum = 0;
            if (Pos1[_BG, _B].X == 9999)
            {
                Pos1[_BG, _B].X = _pos.X;
                Pos1[_BG, _B].Y = _pos.Y;
            }

            Pos1[_BG, _B].X += Cir.c3600.x[tmpCirNum] * fTimes1[_BG, _B] * Cfg.ItvPlus;
            Pos1[_BG, _B].Y += Cir.c3600.y[tmpCirNum] * fTimes1[_BG, _B] * Cfg.ItvPlus;

            // Off-screen bullets skip drawing and collision but keep moving, so one whose path
            // curves back returns into view.
            if (IsOutScr.Chk030(Pos1[_BG,_B])) return;

            tmpRo = -(Cir.c3600.ro[tmpCirNum] + Cir.c0360.ro[90]);
            DrawBullet(Pos1[_BG, _B], tmpRo);
        }

        private void DrawBullets2(int _BG, int _B, Vector2 _pos)
        {
            // Set 2 turns the other way; at 0 or below it restarts at 3600, which the rounding
            // check maps to index 0.
            fRo2[_BG, _B] -= Cfg.ItvPlus / Res.W * spdRoPrm;
            if (fRo2[_BG, _B] <= 0)
            {
                fRo2[_BG, _B] = 3600;
            }

            tmpCirNum = Convert.ToInt32(fRo2[_BG, _B]);
            if (tmpCirNum == 3600) tmpCirNum = 0;
            if (Pos2[_BG, _B].X == 9999)
            {
                Pos2[_BG, _B].X = _pos.X;
                Pos2[_BG, _B].Y = _pos.Y;
            }

            Pos2[_BG, _B].X += Cir.c3600.x[tmpCirNum] * fTimes2[_BG, _B] * Cfg.ItvPlus;
            Pos2[_BG, _B].Y += Cir.c3600.y[tmpCirNum] * fTimes2[_BG, _B] * Cfg.ItvPlus;

            if (IsOutScr.Chk030(Pos2[_BG, _B])) return;

            tmpRo = -(Cir.c3600.ro[tmpCirNum] + Cir.c0360.ro[90]);
            DrawBullet(Pos2[_BG, _B], tmpRo);
        }

        private void DrawBullet(Vector2 _pos, float fRo)
        {
            Ctt.c.draw菱形紫(_pos, fRo, Game1.sbBltA);
            coll._04x04_ForBraver(_pos);
        }
    }
}
