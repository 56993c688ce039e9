/*
 * Fires eight purple shots in a staggered line from just left of the boss toward where the player
 * stood when Draw first ran after Init. Init sets the 9999 marker and random offsets; the first
 * Draw then fixes the start, target and angle once in InitBltToDest and builds the Ptc2D_Laser
 * shots. Shot i starts moving once fTimes passes i × 0.05. Once the last shot has started,
 * fNeedDrawFinal counts to 2.8, after which Draw returns at once and IsNeedDrawFinal reads false.
 * Only shot 0 is tested against the player.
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
    public class Blt38L
    {
        private float fTimes;
        private const int intBNum = 8;
        /// <summary>
        /// Gap in elapsed time between shot releases; the eighth shot leaves at 7 × 0.05 = 0.35.
        /// </summary>
        private const float itv = 0.05f;
        private const int intSpd1 = 20;
        private bool isOver;
        private bool isNeedDrawFinalSmall;

        private bool isNeedDrawFinal;
        /// <summary>
        /// Time counted after every shot is out, exposed through FNeedDrawFinal; the pattern ends
        /// when it reaches 2.8.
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

        private Ptc2D_Laser[] particle2D_Boss = new Ptc2D_Laser[intBNum];

        private Vector2 v2Start;
        private Vector2 v2End;
        private float fTempX;
        private float fTempY;
        private float fRotation_Temp;
        /// <summary>
        /// Start jitter of up to 7 pixels on each axis per shot, so the eight shots don't sit on
        /// one point.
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
            // After the 2.8 countdown ends, nothing is moved, drawn or tested.
            if (!isNeedDrawFinal) return;
            // The flag is cleared inside the loop below, so the countdown begins on the call after
            // the last shot starts.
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

            if (!isOver) fTimes += AldeRen.MovTimeHlp.TElps;

            InitBltToDest(v2APos);
            for (int i = 0; i < intBNum; i++)
                if (fTimes > i * itv)
                {
                    MoveBltToDest(i);
                    Game1.Ctt.cShot.DrawBig紫(particle2D_Boss[i].Pos[0], Game1.sbBltA);

                    if (i == intBNum - 1) isNeedDrawFinalSmall = false;
                }

            // Collision uses shot 0 only; the other shots are drawn but never tested.
            if(!isOver)Game1.coll._04x04_ForBraver(particle2D_Boss[0].Pos[0]);
        }
        private void InitBltToDest(Vector2 v2Pos)
        {
            // The 9999 marker from Init makes this run on the first call only, so later player
            // movement does not change the aim.
            if (v2Start.X == 9999)
            {
                v2Start.X = Game1.BossPtc.PBoss.X - 10;
                v2Start.Y = Game1.BossPtc.PBoss.Y;

                v2End = Game1.Braver.PReal;


                fTempX = v2End.X - v2Start.X;
                fTempY = v2End.Y - v2Start.Y;
                // Atan(dx / dy) gives an angle within ±π/2 from the Y axis, which can't tell up
                // from down. If dy is 0, the float division gives an infinity and Atan returns
                // ±π/2, or NaN when dx is also 0.
                fRotation_Temp = (float)Math.Atan((double)(fTempX / fTempY));

                for (int i = 0; i < particle2D_Boss.Length; i++)
                {
                    particle2D_Boss[i] = new
                        Ptc2D_Laser(v2Start.X + v2RanPosAmend[i].X,
                                    v2Start.Y + v2RanPosAmend[i].Y,
                                    fRotation_Temp,
                                    1);
                }
            }
        }
        /// <summary>
        /// The sign of dy, lost in the Atan above, chooses Move when the target is above the start
        /// and Move2 otherwise; each call steps by 20 times elapsed time.
        /// </summary>
        private void MoveBltToDest(int intBltNum)
        {
            if (fTempY < 0)
                particle2D_Boss[intBltNum].Move(AldeRen.MovTimeHlp.TElps * intSpd1);
            else particle2D_Boss[intBltNum].Move2(AldeRen.MovTimeHlp.TElps * intSpd1);
        }
    }
}
