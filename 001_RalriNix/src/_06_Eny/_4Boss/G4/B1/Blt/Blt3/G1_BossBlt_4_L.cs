/*
 * Fires fifteen bullet streams of 30 bullets each from one point. Each stream has an angle counter
 * that sweeps upward and sets the heading of each bullet it launches. For every started index and
 * every stream whose IsStorm flag is clear, Draw_Boss calls MovBlt to launch or move the bullet
 * and then RoTimeCheck to step that stream's counter. G1_BossBlt_4_L_BltModel holds one stream's
 * state and is also used by G1_BossBlt_4_R. Init must run before Draw_Boss, because without the
 * 9999 marker MovBlt never places bullets at _p.
 */
using AldeRen;
using Microsoft.Xna.Framework;


namespace RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3
{
    /// <summary>
    /// One stream's state: fRoTimes is its angle counter, and the arrays hold each bullet's
    /// position, its draw rotation and the table index fixed at its launch.
    /// </summary>
    public class G1_BossBlt_4_L_BltModel
    {
        public float fRoTimes;
        public Vector2[] Pos;
        public float[] fRo;
        public int[] intRo;
        public bool[] isNeedDraw;

        /// <summary>
        /// Every array gets length _num, which must cover every index the caller passes to MovBlt.
        /// </summary>
        public G1_BossBlt_4_L_BltModel(int _num)
        {
            Pos = new Vector2[_num];
            fRo = new float[_num];
            intRo = new int[_num];
            isNeedDraw = new bool[_num];
        }
    }

    public class G1_BossBlt_4_L
    {
        public float fTimes;

        const int BNum = 30;
        /// <summary>
        /// Index i starts once fTimes exceeds i * 0.22, so the last index, 29, needs fTimes above
        /// 6.38.
        /// </summary>
        const float itv = 0.22f;
        /// <summary>
        /// The amount added to a counter per unit of ItvPlus / Res.W each time RoTimeCheck runs.
        /// </summary>
        const float roSpd = 130;

        public G1_BossBlt_4_L_BltModel m01 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel m02 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel m03 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel m04 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel m05 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel m06 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel m07 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel m08 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel m09 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel m10 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel m11 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel m12 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel m13 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel m14 = new G1_BossBlt_4_L_BltModel(BNum);
        public G1_BossBlt_4_L_BltModel m15 = new G1_BossBlt_4_L_BltModel(BNum);

        public bool[] IsStorm01 = new bool[BNum];
        public bool[] IsStorm02 = new bool[BNum];
        public bool[] IsStorm03 = new bool[BNum];
        public bool[] IsStorm04 = new bool[BNum];
        public bool[] IsStorm05 = new bool[BNum];
        public bool[] IsStorm06 = new bool[BNum];
        public bool[] IsStorm07 = new bool[BNum];
        public bool[] IsStorm08 = new bool[BNum];
        public bool[] IsStorm09 = new bool[BNum];
        public bool[] IsStorm10 = new bool[BNum];
        public bool[] IsStorm11 = new bool[BNum];
        public bool[] IsStorm12 = new bool[BNum];
        public bool[] IsStorm13 = new bool[BNum];
        public bool[] IsStorm14 = new bool[BNum];
        public bool[] IsStorm15 = new bool[BNum];

        /// <summary>
        /// This is evaluated once at construction, so later changes to Res.W do not affect it.
        /// </summary>
        float spd = 750 * AldeRen.Res.W;

        public void Init()
        {
            fTimes = 0;

            // The streams come in five clusters of three. Counters differ by 10 within a cluster
            // and by 100 between clusters, running from 2199 down to 1779.
            m01.fRoTimes = 2199;
            m02.fRoTimes = 2199 - 10;
            m03.fRoTimes = 2199 - 20;

            m04.fRoTimes = 2199 - 100;
            m05.fRoTimes = 2199 - 100 - 10;
            m06.fRoTimes = 2199 - 100 - 20;

            m07.fRoTimes = 2199 - 100 - 100;
            m08.fRoTimes = 2199 - 100 - 100 - 10;
            m09.fRoTimes = 2199 - 100 - 100 - 20;

            m10.fRoTimes = 2199 - 100 - 100 - 100;
            m11.fRoTimes = 2199 - 100 - 100 - 100 - 10;
            m12.fRoTimes = 2199 - 100 - 100 - 100 - 20;

            m13.fRoTimes = 2199 - 100 - 100 - 100 - 100;
            m14.fRoTimes = 2199 - 100 - 100 - 100 - 100 - 10;
            m15.fRoTimes = 2199 - 100 - 100 - 100 - 100 - 20;

            // Only X gets the marker; fRo and intRo need no reset, because placement overwrites
            // them.
            for (int i = 0; i < BNum; i++)
            {
                m01.Pos[i].X = 9999;
                m02.Pos[i].X = 9999;
                m03.Pos[i].X = 9999;

                m04.Pos[i].X = 9999;
                m05.Pos[i].X = 9999;
                m06.Pos[i].X = 9999;

                m07.Pos[i].X = 9999;
                m08.Pos[i].X = 9999;
                m09.Pos[i].X = 9999;
                
                m10.Pos[i].X = 9999;
                m11.Pos[i].X = 9999;
                m12.Pos[i].X = 9999;
                
                m13.Pos[i].X = 9999;
                m14.Pos[i].X = 9999;
                m15.Pos[i].X = 9999;
            }

            // Fresh arrays clear every flag, and any reference to an old array held elsewhere no
            // longer affects this object.
            IsStorm01 = new bool[BNum];
            IsStorm02 = new bool[BNum];
            IsStorm03 = new bool[BNum];
            IsStorm04 = new bool[BNum];
            IsStorm05 = new bool[BNum];
            IsStorm06 = new bool[BNum];
            IsStorm07 = new bool[BNum];
            IsStorm08 = new bool[BNum];
            IsStorm09 = new bool[BNum];
            IsStorm10 = new bool[BNum];
            IsStorm11 = new bool[BNum];
            IsStorm12 = new bool[BNum];
            IsStorm13 = new bool[BNum];
            IsStorm14 = new bool[BNum];
            IsStorm15 = new bool[BNum];
        }

