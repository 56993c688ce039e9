/*
 * Fires ten streams of up to 50 diamond shots from the enemy position. Each Draw call turns ten
 * direction counters. It releases shot i of every stream once a shared timer passes i times itv,
 * and moves each released shot along the direction its stream's counter held when the shot
 * launched. A position X of 9999 marks a shot that has not launched yet. A shot stops being
 * handled once it leaves the Chk100 area or is flagged in its IsStorm array. Init must run before
 * the first Draw, and the pattern ends when stream 0's last shot passes the Chk500 bound.
 */
using Microsoft.Xna.Framework;
using ContentSys;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt1 {
    public class BossBltMov1_1 {
        /// <summary>
        /// Timer gap between shot indices: shot i launches once fTimes exceeds i * 0.55, so the
        /// last index, 49, needs more than 26.95.
        /// </summary>
        private float itv = 0.55f;
        /// <summary>
        /// Distance factor for each call, multiplied by Cfg.ItvPlus and by the shot's direction
        /// entry from the Cir.c3600 tables.
        /// </summary>
        private float spd = 128.40001f;
        /// <summary>
        /// Rate at which every direction counter turns, scaled by MovTimeHlp.TElps; with a TElps of
        /// 0.016 a counter moves 44.8 table steps in one call.
        /// </summary>
        private float roSpd = 2800f;
        /// <summary>
        /// Set by Draw once the last shot of stream 0 passes the Chk500 bound; from then on Draw
        /// returns at once until Init clears it.
        /// </summary>
        public bool IsOver;
        /// <summary>
        /// Set once the last index of stream 0 has left its 9999 sentinel, which means it has
        /// launched.
        /// </summary>
        public bool IsLastSend;

        /// <summary>
        /// Release timer; grows by Cfg.ItvPlus / Res.W * 10 per Draw while HP is not zero, so at
        /// zero HP no new shots launch but shots already out keep moving.
        /// </summary>
        private float fTimes;
        
        /// <summary>
        /// Shots per stream; also sizes isPlaySE.
        /// </summary>
        private const int BNum = 50;
        
        /// <summary>
        /// Each stream 0 to 9 has five parallel arrays indexed by shot: position, a public IsStorm
        /// flag that stops movement, sprite rotation, the fixed Cir.c3600 direction index, and
        /// whether the shot was still inside the Chk100 area.
        /// </summary>
        public Vector2[] v2Pos0 = new Vector2[BNum];
        public bool[] IsStorm0 = new bool[BNum];
        private float[] fRo0 = new float[BNum];
        private int[] intRo0 = new int[BNum];
        private bool[] isNeedDraw0 = new bool[BNum];
        public Vector2[] v2Pos1 = new Vector2[BNum];
        public bool[] IsStorm1 = new bool[BNum];
        private float[] fRo1 = new float[BNum];
        private int[] intRo1 = new int[BNum];
        private bool[] isNeedDraw1 = new bool[BNum];
        public Vector2[] v2Pos2 = new Vector2[BNum];
        public bool[] IsStorm2 = new bool[BNum];
        private float[] fRo2 = new float[BNum];
        private int[] intRo2 = new int[BNum];
        private bool[] isNeedDraw2 = new bool[BNum];
        public Vector2[] v2Pos3 = new Vector2[BNum];
        public bool[] IsStorm3 = new bool[BNum];
        private float[] fRo3 = new float[BNum];
        private int[] intRo3 = new int[BNum];
        private bool[] isNeedDraw3 = new bool[BNum];
        public Vector2[] v2Pos4 = new Vector2[BNum];
        public bool[] IsStorm4 = new bool[BNum];
        private float[] fRo4 = new float[BNum];
        private int[] intRo4 = new int[BNum];
        private bool[] isNeedDraw4 = new bool[BNum];
        public Vector2[] v2Pos5 = new Vector2[BNum];
        public bool[] IsStorm5 = new bool[BNum];
        private float[] fRo5 = new float[BNum];
        private int[] intRo5 = new int[BNum];
        private bool[] isNeedDraw5 = new bool[BNum];
        public Vector2[] v2Pos6 = new Vector2[BNum];
        public bool[] IsStorm6 = new bool[BNum];
        private float[] fRo6 = new float[BNum];
        private int[] intRo6 = new int[BNum];
        private bool[] isNeedDraw6 = new bool[BNum];
        public Vector2[] v2Pos7 = new Vector2[BNum];
        public bool[] IsStorm7 = new bool[BNum];
        private float[] fRo7 = new float[BNum];
        private int[] intRo7 = new int[BNum];
        private bool[] isNeedDraw7 = new bool[BNum];
        public Vector2[] v2Pos8 = new Vector2[BNum];
        public bool[] IsStorm8 = new bool[BNum];
        private float[] fRo8 = new float[BNum];
        private int[] intRo8 = new int[BNum];
        private bool[] isNeedDraw8 = new bool[BNum];
        public Vector2[] v2Pos9 = new Vector2[BNum];
        public bool[] IsStorm9 = new bool[BNum];
        private float[] fRo9 = new float[BNum];
        private int[] intRo9 = new int[BNum];
        private bool[] isNeedDraw9 = new bool[BNum];

        /// <summary>
        /// Passed with each released index and isPlaySE to Game1.SE.ChkSE.
        /// </summary>
        private const int isPlaySEPrm = 9;
        private bool[] isPlaySE;

        /// <summary>
        /// Per-stream direction counters used as Cir.c3600 indices; Init starts them 360 steps
        /// apart, and Draw keeps each one at or below 3599 by resetting it to 0 whenever it passes
        /// 3599.
        /// </summary>
        private float fRoTimes0;
        private float fRoTimes1;
        private float fRoTimes2;
        private float fRoTimes3;
        private float fRoTimes4;
        private float fRoTimes5;
        private float fRoTimes6;
        private float fRoTimes7;
        private float fRoTimes8;
        private float fRoTimes9;

        /// <summary>
        /// Resets the pattern for a new run. Counters start at 0, 360, and so on up to 3240, so the
        /// ten streams begin evenly spread over the 3600 counter steps.
        /// </summary>
        public void Init() {
            IsOver = false;
            IsLastSend = false;
            fTimes = 0;
            fRoTimes0 = 0;
            fRoTimes1 = 360;
            fRoTimes2 = 720;
            fRoTimes3 = 1080;
            fRoTimes4 = 1440;
            fRoTimes5 = 1800;
            fRoTimes6 = 2160;
            fRoTimes7 = 2520;
            fRoTimes8 = 2880;
            fRoTimes9 = 3240;

            // isPlaySE and the IsStorm arrays are replaced with fresh all-false arrays, so a
            // reference to an old IsStorm array taken before Init no longer sees this object's
            // flags.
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

            // Only X is set to the 9999 sentinel; Y, rotation and direction are left alone because
            // the launch step in MovBlt overwrites the whole position and both angles.
            for (int i = 0; i < BNum; i++) {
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

                // Every shot starts out drawable, otherwise Draw would never call MovBlt to launch
                // it.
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
        /// Per-frame step. _isHp0 only freezes the release timer; the counters, movement, drawing
        /// and end check carry on.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0) {
            if(IsOver) return;

            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W * 10;

            // The wrap drops the overshoot: a counter at 3590 that gains 44.8 becomes 0, not 34.8.
            // The reset keeps (int)fRoTimes a valid index no higher than 3599 for the launch step.
            fRoTimes0 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes0 > 3599) fRoTimes0 = 0;

            fRoTimes1 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes1 > 3599) fRoTimes1 = 0;

            fRoTimes2 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes2 > 3599) fRoTimes2 = 0;

            fRoTimes3 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes3 > 3599) fRoTimes3 = 0;

            fRoTimes4 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes4 > 3599) fRoTimes4 = 0;

            fRoTimes5 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes5 > 3599) fRoTimes5 = 0;

            fRoTimes6 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes6 > 3599) fRoTimes6 = 0;

            fRoTimes7 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes7 > 3599) fRoTimes7 = 0;

            fRoTimes8 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes8 > 3599) fRoTimes8 = 0;

            fRoTimes9 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes9 > 3599) fRoTimes9 = 0;

            // Shot i of all ten streams is handled together. Once fTimes passes i * itv it stays
            // past it, so that index is processed on every later call. While fTimes is still 0
            // nothing launches, since 0 > 0 is false.
            for (int i = 0; i < BNum; i++) {
                if (fTimes > i * itv) {
                    // Runs on every call for each released index, not only on the call that
                    // launches it.
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);

                    // A shot that left the Chk100 area or is flagged in IsStorm is no longer
                    // moved, drawn or collision-checked here.
                    if (isNeedDraw0[i]) if (!IsStorm0[i]) MovBlt0(i, _enyPos);
                    if (isNeedDraw1[i]) if (!IsStorm1[i]) MovBlt1(i, _enyPos);
                    if (isNeedDraw2[i]) if (!IsStorm2[i]) MovBlt2(i, _enyPos);
                    if (isNeedDraw3[i]) if (!IsStorm3[i]) MovBlt3(i, _enyPos);
                    if (isNeedDraw4[i]) if (!IsStorm4[i]) MovBlt4(i, _enyPos);
                    if (isNeedDraw5[i]) if (!IsStorm5[i]) MovBlt5(i, _enyPos);
                    if (isNeedDraw6[i]) if (!IsStorm6[i]) MovBlt6(i, _enyPos);
                    if (isNeedDraw7[i]) if (!IsStorm7[i]) MovBlt7(i, _enyPos);
                    if (isNeedDraw8[i]) if (!IsStorm8[i]) MovBlt8(i, _enyPos);
                    if (isNeedDraw9[i]) if (!IsStorm9[i]) MovBlt9(i, _enyPos);
                }
            }

            // The end of the pattern is tracked through stream 0's last shot only; the other
            // streams are not checked.
            if(v2Pos0!=null)
                if(v2Pos0[BNum-1].X != 9999) {
                    IsLastSend = true;
                    // Once hidden or shot, the last shot is no longer moved by MovBlt0, so it is
                    // advanced here until it passes the Chk500 bound.
                    if (!isNeedDraw0[BNum - 1] || IsStorm0[BNum - 1]) {
                        v2Pos0[BNum - 1].X += Cir.c3600.x[intRo0[BNum - 1]] * Cfg.ItvPlus * spd;
                        v2Pos0[BNum - 1].Y += Cir.c3600.y[intRo0[BNum - 1]] * Cfg.ItvPlus * spd;
                    }
                    // Chk500 is also tested while MovBlt0 still moves the shot, so IsOver can be
                    // set on the same call in which the shot passes the bound.
                    if (IsOutScr.Chk500(v2Pos0[BNum - 1])) {
                        IsOver = true;
                    }
                }
        }

        /// <summary>
        /// Launches the shot on its first call, then moves, draws and collision-tests it. The
        /// Chk100 test reads the position from before this call's move, so the shot moves and draws
        /// one more time after it leaves the area. Streams 0 and 1 draw into Game1.sbBltA; streams
        /// 2 to 9 use Game1.sbNM and otherwise follow the same steps.
        /// </summary>
        private void MovBlt0(int _i, Vector2 _enyPos) {
            if (v2Pos0[_i].X == 9999) {
                v2Pos0[_i] = _enyPos;
                // The sprite angle is the negated sum of the table angle at the counter and entry
                // 90 of Cir.c0360. intRo keeps the truncated counter, so the direction stays fixed
                // while the stream's counter keeps turning.
                fRo0[_i] = -(Cir.c3600.ro[(int)fRoTimes0] + Cir.c0360.ro[90]);
                intRo0[_i] = (int)fRoTimes0;
            }

            isNeedDraw0[_i] = !IsOutScr.Chk100(v2Pos0[_i]);

            v2Pos0[_i].X += Cir.c3600.x[intRo0[_i]] * Cfg.ItvPlus * spd;
            v2Pos0[_i].Y += Cir.c3600.y[intRo0[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos0[_i], fRo0[_i], Game1.sbBltA);
            // Collision check at the shot's moved position, run on every call while the shot is
            // handled.
            Game1.coll._04x04_ForBraver(v2Pos0[_i]);
        }

        /// <summary>
        /// Stream 1 copy of MovBlt0, also drawn into Game1.sbBltA.
        /// </summary>
        private void MovBlt1(int _i, Vector2 _enyPos) {
            if (v2Pos1[_i].X == 9999) {
                v2Pos1[_i] = _enyPos;
                fRo1[_i] = -(Cir.c3600.ro[(int)fRoTimes1] + Cir.c0360.ro[90]);
                intRo1[_i] = (int)fRoTimes1;
            }

            isNeedDraw1[_i] = !IsOutScr.Chk100(v2Pos1[_i]);

            v2Pos1[_i].X += Cir.c3600.x[intRo1[_i]] * Cfg.ItvPlus * spd;
            v2Pos1[_i].Y += Cir.c3600.y[intRo1[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos1[_i], fRo1[_i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(v2Pos1[_i]);
        }

        /// <summary>
        /// Stream 2 copy of MovBlt0, drawn into Game1.sbNM like streams 3 to 9.
        /// </summary>
        private void MovBlt2(int _i, Vector2 _enyPos) {
            if (v2Pos2[_i].X == 9999) {
                v2Pos2[_i] = _enyPos;
                fRo2[_i] = -(Cir.c3600.ro[(int)fRoTimes2] + Cir.c0360.ro[90]);
                intRo2[_i] = (int)fRoTimes2;
            }

            isNeedDraw2[_i] = !IsOutScr.Chk100(v2Pos2[_i]);

            v2Pos2[_i].X += Cir.c3600.x[intRo2[_i]] * Cfg.ItvPlus * spd;
            v2Pos2[_i].Y += Cir.c3600.y[intRo2[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos2[_i], fRo2[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos2[_i]);
        }

        private void MovBlt3(int _i, Vector2 _enyPos) {
            if (v2Pos3[_i].X == 9999) {
                v2Pos3[_i] = _enyPos;
                fRo3[_i] = -(Cir.c3600.ro[(int)fRoTimes3] + Cir.c0360.ro[90]);
                intRo3[_i] = (int)fRoTimes3;
            }

            isNeedDraw3[_i] = !IsOutScr.Chk100(v2Pos3[_i]);

            v2Pos3[_i].X += Cir.c3600.x[intRo3[_i]] * Cfg.ItvPlus * spd;
            v2Pos3[_i].Y += Cir.c3600.y[intRo3[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos3[_i], fRo3[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos3[_i]);
        }

        private void MovBlt4(int _i, Vector2 _enyPos) {
            if (v2Pos4[_i].X == 9999) {
                v2Pos4[_i] = _enyPos;
                fRo4[_i] = -(Cir.c3600.ro[(int)fRoTimes4] + Cir.c0360.ro[90]);
                intRo4[_i] = (int)fRoTimes4;
            }

            isNeedDraw4[_i] = !IsOutScr.Chk100(v2Pos4[_i]);

            v2Pos4[_i].X += Cir.c3600.x[intRo4[_i]] * Cfg.ItvPlus * spd;
            v2Pos4[_i].Y += Cir.c3600.y[intRo4[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos4[_i], fRo4[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos4[_i]);
        }

        private void MovBlt5(int _i, Vector2 _enyPos) {
            if (v2Pos5[_i].X == 9999) {
                v2Pos5[_i] = _enyPos;
                fRo5[_i] = -(Cir.c3600.ro[(int)fRoTimes5] + Cir.c0360.ro[90]);
                intRo5[_i] = (int)fRoTimes5;
            }

            isNeedDraw5[_i] = !IsOutScr.Chk100(v2Pos5[_i]);

            v2Pos5[_i].X += Cir.c3600.x[intRo5[_i]] * Cfg.ItvPlus * spd;
            v2Pos5[_i].Y += Cir.c3600.y[intRo5[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos5[_i], fRo5[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos5[_i]);
        }

        private void MovBlt6(int _i, Vector2 _enyPos) {
            if (v2Pos6[_i].X == 9999) {
                v2Pos6[_i] = _enyPos;
                fRo6[_i] = -(Cir.c3600.ro[(int)fRoTimes6] + Cir.c0360.ro[90]);
                intRo6[_i] = (int)fRoTimes6;
            }

            isNeedDraw6[_i] = !IsOutScr.Chk100(v2Pos6[_i]);

            v2Pos6[_i].X += Cir.c3600.x[intRo6[_i]] * Cfg.ItvPlus * spd;
            v2Pos6[_i].Y += Cir.c3600.y[intRo6[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos6[_i], fRo6[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos6[_i]);
        }

        private void MovBlt7(int _i, Vector2 _enyPos) {
            if (v2Pos7[_i].X == 9999) {
                v2Pos7[_i] = _enyPos;
                fRo7[_i] = -(Cir.c3600.ro[(int)fRoTimes7] + Cir.c0360.ro[90]);
                intRo7[_i] = (int)fRoTimes7;
            }

            isNeedDraw7[_i] = !IsOutScr.Chk100(v2Pos7[_i]);

            v2Pos7[_i].X += Cir.c3600.x[intRo7[_i]] * Cfg.ItvPlus * spd;
            v2Pos7[_i].Y += Cir.c3600.y[intRo7[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos7[_i], fRo7[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos7[_i]);
        }

        private void MovBlt8(int _i, Vector2 _enyPos) {
            if (v2Pos8[_i].X == 9999) {
                v2Pos8[_i] = _enyPos;
                fRo8[_i] = -(Cir.c3600.ro[(int)fRoTimes8] + Cir.c0360.ro[90]);
                intRo8[_i] = (int)fRoTimes8;
            }

            isNeedDraw8[_i] = !IsOutScr.Chk100(v2Pos8[_i]);

            v2Pos8[_i].X += Cir.c3600.x[intRo8[_i]] * Cfg.ItvPlus * spd;
            v2Pos8[_i].Y += Cir.c3600.y[intRo8[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos8[_i], fRo8[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos8[_i]);
        }

        private void MovBlt9(int _i, Vector2 _enyPos) {
            if (v2Pos9[_i].X == 9999) {
                v2Pos9[_i] = _enyPos;
                fRo9[_i] = -(Cir.c3600.ro[(int)fRoTimes9] + Cir.c0360.ro[90]);
                intRo9[_i] = (int)fRoTimes9;
            }

            isNeedDraw9[_i] = !IsOutScr.Chk100(v2Pos9[_i]);

            v2Pos9[_i].X += Cir.c3600.x[intRo9[_i]] * Cfg.ItvPlus * spd;
            v2Pos9[_i].Y += Cir.c3600.y[intRo9[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos9[_i], fRo9[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos9[_i]);
        }
    }
}
