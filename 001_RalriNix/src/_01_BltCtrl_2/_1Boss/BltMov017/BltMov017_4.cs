/*
 * Runs a boss bullet pattern in which six groups of 150 bullets each leave the enemy position, one
 * slot per group at a time, and fly in straight lines. Init arms every slot; Draw is then called
 * each frame and does all the work. Each frame it lowers the launch direction indices of groups 1
 * to 5 toward fixed floors, so later bullets leave at different angles, while group 6 keeps one
 * angle. It also advances a release clock and moves, draws and collision-checks every released
 * bullet that is still on screen.
 */
using System;
using Microsoft.Xna.Framework;
using AldeRen;


namespace RalriNix._01_BltCtrl_2._1Boss.BltMov017
{
    public class BltMov017_4
    {
        /// <summary>
        /// Release clock: slot i of every group starts moving once this exceeds i * itv.
        /// </summary>
        float fTimes;
        const int BNum = 150;
        const float ranPosMargin = 3;
        /// <summary>
        /// Launch direction index into Cir.c3600 for group 1 (likewise 2 to 6). A bullet reads it
        /// only at spawn, so changing it steers new bullets only.
        /// </summary>
        float fRoTimes1;
        float fRoTimes2;
        float fRoTimes3;
        float fRoTimes4;
        float fRoTimes5;
        float fRoTimes6;

        /// <summary>
        /// Must run before the first Draw. Without it isNeedDraw defaults to false and Draw moves
        /// nothing. Groups 1 to 5 start 700 above the floor Draw stops them at (900 to 200, 1100 to
        /// 400, up to 1700 to 1000); group 6 stays at 2400.
        /// </summary>
        internal void Init()
        {
            fTimes = 0;
            fRoTimes1 = 900;
            fRoTimes2 = 1100;
            fRoTimes3 = 1300;
            fRoTimes4 = 1500;
            fRoTimes5 = 1700;
            fRoTimes6 = 2400;

            for (int i = 0; i < BNum; i++)
            {
                // X == 9999 is the sentinel MovBlt checks to place the slot at the enemy on its
                // first move.
                v2Pos1[i].X = 9999;
                v2Pos2[i].X = 9999;
                v2Pos3[i].X = 9999;
                v2Pos4[i].X = 9999;
                v2Pos5[i].X = 9999;
                v2Pos6[i].X = 9999;

                isNeedDraw1[i] = true;
                isNeedDraw2[i] = true;
                isNeedDraw3[i] = true;
                isNeedDraw4[i] = true;
                isNeedDraw5[i] = true;
                isNeedDraw6[i] = true;
            }
        }

        /// <summary>
        /// itv spaces releases in fTimes units. spd is read from Res.W once, when the object is
        /// built, not per frame.
        /// </summary>
        float itv = 0.35f;
        float spd = 500 * Res.W;
        /// <summary>
        /// Multiplies the per-frame factor from MovTimeHlp to give how far fRoTimes1 to 5 drop each
        /// frame.
        /// </summary>
        float roSpd = 3000;

        internal void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // When _isHp0 is true the clock stops, so no new slots release, but the loop below
            // still moves bullets already in flight.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W * 10;

            // Moves toward the floor of 200 and then stops. With a drop of 50 per frame, 900
            // reaches 200 exactly after 14 frames. With 60 per frame it goes 240, then 180, and is
            // set back to 200 only on the next Draw, so bullets spawned in that frame use 180.
            // Groups 2 to 5 repeat this with floors 400, 600, 800 and 1000.
            if (fRoTimes1 != 200)
            {
                if (fRoTimes1 > 200)
                {
                    fRoTimes1 -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
                }
                else 
                {
                    fRoTimes1 = 200;
                }
            }

            if (fRoTimes2 != 400)
            {
                if (fRoTimes2 > 400)
                {
                    fRoTimes2 -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
                }
                else
                {
                    fRoTimes2 = 400;
                }
            }

            if (fRoTimes3 != 600)
            {
                if (fRoTimes3 > 600)
                {
                    fRoTimes3 -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
                }
                else
                {
                    fRoTimes3 = 600;
                }
            }

