/*
 * Fires ten streams of up to 50 diamond bullets from the enemy position. Ten angle counters,
 * spaced 360 steps apart in tables indexed 0 to 3599 and spun at the same rate, pick each bullet's
 * direction at launch. A shared fTimes clock releases index i of every stream together once it
 * passes i * itv. Each launched bullet then flies straight, is drawn and is passed to Game1.coll
 * every call, until it leaves the Chk100 margin or its IsStorm flag is set. Init must run before
 * Draw, and the batch ends when stream 0's last bullet satisfies Chk500.
 */
using Microsoft.Xna.Framework;
using ContentSys;

namespace RalriNix
{
    namespace _06_Eny._4Boss.G4.B1_6.Blt.P1_Blt1
    {
        public class BossBltMov1_1
        {



            /// <summary>
            /// Once true, Draw returns at once until Init clears it.
            /// </summary>
            public bool IsOver;
            /// <summary>
            /// Set when stream 0's last bullet (index 49) has been placed. Only Init clears it.
            /// </summary>
            public bool IsLastSend;
            /// <summary>
            /// Launch clock. Draw advances it by Cfg.ItvPlus / Res.W * 10 per call, and only while
            /// _isHp0 is false.
            /// </summary>
            float fTimes;
            const int BNum = 50; //「背景数」「行动的个数」


            const int isPlaySEPrm = 9; //@#特殊性
            /// <summary>
            /// One flag per launch index. It is recreated in Init and passed by reference to
            /// Game1.SE.ChkSE together with isPlaySEPrm.
            /// </summary>
            bool[] isPlaySE;



            /// <summary>
            /// Index i fires once fTimes exceeds 0.55 * i. Index 1 needs more than 0.55, and index
            /// 49 needs more than 26.95.
            /// </summary>
            float itv = 0.55f;
            float spd = 128.4f;
            /// <summary>
            /// Counter steps per second of AldeRen.MovTimeHlp.TElps. With a TElps of 0.0167, each
            /// counter moves about 46.7 steps per call.
            /// </summary>
            float roSpd = 2800;

            /// <summary>
            /// One angle counter per stream. Each is kept in 0 to 3599, so casting it to int gives
            /// a valid index into the c3600 tables.
            /// </summary>
            float fRoTimes0;
            float fRoTimes1;
            float fRoTimes2;
            float fRoTimes3;
            float fRoTimes4;
            float fRoTimes5;
            float fRoTimes6;
            float fRoTimes7;
            float fRoTimes8;
            float fRoTimes9;



            /// <summary>
            /// Bullet positions per stream. An X of 9999 means the slot has not been launched, and
            /// Init resets only X.
            /// </summary>
            public Vector2[] v2Pos0 = new Vector2[BNum];
            public Vector2[] v2Pos1 = new Vector2[BNum];
            public Vector2[] v2Pos2 = new Vector2[BNum];
            public Vector2[] v2Pos3 = new Vector2[BNum];
            public Vector2[] v2Pos4 = new Vector2[BNum];
            public Vector2[] v2Pos5 = new Vector2[BNum];
            public Vector2[] v2Pos6 = new Vector2[BNum];
            public Vector2[] v2Pos7 = new Vector2[BNum];
            public Vector2[] v2Pos8 = new Vector2[BNum];
            public Vector2[] v2Pos9 = new Vector2[BNum];


            /// <summary>
            /// A true entry stops that bullet from being moved, drawn or collided. Init replaces
            /// these arrays, so outside code must read the fields again after Init rather than keep
            /// an old reference.
            /// </summary>
            public bool[] IsStorm0 = new bool[BNum];
            public bool[] IsStorm1 = new bool[BNum];
            public bool[] IsStorm2 = new bool[BNum];
            public bool[] IsStorm3 = new bool[BNum];
            public bool[] IsStorm4 = new bool[BNum];
            public bool[] IsStorm5 = new bool[BNum];
            public bool[] IsStorm6 = new bool[BNum];
            public bool[] IsStorm7 = new bool[BNum];
            public bool[] IsStorm8 = new bool[BNum];
            public bool[] IsStorm9 = new bool[BNum];



