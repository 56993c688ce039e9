/*
 * Fires six streams of up to 150 red diamond bullets from an enemy position, and moves, draws and
 * collision-tests each bullet every time Draw is called. Init must run first. It marks every slot
 * as not launched by setting X to 9999, and it sets each stream's starting direction index. Draw
 * advances a shared launch clock, eases the first five direction indices toward fixed targets,
 * then calls the stream's mover for each launched slot that is still active. On its first call for
 * a slot, a mover fixes that bullet's spawn point and heading, then steps it along that heading on
 * every call.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._01_BltCtrl_2._1Boss.BltMov017
{
    class BltMov017_2
    {
        /// <summary>
        /// Launch clock. Slot x starts once this exceeds x * itv, so with itv 0.35, slot 3 starts
        /// after fTimes passes 1.05.
        /// </summary>
        float fTimes = 0;
        /// <summary>
        /// Set once the clock passes the start time of the last slot, 149 * 0.35 = 52.15. Only Init
        /// clears it.
        /// </summary>
        bool isLastSend = false;
        public bool IsLastSend
        {
            get { return isLastSend; }
        }

        /// <summary>
        /// Slots per stream; every per-bullet array below is sized by it.
        /// </summary>
        const int BNum = 150;
        /// <summary>
        /// Bounds passed to RanHlp.V2, as -3 and 3, for the random scatter around the enemy
        /// position at spawn.
        /// </summary>
        const float ranPosMargin = 3;
        float itv = 0.35f;

        /// <summary>
        /// Bullet speed scaled by Res.W; each step multiplies it by MovTimeHlp.TElps.
        /// </summary>
        float spd = 500 * Res.W;
        /// <summary>
        /// Rate at which fRoTimes1 to fRoTimes5 climb toward their targets in Draw.
        /// </summary>
        float roSpd = 3000;

        /// <summary>
        /// Current direction index for stream 1. Each new bullet copies its integer part and keeps
        /// it, so changing this affects only bullets not yet launched. Each stream has the same
        /// set: index, positions, sprite rotations, frozen indices and active flags.
        /// </summary>
        float fRoTimes1;
        Vector2[] v2Pos1 = new Vector2[BNum];
        float[] fRo1 = new float[BNum];
        int[] intRo1 = new int[BNum];
        bool[] isNeedDraw1 = new bool[BNum];

        float fRoTimes2;
        Vector2[] v2Pos2 = new Vector2[BNum];
        float[] fRo2 = new float[BNum];
        int[] intRo2 = new int[BNum];
        bool[] isNeedDraw2 = new bool[BNum];

        float fRoTimes3;
        Vector2[] v2Pos3 = new Vector2[BNum];
        float[] fRo3 = new float[BNum];
        int[] intRo3 = new int[BNum];
        bool[] isNeedDraw3 = new bool[BNum];

        float fRoTimes4;
        Vector2[] v2Pos4 = new Vector2[BNum];
        float[] fRo4 = new float[BNum];
        int[] intRo4 = new int[BNum];
        bool[] isNeedDraw4 = new bool[BNum];

        float fRoTimes5; float[] fRo5 = new float[BNum];
        Vector2[] v2Pos5 = new Vector2[BNum];
        int[] intRo5 = new int[BNum];
        bool[] isNeedDraw5 = new bool[BNum];

        float fRoTimes6;
        Vector2[] v2Pos6 = new Vector2[BNum];
        float[] fRo6 = new float[BNum];
        int[] intRo6 = new int[BNum];
        bool[] isNeedDraw6 = new bool[BNum];

        public void Init()
        {
            fTimes = 0;
            isLastSend = false;

            // Each start value is 700 below the target Draw ramps it to, for example 2700 toward
            // 3400. At roSpd 3000, the TElps-driven ramps end after about 0.23 of accumulated
            // MovTimeHlp.TElps.
            fRoTimes1 = 2700;
            fRoTimes2 = 2500;
            fRoTimes3 = 2300;
            fRoTimes4 = 2100;
            fRoTimes5 = 1900;
            // Draw has no ramp for stream 6, so every stream-6 bullet uses index 1200.
            fRoTimes6 = 1200;

            for (int x = 0; x < BNum; x++)
            {
                // X = 9999 marks a slot as not launched, and the movers test for it to run their
                // one-time spawn step. Only X is set, because the spawn step overwrites the whole
                // vector.
                v2Pos1[x].X = 9999;
                v2Pos2[x].X = 9999;
                v2Pos3[x].X = 9999;
                v2Pos4[x].X = 9999;
                v2Pos5[x].X = 9999;
                v2Pos6[x].X = 9999;

                // Slots start active. A mover clears this once its bullet is off screen, and Draw
                // then skips that slot until the next Init.
                isNeedDraw1[x] = true;
                isNeedDraw2[x] = true;
                isNeedDraw3[x] = true;
                isNeedDraw4[x] = true;
                isNeedDraw5[x] = true;
                isNeedDraw6[x] = true;
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The clock stops while _isHp0 is true, so no new slots launch, but bullets already
            // out keep moving because the loop below still runs.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10;
            if (fTimes > (BNum - 1) * itv) isLastSend = true;

            // Each index rises by TElps * roSpd per call and is clamped to its target if it
            // overshoots. The != test skips the work once the index sits exactly on the target.
            if (fRoTimes1 != 3400)
            {
                if (fRoTimes1 < 3400) fRoTimes1 += MovTimeHlp.TElps * roSpd;
                else fRoTimes1 = 3400;
            }
            if (fRoTimes2 != 3200)
            {
                if (fRoTimes2 < 3200) fRoTimes2 += MovTimeHlp.TElps * roSpd;
                else fRoTimes2 = 3200;
            }
            if (fRoTimes3 != 3000)
            {
                if (fRoTimes3 < 3000) fRoTimes3 += MovTimeHlp.TElps * roSpd;
                else fRoTimes3 = 3000;
            }
            if (fRoTimes4 != 2800)
            {
                if (fRoTimes4 < 2800) fRoTimes4 += MovTimeHlp.TElps * roSpd;
                else fRoTimes4 = 2800;
            }
            if (fRoTimes5 != 2600)
            {
                // Stream 5 steps by Cfg.ItvPlus / Res.W rather than MovTimeHlp.TElps, so its ramp
                // rate follows that value.
                if (fRoTimes5 < 2600) fRoTimes5 += Cfg.ItvPlus / Res.W * roSpd;
                else fRoTimes5 = 2600;
            }



            // The strict > means slot 0 waits for the first clock advance. For example, at fTimes
            // 1.0, slots 0, 1 and 2 (0, 0.35, 0.70) are launched and slot 3 (1.05) is not.
            for (int x = 0; x < BNum; x++) if (fTimes > x * itv)
                {
                    if (isNeedDraw1[x]) MovBlt1(x, _enyPos);
                    if (isNeedDraw2[x]) MovBlt2(x, _enyPos);
                    if (isNeedDraw3[x]) MovBlt3(x, _enyPos);
                    if (isNeedDraw4[x]) MovBlt4(x, _enyPos);
                    if (isNeedDraw5[x]) MovBlt5(x, _enyPos);
                    if (isNeedDraw6[x]) MovBlt6(x, _enyPos);
                }

        }

        /// <summary>
        /// Handles one stream-1 slot per call: spawn once, then test, step, draw and hit-test.
        /// </summary>
        void MovBlt1(int i, Vector2 v2APos)
        {
            if (v2Pos1[i].X == 9999)
            {
                // First call for this slot: the bullet spawns near the enemy, and its heading is
                // taken from fRoTimes1 as it is now. Later ramp changes never turn this bullet.
                v2Pos1[i] = v2APos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                fRo1[i] = -(Cir.c3600.ro[(int)fRoTimes1] + Cir.c0360.ro[90]);
                intRo1[i] = (int)fRoTimes1;
            }

            // Tested on the position before this call's step, so a bullet that leaves the screen
            // is moved and drawn once more and then skipped from the next call on.
            isNeedDraw1[i] = !IsOutScr.Chk050(v2Pos1[i]);

            // Per-axis step: the table component for the frozen index, times TElps, times spd.
            v2Pos1[i].X += Cir.c3600.x[intRo1[i]] * MovTimeHlp.TElps * spd;
            v2Pos1[i].Y += Cir.c3600.y[intRo1[i]] * MovTimeHlp.TElps * spd;

            // Streams 1 and 2 draw into Game1.sbBltA; streams 3 to 6 draw into Game1.sbNM.
            Game1.Ctt.c.draw菱形红(v2Pos1[i], fRo1[i], Game1.sbBltA);

            // The hit test uses the stepped position that was just drawn.
            Game1.coll._04x04_ForBraver(v2Pos1[i]);
        }

        void MovBlt2(int i, Vector2 v2APos)
        {
            if (v2Pos2[i].X == 9999)
            {
                v2Pos2[i] = v2APos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                fRo2[i] = -(Cir.c3600.ro[(int)fRoTimes2] + Cir.c0360.ro[90]);
                intRo2[i] = (int)fRoTimes2;
            }
            isNeedDraw2[i] = !IsOutScr.Chk050(v2Pos2[i]);

            v2Pos2[i].X += Cir.c3600.x[intRo2[i]] * MovTimeHlp.TElps * spd;
            v2Pos2[i].Y += Cir.c3600.y[intRo2[i]] * MovTimeHlp.TElps * spd;

            Game1.Ctt.c.draw菱形红(v2Pos2[i], fRo2[i], Game1.sbBltA);

            Game1.coll._04x04_ForBraver(v2Pos2[i]);
        }

        /// <summary>
        /// Same steps as stream 1, but drawn through Game1.sbNM.
        /// </summary>
        void MovBlt3(int i, Vector2 v2APos)
        {
            if (v2Pos3[i].X == 9999)
            {
                v2Pos3[i] = v2APos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                fRo3[i] = -(Cir.c3600.ro[(int)fRoTimes3] + Cir.c0360.ro[90]);
                intRo3[i] = (int)fRoTimes3;
            }
            isNeedDraw3[i] = !IsOutScr.Chk050(v2Pos3[i]);

            v2Pos3[i].X += Cir.c3600.x[intRo3[i]] * MovTimeHlp.TElps * spd;
            v2Pos3[i].Y += Cir.c3600.y[intRo3[i]] * MovTimeHlp.TElps * spd;

            Game1.Ctt.c.draw菱形红(v2Pos3[i], fRo3[i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos3[i]);
        }

        void MovBlt4(int i, Vector2 v2APos)
        {
            if (v2Pos4[i].X == 9999)
            {
                v2Pos4[i] = v2APos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                fRo4[i] = -(Cir.c3600.ro[(int)fRoTimes4] + Cir.c0360.ro[90]);
                intRo4[i] = (int)fRoTimes4;
            }
            isNeedDraw4[i] = !IsOutScr.Chk050(v2Pos4[i]);

            v2Pos4[i].X += Cir.c3600.x[intRo4[i]] * MovTimeHlp.TElps * spd;
            v2Pos4[i].Y += Cir.c3600.y[intRo4[i]] * MovTimeHlp.TElps * spd;

            Game1.Ctt.c.draw菱形红(v2Pos4[i], fRo4[i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos4[i]);
        }

        void MovBlt5(int i, Vector2 v2APos)
        {
            if (v2Pos5[i].X == 9999)
            {
                v2Pos5[i] = v2APos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                fRo5[i] = -(Cir.c3600.ro[(int)fRoTimes5] + Cir.c0360.ro[90]);
                intRo5[i] = (int)fRoTimes5;
            }
            isNeedDraw5[i] = !IsOutScr.Chk050(v2Pos5[i]);

            v2Pos5[i].X += Cir.c3600.x[intRo5[i]] * MovTimeHlp.TElps * spd;
            v2Pos5[i].Y += Cir.c3600.y[intRo5[i]] * MovTimeHlp.TElps * spd;

            Game1.Ctt.c.draw菱形红(v2Pos5[i], fRo5[i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos5[i]);
        }

        /// <summary>
        /// Stream 6's heading is always index 1200, because fRoTimes6 is never changed after Init.
        /// </summary>
        void MovBlt6(int i, Vector2 v2APos)
        {
            if (v2Pos6[i].X == 9999)
            {
                v2Pos6[i] = v2APos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                fRo6[i] = -(Cir.c3600.ro[(int)fRoTimes6] + Cir.c0360.ro[90]);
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
