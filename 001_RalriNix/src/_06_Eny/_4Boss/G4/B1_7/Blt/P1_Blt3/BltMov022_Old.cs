/*
 * Emits three streams of up to BNum bullets from the position passed to Draw, and bullet i of
 * every stream starts once fTimes exceeds i * itv. UpdateBlt advances three heading counters that
 * begin a third of 3600 apart. Each newly spawned bullet freezes its stream's current counter as
 * its heading, so every stream's headings turn over time. Init allocates all arrays and must be
 * called before Draw.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;



namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3
{
    public class BltMov022_Old
    {
        float fTimes;        
        /// <summary>
        /// fTimes grows by 10 × Cfg.ItvPlus / Res.W per frame, so bullet 20 starts once fTimes
        /// passes 1.102.
        /// </summary>
        const float itv = 0.0551f;
        public int BNum = 352;

        const int RoSpdPrm = 3200;
        float SpdPrm = 110;

        public Vector2[] Pos1;  public bool[] IsStorm1;
        float[] Ro1;
        int[] intRo1;
        float RoTimes1;
        public Vector2[] Pos2; public bool[] IsStorm2;
        float[] Ro2;
        int[] intRo2;
        float RoTimes2;
        public Vector2[] Pos3; public bool[] IsStorm3;
        float[] Ro3;
        int[] intRo3;
        float RoTimes3;

        public void Init()
        {
            fTimes = 0;

            RoTimes1 = 0;
            // Integer division gives 1200 and 2400, spacing the three counters a third of 3600
            // apart.
            RoTimes2 = 3600 / 3;
            RoTimes3 = 3600 / 3 * 2;


            Pos1 = new Vector2[BNum]; IsStorm1 = new bool[BNum];
            Ro1 = new float[BNum];
            intRo1 = new int[BNum];
            Pos2 = new Vector2[BNum]; IsStorm2 = new bool[BNum];
            Ro2 = new float[BNum];
            intRo2 = new int[BNum];
            Pos3 = new Vector2[BNum]; IsStorm3 = new bool[BNum];
            Ro3 = new float[BNum];
            intRo3 = new int[BNum];

            for (int i = 0; i < BNum; i++)
            {
                // Only X carries the 9999 sentinel, and MovBlt1..3 test only X.
                Pos1[i].X = 9999;
                Pos2[i].X = 9999;
                Pos3[i].X = 9999;
            }
        }

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            // Only the release clock pauses on _isHp0; UpdateBlt and the movement of spawned
            // bullets continue.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W * 10;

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
                    return;
            }
        }

        void UpdateBlt()
        {
            RoTimes1 += MovTimeHlp.TElps * RoSpdPrm;
            // Resetting to 0 once past 3599 keeps (int)RoTimes1 within 0..3599 for indexing
            // Cir.c3600.
            if (RoTimes1 > 3600 - 1) RoTimes1 = 0;
            RoTimes2 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes2 > 3600 - 1) RoTimes2 = 0;
            RoTimes3 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes3 > 3600 - 1) RoTimes3 = 0;
        }

        void MovBlt1(int i, Vector2 _pos)
        {
            if (!IsStorm1[i])
            {
                if (Pos1[i].X == 9999)
                {
                    Pos1[i] = _pos;

                    // Sprite rotation is the negated Cir.c3600 angle at the counter plus the
                    // Cir.c0360 angle at index 360 / 4 = 90.
                    Ro1[i] = -(Cir.c3600.ro[(int)RoTimes1] + Cir.c0360.ro[360 / 4]);
                    // The heading index is fixed at spawn, so later counter changes do not bend
                    // bullets already in flight.
                    intRo1[i] = (int)RoTimes1;
                }

                // Each frame the bullet advances SpdPrm (110) × Cfg.ItvPlus along its frozen
                // heading.
                Pos1[i].X += Cir.c3600.x[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                Pos1[i].Y += Cir.c3600.y[intRo1[i]] * SpdPrm * Cfg.ItvPlus;

                Game1.Ctt.c.draw菱形紫(Pos1[i], Ro1[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos1[i]);
            }
        }

        void MovBlt2(int i, Vector2 _pos)
        {
            if (!IsStorm2[i])
            {
                if (Pos2[i].X == 9999)
                {
                    Pos2[i] = _pos;

                    Ro2[i] = -(Cir.c3600.ro[(int)RoTimes2] + Cir.c0360.ro[360 / 4]);
                    intRo2[i] = (int)RoTimes2;
                }

                Pos2[i].X += Cir.c3600.x[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
                Pos2[i].Y += Cir.c3600.y[intRo2[i]] * SpdPrm * Cfg.ItvPlus;

                Game1.Ctt.c.draw菱形紫(Pos2[i], Ro2[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos2[i]);
            }
        }

        void MovBlt3(int i, Vector2 _pos)
        {
            if (!IsStorm3[i])
            {
                if (Pos3[i].X == 9999)
                {
                    Pos3[i] = _pos;

                    Ro3[i] = -(Cir.c3600.ro[(int)RoTimes3] + Cir.c0360.ro[360 / 4]);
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