            /// <summary>
            /// Sprite rotation fixed at launch: the negated c3600 angle plus c0360.ro[90].
            /// </summary>
            float[] fRo0 = new float[BNum];
            float[] fRo1 = new float[BNum];
            float[] fRo2 = new float[BNum];
            float[] fRo3 = new float[BNum];
            float[] fRo4 = new float[BNum];
            float[] fRo5 = new float[BNum];
            float[] fRo6 = new float[BNum];
            float[] fRo7 = new float[BNum];
            float[] fRo8 = new float[BNum];
            float[] fRo9 = new float[BNum];


            /// <summary>
            /// Direction index fixed at launch. It selects the c3600.x and c3600.y steps used for
            /// every later move of that bullet.
            /// </summary>
            int[] intRo0 = new int[BNum];
            int[] intRo1 = new int[BNum];
            int[] intRo2 = new int[BNum];
            int[] intRo3 = new int[BNum];
            int[] intRo4 = new int[BNum];
            int[] intRo5 = new int[BNum];
            int[] intRo6 = new int[BNum];
            int[] intRo7 = new int[BNum];
            int[] intRo8 = new int[BNum];
            int[] intRo9 = new int[BNum];


            /// <summary>
            /// Starts true in Init. MovBlt sets it false once the bullet is outside the Chk100
            /// margin, and Draw then stops calling MovBlt for it. A bullet that leaves therefore
            /// stays off until the next Init.
            /// </summary>
            bool[] isNeedDraw0 = new bool[BNum];
            bool[] isNeedDraw1 = new bool[BNum];
            bool[] isNeedDraw2 = new bool[BNum];
            bool[] isNeedDraw3 = new bool[BNum];
            bool[] isNeedDraw4 = new bool[BNum];
            bool[] isNeedDraw5 = new bool[BNum];
            bool[] isNeedDraw6 = new bool[BNum];
            bool[] isNeedDraw7 = new bool[BNum];
            bool[] isNeedDraw8 = new bool[BNum];
            bool[] isNeedDraw9 = new bool[BNum];



            /// <summary>
            /// Resets clocks, counters, markers and flags so the pattern can be replayed from the
            /// start.
            /// </summary>
            public void Init()
            {
                IsOver = false;
                IsLastSend = false;

                fTimes = 0;
                fRoTimes0 = 0;
                // Starting values 360 steps apart: ten streams times 360 fill the whole 0 to 3599
                // range. Because all counters spin at the same rate, the streams stay spread
                // across it.
                fRoTimes1 = 360;
                fRoTimes2 = 720;
                fRoTimes3 = 1080;
                fRoTimes4 = 1440;
                fRoTimes5 = 1800;
                fRoTimes6 = 2160;
                fRoTimes7 = 2520;
                fRoTimes8 = 2880;
                fRoTimes9 = 3240;

                isPlaySE = new bool[BNum];

                // New arrays drop every IsStorm flag set during the previous run.
                IsStorm0 = new bool[BNum];
                IsStorm1 = new bool[BNum];
                IsStorm2 = new bool[BNum];
                IsStorm3 = new bool[BNum];
                IsStorm4 = new bool[BNum];
                IsStorm5 = new bool[BNum];
                IsStorm6 = new bool[BNum];
                IsStorm7 = new bool[BNum];
                IsStorm8 = new bool[BNum];
                IsStorm9 = new bool[BNum];






                // Only X gets the 9999 marker. Y keeps its old value until launch overwrites the
                // whole position.
                for (int i = 0; i < BNum; i++)
                {
                    v2Pos0[i].X = 9999;
                    v2Pos1[i].X = 9999;
                    v2Pos2[i].X = 9999;
                    v2Pos3[i].X = 9999;
                    v2Pos4[i].X = 9999;
                    v2Pos5[i].X = 9999;
                    v2Pos6[i].X = 9999;
                    v2Pos7[i].X = 9999;
                    v2Pos8[i].X = 9999;
                    v2Pos9[i].X = 9999;


                    isNeedDraw0[i] = true;
                    isNeedDraw1[i] = true;
                    isNeedDraw2[i] = true;
                    isNeedDraw3[i] = true;
                    isNeedDraw4[i] = true;
                    isNeedDraw5[i] = true;
                    isNeedDraw6[i] = true;
                    isNeedDraw7[i] = true;
                    isNeedDraw8[i] = true;
                    isNeedDraw9[i] = true;
                }



            }





