/*
 * Launches three streams of 352 bullets each from one position. Each bullet leaves on the heading
 * its stream's angle counter held at launch and then flies straight at a fixed speed. Draw
 * advances a start clock, turns the three counters through UpdateBlt, and calls MovBlt1–3 for
 * every index that has started. Init must run before Draw, since it allocates all arrays at the
 * size BNum has at that moment.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3
{
    public class Blt2
    {
        float fTimes;

        const float itv = 0.0551f;
		/// <summary>
		/// BNum is not const, and Init sizes the arrays from it, so changing it between Init and
		/// Draw would break indexing.
		/// </summary>
		public int BNum = 32 * 11;
		const int RoSpdPrm = 3200;

		float SpdPrm = 110;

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
            RoTimes1 = 0;
            // The three counters start 1200 apart, so the streams begin on different table
            // indices.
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
                Pos1[i].X = 9999;
                Pos2[i].X = 9999;
                Pos3[i].X = 9999;
            }
        }

        public void Draw(Vector2 _pos , bool _isHp0)
        {
			// While _isHp0 is true, no new indices start, but bullets that have already launched
			// keep moving.
			if (!_isHp0)
				fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;

            // The counters turn every frame, even when no bullet launches, so the heading a bullet
            // gets depends on the frame in which it starts.
            UpdateBlt();

            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {
                    MovBlt1(i , _pos);
                    MovBlt2(i , _pos);
                    MovBlt3(i , _pos);
                }
                else break;
            }
        }

        void UpdateBlt()
        {
            RoTimes1 += AldeRen.MovTimeHlp.TElps * RoSpdPrm;
            // Each counter is cast to int to index the c3600 tables, and resetting it once it
            // passes 3599 keeps that index between 0 and 3599. For example, 3599.5 casts to 3599,
            // while 3600.2 becomes 0.
            if (RoTimes1 > 3599)
            {
                RoTimes1 = 0;
            }

            RoTimes2 += AldeRen.MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes2 > 3599)
            {
                RoTimes2 = 0;
            }

            RoTimes3 += AldeRen.MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes3 > 3599)
            {
                RoTimes3 = 0;
            }
        }

        void MovBlt1(int i , Vector2 _pos)
        {
            if (!IsStorm1[i])
            {
                // At launch the stream's current counter sets both the draw rotation and the
                // movement index, so the heading stays fixed after launch.
                if (Pos1[i].X == 9999)
                {
                    Pos1[i] = _pos;
                    Ro1[i] = -(AldeRen.Cir.c3600.ro[(int)RoTimes1] + AldeRen.Cir.c0360.ro[90]);
                    intRo1[i] = (int)RoTimes1;
                }

                // Movement uses the index saved at launch, not the current counter.
                Pos1[i].X += AldeRen.Cir.c3600.x[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                Pos1[i].Y += AldeRen.Cir.c3600.y[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos1[i] , Ro1[i] , Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos1[i]);
            }
        }

        void MovBlt2(int i , Vector2 _pos)
        {
            if (!IsStorm2[i])
            {
                if (Pos2[i].X == 9999)
                {
                    Pos2[i] = _pos;
                    Ro2[i] = -(AldeRen.Cir.c3600.ro[(int)RoTimes2] + AldeRen.Cir.c0360.ro[90]);
                    intRo2[i] = (int)RoTimes2;
                }

                Pos2[i].X += AldeRen.Cir.c3600.x[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
                Pos2[i].Y += AldeRen.Cir.c3600.y[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos2[i] , Ro2[i] , Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos2[i]);
            }
        }

        void MovBlt3(int i , Vector2 _pos)
        {
            if (!IsStorm3[i])
            {
                if (Pos3[i].X == 9999)
                {
                    Pos3[i] = _pos;
                    Ro3[i] = -(AldeRen.Cir.c3600.ro[(int)RoTimes3] + AldeRen.Cir.c0360.ro[90]);
                    intRo3[i] = (int)RoTimes3;
                }

                Pos3[i].X += AldeRen.Cir.c3600.x[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
                Pos3[i].Y += AldeRen.Cir.c3600.y[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos3[i] , Ro3[i] , Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos3[i]);
            }
        }
    }
}
