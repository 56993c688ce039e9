/*
 * Draws two sets of 12×20 diamond bullets from a given position. Set 1's heading turns upward
 * through the 3600-entry Cir.c3600 table and set 2's turns downward, so their paths curve in
 * opposite directions. Within group j, bullet i is released once the timer of bullet 0 reaches
 * 0.25·i. Each bullet spawns at the position plus a random offset rolled in Init. IsLastShot and
 * then IsOver track the last bullet of set 1; once IsOver is set, Draw does nothing until Init
 * runs again.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using System;

namespace RalriNix._06_Eny._1B._Circle._09_左右30间隔圆弧弹幕
{
    public class BltMov015_2
    {
        const float itv = 0.25f;
        const float fSpdPrm = 7;
        const int spdRoPrm = 420;

        const int BGNum = 12;
        const int BNum = 20;
        /// <summary>
        /// Starting heading step between groups: group 3 starts at heading 900.
        /// </summary>
        const int intPerRadius = 300;
        float[,] fTimes1 = new float[BGNum, BNum];
        float[,] fRo1 = new float[BGNum, BNum];
        public Vector2[,] v2BPos1 = new Vector2[BGNum, BNum];
        public bool[,] IsStorm1 = new bool[BGNum, BNum];
        /// <summary>
        /// Per-bullet spawn offset of ±3 screen-width/height units, rolled in Init.
        /// </summary>
        Vector2[,] v2PosAmend1 = new Vector2[BGNum, BNum];


        float[,] fTimes2 = new float[BGNum, BNum];
        float[,] fRo2 = new float[BGNum, BNum];
        public Vector2[,] v2BPos2 = new Vector2[BGNum, BNum];
        public bool[,] IsStorm2 = new bool[BGNum, BNum];
        Vector2[,] v2PosAmend2 = new Vector2[BGNum, BNum];

        /// <summary>
        /// Scratch values shared by DrawBlt1 and DrawBlt2, overwritten on each call.
        /// </summary>
        int intTempRo;
        float fTempRo;

        public bool IsLastShot;
        public bool IsOver;

        internal void Init()
        {
            IsLastShot = false;
            IsOver = false;
            IsStorm1 = new bool[BGNum, BNum];
            IsStorm2 = new bool[BGNum, BNum];

            for (int i = 0; i < BGNum; i++)
            {
                for (int j = 0; j < BNum; j++)
                {
                    fTimes1[i, j] = 0;
                    fRo1[i, j] = i * intPerRadius;
                    v2BPos1[i, j].X = 9999;
                    v2PosAmend1[i, j].X = RanHlp.Flt(-3, 3) * Res.W;
                    v2PosAmend1[i, j].Y = RanHlp.Flt(-3, 3) * Res.H;


                    fTimes2[i, j] = 0;
                    fRo2[i, j] = i * intPerRadius;
                    v2BPos2[i, j].X = 9999;
                    v2PosAmend2[i, j].X = RanHlp.Flt(-3, 3) * Res.W;
                    v2PosAmend2[i, j].Y = RanHlp.Flt(-3, 3) * Res.H;
                }
            }
        }
        internal void Draw(Vector2 _pos, bool _isHp0)
        {
            if (IsOver) return;

            #region IsLastOutScreen
            if (!IsLastShot)
            {
                // IsLastShot becomes true once the final bullet of set 1 leaves the 9999 sentinel,
                // meaning it has spawned.
                if (v2BPos1[BGNum - 1, BNum - 1].X != 9999) IsLastShot = true;
            }
            if (IsLastShot && !IsOver)
            {
                // The pattern ends when IsOutScr.Chk200 reports that the final bullet is out of
                // the screen area.
                if (v2BPos1[BGNum - 1, BNum - 1].X != 9999)
                    if (IsOutScr.Chk200(v2BPos1[BGNum - 1, BNum - 1])) IsOver = true;
            }
            #endregion

            for (int j = 0; j < BGNum; j++)
            {
                for (int i = 0; i < BNum; i++)
                {
                    // For bullet 0 the test is 0 >= 0, so its timer always advances; the timers of
                    // later bullets start only after it.
                    if (fTimes1[j, 0] >= i * itv)
                    {
                        // Timers freeze while _isHp0 is true, but already released bullets keep
                        // being drawn.
                        if (!_isHp0) fTimes1[j, i] += Cfg.ItvPlus / Res.W * fSpdPrm;

                        DrawBlt1(j, i, _pos);

                        if (!_isHp0) fTimes2[j, i] += Cfg.ItvPlus / Res.W * fSpdPrm;
                        
                        DrawBlt2(j, i, _pos);
                    }
                }
            }
        }

        void DrawBlt1(int _bg, int _b, Vector2 _pos)
        {
            // The turn rate depends on the bomb state and bomb type, scaled by 420. The heading
            // wraps to 0 at 3600.
            fRo1[_bg, _b] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * spdRoPrm;
            if (fRo1[_bg, _b] >= 3600) fRo1[_bg, _b] = 0;
            // Convert.ToInt32 rounds, so a heading just below 3600 can round up to 3600. Mapping
            // 3600 to 0 keeps the index in 0..3599.
            intTempRo = Convert.ToInt32(fRo1[_bg, _b]);
            if (intTempRo == 3600) intTempRo = 0;


            // The first visit moves the bullet from the sentinel to the spawn point.
            if (v2BPos1[_bg, _b].X == 9999) v2BPos1[_bg, _b] = _pos + v2PosAmend1[_bg, _b];
            if (!IsStorm1[_bg, _b])
            {
                v2BPos1[_bg, _b] += Cir.c3600.cir[intTempRo] * 550 * MovTimeHlp.TElps;
                fTempRo = -(Cir.c3600.ro[intTempRo] + Cir.c0360.ro[90]);
                DrawBullet(v2BPos1[_bg, _b], fTempRo);
            }
        }
        void DrawBlt2(int _bg, int _b, Vector2 _pos)
        {
            fRo2[_bg, _b] -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * spdRoPrm;
            if (fRo2[_bg, _b] <= 0)
            {
                fRo2[_bg, _b] = 3600;
            }

            intTempRo = Convert.ToInt32(fRo2[_bg, _b]);
            if (intTempRo == 3600) intTempRo = 0;

            if (v2BPos2[_bg, _b].X == 9999) v2BPos2[_bg, _b] = _pos + v2PosAmend1[_bg, _b];
            if (!IsStorm2[_bg, _b])
            {
                v2BPos2[_bg, _b] += Cir.c3600.cir[intTempRo] * 550 * Cfg.ItvPlus;
                fTempRo = -(Cir.c3600.ro[intTempRo] + Cir.c0360.ro[90]);
                DrawBullet(v2BPos2[_bg, _b], fTempRo);
            }
        }

        /// <summary>
        /// Draws one bullet and registers its position with the 4×4 collision check against the
        /// player.
        /// </summary>
        static void DrawBullet(Vector2 _pos, float fRo)
        {
            Game1.Ctt.c.draw菱形紫(_pos, fRo, Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_pos);
        }

    }
}
