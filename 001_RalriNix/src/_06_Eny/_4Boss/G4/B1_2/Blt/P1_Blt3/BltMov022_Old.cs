/*
 * Fires three rotating streams of bullets, drawn with draw菱形紫, with 352 slots per stream, from a
 * given position. Init must run first to size the arrays from BNum and mark each slot unspawned
 * with X = 9999. Each Draw advances the spawn clock only while _isHp0 is false, then always
 * advances the three rotation indices through UpdateBlt, then activates slots in order. An active
 * slot fires one bullet per stream along that stream's current heading. Each bullet then moves
 * straight, is drawn and is collision-checked unless its IsStorm flag is set.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt3
{
    public class BltMov022_Old
    {
        private float fTimes;
        public int BNum = 352;
        /// <summary>
        /// Slot i activates once fTimes exceeds i * itv, so slot 100 activates after about 5.51 and
        /// the last slot, 351, after about 19.34.
        /// </summary>
        const float itv = 0.055099998f;

        private float SpdPrm = 110f;

        const int RoSpdPrm = 3200;

        public Vector2[] Pos1;
        public bool[] IsStorm1;
        private float[] Ro1;
        private int[] intRo1;
        private float RoTimes1;

        public Vector2[] Pos2;
        public bool[] IsStorm2;
        private float[] Ro2; 
        private int[] intRo2; 
        private float RoTimes2;

        public Vector2[] Pos3;
        public bool[] IsStorm3;
        private float[] Ro3;
        private int[] intRo3;
        private float RoTimes3;

        public void Init()
        {
            fTimes = 0;
            RoTimes1 = 0;
            // The streams start 1200 of the 3600 table steps apart and advance equally, so they
            // stay a third of a circle apart.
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

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            //_isHp0表示: 本能飞碟已经消失, 其余飞碟之子弹还应该存在. 
            //存在是一个未知时长, 与本子弹消亡的持续时间无关. 
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10;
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
                    // Thresholds rise with i, so the first slot not yet due ends the loop. Slots
                    // before it keep moving even after spawning stops.
                    return;
                }
            }
        }

        private void UpdateBlt()
        {
            RoTimes1 += MovTimeHlp.TElps * RoSpdPrm;

            // Resetting to 0 keeps (int)RoTimes1 within 0..3599 for the table lookups, dropping
            // any overshoot past 3599.
            if (RoTimes1 > 3599) RoTimes1 = 0;


            RoTimes2 += MovTimeHlp.TElps * RoSpdPrm;

            if (RoTimes2 > 3599) RoTimes2 = 0;

            RoTimes3 += MovTimeHlp.TElps * RoSpdPrm;

            if (RoTimes3 > 3599) RoTimes3 = 0;
        }

        private void MovBlt1(int i, Vector2 _pos)
        {
            if (!IsStorm1[i])
            {
                // An unspawned slot takes the position and current index once, so its heading and
                // drawn rotation stay fixed from then on.
                if (Pos1[i].X == 9999)
                {
                    Pos1[i] = _pos;
                    Ro1[i] = -(Cir.c3600.ro[(int)RoTimes1] + Cir.c0360.ro[90]);
                    intRo1[i] = (int)RoTimes1;
                }

                // Each step is the table direction times SpdPrm times the frame step Cfg.ItvPlus.
                Pos1[i].X += Cir.c3600.x[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                Pos1[i].Y += Cir.c3600.y[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos1[i], Ro1[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos1[i]);
            }
        }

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
