/*
 * Fires ten rotating streams of 50 red rhombus bullets from the boss position. Each stream k has a
 * direction counter fRoTimesk into a 3600-entry table, starting 360 steps after the previous
 * stream, and all counters turn by roSpd per unit of TElps. fTimes grows only while the boss has
 * hp, and bullet i of every stream launches once fTimes exceeds i*itv, taking its stream's current
 * counter as a fixed heading. MovBlt0 to MovBlt9 launch, move, draw and register collision for one
 * bullet each, and Draw stops calling them once the bullet leaves the Chk100 bounds or its IsStorm
 * entry is set. The last bullet of stream 0 drives IsLastSend and, after it passes the Chk500
 * bounds, IsOver.
 */
using RalriNix._06_Eny._4Boss.G4.B1;
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt1
{
    public class BossBltMov1_1
    {
        /// <summary>
        /// Bullets per stream; every per-stream array uses this length.
        /// </summary>
        const int BNum = 50;
        /// <summary>
        /// Launch spacing in fTimes units; fTimes grows by 10*(ItvPlus/Res.W) per frame, so bullet
        /// 49 launches once fTimes exceeds 26.95.
        /// </summary>
        float itv = 0.55f;
        float spd = 128.40001f;
        /// <summary>
        /// Table steps added per unit of TElps; an accumulated TElps of 0.1 turns a counter by 280
        /// steps.
        /// </summary>
        float roSpd = 2800f;

        float fTimes = 0f;

        public bool IsOver;//删除Mov实例和EnyMain清零依据
        public bool IsLastSend;//删除Mov实例依据

        const int isPlaySEPrm = 9;
        /// <summary>
        /// Per-bullet flags passed to Game1.SE.ChkSE by reference; Init recreates the array so they
        /// start cleared on each run.
        /// </summary>
        bool[] isPlaySE;

        #region //0
        /// <summary>
        /// Angle counter of stream 0; counters 1 to 9 each start 360 steps further on, so the ten
        /// streams begin evenly spread over the table.
        /// </summary>
        float fRoTimes0 = 0f;
        /// <summary>
        /// An X of 9999 marks a bullet that is not yet launched; the position and IsStorm arrays
        /// are public, so code outside the class can read positions and set IsStorm to stop a
        /// bullet.
        /// </summary>
        public Vector2[] v2Pos0 = new Vector2[BNum];
        public bool[] IsStorm0 = new bool[BNum];
        /// <summary>
        /// Sprite rotation, fixed at launch.
        /// </summary>
        float[] fRo0 = new float[BNum];
        /// <summary>
        /// Table index of the heading, fixed at launch from the stream counter.
        /// </summary>
        int[] intRo0 = new int[BNum];
        /// <summary>
        /// MovBlt0 clears this once the bullet is outside the Chk100 bounds, after which Draw no
        /// longer moves or draws it.
        /// </summary>
        bool[] isNeedDraw0 = new bool[BNum];
        #endregion
        #region //1
        float fRoTimes1 = 360f;
        public Vector2[] v2Pos1 = new Vector2[BNum];
        public bool[] IsStorm1 = new bool[BNum];
        float[] fRo1 = new float[BNum];
        int[] intRo1 = new int[BNum];
        bool[] isNeedDraw1 = new bool[BNum];
        #endregion
        #region //2
        float fRoTimes2 = 720f;
        public Vector2[] v2Pos2 = new Vector2[BNum];
        public bool[] IsStorm2 = new bool[BNum];
        float[] fRo2 = new float[BNum];
        int[] intRo2 = new int[BNum];
        bool[] isNeedDraw2 = new bool[BNum];
        #endregion
        #region //3
        float fRoTimes3 = 1080f;
        public Vector2[] v2Pos3 = new Vector2[BNum];
        public bool[] IsStorm3 = new bool[BNum];
        float[] fRo3 = new float[BNum];
        int[] intRo3 = new int[BNum];
        bool[] isNeedDraw3 = new bool[BNum];
        #endregion
        #region //4
        float fRoTimes4 = 1440f;
        public Vector2[] v2Pos4 = new Vector2[BNum];
        public bool[] IsStorm4 = new bool[BNum];
        float[] fRo4 = new float[BNum];
        int[] intRo4 = new int[BNum];
        bool[] isNeedDraw4 = new bool[BNum];
        #endregion
        #region //5
        float fRoTimes5 = 1800f;
        public Vector2[] v2Pos5 = new Vector2[BNum];
        public bool[] IsStorm5 = new bool[BNum];
        float[] fRo5 = new float[BNum];
        int[] intRo5 = new int[BNum];
        bool[] isNeedDraw5 = new bool[BNum];
        #endregion
        #region //6
        float fRoTimes6 = 2160f;
        public Vector2[] v2Pos6 = new Vector2[BNum];
        public bool[] IsStorm6 = new bool[BNum];
        float[] fRo6 = new float[BNum];
        int[] intRo6 = new int[BNum];
        bool[] isNeedDraw6 = new bool[BNum];
        #endregion
        #region //7
        float fRoTimes7 = 2520f;
        public Vector2[] v2Pos7 = new Vector2[BNum];
        public bool[] IsStorm7 = new bool[BNum];
        float[] fRo7 = new float[BNum];
        int[] intRo7 = new int[BNum];
        bool[] isNeedDraw7 = new bool[BNum];
        #endregion
        #region //8
        float fRoTimes8 = 2880f;
        public Vector2[] v2Pos8 = new Vector2[BNum];
        public bool[] IsStorm8 = new bool[BNum];
        float[] fRo8 = new float[BNum];
        int[] intRo8 = new int[BNum];
        bool[] isNeedDraw8 = new bool[BNum];
        #endregion
        #region //9
        float fRoTimes9 = 3240f;
        public Vector2[] v2Pos9 = new Vector2[BNum];
        public bool[] IsStorm9 = new bool[BNum];
        float[] fRo9 = new float[BNum];
        int[] intRo9 = new int[BNum];
        bool[] isNeedDraw9 = new bool[BNum];
        #endregion

        /// <summary>
        /// Must run before each use of the pattern. It resets the counters to their starting
        /// spread, recreates the IsStorm and sound flags, and marks every bullet unlaunched and
        /// visible. Y, rotation and heading keep their old values, which does no harm because each
        /// is rewritten when a bullet with an X of 9999 is launched.
        /// </summary>
        public void Init()
        {
            IsOver = false;
            IsLastSend = false;
            fTimes = 0f;
            fRoTimes0 = 0f;
            fRoTimes1 = 360f;
            fRoTimes2 = 720f;
            fRoTimes3 = 1080f;
            fRoTimes4 = 1440f;
            fRoTimes5 = 1800f;
            fRoTimes6 = 2160f;
            fRoTimes7 = 2520f;
            fRoTimes8 = 2880f;
            fRoTimes9 = 3240f;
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
            // While hp is at zero fTimes stops, so no new bullets launch, but the counters keep
            // turning and launched bullets keep moving below.
            if (_isHp0 == false) fTimes += (Cfg.ItvPlus / Res.W) * 10f;

            fRoTimes0 += MovTimeHlp.TElps * roSpd;
            // The counter wraps by resetting to 0 rather than subtracting 3600, which keeps the
            // (int) index within 0 to 3599; any overshoot past 3599 is dropped, so after a wrap
            // the streams need not stay exactly 360 steps apart.
            if (fRoTimes0 > 3599f) fRoTimes0 = 0f;
            fRoTimes1 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes1 > 3599f) fRoTimes1 = 0f;
            fRoTimes2 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes2 > 3599f) fRoTimes2 = 0f;
            fRoTimes3 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes3 > 3599f) fRoTimes3 = 0f;
            fRoTimes4 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes4 > 3599f) fRoTimes4 = 0f;
            fRoTimes5 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes5 > 3599f) fRoTimes5 = 0f;
            fRoTimes6 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes6 > 3599f) fRoTimes6 = 0f;
            fRoTimes7 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes7 > 3599f) fRoTimes7 = 0f;
            fRoTimes8 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes8 > 3599f) fRoTimes8 = 0f;
            fRoTimes9 += MovTimeHlp.TElps * roSpd;
            if (fRoTimes9 > 3599f) fRoTimes9 = 0f;

            for (int i = 0; i < BNum; i++)
            {
                // Bullets launch in index order, so the first index not yet due ends the loop, and
                // every later index is not due either.
                if (fTimes > i * itv)
                {
                    // Called each frame for every launched index, with isPlaySEPrm 9 as its extra
                    // argument.
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);
                    // A bullet is advanced only while it is visible and not marked in IsStorm0;
                    // the other streams follow the same rule with their own arrays.
                    if (isNeedDraw0[i]) if (IsStorm0[i] == false) MovBlt0(i, _enyPos);
                    if (isNeedDraw1[i]) if (IsStorm1[i] == false) MovBlt1(i, _enyPos);
                    if (isNeedDraw2[i]) if (IsStorm2[i] == false) MovBlt2(i, _enyPos);
                    if (isNeedDraw3[i]) if (IsStorm3[i] == false) MovBlt3(i, _enyPos);
                    if (isNeedDraw4[i]) if (IsStorm4[i] == false) MovBlt4(i, _enyPos);
                    if (isNeedDraw5[i]) if (IsStorm5[i] == false) MovBlt5(i, _enyPos);
                    if (isNeedDraw6[i]) if (IsStorm6[i] == false) MovBlt6(i, _enyPos);
                    if (isNeedDraw7[i]) if (IsStorm7[i] == false) MovBlt7(i, _enyPos);
                    if (isNeedDraw8[i]) if (IsStorm8[i] == false) MovBlt8(i, _enyPos);
                    if (isNeedDraw9[i]) if (IsStorm9[i] == false) MovBlt9(i, _enyPos);
                }
                else { break; }
            }

            if (v2Pos0 != null)
            {
                // Only stream 0's last bullet is checked; its X leaves 9999 once MovBlt0 launches
                // it.
                if (v2Pos0[BNum - 1].X != 9999f)
                {
                    IsLastSend = true;
                    // Once hidden or shot, the last bullet is no longer moved by MovBlt0, so it is
                    // advanced here until it passes the Chk500 bound.
                    if (!isNeedDraw0[BNum - 1] || IsStorm0[BNum - 1])
                    {
                        v2Pos0[BNum - 1].X += Cir.c3600.x[intRo0[BNum - 1]] * Cfg.ItvPlus * spd;
                        v2Pos0[BNum - 1].Y += Cir.c3600.y[intRo0[BNum - 1]] * Cfg.ItvPlus * spd;
                    }
                    // Once this bound check reports the bullet, IsOver is set and Draw returns at
                    // once until Init runs again.
                    if (IsOutScr.Chk500(v2Pos0[BNum - 1]))
                    {
                        IsOver = true;
                    }
                }
            }
        }

        /// <summary>
        /// On the first call for a bullet (X still 9999) it copies the boss position and freezes
        /// heading and sprite rotation from the stream's current counter. On every call, including
        /// that first one, it then steps the bullet by the table vector times Cfg.ItvPlus*spd,
        /// draws it and registers it for collision. The visibility flag comes from the position
        /// before the step, so the bullet is still drawn on the frame it is found outside.
        /// </summary>
        void MovBlt0(int _i, Vector2 _enyPos)
        {
            if (v2Pos0[_i].X == 9999f)
            {
                v2Pos0[_i] = _enyPos;
                // Rotation is the negated sum of the heading's table angle and the entry at index
                // 90 of the 360-entry table.
                fRo0[_i] = -(Cir.c3600.ro[(int)fRoTimes0] + Cir.c0360.ro[90]);
                intRo0[_i] = (int)fRoTimes0;
            }
            isNeedDraw0[_i] = !IsOutScr.Chk100(v2Pos0[_i]);
            v2Pos0[_i].X += Cir.c3600.x[intRo0[_i]] * Cfg.ItvPlus * spd;
            v2Pos0[_i].Y += Cir.c3600.y[intRo0[_i]] * Cfg.ItvPlus * spd;

            // Streams 0 and 1 draw into Game1.sbBltA; streams 2 to 9 use Game1.sbNM.
            Game1.Ctt.c.draw菱形红(v2Pos0[_i], fRo0[_i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(v2Pos0[_i]);
        }

        /// <summary>
        /// Same steps as MovBlt0, using stream 1's arrays and counter.
        /// </summary>
        void MovBlt1(int _i, Vector2 _enyPos)
        {
            if (v2Pos1[_i].X == 9999f)
            {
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
        /// Same steps as MovBlt0 for stream 2, drawing into Game1.sbNM; MovBlt3 to MovBlt9 repeat
        /// this for streams 3 to 9.
        /// </summary>
        void MovBlt2(int _i, Vector2 _enyPos)
        {
            if (v2Pos2[_i].X == 9999f)
            {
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

        void MovBlt3(int _i, Vector2 _enyPos)
        {
            if (v2Pos3[_i].X == 9999f)
            {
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

        void MovBlt4(int _i, Vector2 _enyPos)
        {
            if (v2Pos4[_i].X == 9999f)
            {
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

        void MovBlt5(int _i, Vector2 _enyPos)
        {
            if (v2Pos5[_i].X == 9999f)
            {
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

        void MovBlt6(int _i, Vector2 _enyPos)
        {
            if (v2Pos6[_i].X == 9999f)
            {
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

        void MovBlt7(int _i, Vector2 _enyPos)
        {
            if (v2Pos7[_i].X == 9999f)
            {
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

        void MovBlt8(int _i, Vector2 _enyPos)
        {
            if (v2Pos8[_i].X == 9999f)
            {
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

        /// <summary>
        /// Last stream; its counter starts at 3240, 360 steps short of the wrap point.
        /// </summary>
        void MovBlt9(int _i, Vector2 _enyPos)
        {
            if (v2Pos9[_i].X == 9999f)
            {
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
