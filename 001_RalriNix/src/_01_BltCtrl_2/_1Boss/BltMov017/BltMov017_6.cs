/*
 * Fires the same six-group, 150-slot straight-line pattern as BltMov017_4, but with no angle
 * sweep. Each group's direction index is set in Init and then left alone, so every bullet in a
 * group takes the same path out from where the enemy was at its release. Init arms the slots, and
 * then Draw each frame advances the release clock and moves, draws and collision-checks released
 * bullets until they leave the screen.
 */
using System;
using Microsoft.Xna.Framework;
using AldeRen;


namespace RalriNix._01_BltCtrl_2._1Boss.BltMov017
{
    public class BltMov017_6
    {
        float fTimes;
        const int BNum = 150;
        const float ranPosMargin = 3;
        /// <summary>
        /// Fixed launch index per group. The values match the floors BltMov017_4 sweeps down to,
        /// plus 2400 for group 6.
        /// </summary>
        float fRoTimes1;
        float fRoTimes2;
        float fRoTimes3;
        float fRoTimes4;
        float fRoTimes5;
        float fRoTimes6;

        /// <summary>
        /// Needed before Draw, because only here are slots marked unspawned (X == 9999) and
        /// drawable. Default false flags would make Draw skip every slot.
        /// </summary>
        internal void Init()
        {
            fTimes = 0;
            fRoTimes1 = 200;
            fRoTimes2 = 400;
            fRoTimes3 = 600;
            fRoTimes4 = 800;
            fRoTimes5 = 1000;
            fRoTimes6 = 2400;

            for (int i = 0; i < BNum; i++)
            {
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

        float itv = 0.35f;
        /// <summary>
        /// Evaluated once at construction with the Res.W of that moment.
        /// </summary>
        float spd = 500 * Res.W;

        internal void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Clock frozen while _isHp0 is true. Bullets already released keep moving because the
            // loop still runs.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W * 10;

            // Slot i of all groups releases together once fTimes > i * 0.35. For example, slot 20
            // waits for fTimes > 7. Retired slots stay skipped until Init.
            for (int i = 0; i < BNum; i++) if (fTimes > i * itv)
            {
                if (isNeedDraw1[i]) MovBullet1(i, _enyPos);
                if (isNeedDraw2[i]) MovBullet2(i, _enyPos);
                if (isNeedDraw3[i]) MovBullet3(i, _enyPos);
                if (isNeedDraw4[i]) MovBullet4(i, _enyPos);
                if (isNeedDraw5[i]) MovBullet5(i, _enyPos);
                if (isNeedDraw6[i]) MovBullet6(i, _enyPos);
            }
        }

        Vector2[] v2Pos1 = new Vector2[BNum];
        float[] fRo1 = new float[BNum];
        int[] intRo1 = new int[BNum];
        bool[] isNeedDraw1 = new Boolean[BNum];
        /// <summary>
        /// Places the slot near v2APos on first call, then each call retires it if off screen,
        /// steps it and draws it. MovBullet2 to 6 differ only in arrays, index and batch.
        /// </summary>
        void MovBullet1(int i, Vector2 v2APos)
        {
            if (v2Pos1[i].X == 9999)
            {
                v2Pos1[i] = v2APos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                // Angle read from the fixed fRoTimes1, so all group 1 bullets share one rotation
                // and heading.
                fRo1[i] = -(Cir.c3600.ro[(int)(fRoTimes1)] + Cir.c0360.ro[90]);
                intRo1[i] = (int)fRoTimes1;
            }

            // Tested before the move, so the off-screen frame still steps, draws and collides;
            // Draw stops calling from the next frame.
            isNeedDraw1[i] = !IsOutScr.Chk050(v2Pos1[i]);

            // Displacement = table component × MovTimeHlp.TElps × spd, so distance per second
            // stays steady at any frame rate.
            v2Pos1[i].X += Cir.c3600.x[intRo1[i]] * MovTimeHlp.TElps * spd;
            v2Pos1[i].Y += Cir.c3600.y[intRo1[i]] * MovTimeHlp.TElps * spd;

            Game1.Ctt.c.draw菱形红(v2Pos1[i], fRo1[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(v2Pos1[i]);
        }

        Vector2[] v2Pos2 = new Vector2[BNum];
        float[] fRo2 = new float[BNum];
        int[] intRo2 = new int[BNum];
        bool[] isNeedDraw2 = new Boolean[BNum];
        void MovBullet2(int i, Vector2 v2APos)
        {
            if (v2Pos2[i].X == 9999)
            {
                v2Pos2[i] = v2APos + RanHlp.V2(-ranPosMargin, ranPosMargin);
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
        void MovBullet3(int i, Vector2 v2APos)
        {
            if (v2Pos3[i].X == 9999)
            {
                v2Pos3[i] = v2APos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                fRo3[i] = -(Cir.c3600.ro[(int)(fRoTimes3)] + Cir.c0360.ro[90]);
                intRo3[i] = (int)fRoTimes3;
            }

            isNeedDraw3[i] = !IsOutScr.Chk050(v2Pos3[i]);

            v2Pos3[i].X += Cir.c3600.x[intRo3[i]] * MovTimeHlp.TElps * spd;
            v2Pos3[i].Y += Cir.c3600.y[intRo3[i]] * MovTimeHlp.TElps * spd;

            // Groups 3 to 6 draw with Game1.sbNM, groups 1 and 2 with Game1.sbBltA.
            Game1.Ctt.c.draw菱形红(v2Pos3[i], fRo3[i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos3[i]);
        }

        Vector2[] v2Pos4 = new Vector2[BNum];
        float[] fRo4 = new float[BNum];
        int[] intRo4 = new int[BNum];
        bool[] isNeedDraw4 = new Boolean[BNum];
        void MovBullet4(int i, Vector2 v2APos)
        {
            if (v2Pos4[i].X == 9999)
            {
                v2Pos4[i] = v2APos + RanHlp.V2(-ranPosMargin, ranPosMargin);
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
        void MovBullet5(int i, Vector2 v2APos)
        {
            if (v2Pos5[i].X == 9999)
            {
                v2Pos5[i] = v2APos + RanHlp.V2(-ranPosMargin, ranPosMargin);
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
        void MovBullet6(int i, Vector2 v2APos)
        {
            if (v2Pos6[i].X == 9999)
            {
                // Group 6 uses index 2400, set in Init and never changed.
                v2Pos6[i] = v2APos + RanHlp.V2(-ranPosMargin, ranPosMargin);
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
