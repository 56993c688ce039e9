/*
 * Fires six streams of up to 150 red diamond bullets from an enemy position, each stream along one
 * fixed direction, and moves, draws and collision-tests them on every Draw call. Init must run
 * first. It resets the launch clock, marks every slot as not launched with X = 9999, and sets each
 * stream's direction index to a constant that nothing later changes. Draw advances the clock and
 * passes each launched, still-active slot to its stream's mover. The mover spawns the bullet near
 * the enemy on its first call and then steps it along its heading.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._01_BltCtrl_2._1Boss.BltMov017
{
    class BltMov017_3
    {
        /// <summary>
        /// Launch clock. Slot x starts once this exceeds x * itv; with itv 0.35, slot 10 starts
        /// after 3.5.
        /// </summary>
        float fTimes = 0;
        /// <summary>
        /// Turns true once the clock passes 149 * 0.35 = 52.15, the start time of the last slot. It
        /// is reset only in Init.
        /// </summary>
        bool isLastSend = false;
        public bool IsLastSend
        {
            get { return isLastSend; }
        }



        /// <summary>
        /// Slots per stream, sizing every per-bullet array.
        /// </summary>
        const int BNum = 150;
        /// <summary>
        /// Bounds passed to RanHlp.V2, as -3 and 3, for the spawn scatter.
        /// </summary>
        const float ranPosMargin = 3;
        float itv = 0.35f;

        /// <summary>
        /// Bullet speed scaled by Res.W and multiplied by MovTimeHlp.TElps on each step.
        /// </summary>
        float spd = 500 * Res.W;

        /// <summary>
        /// Direction index for stream 1, copied into intRo1 for each bullet at launch. Each stream
        /// has the same fields: index, positions, sprite rotations, frozen indices and active
        /// flags.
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

        internal void Init()
        {
            fTimes = 0;
            isLastSend = false;

            // These indices stay fixed, so every bullet in a stream shares one heading: 3400 down
            // to 2600 in steps of 200, plus 1200 for stream 6. Casting them to int gives the table
            // index directly.
            fRoTimes1 = 3400f;
            fRoTimes2 = 3200f;
            fRoTimes3 = 3000f;
            fRoTimes4 = 2800f;
            fRoTimes5 = 2600f;
            fRoTimes6 = 1200f;

            for (int x = 0; x < BNum; x++)
            {
                // X = 9999 means not launched. Only X is set, since the spawn step overwrites the
                // whole vector.
                v2Pos1[x].X = 9999;
                v2Pos2[x].X = 9999;
                v2Pos3[x].X = 9999;
                v2Pos4[x].X = 9999;
                v2Pos5[x].X = 9999;
                v2Pos6[x].X = 9999;

                // All slots start active. Once a mover finds a bullet off screen, Draw skips that
                // slot until the next Init.
                isNeedDraw1[x] = true;
                isNeedDraw2[x] = true;
                isNeedDraw3[x] = true;
                isNeedDraw4[x] = true;
                isNeedDraw5[x] = true;
                isNeedDraw6[x] = true;
            }
        }

        internal void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // While _isHp0 is true the clock stops, so no further slots launch, while launched
            // bullets keep moving.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10;
            if (fTimes > (BNum - 1) * itv) isLastSend = true;

            // Slots launch in order. For example, at fTimes 0.8, slots 0, 1 and 2 (0, 0.35, 0.70)
            // pass and slot 3 (1.05) does not.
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
                // Spawn point is the enemy position plus scatter from RanHlp.V2. The heading index
                // taken here stays the same for the life of the bullet.
                v2Pos1[i] = v2APos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                fRo1[i] = -(Cir.c3600.ro[(int)fRoTimes1] + Cir.c0360.ro[90]);
                intRo1[i] = (int)fRoTimes1;
            }

            // Checked before the step, so a bullet leaving the screen moves and draws one last
            // time before Draw stops calling this for it.
            isNeedDraw1[i] = !IsOutScr.Chk050(v2Pos1[i]);

            // Per-axis step: the table component for the bullet's index, times TElps, times spd.
            v2Pos1[i].X += Cir.c3600.x[intRo1[i]] * MovTimeHlp.TElps * spd;
            v2Pos1[i].Y += Cir.c3600.y[intRo1[i]] * MovTimeHlp.TElps * spd;

            // Streams 1 and 2 draw into Game1.sbBltA; streams 3 to 6 draw into Game1.sbNM.
            Game1.Ctt.c.draw菱形红(v2Pos1[i], fRo1[i], Game1.sbBltA);

            // The hit test uses the same stepped position that was just drawn.
            Game1.coll._04x04_ForBraver(v2Pos1[i]);
        }

        void MovBlt2(int i, Vector2 _enyPos)
        {
            if (v2Pos2[i].X == 9999)
            {
                v2Pos2[i] = _enyPos + RanHlp.V2(-ranPosMargin, ranPosMargin);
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
        void MovBlt3(int i, Vector2 _enyPos)
        {
            if (v2Pos3[i].X == 9999)
            {
                v2Pos3[i] = _enyPos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                fRo3[i] = -(Cir.c3600.ro[(int)fRoTimes3] + Cir.c0360.ro[90]);
                intRo3[i] = (int)fRoTimes3;
            }
            isNeedDraw3[i] = !IsOutScr.Chk050(v2Pos3[i]);

            v2Pos3[i].X += Cir.c3600.x[intRo3[i]] * MovTimeHlp.TElps * spd;
            v2Pos3[i].Y += Cir.c3600.y[intRo3[i]] * MovTimeHlp.TElps * spd;

            Game1.Ctt.c.draw菱形红(v2Pos3[i], fRo3[i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos3[i]);
        }

        void MovBlt4(int i, Vector2 _enyPos)
        {
            if (v2Pos4[i].X == 9999)
            {
                v2Pos4[i] = _enyPos + RanHlp.V2(-ranPosMargin, ranPosMargin);
                fRo4[i] = -(Cir.c3600.ro[(int)fRoTimes4] + Cir.c0360.ro[90]);
                intRo4[i] = (int)fRoTimes4;
            }
            isNeedDraw4[i] = !IsOutScr.Chk050(v2Pos4[i]);

            v2Pos4[i].X += Cir.c3600.x[intRo4[i]] * MovTimeHlp.TElps * spd;
            v2Pos4[i].Y += Cir.c3600.y[intRo4[i]] * MovTimeHlp.TElps * spd;

            Game1.Ctt.c.draw菱形红(v2Pos4[i], fRo4[i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos4[i]);
        }

        void MovBlt5(int i, Vector2 _enyPos)
        {
            if (v2Pos5[i].X == 9999)
            {
                v2Pos5[i] = _enyPos + RanHlp.V2(-ranPosMargin, ranPosMargin);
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
        /// Stream 6 travels along index 1200, well outside the 2600 to 3400 band used by the other
        /// streams.
        /// </summary>
        void MovBlt6(int i, Vector2 _enyPos)
        {
            if (v2Pos6[i].X == 9999)
            {
                v2Pos6[i] = _enyPos + RanHlp.V2(-ranPosMargin, ranPosMargin);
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
