/*
 * Fires three interleaved spiral streams of 100 red rhombus bullets from the boss position. While
 * the boss has hp, Draw_Boss advances a launch timer and three direction counters that start a
 * third of a 3600-entry table apart. Bullet i of each stream launches once fTimes passes i*itv and
 * freezes its stream's current counter as its heading. It then moves in a straight line and is
 * drawn and registered for collision every frame until its IsStorm entry is set. Init must run
 * first, since it allocates every array.
 */
using RalriNix._06_Eny._4Boss.G4.B1;
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt2
{
    public class BltMov012_1
    {
        /// <summary>
        /// Public, and read by Init to size the arrays, so a change takes effect only at the next
        /// Init.
        /// </summary>
        public int BNum = 100;
        /// <summary>
        /// Launch spacing in fTimes units; with fTimes growing by 10*(ItvPlus/Res.W) per frame,
        /// bullet 99 launches once fTimes exceeds 32.175.
        /// </summary>
        float itv = 0.325f;
        float spd = 180.0f;
        float roSpd = 2800f;
        float fTimes = 0f;
        float fRoTimes1 = 0f;
        /// <summary>
        /// Counters start 1200 steps apart, a third of the 3600-entry table each.
        /// </summary>
        float fRoTimes2 = 1200f;
        float fRoTimes3 = 2400f;
        public Vector2[] RealPos1;
        public Vector2[] RealPos2;
        public Vector2[] RealPos3;
        float[] fRo1;
        float[] fRo2;
        float[] fRo3;
        int[] intRo1;
        int[] intRo2;
        int[] intRo3;
        public bool[] IsStorm1;
        public bool[] IsStorm2;
        public bool[] IsStorm3;

        const int isPlaySEPrm = 9;
        bool[] isPlaySE;

        public void Init()
        {
            fTimes = 0f;
            isPlaySE = new bool[BNum];
            fRoTimes1 = 0f;
            fRoTimes2 = 1200f;
            fRoTimes3 = 2400f;
            IsStorm1 = new bool[BNum];
            IsStorm2 = new bool[BNum];
            IsStorm3 = new bool[BNum];
            RealPos1 = new Vector2[BNum];
            RealPos2 = new Vector2[BNum];
            RealPos3 = new Vector2[BNum];
            fRo1 = new float[BNum];
            fRo2 = new float[BNum];
            fRo3 = new float[BNum];
            intRo1 = new int[BNum];
            intRo2 = new int[BNum];
            intRo3 = new int[BNum];
            for (int i = 0; i < BNum; i++)
            {
                RealPos1[i].X = 9999f;
                RealPos2[i].X = 9999f;
                RealPos3[i].X = 9999f;
            }
        }

        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            if (_isHp0 == false)
            {
                fTimes += (Cfg.ItvPlus / Res.W) * 10f;
                // Unlike the TElps-driven counters in BossBltMov1_1, these turn with
                // Cfg.ItvPlus/Res.W and stop when hp reaches zero, as do new launches.
                fRoTimes1 += (Cfg.ItvPlus / Res.W) * roSpd;
                fRoTimes2 += (Cfg.ItvPlus / Res.W) * roSpd;
                fRoTimes3 += (Cfg.ItvPlus / Res.W) * roSpd;
            }
            // Each counter resets to 0 instead of subtracting, so the (int) index stays within 0
            // to 3599 and any overshoot past 3599 is lost.
            if (fRoTimes1 > 3599f) fRoTimes1 = 0f;
            if (fRoTimes2 > 3599f) fRoTimes2 = 0f;
            if (fRoTimes3 > 3599f) fRoTimes3 = 0f;
            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {
                    // Same sound check as in BossBltMov1_1, with an added 0.2f argument.
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE, 0.2f);
                    // There is no visibility or bound check here, so a launched bullet keeps
                    // moving, drawing and colliding until its IsStorm entry becomes true.
                    if (IsStorm1[i] == false) MovBlt1(i, _p);
                    if (IsStorm2[i] == false) MovBlt2(i, _p);
                    if (IsStorm3[i] == false) MovBlt3(i, _p);
                }
                else { break; }
            }
        }

        /// <summary>
        /// The first call for a bullet (X still 9999) copies the boss position and fixes its
        /// heading and sprite rotation from counter 1. That call and every later one step the
        /// bullet by the table vector times Cfg.ItvPlus*spd, draw it into sbBltA and register it
        /// for collision.
        /// </summary>
        void MovBlt1(int i, Vector2 _enyPos)
        {
            if (RealPos1[i].X == 9999f)
            {
                RealPos1[i] = _enyPos;
                fRo1[i] = -(Cir.c3600.ro[(int)fRoTimes1] + Cir.c0360.ro[90]);
                intRo1[i] = (int)fRoTimes1;
            }

            RealPos1[i].X += Cir.c3600.x[intRo1[i]] * Cfg.ItvPlus * spd;
            RealPos1[i].Y += Cir.c3600.y[intRo1[i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形红(RealPos1[i], fRo1[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(RealPos1[i]);
        }

        /// <summary>
        /// Same as MovBlt1 for stream 2, using counter 2.
        /// </summary>
        void MovBlt2(int i, Vector2 _enyPos)
        {
            if (RealPos2[i].X == 9999f)
            {
                RealPos2[i] = _enyPos;
                fRo2[i] = -(Cir.c3600.ro[(int)fRoTimes2] + Cir.c0360.ro[90]);
                intRo2[i] = (int)fRoTimes2;
            }

            RealPos2[i].X += Cir.c3600.x[intRo2[i]] * Cfg.ItvPlus * spd;
            RealPos2[i].Y += Cir.c3600.y[intRo2[i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形红(RealPos2[i], fRo2[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(RealPos2[i]);
        }

        /// <summary>
        /// Same as MovBlt1 for stream 3, except that it draws into Game1.sbNM.
        /// </summary>
        void MovBlt3(int i, Vector2 _enyPos)
        {
            if (RealPos3[i].X == 9999f)
            {
                RealPos3[i] = _enyPos;
                fRo3[i] = -(Cir.c3600.ro[(int)fRoTimes3] + Cir.c0360.ro[90]);
                intRo3[i] = (int)fRoTimes3;
            }

            RealPos3[i].X += Cir.c3600.x[intRo3[i]] * Cfg.ItvPlus * spd;
            RealPos3[i].Y += Cir.c3600.y[intRo3[i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形红(RealPos3[i], fRo3[i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(RealPos3[i]);
        }
    }
}
