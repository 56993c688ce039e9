/*
 * Fires ten streams of fifty bullets each from the point passed to Draw every frame. Draw advances
 * a launch timer and ten heading counters that keep turning. Bullet i of every stream launches
 * once the timer passes i * 0.55, takes its stream's current heading, and then flies straight at a
 * fixed speed while it is drawn and tested against the player. Init must run before Draw, because
 * it writes the 9999 X sentinel that marks an unlaunched bullet and allocates the sound flags. The
 * pattern ends when the last bullet of stream 0 has launched and AldeRen.IsOutScr.Chk500 reports
 * its position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix
{
    namespace _06_Eny._4Boss.G4.B1.Blt.Blt1
    {
        public class Blt1
        {
            /// <summary>
            /// Set once the last stream-0 bullet passes the Chk500 test. While it is true, Draw
            /// returns at once, so nothing moves, draws or collides until Init clears it.
            /// </summary>
            public bool IsOver;
            /// <summary>
            /// Becomes true as soon as the last stream-0 bullet has launched, which can be well
            /// before IsOver. Init clears it.
            /// </summary>
            public bool IsLastSend;
            /// <summary>
            /// Bullets per stream; every per-stream array is sized by it, so the ten streams hold
            /// 500 bullets in all.
            /// </summary>
            static int BNum = 50;

            /// <summary>
            /// Launch timer. Bullet i launches once it exceeds i * itv, and it only grows while
            /// Draw's _isHp0 argument is false.
            /// </summary>
            float fTimes;
            /// <summary>
            /// With 0.55, the last index, 49, launches once fTimes passes 26.95.
            /// </summary>
            float itv = 0.55f;
            /// <summary>
            /// Bullet speed, multiplied each frame by a component from the c3600 tables and by
            /// Cfg.ItvPlus.
            /// </summary>
            float spd = 128.4f;

            /// <summary>
            /// Passed with the bullet index to Game1.SE.ChkSE, which receives isPlaySE by ref.
            /// </summary>
            const int isPlaySEPrm = 9;
            /// <summary>
            /// One flag per bullet index, shared by all ten streams; Init reallocates it.
            /// </summary>
            bool[] isPlaySE;

            /// <summary>
            /// Returns the pattern to its unlaunched state. It must run before the first Draw: the
            /// position arrays start zero-filled, and X = 0 would be read as a bullet already in
            /// flight.
            /// </summary>
            public void Init()
            {
                IsOver = false;
                IsLastSend = false;
                fTimes = 0f;

                // The ten heading counters start 360 apart, so the streams begin at evenly spaced
                // indices into the c3600 tables; for example, stream 3 starts at 1080.
                fRoTimes0 = 0f;
                fRoTimes1 = 360f * 1f;
                fRoTimes2 = 360f * 2f;
                fRoTimes3 = 360f * 3f;
                fRoTimes4 = 360f * 4f;
                fRoTimes5 = 360f * 5f;
                fRoTimes6 = 360f * 6f;
                fRoTimes7 = 360f * 7f;
                fRoTimes8 = 360f * 8f;
                fRoTimes9 = 360f * 9f;

                // New arrays replace the old ones, so outside code that holds a previous IsStorm
                // array no longer shares it, and every bullet starts not stormed.
                isPlaySE = new bool[BNum];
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
                for (int i = 0; i < BNum; i++)
                {
                    // 9999 in X is the sentinel that each MovBlt method checks to place a bullet
                    // at the emitter on its first move.
                    v2Pos0[i].X = 9999f;
                    v2Pos1[i].X = 9999f;
                    v2Pos2[i].X = 9999f;
                    v2Pos3[i].X = 9999f;
                    v2Pos4[i].X = 9999f;
                    v2Pos5[i].X = 9999f;
                    v2Pos6[i].X = 9999f;
                    v2Pos7[i].X = 9999f;
                    v2Pos8[i].X = 9999f;
                    v2Pos9[i].X = 9999f;

                    // Re-enables every bullet that a previous run had stopped updating.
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

            /// <summary>
            /// Added to each heading counter per unit of MovTimeHlp.TElps; with TElps of 0.016, a
            /// counter moves 44.8 indices per frame.
            /// </summary>
            float roSpd = 28f * 100f;

            /// <summary>
            /// _p is read only at each bullet's launch. When _isHp0 is true, the launch timer
            /// freezes, so no new bullets launch but those already in flight keep moving.
            /// </summary>
            public void Draw(Vector2 _p, bool _isHp0)
            {
                if (IsOver) return;

                // The increment is divided by AldeRen.Res.W. For example, with ItvPlus 0.016 and
                // Res.W 1, the timer gains 0.16 per frame, so a new index launches about every 3.4
                // frames.
                if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10f;

                #region FctUpdate_fRoTimes
                // fRoTimes
                fRoTimes0 += AldeRen.MovTimeHlp.TElps * roSpd;
                // Resetting to 0 keeps (int)fRoTimes within 0..3599 for the table lookups. All ten
                // counters gain the same amount each frame, but every reset drops the overshoot,
                // so their spacing can drift by that amount.
                if (fRoTimes0 > 3599f) fRoTimes0 = 0f;

                fRoTimes1 += AldeRen.MovTimeHlp.TElps * roSpd;
                if (fRoTimes1 > 3599f) fRoTimes1 = 0f;

                fRoTimes2 += AldeRen.MovTimeHlp.TElps * roSpd;
                if (fRoTimes2 > 3599f) fRoTimes2 = 0f;

                fRoTimes3 += AldeRen.MovTimeHlp.TElps * roSpd;
                if (fRoTimes3 > 3599f) fRoTimes3 = 0f;

                fRoTimes4 += AldeRen.MovTimeHlp.TElps * roSpd;
                if (fRoTimes4 > 3599f) fRoTimes4 = 0f;

                fRoTimes5 += AldeRen.MovTimeHlp.TElps * roSpd;
                if (fRoTimes5 > 3599f) fRoTimes5 = 0f;

                fRoTimes6 += AldeRen.MovTimeHlp.TElps * roSpd;
                if (fRoTimes6 > 3599f) fRoTimes6 = 0f;

                fRoTimes7 += AldeRen.MovTimeHlp.TElps * roSpd;
                if (fRoTimes7 > 3599f) fRoTimes7 = 0f;

                fRoTimes8 += AldeRen.MovTimeHlp.TElps * roSpd;
                if (fRoTimes8 > 3599f) fRoTimes8 = 0f;

                fRoTimes9 += AldeRen.MovTimeHlp.TElps * roSpd;
                if (fRoTimes9 > 3599f) fRoTimes9 = 0f;
                #endregion

                // The loop does not break at the first unlaunched index, so all fifty indices are
                // tested every frame.
                for (int i = 0; i < BNum; i++)
                {
                    if (fTimes > i * itv)
                    {
                        #region SE
                        // Runs every frame for every launched index, before any stream moves that
                        // index.
                        Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);
                        #endregion

                        // A bullet whose isNeedDraw flag went false stays skipped until Init. A
                        // stormed bullet is skipped as well and keeps its last position in its
                        // v2Pos array.
                        if (isNeedDraw0[i])
                        {
                            if (!IsStorm0[i]) MovBlt0(i, _p);
                        }

                        if (isNeedDraw1[i])
                        {
                            if (!IsStorm1[i]) MovBlt1(i, _p);
                        }

                        if (isNeedDraw2[i])
                        {
                            if (!IsStorm2[i]) MovBlt2(i, _p);
                        }

                        if (isNeedDraw3[i])
                        {
                            if (!IsStorm3[i]) MovBlt3(i, _p);
                        }

                        if (isNeedDraw4[i])
                        {
                            if (!IsStorm4[i]) MovBlt4(i, _p);
                        }

                        if (isNeedDraw5[i])
                        {
                            if (!IsStorm5[i]) MovBlt5(i, _p);
                        }

                        if (isNeedDraw6[i])
                        {
                            if (!IsStorm6[i]) MovBlt6(i, _p);
                        }

                        if (isNeedDraw7[i])
                        {
                            if (!IsStorm7[i]) MovBlt7(i, _p);
                        }

                        if (isNeedDraw8[i])
                        {
                            if (!IsStorm8[i]) MovBlt8(i, _p);
                        }

                        if (isNeedDraw9[i])
                        {
                            if (!IsStorm9[i]) MovBlt9(i, _p);
                        }
                    }
                }

                #region FctSend2
                // Only stream 0's last bullet, at index BNum - 1, decides when the pattern ends;
                // no other stream is consulted.
                if (v2Pos0 != null)
                {
                    if (v2Pos0[BNum - 1].X != 9999f)
                    {
                        IsLastSend = true;

                        // Tested against the position MovBlt0 has already advanced this frame.
                        if (AldeRen.IsOutScr.Chk500(v2Pos0[BNum - 1])) IsOver = true;
                    }
                }
                #endregion
            }

            #region MovBlt
            /// <summary>
            /// Stream-0 state indexed by bullet: position, storm flag, sprite angle, frozen heading
            /// index and update flag, plus fRoTimes0, the stream's turning heading counter.
            /// </summary>
            public Vector2[] v2Pos0 = new Vector2[BNum];
            /// <summary>
            /// Public and only read in this class: once it is true, Draw stops moving, drawing and
            /// colliding that bullet.
            /// </summary>
            public bool[] IsStorm0 = new bool[BNum];
            float[] fRo0 = new float[BNum];
            int[] intRo0 = new int[BNum];
            float fRoTimes0;
            bool[] isNeedDraw0 = new bool[BNum];
            /// <summary>
            /// Moves one stream-0 bullet by one frame. On its first call, when X is 9999, it places
            /// the bullet at _p and freezes the stream's current heading into intRo0, so later
            /// turning of fRoTimes0 does not bend it. The bullet also moves in the same call that
            /// launches it.
            /// </summary>
            void MovBlt0(int _i, Vector2 _p)
            {
                // Init
                if (v2Pos0[_i].X == 9999f)
                {
                    v2Pos0[_i] = _p;

                    // Ro
                    fRo0[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes0] + AldeRen.Cir.c0360.ro[90]);
                    // fRo0, set just above, is the sprite angle: the negated sum of the table
                    // angle at that heading and the c0360.ro[90] entry. intRo0 keeps the integer
                    // index that the movement lines read every frame.
                    intRo0[_i] = (int)fRoTimes0;
                }

                // Computed from the position before this frame's step. A bullet that passes Chk100
                // still moves, draws and collides this frame and is skipped from the next frame
                // on.
                isNeedDraw0[_i] = !AldeRen.IsOutScr.Chk100(v2Pos0[_i]);

                // Mov
                v2Pos0[_i].X += AldeRen.Cir.c3600.x[intRo0[_i]] * Cfg.ItvPlus * spd;
                // Displacement per frame is table component * Cfg.ItvPlus * 128.4; for example, a
                // table x of 1 with ItvPlus 0.016 moves the bullet about 2.05 units.
                v2Pos0[_i].Y += AldeRen.Cir.c3600.y[intRo0[_i]] * Cfg.ItvPlus * spd;

                // Draw
                Game1.Ctt.c.draw菱形红(v2Pos0[_i], fRo0[_i], Game1.sbBltA);

                // Coll
                Game1.coll._04x04_ForBraver(v2Pos0[_i]);
            }

            public Vector2[] v2Pos1 = new Vector2[BNum];
            public bool[] IsStorm1 = new bool[BNum];
            float[] fRo1 = new float[BNum];
            int[] intRo1 = new int[BNum];
            float fRoTimes1;
            bool[] isNeedDraw1 = new bool[BNum];
            /// <summary>
            /// Same steps as MovBlt0 on stream 1's arrays and counter; streams 0 and 1 draw into
            /// Game1.sbBltA.
            /// </summary>
            void MovBlt1(int _i, Vector2 _p)
            {
                // Init
                if (v2Pos1[_i].X == 9999f)
                {
                    v2Pos1[_i] = _p;

                    // Ro
                    fRo1[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes1] + AldeRen.Cir.c0360.ro[90]);
                    intRo1[_i] = (int)fRoTimes1;
                }

                isNeedDraw1[_i] = !AldeRen.IsOutScr.Chk100(v2Pos1[_i]);

                // Mov
                v2Pos1[_i].X += AldeRen.Cir.c3600.x[intRo1[_i]] * Cfg.ItvPlus * spd;
                v2Pos1[_i].Y += AldeRen.Cir.c3600.y[intRo1[_i]] * Cfg.ItvPlus * spd;

                // Draw
                Game1.Ctt.c.draw菱形红(v2Pos1[_i], fRo1[_i], Game1.sbBltA);

                // Coll
                Game1.coll._04x04_ForBraver(v2Pos1[_i]);
            }

            public Vector2[] v2Pos2 = new Vector2[BNum];
            public bool[] IsStorm2 = new bool[BNum];
            float[] fRo2 = new float[BNum];
            int[] intRo2 = new int[BNum];
            float fRoTimes2;
            bool[] isNeedDraw2 = new bool[BNum];
            /// <summary>
            /// Same steps as MovBlt0 on stream 2's arrays. From this stream through stream 9, the
            /// sprite goes to Game1.sbNM instead of sbBltA.
            /// </summary>
            void MovBlt2(int _i, Vector2 _p)
            {
                // Init
                if (v2Pos2[_i].X == 9999f)
                {
                    v2Pos2[_i] = _p;

                    // Ro
                    fRo2[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes2] + AldeRen.Cir.c0360.ro[90]);
                    intRo2[_i] = (int)fRoTimes2;
                }

                isNeedDraw2[_i] = !AldeRen.IsOutScr.Chk100(v2Pos2[_i]);

                // Mov
                v2Pos2[_i].X += AldeRen.Cir.c3600.x[intRo2[_i]] * Cfg.ItvPlus * spd;
                v2Pos2[_i].Y += AldeRen.Cir.c3600.y[intRo2[_i]] * Cfg.ItvPlus * spd;

                // Draw
                Game1.Ctt.c.draw菱形红(v2Pos2[_i], fRo2[_i], Game1.sbNM);

                // Coll
                Game1.coll._04x04_ForBraver(v2Pos2[_i]);
            }

            public Vector2[] v2Pos3 = new Vector2[BNum];
            public bool[] IsStorm3 = new bool[BNum];
            float[] fRo3 = new float[BNum];
            int[] intRo3 = new int[BNum];
            float fRoTimes3;
            bool[] isNeedDraw3 = new bool[BNum];
            /// <summary>
            /// Stream 3, same steps as MovBlt2.
            /// </summary>
            void MovBlt3(int _i, Vector2 _p)
            {
                // Init
                if (v2Pos3[_i].X == 9999f)
                {
                    v2Pos3[_i] = _p;

                    // Ro
                    fRo3[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes3] + AldeRen.Cir.c0360.ro[90]);
                    intRo3[_i] = (int)fRoTimes3;
                }

                isNeedDraw3[_i] = !AldeRen.IsOutScr.Chk100(v2Pos3[_i]);

                // Mov
                v2Pos3[_i].X += AldeRen.Cir.c3600.x[intRo3[_i]] * Cfg.ItvPlus * spd;
                v2Pos3[_i].Y += AldeRen.Cir.c3600.y[intRo3[_i]] * Cfg.ItvPlus * spd;

                // Draw
                Game1.Ctt.c.draw菱形红(v2Pos3[_i], fRo3[_i], Game1.sbNM);

                // Coll
                Game1.coll._04x04_ForBraver(v2Pos3[_i]);
            }

            public Vector2[] v2Pos4 = new Vector2[BNum];
            public bool[] IsStorm4 = new bool[BNum];
            float[] fRo4 = new float[BNum];
            int[] intRo4 = new int[BNum];
            float fRoTimes4;
            bool[] isNeedDraw4 = new bool[BNum];
            /// <summary>
            /// Stream 4, same steps as MovBlt2.
            /// </summary>
            void MovBlt4(int _i, Vector2 _p)
            {
                // Init
                if (v2Pos4[_i].X == 9999f)
                {
                    v2Pos4[_i] = _p;

                    // Ro
                    fRo4[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes4] + AldeRen.Cir.c0360.ro[90]);
                    intRo4[_i] = (int)fRoTimes4;
                }

                isNeedDraw4[_i] = !AldeRen.IsOutScr.Chk100(v2Pos4[_i]);

                // Mov
                v2Pos4[_i].X += AldeRen.Cir.c3600.x[intRo4[_i]] * Cfg.ItvPlus * spd;
                v2Pos4[_i].Y += AldeRen.Cir.c3600.y[intRo4[_i]] * Cfg.ItvPlus * spd;

                // Draw
                Game1.Ctt.c.draw菱形红(v2Pos4[_i], fRo4[_i], Game1.sbNM);

                // Coll
                Game1.coll._04x04_ForBraver(v2Pos4[_i]);
            }

            public Vector2[] v2Pos5 = new Vector2[BNum];
            public bool[] IsStorm5 = new bool[BNum];
            float[] fRo5 = new float[BNum];
            int[] intRo5 = new int[BNum];
            float fRoTimes5;
            bool[] isNeedDraw5 = new bool[BNum];
            void MovBlt5(int _i, Vector2 _p)
            {
                // Init
                if (v2Pos5[_i].X == 9999f)
                {
                    v2Pos5[_i] = _p;

                    // Ro
                    fRo5[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes5] + AldeRen.Cir.c0360.ro[90]);
                    intRo5[_i] = (int)fRoTimes5;
                }

                isNeedDraw5[_i] = !AldeRen.IsOutScr.Chk100(v2Pos5[_i]);

                // Mov
                v2Pos5[_i].X += AldeRen.Cir.c3600.x[intRo5[_i]] * Cfg.ItvPlus * spd;
                v2Pos5[_i].Y += AldeRen.Cir.c3600.y[intRo5[_i]] * Cfg.ItvPlus * spd;

                // Draw
                Game1.Ctt.c.draw菱形红(v2Pos5[_i], fRo5[_i], Game1.sbNM);

                // Coll
                Game1.coll._04x04_ForBraver(v2Pos5[_i]);
            }

            public Vector2[] v2Pos6 = new Vector2[BNum];
            public bool[] IsStorm6 = new bool[BNum];
            float[] fRo6 = new float[BNum];
            int[] intRo6 = new int[BNum];
            float fRoTimes6;
            bool[] isNeedDraw6 = new bool[BNum];
            void MovBlt6(int _i, Vector2 _p)
            {
                // Init
                if (v2Pos6[_i].X == 9999f)
                {
                    v2Pos6[_i] = _p;

                    // Ro
                    fRo6[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes6] + AldeRen.Cir.c0360.ro[90]);
                    intRo6[_i] = (int)fRoTimes6;
                }

                isNeedDraw6[_i] = !AldeRen.IsOutScr.Chk100(v2Pos6[_i]);

                // Mov
                v2Pos6[_i].X += AldeRen.Cir.c3600.x[intRo6[_i]] * Cfg.ItvPlus * spd;
                v2Pos6[_i].Y += AldeRen.Cir.c3600.y[intRo6[_i]] * Cfg.ItvPlus * spd;

                // Draw
                Game1.Ctt.c.draw菱形红(v2Pos6[_i], fRo6[_i], Game1.sbNM);

                // Coll
                Game1.coll._04x04_ForBraver(v2Pos6[_i]);
            }

            public Vector2[] v2Pos7 = new Vector2[BNum];
            public bool[] IsStorm7 = new bool[BNum];
            float[] fRo7 = new float[BNum];
            int[] intRo7 = new int[BNum];
            float fRoTimes7;
            bool[] isNeedDraw7 = new bool[BNum];
            void MovBlt7(int _i, Vector2 _p)
            {
                // Init
                if (v2Pos7[_i].X == 9999f)
                {
                    v2Pos7[_i] = _p;

                    // Ro
                    fRo7[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes7] + AldeRen.Cir.c0360.ro[90]);
                    intRo7[_i] = (int)fRoTimes7;
                }

                isNeedDraw7[_i] = !AldeRen.IsOutScr.Chk100(v2Pos7[_i]);

                // Mov
                v2Pos7[_i].X += AldeRen.Cir.c3600.x[intRo7[_i]] * Cfg.ItvPlus * spd;
                v2Pos7[_i].Y += AldeRen.Cir.c3600.y[intRo7[_i]] * Cfg.ItvPlus * spd;

                // Draw
                Game1.Ctt.c.draw菱形红(v2Pos7[_i], fRo7[_i], Game1.sbNM);

                // Coll
                Game1.coll._04x04_ForBraver(v2Pos7[_i]);
            }

            public Vector2[] v2Pos8 = new Vector2[BNum];
            public bool[] IsStorm8 = new bool[BNum];
            float[] fRo8 = new float[BNum];
            int[] intRo8 = new int[BNum];
            float fRoTimes8;
            bool[] isNeedDraw8 = new bool[BNum];
            void MovBlt8(int _i, Vector2 _p)
            {
                // Init
                if (v2Pos8[_i].X == 9999f)
                {
                    v2Pos8[_i] = _p;

                    // Ro
                    fRo8[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes8] + AldeRen.Cir.c0360.ro[90]);
                    intRo8[_i] = (int)fRoTimes8;
                }

                isNeedDraw8[_i] = !AldeRen.IsOutScr.Chk100(v2Pos8[_i]);

                // Mov
                v2Pos8[_i].X += AldeRen.Cir.c3600.x[intRo8[_i]] * Cfg.ItvPlus * spd;
                v2Pos8[_i].Y += AldeRen.Cir.c3600.y[intRo8[_i]] * Cfg.ItvPlus * spd;

                // Draw
                Game1.Ctt.c.draw菱形红(v2Pos8[_i], fRo8[_i], Game1.sbNM);

                // Coll
                Game1.coll._04x04_ForBraver(v2Pos8[_i]);
            }

            public Vector2[] v2Pos9 = new Vector2[BNum];
            public bool[] IsStorm9 = new bool[BNum];
            float[] fRo9 = new float[BNum];
            int[] intRo9 = new int[BNum];
            float fRoTimes9;
            bool[] isNeedDraw9 = new bool[BNum];
            /// <summary>
            /// Stream 9, whose counter starts at 3240, the last of the ten starts that are 360
            /// apart.
            /// </summary>
            void MovBlt9(int _i, Vector2 _p)
            {
                // Init
                if (v2Pos9[_i].X == 9999f)
                {
                    v2Pos9[_i] = _p;

                    // Ro
                    fRo9[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes9] + AldeRen.Cir.c0360.ro[90]);
                    intRo9[_i] = (int)fRoTimes9;
                }

                isNeedDraw9[_i] = !AldeRen.IsOutScr.Chk100(v2Pos9[_i]);

                // Mov
                v2Pos9[_i].X += AldeRen.Cir.c3600.x[intRo9[_i]] * Cfg.ItvPlus * spd;
                v2Pos9[_i].Y += AldeRen.Cir.c3600.y[intRo9[_i]] * Cfg.ItvPlus * spd;

                // Draw
                Game1.Ctt.c.draw菱形红(v2Pos9[_i], fRo9[_i], Game1.sbNM);

                // Coll
                Game1.coll._04x04_ForBraver(v2Pos9[_i]);
            }
            #endregion

        }
    }
}
