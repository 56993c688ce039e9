/*
 * Works like G1_BossBlt_4_L, with fifteen streams of 30 bullets built from
 * G1_BossBlt_4_L_BltModel, but its angle counters start at 3600 minus those values and count down.
 * Two entry points share one start clock and the same streams. Draw_Eny advances the clock by
 * MovTimeHlp.TElps, and Draw_Boss advances it by Cfg.ItvPlus / Res.W. Both then launch or move
 * each started, unflagged bullet through MovBlt and step its stream's counter through RoTimeCheck,
 * so calling both in one frame moves every bullet twice. Init must run first so that positions
 * hold the 9999 unplaced marker.
 */
using AldeRen;
using Microsoft.Xna.Framework;


namespace RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3
{
    public class G1_BossBlt_4_R
    {
        /// <summary>
        /// This start clock is shared by Draw_Eny and Draw_Boss.
        /// </summary>
        float fTimes;

        const int BNum = 30;
        /// <summary>
        /// With the ×10 step, index i starts once fTimes exceeds i × 0.22, so index 29 needs fTimes
        /// above 6.38.
        /// </summary>
        const float itv = 0.22f;
        /// <summary>
        /// The amount subtracted from a counter per unit of ItvPlus / Res.W at each RoTimeCheck
        /// call.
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
        /// This is set at construction, so it uses Res.W as it was then.
        /// </summary>
        float spd = 750 * AldeRen.Res.W;

        public void Init()
        {
            fTimes = 0;

            // The cluster layout matches G1_BossBlt_4_L, with each start equal to 3600 minus the
            // matching value there (1401 = 3600 − 2199, 1411 = 3600 − 2189). The starts therefore
            // run from 1401 up to 1821.
            m01.fRoTimes = 1401;
            m02.fRoTimes = 1401 + 10;
            m03.fRoTimes = 1401 + 20;

            m04.fRoTimes = 1401 + 100;
            m05.fRoTimes = 1401 + 100 + 10;
            m06.fRoTimes = 1401 + 100 + 20;

            m07.fRoTimes = 1401 + 100 + 100;
            m08.fRoTimes = 1401 + 100 + 100 + 10;
            m09.fRoTimes = 1401 + 100 + 100 + 20;

            m10.fRoTimes = 1401 + 100 + 100 + 100;
            m11.fRoTimes = 1401 + 100 + 100 + 100 + 10;
            m12.fRoTimes = 1401 + 100 + 100 + 100 + 20;

            m13.fRoTimes = 1401 + 100 + 100 + 100 + 100;
            m14.fRoTimes = 1401 + 100 + 100 + 100 + 100 + 10;
            m15.fRoTimes = 1401 + 100 + 100 + 100 + 100 + 20;

            // Only X gets the marker; fRo and intRo are overwritten whenever MovBlt places a
            // bullet.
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

            // New arrays clear every flag, and references to the old arrays held elsewhere stop
            // affecting this object.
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

        public void Draw_Eny(Vector2 _p , bool _isHp0)
        {
            // This start clock is driven by frame time. While _isHp0 is true it freezes, so no new
            // indices start, but launched bullets keep moving.
            if (!_isHp0)
                fTimes += MovTimeHlp.TElps * 10;

            for (int i = 0; i < BNum; i++)
            {
                // The break makes indices start in order, and index 0 starts as soon as fTimes
                // exceeds 0.
                if (fTimes > i * itv)
                {
                    if (!IsStorm01[i])
                    {
                        MovBlt(i , _p , m01);
                        // The counter steps once per started, unflagged index, so it turns faster
                        // as more indices start and differs between indices launched in the same
                        // frame. Even in Draw_Eny, that step is scaled by ItvPlus / Res.W rather
                        // than TElps.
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

        public void Draw_Boss(Vector2 _p , bool _isHp0)
        {
			// This is the same loop as Draw_Eny, except that the start clock advances by
			// Cfg.ItvPlus / Res.W × 10 instead of TElps × 10.
			if (!_isHp0)
				fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;

            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {
                    // A set flag skips both moving this bullet and stepping m01's counter for it.
                    if (!IsStorm01[i])
                    {
                        MovBlt(i , _p , m01);
                        // For example, with 4 started indices, m01's counter drops by 4 × ItvPlus
                        // / Res.W × 130 each frame.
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
            // Placement at _p fixes the heading from the counter's integer part, so 1401.9 gives
            // index 1401 for the rest of the flight.
            if (_m.Pos[i].X == 9999)
            {
                _m.Pos[i] = _p;

                // The draw rotation is set only here, so the sprite keeps the same angle while it
                // flies.
                _m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]);
                _m.intRo[i] = (int)_m.fRoTimes;
            }
            
            // The bullet moves along the saved index, scaled by spd per unit of ItvPlus.
            _m.Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;
            
            Game1.Ctt.c.draw菱形紫(_m.Pos[i] , _m.fRo[i] , Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }

        void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            // The counter counts down, the opposite direction to G1_BossBlt_4_L.
            _m.fRoTimes -= Cfg.ItvPlus / AldeRen.Res.W * roSpd;

            // Wrapping below 0 to 3599 keeps (int)fRoTimes between 0 and 3599; a value such as 0.4
            // casts to 0 and is used before any wrap.
            if (_m.fRoTimes < 0)
            {
                _m.fRoTimes = 3599;
            }
        }
    }
}
