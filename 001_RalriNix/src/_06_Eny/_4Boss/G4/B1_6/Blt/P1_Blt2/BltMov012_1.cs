/*
 * Fires three rotating streams of up to BNum bullets from the boss position. A shared fTimes clock
 * releases index i of all three streams once it passes i * itv. Three angle counters, spaced 1200
 * steps apart, pick each bullet's direction at launch. Afterwards each launched bullet flies
 * straight and is drawn and passed to Game1.coll on every call. Clock and counters stop while
 * _isHp0 is true, so no more bullets are released, but those already out keep moving. Init must
 * run before Draw_Boss, since every array is created there.
 */
using Microsoft.Xna.Framework;
using ContentSys;


namespace RalriNix
{
    namespace _06_Eny._4Boss.G4.B1_6.Blt.P1_Blt2
    {
        public class BltMov012_1
        {

            //在mod_wrd_sav中init

            float fTimes;
            float fRoTimes1;
            float fRoTimes2;
            float fRoTimes3;


            /// <summary>
            /// Public, so it can be changed before Init. Every per-bullet array is sized from it
            /// when Init runs.
            /// </summary>
            public int BNum = 100;


            public Vector2[] RealPos1;
            public Vector2[] RealPos2;
            public Vector2[] RealPos3;


            float[] fRo1;
            float[] fRo2;
            float[] fRo3;

            int[] intRo1;
            int[] intRo2;
            int[] intRo3;


            float itv = 0.325f;
            float spd = 180;
            float roSpd = 2800;


            public bool[] IsStorm1;
            public bool[] IsStorm2;
            public bool[] IsStorm3;


            public void Init()
            {

                fTimes = 0;
                isPlaySE = new bool[BNum];

                fRoTimes1 = 0;
                // Counters start 1200 steps apart, a third of the 0 to 3599 range each, so the
                // three streams point in evenly spaced directions.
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
                    // An X of 9999 marks a slot not yet launched.
                    RealPos1[i].X = 9999;
                    RealPos2[i].X = 9999;
                    RealPos3[i].X = 9999;

                }
            }



            public void Draw_Boss(Vector2 _p, bool _isHp0)
            {


                if (!_isHp0)
                {
                    // Example: index 10 is released once fTimes passes 3.25, and the last index,
                    // 99, once it passes 32.175.
                    fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;

                    fRoTimes1 += Cfg.ItvPlus / AldeRen.Res.W * roSpd;
                    fRoTimes2 += Cfg.ItvPlus / AldeRen.Res.W * roSpd;
                    fRoTimes3 += Cfg.ItvPlus / AldeRen.Res.W * roSpd;


                }

                // The wrap is checked on every call and resets to 0, so the int casts in the
                // MovBlt methods always index 0 to 3599.
                if (fRoTimes1 > 3599) fRoTimes1 = 0;
                if (fRoTimes2 > 3599) fRoTimes2 = 0;
                if (fRoTimes3 > 3599) fRoTimes3 = 0;



                // Thresholds rise with i, so the first index not yet due ends the whole call.
                for (int i = 0; i < BNum; i++)
                {
                    if (fTimes > i * itv)
                    {


                        //播放SE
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



            const int isPlaySEPrm = 9; //@#特殊性
            bool[] isPlaySE;


            /// <summary>
            /// The first call for a slot places it at _enyPos and freezes its direction index and
            /// sprite angle from fRoTimes1. Every call, including that one, steps it by spd *
            /// Cfg.ItvPlus, draws it through sbBltA and registers it with Game1.coll. There is no
            /// margin check here, so a launched bullet is processed on every call until Init.
            /// </summary>
            void MovBlt1(int i, Vector2 _enyPos)
            {
                if (RealPos1[i].X == 9999)
                {
                    RealPos1[i] = _enyPos;

                    fRo1[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes1] + AldeRen.Cir.c0360.ro[90]);

                    intRo1[i] = (int)fRoTimes1;

                }



                RealPos1[i].X += AldeRen.Cir.c3600.x[intRo1[i]] * Cfg.ItvPlus * spd;
                RealPos1[i].Y += AldeRen.Cir.c3600.y[intRo1[i]] * Cfg.ItvPlus * spd;


                Game1.Ctt.c.draw菱形红(new Vector2(RealPos1[i].X, RealPos1[i].Y), fRo1[i], Game1.sbBltA);


                Game1.coll._04x04_ForBraver(RealPos1[i]);
            }


            /// <summary>
            /// Same as MovBlt1 for stream 2, using fRoTimes2 and sbBltA.
            /// </summary>
            void MovBlt2(int i, Vector2 _enyPos)
            {
                if (RealPos2[i].X == 9999)
                {
                    RealPos2[i] = _enyPos;


                    fRo2[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes2] + AldeRen.Cir.c0360.ro[90]);

                    intRo2[i] = (int)fRoTimes2;
                }



                RealPos2[i].X += AldeRen.Cir.c3600.x[intRo2[i]] * Cfg.ItvPlus * spd;
                RealPos2[i].Y += AldeRen.Cir.c3600.y[intRo2[i]] * Cfg.ItvPlus * spd;


                Game1.Ctt.c.draw菱形红(new Vector2(RealPos2[i].X, RealPos2[i].Y), fRo2[i], Game1.sbBltA);

                Game1.coll._04x04_ForBraver(RealPos2[i]);
            }


            /// <summary>
            /// Same steps for stream 3, using fRoTimes3 and drawing through Game1.sbNM instead of
            /// sbBltA.
            /// </summary>
            void MovBlt3(int i, Vector2 _enyPos)
            {
                if (RealPos3[i].X == 9999)
                {
                    RealPos3[i] = _enyPos;


                    fRo3[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes3] + AldeRen.Cir.c0360.ro[90]);

                    intRo3[i] = (int)fRoTimes3;
                }



                RealPos3[i].X += AldeRen.Cir.c3600.x[intRo3[i]] * Cfg.ItvPlus * spd;
                RealPos3[i].Y += AldeRen.Cir.c3600.y[intRo3[i]] * Cfg.ItvPlus * spd;



                Game1.Ctt.c.draw菱形红(new Vector2(RealPos3[i].X, RealPos3[i].Y), fRo3[i], Game1.sbNM);

                Game1.coll._04x04_ForBraver(RealPos3[i]);
            }


        }
    }
}