        public void Draw_Boss(Vector2 _p , bool _isHp0)
        {
			// While _isHp0 is true, no new indices start, but bullets that have already launched
			// keep moving.
			if (!_isHp0)
				fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;

            for (int i = 0; i < BNum; i++)
            {
                // The break makes indices start in order; index 0 starts on the first frame that
                // fTimes exceeds 0.
                if (fTimes > i * itv)
                {
                    // A set flag skips both the move and that stream's counter step for this
                    // index.
                    if (!IsStorm01[i])
                    {
                        MovBlt(i , _p , m01);
                        // RoTimeCheck runs once per started, unflagged index, so a stream's
                        // counter turns faster as more indices start. With 5 started indices it
                        // gains 5 × ItvPlus / Res.W × 130 per frame. The counter also changes
                        // between consecutive indices within one frame, so bullets launched in the
                        // same frame get different headings.
                        RoTimeCheck(m01);
                    }
                    if (!IsStorm02[i])
                    {
                        MovBlt(i , _p , m02);
                        RoTimeCheck(m02);
                    }
                    if (!IsStorm03[i])
                    {
                        MovBlt(i , _p , m03);
                        RoTimeCheck(m03);
                    }
                    if (!IsStorm04[i])
                    {
                        MovBlt(i , _p , m04);
                        RoTimeCheck(m04);
                    }
                    if (!IsStorm05[i])
                    {
                        MovBlt(i , _p , m05);
                        RoTimeCheck(m05);
                    }
                    if (!IsStorm06[i])
                    {
                        MovBlt(i , _p , m06);
                        RoTimeCheck(m06);
                    }
                    if (!IsStorm07[i])
                    {
                        MovBlt(i , _p , m07);
                        RoTimeCheck(m07);
                    }
                    if (!IsStorm08[i])
                    {
                        MovBlt(i , _p , m08);
                        RoTimeCheck(m08);
                    }
                    if (!IsStorm09[i])
                    {
                        MovBlt(i , _p , m09);
                        RoTimeCheck(m09);
                    }
                    if (!IsStorm10[i])
                    {
                        MovBlt(i , _p , m10);
                        RoTimeCheck(m10);
                    }
                    if (!IsStorm11[i])
                    {
                        MovBlt(i , _p , m11);
                        RoTimeCheck(m11);
                    }
                    if (!IsStorm12[i])
                    {
                        MovBlt(i , _p , m12);
                        RoTimeCheck(m12);
                    }
                    if (!IsStorm13[i])
                    {
                        MovBlt(i , _p , m13);
                        RoTimeCheck(m13);
                    }
                    if (!IsStorm14[i])
                    {
                        MovBlt(i , _p , m14);
                        RoTimeCheck(m14);
                    }
                    if (!IsStorm15[i])
                    {
                        MovBlt(i , _p , m15);
                        RoTimeCheck(m15);
                    }
                }
                else break;
            }
        }

        void MovBlt(
            int i ,
            Vector2 _p ,
            G1_BossBlt_4_L_BltModel _m)
        {
            // On a bullet's first call it is placed at _p, and its heading is fixed from the
            // counter's integer part; for example, fRoTimes 2199.7 gives index 2199.
            if (_m.Pos[i].X == 9999)
            {
                _m.Pos[i] = _p;

                // The draw rotation is set only at launch, so the sprite keeps the same angle in
                // flight.
                _m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]);
                _m.intRo[i] = (int)_m.fRoTimes;
            }

            // The bullet moves along the index saved at launch, scaled by spd per unit of ItvPlus.
            _m.Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形紫(_m.Pos[i] , _m.fRo[i] , Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }

        void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            _m.fRoTimes += Cfg.ItvPlus / AldeRen.Res.W * roSpd;
            // Resetting to 0 once past 3599 keeps (int)fRoTimes between 0 and 3599.
            if (_m.fRoTimes > 3599)
            {
                _m.fRoTimes = 0;
            }
        }
    }
}
