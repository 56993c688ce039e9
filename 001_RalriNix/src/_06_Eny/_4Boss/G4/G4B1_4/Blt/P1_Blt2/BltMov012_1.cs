/*
 * Fires three spiral streams of red rhombus bullets from a boss position, releasing one slot of
 * each stream at a time, with 100 slots per stream by default. Init creates all arrays from BNum,
 * so it must run before Draw_Boss. X = 9999 marks a slot not yet launched. Draw_Boss advances the
 * launch clock and the three aim counters, then MovBlt1 to MovBlt3 launch, move, draw and hit-test
 * each due slot.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix;
using AldeRen;
using ContentSys;
using PathSys;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt2
{
    public class BltMov012_1
    {
        /// <summary>
        /// Public and read only by Init, so a new value takes effect at the next Init.
        /// </summary>
        public int BNum = 100;

        float itv = 0.325f * 1f;
        float spd = 180f;
        float roSpd = 2800f;

        const int isPlaySEPrm = 9;
        Boolean[] isPlaySE;

        float fTimes;
        float fRoTimes1;
        float fRoTimes2;
        float fRoTimes3;

        public Vector2[] RealPos1;
        public Vector2[] RealPos2;
        public Vector2[] RealPos3;

        float[] fRo1;
        float[] fRo2;
        float[] fRo3;

        int[] intRo1;
        int[] intRo2;
        int[] intRo3;

        public Boolean[] IsStorm1;
        public Boolean[] IsStorm2;
        public Boolean[] IsStorm3;

        public void Init()
        {
            fTimes = 0;
            isPlaySE = new Boolean[BNum];
            fRoTimes1 = 0;
            // Three streams spaced a third of the 3600-step circle apart: 0, 1200 and 2400.
            fRoTimes2 = 3600f/3f*1f;
            fRoTimes3 = 3600f / 3f * 2f;

            IsStorm1 = new Boolean[BNum];
            IsStorm2 = new Boolean[BNum];
            IsStorm3 = new Boolean[BNum];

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

        public void Draw_Boss(Vector2 _p, Boolean _isHp0)
        {
            // While _isHp0 is true the clock and aim counters freeze, so nothing new launches, yet
            // launched bullets keep moving below.
            if (_isHp0 == false)
            {
                fTimes = fTimes + Cfg.ItvPlus / Res.W * 10;
                fRoTimes1 = fRoTimes1 + Cfg.ItvPlus / Res.W * roSpd * 1f;
                fRoTimes2 = fRoTimes2 + Cfg.ItvPlus / Res.W * roSpd * 1f;
                fRoTimes3 = fRoTimes3 + Cfg.ItvPlus / Res.W * roSpd * 1f;
            }

            // Wrapping to 0 once past 3599 keeps the truncated aim index between 0 and 3599.
            if (fRoTimes1 > 3599f)
            {
                fRoTimes1 = 0f;
            }
            if (fRoTimes2 > 3599f)
            {
                fRoTimes2 = 0f;
            }
            if (fRoTimes3 > 3599f)
            {
                fRoTimes3 = 0f;
            }

            for (int i = 0; i < BNum; i++)
            {
                // Slot i is due once fTimes exceeds 0.325 * i, so slot 4 is due after fTimes
                // passes 1.3. Thresholds rise with i, so the first slot not yet due ends the loop.
                // At fTimes = 0 even slot 0 waits, because the test is strict.
                if (fTimes > (i * itv))
                {
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);

                    if (IsStorm1[i] == false) MovBlt1(i, _p);
                    if (IsStorm2[i] == false) MovBlt2(i, _p);
                    if (IsStorm3[i] == false) MovBlt3(i, _p);
                } 
                else 
                {
                    return;
                }
            }
        }

        private void MovBlt1(int i, Vector2 _enyPos)
        {
            // Launch: take the boss position and freeze the aim, so each bullet flies straight
            // while the counter keeps turning.
            if (RealPos1[i].X == 9999)
            {
                RealPos1[i] = _enyPos;
                fRo1[i] = -(Cir.c3600.ro[(int)fRoTimes1] + Cir.c0360.ro[90]);
                intRo1[i] = (int)fRoTimes1;
            }
            // There is no bound check here: a launched bullet is moved, drawn and hit-tested every
            // frame until its IsStorm1 entry is true.
            RealPos1[i].X = RealPos1[i].X + Cir.c3600.x[intRo1[i]] * Cfg.ItvPlus * spd;
            RealPos1[i].Y = RealPos1[i].Y + Cir.c3600.y[intRo1[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(RealPos1[i], fRo1[i], Game1.sbBltA);

            Game1.coll._04x04_ForBraver(RealPos1[i]); //碰撞结果 hp计算
        }

        private void MovBlt2(int i, Vector2 _enyPos)
        {
            if (RealPos2[i].X == 9999)
            {
                RealPos2[i] = _enyPos;
                fRo2[i] = -(Cir.c3600.ro[(int)fRoTimes2] + Cir.c0360.ro[90]);
                intRo2[i] = (int)fRoTimes2;
            }
            RealPos2[i].X = RealPos2[i].X + Cir.c3600.x[intRo2[i]] * Cfg.ItvPlus * spd;
            RealPos2[i].Y = RealPos2[i].Y + Cir.c3600.y[intRo2[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(RealPos2[i], fRo2[i], Game1.sbBltA);

            Game1.coll._04x04_ForBraver(RealPos2[i]); //碰撞结果 hp计算
        }

        private void MovBlt3(int i, Vector2 _enyPos)
        {
            if (RealPos3[i].X == 9999)
            {
                RealPos3[i] = _enyPos;
                fRo3[i] = -(Cir.c3600.ro[(int)fRoTimes3] + Cir.c0360.ro[90]);
                intRo3[i] = (int)fRoTimes3;
            }
            RealPos3[i].X = RealPos3[i].X + Cir.c3600.x[intRo3[i]] * Cfg.ItvPlus * spd;
            RealPos3[i].Y = RealPos3[i].Y + Cir.c3600.y[intRo3[i]] * Cfg.ItvPlus * spd;

            // Only stream 3 draws with sbNM; streams 1 and 2 use sbBltA.
            Game1.Ctt.c.draw菱形红(RealPos3[i], fRo3[i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(RealPos3[i]); //碰撞结果 hp计算
        }
    }
}