            public void Draw(Vector2 _enyPos, bool _isHp0)
            {

                if (IsOver) return;


                // While _isHp0 is true, no new index is released. Bullets already launched keep
                // moving, because the loop below still visits them.
                if (!_isHp0)
                    fTimes += Cfg.ItvPlus / AldeRen.Res.W  * 10;






                // Each counter wraps to 0 once past 3599, dropping any overshoot. The wrap happens
                // before MovBlt casts the value, so the index never exceeds 3599. The counters
                // spin even while _isHp0 is true.
                fRoTimes0 += AldeRen.MovTimeHlp.TElps  * roSpd;
                if (fRoTimes0 > 3599) fRoTimes0 = 0;

                fRoTimes1 += AldeRen.MovTimeHlp.TElps  * roSpd;
                if (fRoTimes1 > 3599) fRoTimes1 = 0;

                fRoTimes2 += AldeRen.MovTimeHlp.TElps  * roSpd;
                if (fRoTimes2 > 3599) fRoTimes2 = 0;

                fRoTimes3 +=AldeRen.MovTimeHlp.TElps  * roSpd;
                if (fRoTimes3 > 3599) fRoTimes3 = 0;

                fRoTimes4 +=AldeRen.MovTimeHlp.TElps  * roSpd;
                if (fRoTimes4 > 3599) fRoTimes4 = 0;

                fRoTimes5 +=AldeRen.MovTimeHlp.TElps  * roSpd;
                if (fRoTimes5 > 3599) fRoTimes5 = 0;

                fRoTimes6 +=AldeRen.MovTimeHlp.TElps  * roSpd;
                if (fRoTimes6 > 3599) fRoTimes6 = 0;

                fRoTimes7 +=AldeRen.MovTimeHlp.TElps  * roSpd;
                if (fRoTimes7 > 3599) fRoTimes7 = 0;

                fRoTimes8 +=AldeRen.MovTimeHlp.TElps  * roSpd;
                if (fRoTimes8 > 3599) fRoTimes8 = 0;

                fRoTimes9 += AldeRen.MovTimeHlp.TElps  * roSpd;
                if (fRoTimes9 > 3599) fRoTimes9 = 0;





                // The loop has no early exit and checks all 50 indices every call. Each index past
                // its threshold is handled for all ten streams in the same pass, and its sound
                // check runs every call.
                for (int i = 0; i < BNum; i++)
                    if (fTimes > i* itv)
                    {


                        //播放SE
                        Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);




                        // Both checks are per stream and per index, so one stream can drop a
                        // bullet that another stream keeps.
                        if (isNeedDraw0[i])
                            if (!IsStorm0[i]) MovBlt0(i, _enyPos);
                        if (isNeedDraw1[i])
                            if (!IsStorm1[i]) MovBlt1(i, _enyPos);
                        if (isNeedDraw2[i])
                            if (!IsStorm2[i]) MovBlt2(i, _enyPos);
                        if (isNeedDraw3[i])
                            if (!IsStorm3[i]) MovBlt3(i, _enyPos);
                        if (isNeedDraw4[i])
                            if (!IsStorm4[i]) MovBlt4(i, _enyPos);
                        if (isNeedDraw5[i])
                            if (!IsStorm5[i]) MovBlt5(i, _enyPos);
                        if (isNeedDraw6[i])
                            if (!IsStorm6[i]) MovBlt6(i, _enyPos);
                        if (isNeedDraw7[i])
                            if (!IsStorm7[i]) MovBlt7(i, _enyPos);
                        if (isNeedDraw8[i])
                            if (!IsStorm8[i]) MovBlt8(i, _enyPos);
                        if (isNeedDraw9[i])
                            if (!IsStorm9[i]) MovBlt9(i, _enyPos);




                    }


