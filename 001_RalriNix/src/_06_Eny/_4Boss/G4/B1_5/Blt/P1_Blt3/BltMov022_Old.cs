/*
 * Fires three streams of up to 352 bullets each from the given position. New bullets take their
 * heading from a counter that indexes Cir.c3600 from 0 to 3599. The three counters start 1200
 * steps apart and advance together in UpdateBlt, so the streams always aim 1200 steps apart. Draw
 * advances fTimes unless HP is zero, turns the counters, and releases bullet i of every stream
 * once fTimes exceeds i * itv; each bullet keeps the heading captured when it spawned. Init must
 * run first, since it allocates every array.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt3
{
    public class BltMov022_Old
    {
        public int BNum = 352;
        float fTimes;

        /// <summary>
        /// fTimes grows by Cfg.ItvPlus / Res.W * 10 per call, and bullet i waits until it passes i
        /// * 0.0551.
        /// </summary>
        const float itv = 0.0551f;

        float SpdPrm = 110;

        /// <summary>
        /// Counter steps per unit of TElps; a TElps of 0.01 turns each counter by 32 steps.
        /// </summary>
        const int RoSpdPrm = 3200;

        public Vector2[] Pos1;
        public bool[] IsStorm1;
        float[] Ro1;
        int[] intRo1;
        float RoTimes1;

        public Vector2[] Pos2;
        public bool[] IsStorm2;
        float[] Ro2;
        int[] intRo2;
        float RoTimes2;

        public Vector2[] Pos3;
        public bool[] IsStorm3;
        float[] Ro3;
        int[] intRo3;
        float RoTimes3;


        public void Init()
        {
            fTimes = 0;
            // Starting offsets of 0, 1200 and 2400 keep the three streams' headings 1200 steps
            // apart.
            RoTimes1 = 000;
            RoTimes2 = 1200;
            RoTimes3 = 2400;

            Pos1 = new Vector2[BNum];
            IsStorm1 = new bool[BNum];

            Ro1 = new float[BNum];
            intRo1 = new int[BNum];

            Pos2 = new Vector2[BNum];
            IsStorm2 = new bool[BNum];

            Ro2 = new float[BNum];
            intRo2 = new int[BNum];

            Pos3 = new Vector2[BNum];
            IsStorm3 = new bool[BNum];

            Ro3 = new float[BNum];
            intRo3 = new int[BNum];

            for (int i = 0; i < BNum; i++)
            {
                // The X sentinel tells MovBlt1..3 to place the bullet at the source on its first
                // update.
                Pos1[i].X = 9999;
                Pos2[i].X = 9999;
                Pos3[i].X = 9999;
            }
        }
        public void Draw(Vector2 _pos, bool _isHp0)
        {
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W * 10;

            // The counters turn on every call, even while HP is zero and fTimes is frozen.
            UpdateBlt();
            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {
                    MovBlt1(i, _pos);
                    MovBlt2(i, _pos);
                    MovBlt3(i, _pos);
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Each counter resets to 0 once it passes 3599 rather than subtracting 3600, so any
        /// overshoot is dropped; 3590 + 32 gives 0, not 22. This keeps the truncated index used by
        /// MovBlt1..3 within 0..3599.
        /// </summary>
        private void UpdateBlt()
        {

            RoTimes1 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes1 > 3599)
                RoTimes1 = 0;

            RoTimes2 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes2 > 3599)
                RoTimes2 = 0;

            RoTimes3 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes3 > 3599)
                RoTimes3 = 0;

        }
        /// <summary>
        /// On the first update after Init, the bullet copies the source position and captures the
        /// current heading index and sprite rotation; on later updates it only moves along that
        /// heading.
        /// </summary>
        private void MovBlt1(int i, Vector2 _pos)
        {
            if (!IsStorm1[i])
            {
                if (Pos1[i].X == 9999)
                {
                    Pos1[i] = _pos;
                    // The sprite rotation is the negated sum of the table angle and
                    // Cir.c0360.ro[90]; the cast truncates, so 123.9 reads entry 123.
                    Ro1[i] = -(Cir.c3600.ro[(int)RoTimes1] + Cir.c0360.ro[90]);
                    intRo1[i] = (int)RoTimes1;
                }

                // This uses the captured intRo1 rather than RoTimes1, so an airborne bullet does
                // not turn with the stream.
                Pos1[i].X += Cir.c3600.x[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                Pos1[i].Y += Cir.c3600.y[intRo1[i]] * SpdPrm * Cfg.ItvPlus;

                Game1.Ctt.c.draw菱形紫(Pos1[i], Ro1[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos1[i]);
            }
        }
        /// <summary>
        /// Same steps as MovBlt1 for the second stream, using RoTimes2 and the stream-2 arrays.
        /// </summary>
        private void MovBlt2(int i, Vector2 _pos)
        {
            if (!IsStorm2[i])
            {
                if (Pos2[i].X == 9999)
                {
                    Pos2[i] = _pos;
                    Ro2[i] = -(Cir.c3600.ro[(int)RoTimes2] + Cir.c0360.ro[90]);
                    intRo2[i] = (int)RoTimes2;
                }

                Pos2[i].X += Cir.c3600.x[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
                Pos2[i].Y += Cir.c3600.y[intRo2[i]] * SpdPrm * Cfg.ItvPlus;

                Game1.Ctt.c.draw菱形紫(Pos2[i], Ro2[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos2[i]);
            }
        }
        /// <summary>
        /// Same steps as MovBlt1 for the third stream, using RoTimes3 and the stream-3 arrays.
        /// </summary>
        private void MovBlt3(int i, Vector2 _pos)
        {
            if (!IsStorm3[i])
            {
                if (Pos3[i].X == 9999)
                {
                    Pos3[i] = _pos;
                    Ro3[i] = -(Cir.c3600.ro[(int)RoTimes3] + Cir.c0360.ro[90]);
                    intRo3[i] = (int)RoTimes3;
                }

                Pos3[i].X += Cir.c3600.x[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
                Pos3[i].Y += Cir.c3600.y[intRo3[i]] * SpdPrm * Cfg.ItvPlus;

                Game1.Ctt.c.draw菱形紫(Pos3[i], Ro3[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos3[i]);

            }
        }


    }
}
