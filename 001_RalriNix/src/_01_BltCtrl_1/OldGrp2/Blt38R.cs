/*
 * Fires eight purple shots in a staggered line from just right of the boss toward the player's
 * position at the first Draw after Init. Init sets the 9999 marker and random offsets. The first
 * Draw then fixes the start, target and angle in InitBltToDest and creates the Ptc2D_Laser shots.
 * Shot i moves once fTimes passes i × 0.05. After the last shot starts, fNeedDrawFinal runs to
 * 2.8, then Draw returns immediately and IsNeedDrawFinal reads false. Collision is tested on shot
 * 0 alone.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Effect2D;
using RalriNix._00_Hlp.Effect2D.Ptc;



namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt38R
    {
        private float fTimes;
        private const int intBNum = 8;
        /// <summary>
        /// Release gap per shot; shot 7 starts once fTimes passes 0.35.
        /// </summary>
        private const float itv = 0.05f;
        private const int intSpd1 = 20;
        private bool isOver;
        private bool isNeedDrawFinalSmall;

        private bool isNeedDrawFinal;
        /// <summary>
        /// Counts up once all eight shots are moving; FNeedDrawFinal exposes it and the pattern
        /// stops at 2.8.
        /// </summary>
        private float fNeedDrawFinal;
        private float fNeedDrawFinalLmt = 2.8f;
        internal bool IsNeedDrawFinal
        {
            get
            {
                return isNeedDrawFinal;
            }
        }
        public float FNeedDrawFinal
        {
            get
            {
                return fNeedDrawFinal;
            }
        }

        private Ptc2D_Laser[] ptc2D_Boss = new Ptc2D_Laser[intBNum];

        private Vector2 v2Start;
        private Vector2 v2End;
        private float floatTempX;
        private float floatTempY;
        private float floatRotation_Temp;
        /// <summary>
        /// Random start offset in -7..7 on each axis per shot, chosen in Init.
        /// </summary>
        private Vector2[] v2RanPosAmend = new Vector2[intBNum];


        public void Init()
        {
            fTimes = 0;
            isOver = false;
            fNeedDrawFinal = 0;
            isNeedDrawFinal = true;
            isNeedDrawFinalSmall = true;
            v2Start.X = 9999;
            for (int i = 0; i < intBNum; i++)
            {
                v2RanPosAmend[i].X = AldeRen.RanHlp.Flt(-7, 7);
                v2RanPosAmend[i].Y = AldeRen.RanHlp.Flt(-7, 7);
            }
        }

        public void Draw(Vector2 v2APos)
        {
            // Once the countdown has run out, the method does nothing at all.
            if (!isNeedDrawFinal) return;
            // Because the flag is cleared in the loop further down, the countdown starts one call
            // after shot 7 starts.
            if (!isNeedDrawFinalSmall)
            {
                if (fNeedDrawFinal < fNeedDrawFinalLmt)
                {
                    fNeedDrawFinal += AldeRen.MovTimeHlp.TElps;
                }
                else
                {
                    isNeedDrawFinal = false;
                }
            }

            if (!isOver)fTimes += AldeRen.MovTimeHlp.TElps;

            InitBltToDest(v2APos);
            for (int i = 0; i < intBNum; i++)
                if (fTimes > i * itv)
                {
                    MoveBltToDest(i);
                    Game1.Ctt.cShot.DrawBig紫(ptc2D_Boss[i].Pos[0], Game1.sbBltA);

                    if (i == intBNum - 1) isNeedDrawFinalSmall = false;
                }
            // Only shot 0 is checked against the player.
            if (!isOver)Game1.coll._04x04_ForBraver(ptc2D_Boss[0].Pos[0]);
        }
        private void InitBltToDest(Vector2 v2Pos)
        {
            // The 9999 marker means this runs only on the first call after Init, so the aim stays
            // fixed even if the player moves.
            if (v2Start.X == 9999)
            {
                v2Start.X = Game1.BossPtc.PBoss.X + 10;
                v2Start.Y = Game1.BossPtc.PBoss.Y;

                v2End = Game1.Braver.PReal;


                floatTempX = v2End.X - v2Start.X;
                floatTempY = v2End.Y - v2Start.Y;
                // The angle is measured from the Y axis and stays within ±π/2, so it doesn't say
                // whether the target is above or below. A dy of 0 makes the division infinite
                // (Atan gives ±π/2), or NaN when dx is 0 too.
                floatRotation_Temp = (float)Math.Atan((double)(floatTempX / floatTempY));
                

                for (int i = 0; i < ptc2D_Boss.Length; i++)
                {
                    ptc2D_Boss[i] = new
                        Ptc2D_Laser(v2Start.X + v2RanPosAmend[i].X,
                                    v2Start.Y + v2RanPosAmend[i].Y,
                                    floatRotation_Temp,
                                    1);
                }
            }
        }
        /// <summary>
        /// Move is used when dy is negative (target above the start) and Move2 otherwise, making up
        /// for the half-turn Atan can't express; each step is 20 times elapsed time.
        /// </summary>
        private void MoveBltToDest(int intBltNum)
        {
            if (floatTempY < 0)
                ptc2D_Boss[intBltNum].Move(AldeRen.MovTimeHlp.TElps * intSpd1);
            else ptc2D_Boss[intBltNum].Move2(AldeRen.MovTimeHlp.TElps * intSpd1);
        }
    }
}