                // Only stream 0's final index decides the end: placing it sets IsLastSend, and
                // Chk500 on it sets IsOver. The other nine streams are not consulted.
                if (v2Pos0 !=null)
                    if (v2Pos0[BNum - 1].X != 9999)
                    {

                        IsLastSend = true;

                        if (AldeRen.IsOutScr.Chk500(v2Pos0[BNum - 1]))
                        {
                            IsOver = true;
                        }

                    }
            }



            /// <summary>
            /// On the first call for a slot, this places the bullet at _enyPos and freezes its
            /// direction and sprite angle from fRoTimes0. Bullets fired later in the stream
            /// therefore leave along wherever the counter has turned to. Every call, including the
            /// first, tests Chk100 on the position before the move. It then steps the bullet by spd
            /// * Cfg.ItvPlus, draws it with sbBltA and registers it with
            /// Game1.coll._04x04_ForBraver.
            /// </summary>
            void MovBlt0(int _i, Vector2 _enyPos)
            {
                if (v2Pos0[_i].X == 9999)
                {
                    v2Pos0[_i] = _enyPos;
                    fRo0[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes0] + AldeRen.Cir.c0360.ro[90]);

                    // Example: launched while fRoTimes0 is 1234.7, the bullet uses index 1234 for
                    // every move.
                    intRo0[_i] = (int)fRoTimes0;

                }


                //-弹幕建立「远离主角判定」だな
                isNeedDraw0[_i] = !AldeRen.IsOutScr.Chk100(v2Pos0[_i]);

                v2Pos0[_i].X += AldeRen.Cir.c3600.x[intRo0[_i]] * Cfg.ItvPlus * spd;
                v2Pos0[_i].Y += AldeRen.Cir.c3600.y[intRo0[_i]] * Cfg.ItvPlus * spd;
                Game1.Ctt.c.draw菱形红(new Vector2(v2Pos0[_i].X, v2Pos0[_i].Y), fRo0[_i], Game1.sbBltA);

                Game1.coll._04x04_ForBraver(v2Pos0[_i]);
            }
            /// <summary>
            /// Same steps as MovBlt0 for stream 1, using fRoTimes1 and drawing through sbBltA.
            /// </summary>
            void MovBlt1(int _i, Vector2 _enyPos)
            {
                if (v2Pos1[_i].X == 9999)
                {
                    v2Pos1[_i] = _enyPos;
                    fRo1[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes1] + AldeRen.Cir.c0360.ro[90]);
                    intRo1[_i] = (int)fRoTimes1;
                }

                isNeedDraw1[_i] = !AldeRen.IsOutScr.Chk100(v2Pos1[_i]);

                v2Pos1[_i].X += AldeRen.Cir.c3600.x[intRo1[_i]] * Cfg.ItvPlus * spd;
                v2Pos1[_i].Y += AldeRen.Cir.c3600.y[intRo1[_i]] * Cfg.ItvPlus * spd;
                Game1.Ctt.c.draw菱形红(new Vector2(v2Pos1[_i].X, v2Pos1[_i].Y), fRo1[_i], Game1.sbBltA);

