/*
 * Fires three evenly spaced, rotating streams of bullets, drawn with draw菱形红, from a moving
 * origin. Init must run first: it sizes every array from BNum and marks each slot unspawned with X
 * = 9999. Draw_Boss then runs each frame. It advances a spawn clock and three rotation indices
 * into a 3600-entry direction table, and activates slot indices in order. A newly active slot
 * fires one bullet per stream along that stream's current heading. Each bullet is then moved,
 * drawn and collision-checked every frame unless its IsStorm flag is set.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt2
{
    public class BltMov012_1
    {
        private float fTimes;
        /// <summary>
        /// Must be set before Init, which sizes all per-bullet arrays from it; changing it later
        /// leaves the arrays at the old length.
        /// </summary>
        public int BNum = 100;
        /// <summary>
        /// Spawn-clock gap between successive slots: slot i activates once fTimes exceeds i *
        /// 0.325, so slot 4 activates after 1.3.
        /// </summary>
        private float itv = 0.325f;

        private float spd = 180;

        //将圆分成3600份，360/3600=0.1
        private float roSpd = 2800f;

        public Vector2[] RealPos1;
        public Vector2[] RealPos2;
        public Vector2[] RealPos3;

        private float[] fRo1;
        private float[] fRo2;
        private float[] fRo3;
        private int[] intRo1;
        private int[] intRo2;
        private int[] intRo3;

        private float fRoTimes1;
        private float fRoTimes2;
        private float fRoTimes3;

        public bool[] IsStorm1;
        public bool[] IsStorm2;
        public bool[] IsStorm3;

        const int isPlaySEPrm = 9;
        private bool[] isPlaySE;

        public void Init()
        {
            fTimes = 0;

            isPlaySE = new bool[BNum];

            fRoTimes1 = 0;
            // The streams start 1200 table steps apart, a third of the 3600 entries, and all
            // advance by the same amount, so they stay evenly spaced around the circle.
            fRoTimes2 = 1200;
            fRoTimes3 = 2400;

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
                RealPos1[i].X = 9999;
                RealPos2[i].X = 9999;
                RealPos3[i].X = 9999;
            }
        }

        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            // While _isHp0 is true, the spawn clock and rotation indices freeze: no new slot
            // activates, but bullets already spawned keep moving below.
            if (!_isHp0)
            {
                fTimes += Cfg.ItvPlus / Res.W * 10;

                //将圆分成3600份，360/3600=0.1，则受速度控制的三组子弹*瞬间增量值相等！
                fRoTimes1 += Cfg.ItvPlus / Res.W * roSpd;
                fRoTimes2 += Cfg.ItvPlus / Res.W * roSpd;
                fRoTimes3 += Cfg.ItvPlus / Res.W * roSpd;
            }

            // Resetting to 0 rather than subtracting 3600 keeps the cast index inside 0..3599 for
            // the table lookups, at the cost of dropping any overshoot.
            if (fRoTimes1 > 3599) fRoTimes1 = 0;
            if (fRoTimes2 > 3599) fRoTimes2 = 0;
            if (fRoTimes3 > 3599) fRoTimes3 = 0;

            for (int i = 0; i < BNum; i++)
            {
                // Thresholds grow with i, so the first slot not yet due ends the whole loop; while
                // fTimes is still 0, nothing spawns.
                if (fTimes > i * itv)
                {
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);

                    if (!IsStorm1[i]) MovBlt1(i, _p);
                    if (!IsStorm2[i]) MovBlt2(i, _p);
                    if (!IsStorm3[i]) MovBlt3(i, _p);
                }
                else
                {
                    return;
                }
            }
        }

        private void MovBlt1(int i, Vector2 _p)
        {
            // The 9999 sentinel marks an unspawned slot. The bullet takes the origin and the
            // stream's current index once, so its heading and drawn rotation never change
            // afterwards.
            if (RealPos1[i].X == 9999)
            {
                RealPos1[i] = _p;
                fRo1[i] = -(Cir.c3600.ro[(int)fRoTimes1] + Cir.c0360.ro[90]);
                intRo1[i] = (int)fRoTimes1;
            }

            RealPos1[i].X += Cir.c3600.x[intRo1[i]] * Cfg.ItvPlus * spd;
            RealPos1[i].Y += Cir.c3600.y[intRo1[i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形红(RealPos1[i], fRo1[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(RealPos1[i]);
        }

        private void MovBlt2(int i, Vector2 _enyPos)
        {
            if (RealPos2[i].X == 9999)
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

        private void MovBlt3(int i, Vector2 _enyPos)
        {
            if (RealPos3[i].X == 9999)
            {
                RealPos3[i] = _enyPos;
                fRo3[i] = -(Cir.c3600.ro[(int)fRoTimes3] + Cir.c0360.ro[90]);
                intRo3[i] = (int)fRoTimes3;
            }

            RealPos3[i].X += Cir.c3600.x[intRo3[i]] * Cfg.ItvPlus * spd;
            RealPos3[i].Y += Cir.c3600.y[intRo3[i]] * Cfg.ItvPlus * spd;
            // This stream draws through Game1.sbNM, the other two through Game1.sbBltA.
            Game1.Ctt.c.draw菱形红(RealPos3[i], fRo3[i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(RealPos3[i]);
        }
    }
}