            if (fRoTimes4 != 800)
            {
                if (fRoTimes4 > 800)
                {
                    fRoTimes4 -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
                }
                else
                {
                    fRoTimes4 = 800;
                }
            }

            if (fRoTimes5 != 1000)
            {
                if (fRoTimes5 > 1000)
                {
                    fRoTimes5 -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
                }
                else
                {
                    fRoTimes5 = 1000;
                }
            }

            // Slot i of all six groups is released at once. With itv 0.35, slot 3 needs fTimes >
            // 1.05. A slot whose flag has gone false is skipped from then on, until Init runs
            // again.
            for (int i = 0; i < BNum; i++)
                if (fTimes > i * itv)
                {
                    if (isNeedDraw1[i]) MovBlt1(i, _enyPos);
                    if (isNeedDraw2[i]) MovBlt2(i, _enyPos);
                    if (isNeedDraw3[i]) MovBlt3(i, _enyPos);
                    if (isNeedDraw4[i]) MovBlt4(i, _enyPos);
                    if (isNeedDraw5[i]) MovBlt5(i, _enyPos);
                    if (isNeedDraw6[i]) MovBlt6(i, _enyPos);
                }
        }

        Vector2[] v2Pos1 = new Vector2[BNum];
        float[] fRo1 = new float[BNum];
        int[] intRo1 = new int[BNum];
        bool[] isNeedDraw1 = new Boolean[BNum];
        /// <summary>
        /// Spawns on first call, then retires, steps, draws and collision-checks one group 1
        /// bullet. MovBlt2 to MovBlt6 follow the same steps with their own arrays and direction
        /// index.
        /// </summary>
        void MovBlt1(int i, Vector2 _enyPos)
        {
            if (v2Pos1[i].X == 9999)
            {
                // Start point is the enemy position plus an offset from RanHlp.V2 bounded by
                // ±ranPosMargin.
                v2Pos1[i] = _enyPos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                // Sprite rotation and travel index are fixed here. Later sweeps of fRoTimes1 do
                // not turn this bullet, which is what spreads successive bullets into a fan.
                fRo1[i] = -(Cir.c3600.ro[(int)(fRoTimes1)] + Cir.c0360.ro[90]);
                intRo1[i] = (int)fRoTimes1;
            }

            // The check uses the position before this frame's step, so a bullet still moves, draws
            // and collides once more after leaving; the next Draw skips it.
            isNeedDraw1[i] = !IsOutScr.Chk050(v2Pos1[i]);

            // Step = table component at the saved index × elapsed time × spd, so speed follows
            // frame time rather than frame count.
            v2Pos1[i].X += Cir.c3600.x[intRo1[i]] * MovTimeHlp.TElps * spd;
            v2Pos1[i].Y += Cir.c3600.y[intRo1[i]] * MovTimeHlp.TElps * spd;

            // Groups 1 and 2 draw into Game1.sbBltA; groups 3 to 6 use Game1.sbNM.
            Game1.Ctt.c.draw菱形红(v2Pos1[i], fRo1[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(v2Pos1[i]);
        }

        Vector2[] v2Pos2 = new Vector2[BNum];
        float[] fRo2 = new float[BNum];
        int[] intRo2 = new int[BNum];
        bool[] isNeedDraw2 = new Boolean[BNum];
        void MovBlt2(int i, Vector2 _enyPos)
        {
            if (v2Pos2[i].X == 9999)
            {
                v2Pos2[i] = _enyPos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                fRo2[i] = -(Cir.c3600.ro[(int)(fRoTimes2)] + Cir.c0360.ro[90]);
                intRo2[i] = (int)fRoTimes2;
            }

            isNeedDraw2[i] = !IsOutScr.Chk050(v2Pos2[i]);

            v2Pos2[i].X += Cir.c3600.x[intRo2[i]] * MovTimeHlp.TElps * spd;
            v2Pos2[i].Y += Cir.c3600.y[intRo2[i]] * MovTimeHlp.TElps * spd;

            Game1.Ctt.c.draw菱形红(v2Pos2[i], fRo2[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(v2Pos2[i]);
        }

        Vector2[] v2Pos3 = new Vector2[BNum];
        float[] fRo3 = new float[BNum];
        int[] intRo3 = new int[BNum];
        bool[] isNeedDraw3 = new Boolean[BNum];
        void MovBlt3(int i, Vector2 _enyPos)
        {
            if (v2Pos3[i].X == 9999)
            {
                v2Pos3[i] = _enyPos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                fRo3[i] = -(Cir.c3600.ro[(int)(fRoTimes3)] + Cir.c0360.ro[90]);
                intRo3[i] = (int)fRoTimes3;
            }

            isNeedDraw3[i] = !IsOutScr.Chk050(v2Pos3[i]);

            v2Pos3[i].X += Cir.c3600.x[intRo3[i]] * MovTimeHlp.TElps * spd;
            v2Pos3[i].Y += Cir.c3600.y[intRo3[i]] * MovTimeHlp.TElps * spd;

            // From group 3 on, bullets go to sbNM instead of sbBltA. Otherwise the logic matches
            // MovBlt1.
            Game1.Ctt.c.draw菱形红(v2Pos3[i], fRo3[i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos3[i]);
        }

        Vector2[] v2Pos4 = new Vector2[BNum];
        float[] fRo4 = new float[BNum];
        int[] intRo4 = new int[BNum];
        bool[] isNeedDraw4 = new Boolean[BNum];
        void MovBlt4(int i, Vector2 _enyPos)
        {
            if (v2Pos4[i].X == 9999)
            {
                v2Pos4[i] = _enyPos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                fRo4[i] = -(Cir.c3600.ro[(int)(fRoTimes4)] + Cir.c0360.ro[90]);
                intRo4[i] = (int)fRoTimes4;
            }

            isNeedDraw4[i] = !IsOutScr.Chk050(v2Pos4[i]);

            v2Pos4[i].X += Cir.c3600.x[intRo4[i]] * MovTimeHlp.TElps * spd;
            v2Pos4[i].Y += Cir.c3600.y[intRo4[i]] * MovTimeHlp.TElps * spd;

            Game1.Ctt.c.draw菱形红(v2Pos4[i], fRo4[i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos4[i]);
        }

        Vector2[] v2Pos5 = new Vector2[BNum];
        float[] fRo5 = new float[BNum];
        int[] intRo5 = new int[BNum];
        bool[] isNeedDraw5 = new Boolean[BNum];
        void MovBlt5(int i, Vector2 _enyPos)
        {
            if (v2Pos5[i].X == 9999)
            {
                v2Pos5[i] = _enyPos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                fRo5[i] = -(Cir.c3600.ro[(int)(fRoTimes5)] + Cir.c0360.ro[90]);
                intRo5[i] = (int)fRoTimes5;
            }

            isNeedDraw5[i] = !IsOutScr.Chk050(v2Pos5[i]);

            v2Pos5[i].X += Cir.c3600.x[intRo5[i]] * MovTimeHlp.TElps * spd;
            v2Pos5[i].Y += Cir.c3600.y[intRo5[i]] * MovTimeHlp.TElps * spd;

            Game1.Ctt.c.draw菱形红(v2Pos5[i], fRo5[i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos5[i]);
        }

        Vector2[] v2Pos6 = new Vector2[BNum];
        float[] fRo6 = new float[BNum];
        int[] intRo6 = new int[BNum];
        bool[] isNeedDraw6 = new Boolean[BNum];
        void MovBlt6(int i, Vector2 _enyPos)
        {
            if (v2Pos6[i].X == 9999)
            {
                v2Pos6[i] = _enyPos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                // fRoTimes6 is never changed by Draw, so every group 6 bullet leaves along index
                // 2400.
                fRo6[i] = -(Cir.c3600.ro[(int)(fRoTimes6)] + Cir.c0360.ro[90]);
                intRo6[i] = (int)fRoTimes6;
            }

            isNeedDraw6[i] = !IsOutScr.Chk050(v2Pos6[i]);

            v2Pos6[i].X += Cir.c3600.x[intRo6[i]] * MovTimeHlp.TElps * spd;
            v2Pos6[i].Y += Cir.c3600.y[intRo6[i]] * MovTimeHlp.TElps * spd;

            Game1.Ctt.c.draw菱形红(v2Pos6[i], fRo6[i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos6[i]);
        }

    }
}