                Game1.coll._04x04_ForBraver(v2Pos1[_i]);
            }


            /// <summary>
            /// Same steps for stream 2. From this stream through stream 9, bullets are drawn
            /// through Game1.sbNM instead of sbBltA.
            /// </summary>
            void MovBlt2(int _i, Vector2 _enyPos)
            {
                if (v2Pos2[_i].X == 9999)
                {
                    v2Pos2[_i] = _enyPos;

                    fRo2[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes2] + AldeRen.Cir.c0360.ro[90]);

                    intRo2[_i] = (int)fRoTimes2;
                }

                isNeedDraw2[_i] = !AldeRen.IsOutScr.Chk100(v2Pos2[_i]);

                v2Pos2[_i].X += AldeRen.Cir.c3600.x[intRo2[_i]] * Cfg.ItvPlus * spd;
                v2Pos2[_i].Y += AldeRen.Cir.c3600.y[intRo2[_i]] * Cfg.ItvPlus * spd;


                Game1.Ctt.c.draw菱形红(new Vector2(v2Pos2[_i].X, v2Pos2[_i].Y), fRo2[_i], Game1.sbNM);

                Game1.coll._04x04_ForBraver(v2Pos2[_i]);
            }


            /// <summary>
            /// Same steps for stream 3, using fRoTimes3.
            /// </summary>
            void MovBlt3(int _i, Vector2 _enyPos)
            {
                if (v2Pos3[_i].X == 9999)
                {
                    v2Pos3[_i] = _enyPos;

                    fRo3[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes3] + AldeRen.Cir.c0360.ro[90]);


                    intRo3[_i] = (int)fRoTimes3;
                }


                isNeedDraw3[_i] = !AldeRen.IsOutScr.Chk100(v2Pos3[_i]);



                v2Pos3[_i].X += AldeRen.Cir.c3600.x[intRo3[_i]] * Cfg.ItvPlus * spd;
                v2Pos3[_i].Y += AldeRen.Cir.c3600.y[intRo3[_i]] * Cfg.ItvPlus * spd;


                Game1.Ctt.c.draw菱形红(new Vector2(v2Pos3[_i].X, v2Pos3[_i].Y), fRo3[_i], Game1.sbNM);

                Game1.coll._04x04_ForBraver(v2Pos3[_i]);
            }


            /// <summary>
            /// Same steps for stream 4, using fRoTimes4.
            /// </summary>
            void MovBlt4(int _i, Vector2 _enyPos)
            {
                if (v2Pos4[_i].X == 9999)
                {
                    v2Pos4[_i] = _enyPos;

                    fRo4[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes4] + AldeRen.Cir.c0360.ro[90]);


                    intRo4[_i] = (int)fRoTimes4;
                }


                isNeedDraw4[_i] = !AldeRen.IsOutScr.Chk100(v2Pos4[_i]);



                v2Pos4[_i].X += AldeRen.Cir.c3600.x[intRo4[_i]] * Cfg.ItvPlus * spd;
                v2Pos4[_i].Y += AldeRen.Cir.c3600.y[intRo4[_i]] * Cfg.ItvPlus * spd;


                Game1.Ctt.c.draw菱形红(new Vector2(v2Pos4[_i].X, v2Pos4[_i].Y), fRo4[_i], Game1.sbNM);

                Game1.coll._04x04_ForBraver(v2Pos4[_i]);
            }


            /// <summary>
            /// Same steps for stream 5, using fRoTimes5.
            /// </summary>
            void MovBlt5(int _i, Vector2 _enyPos)
            {
                if (v2Pos5[_i].X == 9999)
                {
                    v2Pos5[_i] = _enyPos;

                    fRo5[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes5] + AldeRen.Cir.c0360.ro[90]);


                    intRo5[_i] = (int)fRoTimes5;
                }


                isNeedDraw5[_i] = !AldeRen.IsOutScr.Chk100(v2Pos5[_i]);



                v2Pos5[_i].X += AldeRen.Cir.c3600.x[intRo5[_i]] * Cfg.ItvPlus * spd;
                v2Pos5[_i].Y += AldeRen.Cir.c3600.y[intRo5[_i]] * Cfg.ItvPlus * spd;


                Game1.Ctt.c.draw菱形红(new Vector2(v2Pos5[_i].X, v2Pos5[_i].Y), fRo5[_i], Game1.sbNM);

                Game1.coll._04x04_ForBraver(v2Pos5[_i]);
            }


            /// <summary>
            /// Same steps for stream 6, using fRoTimes6.
            /// </summary>
            void MovBlt6(int _i, Vector2 _enyPos)
            {
                if (v2Pos6[_i].X == 9999)
                {
                    v2Pos6[_i] = _enyPos;

                    fRo6[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes6] + AldeRen.Cir.c0360.ro[90]);


                    intRo6[_i] = (int)fRoTimes6;
                }


                isNeedDraw6[_i] = !AldeRen.IsOutScr.Chk100(v2Pos6[_i]);



                v2Pos6[_i].X += AldeRen.Cir.c3600.x[intRo6[_i]] * Cfg.ItvPlus * spd;
                v2Pos6[_i].Y += AldeRen.Cir.c3600.y[intRo6[_i]] * Cfg.ItvPlus * spd;


                Game1.Ctt.c.draw菱形红(new Vector2(v2Pos6[_i].X, v2Pos6[_i].Y), fRo6[_i], Game1.sbNM);

                Game1.coll._04x04_ForBraver(v2Pos6[_i]);
            }


            /// <summary>
            /// Same steps for stream 7, using fRoTimes7.
            /// </summary>
            void MovBlt7(int _i, Vector2 _enyPos)
            {
                if (v2Pos7[_i].X == 9999)
                {
                    v2Pos7[_i] = _enyPos;

                    fRo7[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes7] + AldeRen.Cir.c0360.ro[90]);


                    intRo7[_i] = (int)fRoTimes7;
                }


                isNeedDraw7[_i] = !AldeRen.IsOutScr.Chk100(v2Pos7[_i]);



                v2Pos7[_i].X += AldeRen.Cir.c3600.x[intRo7[_i]] * Cfg.ItvPlus * spd;
                v2Pos7[_i].Y += AldeRen.Cir.c3600.y[intRo7[_i]] * Cfg.ItvPlus * spd;


                Game1.Ctt.c.draw菱形红(new Vector2(v2Pos7[_i].X, v2Pos7[_i].Y), fRo7[_i], Game1.sbNM);

                Game1.coll._04x04_ForBraver(v2Pos7[_i]);
            }


            /// <summary>
            /// Same steps for stream 8, using fRoTimes8.
            /// </summary>
            void MovBlt8(int _i, Vector2 _enyPos)
            {
                if (v2Pos8[_i].X == 9999)
                {
                    v2Pos8[_i] = _enyPos;

                    fRo8[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes8] + AldeRen.Cir.c0360.ro[90]);


                    intRo8[_i] = (int)fRoTimes8;
                }


                isNeedDraw8[_i] = !AldeRen.IsOutScr.Chk100(v2Pos8[_i]);



                v2Pos8[_i].X += AldeRen.Cir.c3600.x[intRo8[_i]] * Cfg.ItvPlus * spd;
                v2Pos8[_i].Y += AldeRen.Cir.c3600.y[intRo8[_i]] * Cfg.ItvPlus * spd;


                Game1.Ctt.c.draw菱形红(new Vector2(v2Pos8[_i].X, v2Pos8[_i].Y), fRo8[_i], Game1.sbNM);

                Game1.coll._04x04_ForBraver(v2Pos8[_i]);
            }


            /// <summary>
            /// Same steps for stream 9, using fRoTimes9.
            /// </summary>
            void MovBlt9(int _i, Vector2 _enyPos)
            {
                if (v2Pos9[_i].X == 9999)
                {
                    v2Pos9[_i] = _enyPos;

                    fRo9[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes9] + AldeRen.Cir.c0360.ro[90]);


                    intRo9[_i] = (int)fRoTimes9;
                }


                isNeedDraw9[_i] = !AldeRen.IsOutScr.Chk100(v2Pos9[_i]);



                v2Pos9[_i].X += AldeRen.Cir.c3600.x[intRo9[_i]] * Cfg.ItvPlus * spd;
                v2Pos9[_i].Y += AldeRen.Cir.c3600.y[intRo9[_i]] * Cfg.ItvPlus * spd;


                Game1.Ctt.c.draw菱形红(new Vector2(v2Pos9[_i].X, v2Pos9[_i].Y), fRo9[_i], Game1.sbNM);

                Game1.coll._04x04_ForBraver(v2Pos9[_i]);
            }
        }


    }
}
