/*
 * Fires ten rotating streams of up to fifty bullets each from an enemy position; every bullet
 * moves in a straight line and is drawn and collision-tested each frame. Each stream has its own
 * angle counter. All counters advance at the same rate but start one tenth of the 0–3599 index
 * range apart, so the streams sweep around together at even spacing. Init resets the release
 * clock, the counters and the per-bullet state before each run. Each frame, Draw advances the
 * clocks, releases bullets in index order and calls MovBlt0 to MovBlt9. The run ends when the last
 * bullet of stream 0 has passed the Chk500 bound.
 */
using ContentSys;

using Microsoft.Xna.Framework;



namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt1

{
    public class BossBltMov1_1
    {
        #region State

        /// <summary>
        /// Set once the last bullet of stream 0 has passed the Chk500 bound. Draw then does nothing
        /// until Init is called.
        /// </summary>
        public bool IsOver;

        /// <summary>
        /// True once the last bullet of stream 0 has been launched.
        /// </summary>
        public bool IsLastSend;
        #endregion



        #region Times参数

        /// <summary>
        /// Release clock: bullet i of every stream launches once this value exceeds i * itv. The
        /// clock is frozen while the enemy is at zero HP, so no new bullets launch then.
        /// </summary>
        private float fTimes = 0;

        private float itv = 0.55f;//子弹之间间隔


        private float spd = 128.4f;//实际速度参数 1

        /// <summary>
        /// Gain of every angle counter per unit of MovTimeHlp.TElps; a counter wraps back to 0 once
        /// it goes above 3599.
        /// </summary>
        private float roSpd = 2800f;//转动速度

        /// <summary>
        /// Bullets per stream. With itv 0.55, the last one (index 49) launches after the release
        /// clock passes 26.95.
        /// </summary>
        const int BNum = 50;

        /// <summary>
        /// Angle counters are used as indexes 0–3599 into the AldeRen.Cir.c3600 tables. Their start
        /// values differ by 360, which spreads the ten streams over the whole range.
        /// </summary>
        float fRoTimes0=0;

        float fRoTimes1 = 360;

        float fRoTimes2 = 720;

        float fRoTimes3 = 1080;

        float fRoTimes4 = 1440;

        float fRoTimes5 = 1800;

        float fRoTimes6 = 2160;

        float fRoTimes7 = 2520;

        float fRoTimes8 = 2880;

        float fRoTimes9 = 3240;
        #endregion



        #region 路径
        /// <summary>
        /// Bullet positions per stream; an X of 9999 marks a bullet that has not been launched yet.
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



        #endregion



        #region IsStorm判定

        /// <summary>
        /// Public per-bullet flags: a set flag stops Draw from moving, drawing or collision-testing
        /// that bullet. Init replaces these arrays with new cleared ones, so outside code that
        /// holds the old arrays must read the fields again after Init.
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

        #endregion



        #region 角度/整数角度

        /// <summary>
        /// Draw rotation for each bullet, fixed at launch.
        /// </summary>
        private float[] fRo0 = new float[BNum];

        private float[] fRo1 = new float[BNum];
        private float[] fRo2 = new float[BNum];
        private float[] fRo3 = new float[BNum];
        private float[] fRo4 = new float[BNum];
        private float[] fRo5 = new float[BNum];
        private float[] fRo6 = new float[BNum];
        private float[] fRo7 = new float[BNum];
        private float[] fRo8 = new float[BNum];
        private float[] fRo9 = new float[BNum];


        /// <summary>
        /// Heading index into c3600 for each bullet, fixed at launch, so each bullet flies straight
        /// while its stream's counter moves on.
        /// </summary>
        private int[] intRo0 = new int[BNum];

        private int[] intRo1 = new int[BNum];
        private int[] intRo2 = new int[BNum];
        private int[] intRo3 = new int[BNum];
        private int[] intRo4 = new int[BNum];
        private int[] intRo5 = new int[BNum];
        private int[] intRo6 = new int[BNum];
        private int[] intRo7 = new int[BNum];
        private int[] intRo8 = new int[BNum];
        private int[] intRo9 = new int[BNum];

        #endregion



        #region 优化绘制剔除

        /// <summary>
        /// Cleared when a bullet is found outside the Chk100 bound. Draw then stops calling MovBlt
        /// for that bullet, so it stays where it is and is neither drawn nor tested.
        /// </summary>
        private bool[] isNeedDraw0 = new bool[BNum];

        private bool[] isNeedDraw1 = new bool[BNum];
        private bool[] isNeedDraw2 = new bool[BNum];
        private bool[] isNeedDraw3 = new bool[BNum];
        private bool[] isNeedDraw4 = new bool[BNum];
        private bool[] isNeedDraw5 = new bool[BNum];

        private bool[] isNeedDraw6 = new bool[BNum];
        private bool[] isNeedDraw7 = new bool[BNum];
        private bool[] isNeedDraw8 = new bool[BNum];

        private bool[] isNeedDraw9 = new bool[BNum];

        #endregion



        #region  播放SE



        private int isPlaySEPrm = 9;

        /// <summary>
        /// Per-index flags handed by reference to Game1.SE.ChkSE. Init allocates a new array, so
        /// every run starts with all flags false.
        /// </summary>
        private bool[] isPlaySE;



        #endregion



        #region 子弹推出数组

        public void Init()
        {
            IsOver = false;

            IsLastSend = false;

            fTimes = 0;

            // The counters go back to their spread start values, so every run begins with the same
            // stream layout.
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

            isPlaySE = new bool[BNum];//playse用



            #region 构造陨石子弹
            IsStorm0 = new bool[BNum];

            IsStorm1 = new bool[BNum];IsStorm2 = new bool[BNum];IsStorm3 = new bool[BNum];
            IsStorm4 = new bool[BNum];
            IsStorm5 = new bool[BNum];IsStorm6 = new bool[BNum];IsStorm7 = new bool[BNum];
            IsStorm8 = new bool[BNum];

            IsStorm9 = new bool[BNum];

            #endregion



            #region Init v2 RealPos

            // Positions are reset in place, not reallocated. Only X needs the 9999 marker, because
            // launch overwrites the whole vector. Setting isNeedDraw back to true lets every
            // bullet move again.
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



                isNeedDraw1[i] = true;isNeedDraw2[i] = true;isNeedDraw3[i] = true;isNeedDraw4[i] = true;isNeedDraw5[i] = true;

                isNeedDraw6[i] = true;isNeedDraw7[i] = true;isNeedDraw8[i] = true;isNeedDraw9[i] = true;

            }
            #endregion
        }



        #endregion
        public void Draw(Vector2 _enyPos,bool _isHp0)

        {

            if (IsOver)

            {

                return;
            }
            if (!_isHp0)
            {
                // The release clock grows by Cfg.ItvPlus / Res.W * 10 per call, and only while the
                // enemy has HP.
                fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10f;
            }
            // Unlike the release clock, the rotation counters keep running at zero HP. Each one is
            // checked against 3599 right after its increment, so the (int) value MovBlt reads
            // stays within 0–3599.
            fRoTimes0 += AldeRen.MovTimeHlp.TElps * roSpd;

            if (fRoTimes0 > 3599) fRoTimes0 = 0;
            fRoTimes1 += AldeRen.MovTimeHlp.TElps * roSpd;

            if (fRoTimes1 > 3599) fRoTimes1 = 0;
            fRoTimes2 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes2 > 3599) fRoTimes2 = 0;
            fRoTimes3 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes3 > 3599) fRoTimes3 = 0;
            fRoTimes4 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes4 > 3599) fRoTimes4 = 0;
            fRoTimes5 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes5 > 3599) fRoTimes5 = 0;
            fRoTimes6 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes6 > 3599) fRoTimes6 = 0;
            fRoTimes7 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes7 > 3599) fRoTimes7 = 0;
            fRoTimes8 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes8 > 3599) fRoTimes8 = 0;
            fRoTimes9 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes9 > 3599) fRoTimes9 = 0;

            for (int i = 0; i < BNum; i++)

            {

                // Released bullets are processed whatever the HP, so bullets already launched keep
                // flying after the release clock freezes. Indexes not yet released are skipped
                // rather than ending the loop.
                if (fTimes > i * itv)
                {

                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);
                    // A bullet is moved only while it is inside the draw bound and not flagged in
                    // IsStorm0. The same rule holds for each stream below.
                    if (isNeedDraw0[i])
                    {
                        if (!IsStorm0[i])
                        {
                            MovBlt0(i, _enyPos);
                        }
                    }
                    if (isNeedDraw1[i])
                    {
                        if (!IsStorm1[i])
                        {
                            MovBlt1(i, _enyPos);
                        }
                    }
                    if (isNeedDraw2[i])
                    {
                        if (!IsStorm2[i])
                        {
                            MovBlt2(i, _enyPos);
                        }
                    }
                    if (isNeedDraw3[i])
                    {
                        if (!IsStorm3[i])
                        {
                            MovBlt3(i, _enyPos);
                        }
                    }
                    if (isNeedDraw4[i])
                    {
                        if (!IsStorm4[i])
                        {
                            MovBlt4(i, _enyPos);
                        }
                    }

                    if (isNeedDraw5[i])
                    {
                        if (!IsStorm5[i])
                        {
                            MovBlt5(i, _enyPos);
                        }
                    }

                    if (isNeedDraw6[i])
                    {
                        if (!IsStorm6[i])
                        {
                            MovBlt6(i, _enyPos);
                        }
                    }
                    if (isNeedDraw7[i])
                    {
                        if (!IsStorm7[i])
                        {
                            MovBlt7(i, _enyPos);
                        }
                    }
                    if (isNeedDraw8[i])
                    {
                        if (!IsStorm8[i])
                        {
                            MovBlt8(i, _enyPos);
                        }
                    }
                    if (isNeedDraw9[i])
                    {
                        if (!IsStorm9[i])
                        {
                            MovBlt9(i, _enyPos);
                        }
                    }
                }

            }
            #region 判定结束后，子弹是否都走完了，如果走完了就结束掉

            if (v2Pos0 != null)

            {

                // Only the last bullet of stream 0 decides when the run ends. The last bullets of
                // the other streams are released by the same clock test but are never checked.
                if (v2Pos0[BNum-1].X != 9999)
              //检查最后一个子弹的位置，如果不等于9999，代表已经被赋值过，已经发出去了
                {
                    IsLastSend = true;

                    // Once hidden or shot, the last bullet is no longer moved by MovBlt0, so it is
                    // advanced here until it passes the Chk500 bound.
                    if (!isNeedDraw0[BNum-1] || IsStorm0[BNum-1])
                    {
                        v2Pos0[BNum-1].X += AldeRen.Cir.c3600.x[intRo0[BNum-1]] * Cfg.ItvPlus * spd;
                        v2Pos0[BNum-1].Y += AldeRen.Cir.c3600.y[intRo0[BNum-1]] * Cfg.ItvPlus * spd;
                    }

                    // Chk500 is a different bound from the Chk100 test used for hiding. Setting
                    // IsOver stops all further processing until Init, including bullets of other
                    // streams still in flight.
                    if (AldeRen.IsOutScr.Chk500(v2Pos0[BNum-1]))
                    {
                        IsOver = true;
                    }
                }

            }

            #endregion

        }
      

        #region 轨迹计算

        /// <summary>
        /// On its first call this launches the bullet: it takes the enemy position, stores the
        /// current counter as its fixed heading index, and sets the draw rotation to minus the sum
        /// of that heading's angle and c0360.ro[90]. Every call then refreshes isNeedDraw, steps
        /// the bullet by the c3600 x/y entries * Cfg.ItvPlus * spd, draws it through Game1.sbBltA,
        /// and runs the collision test at the new position.
        /// </summary>
        private void MovBlt0(int _i, Vector2 _enyPos)

        {

            if (v2Pos0[_i].X == 9999)

            {

                v2Pos0[_i] = _enyPos;

                fRo0[_i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes0] + AldeRen.Cir.c0360.ro[90]);

                intRo0[_i] = (int)fRoTimes0;

            }

            // This test uses the position before the step, so a bullet flagged here is still drawn
            // this frame and stays in place from the next frame on.
            isNeedDraw0[_i] = !AldeRen.IsOutScr.Chk100(v2Pos0[_i]);

            v2Pos0[_i].X += AldeRen.Cir.c3600.x[intRo0[_i]] * Cfg.ItvPlus * spd;

            v2Pos0[_i].Y += AldeRen.Cir.c3600.y[intRo0[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos0[_i], fRo0[_i], Game1.sbBltA);

            Game1.coll._04x04_ForBraver(v2Pos0[_i]);

        }
        /// <summary>
        /// Same as MovBlt0, for stream 1 (counter starting at 360); also drawn through
        /// Game1.sbBltA.
        /// </summary>
        private void MovBlt1(int _i, Vector2 _enyPos)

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

            Game1.Ctt.c.draw菱形红(v2Pos1[_i], fRo1[_i], Game1.sbBltA);

            Game1.coll._04x04_ForBraver(v2Pos1[_i]);

        }

        /// <summary>
        /// Same as MovBlt0, for stream 2 (counter starting at 720), but drawn through Game1.sbNM,
        /// as are streams 3 to 9.
        /// </summary>
        private void MovBlt2(int _i, Vector2 _enyPos)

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

            Game1.Ctt.c.draw菱形红(v2Pos2[_i], fRo2[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos2[_i]);

        }

        /// <summary>
        /// Same as MovBlt2, for stream 3, whose counter starts at 1080.
        /// </summary>
        private void MovBlt3(int _i, Vector2 _enyPos)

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

            Game1.Ctt.c.draw菱形红(v2Pos3[_i], fRo3[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos3[_i]);

        }

        /// <summary>
        /// Same as MovBlt2, for stream 4, whose counter starts at 1440.
        /// </summary>
        private void MovBlt4(int _i, Vector2 _enyPos)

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

            Game1.Ctt.c.draw菱形红(v2Pos4[_i], fRo4[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos4[_i]);

        }

        /// <summary>
        /// Same as MovBlt2, for stream 5, whose counter starts at 1800.
        /// </summary>
        private void MovBlt5(int _i, Vector2 _enyPos)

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

            Game1.Ctt.c.draw菱形红(v2Pos5[_i], fRo5[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos5[_i]);

        }

        /// <summary>
        /// Same as MovBlt2, for stream 6, whose counter starts at 2160.
        /// </summary>
        private void MovBlt6(int _i, Vector2 _enyPos)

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

            Game1.Ctt.c.draw菱形红(v2Pos6[_i], fRo6[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos6[_i]);

        }

        /// <summary>
        /// Same as MovBlt2, for stream 7, whose counter starts at 2520.
        /// </summary>
        private void MovBlt7(int _i, Vector2 _enyPos)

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

            Game1.Ctt.c.draw菱形红(v2Pos7[_i], fRo7[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos7[_i]);

        }

        /// <summary>
        /// Same as MovBlt2, for stream 8, whose counter starts at 2880.
        /// </summary>
        private void MovBlt8(int _i, Vector2 _enyPos)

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

            Game1.Ctt.c.draw菱形红(v2Pos8[_i], fRo8[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos8[_i]);

        }

        /// <summary>
        /// Same as MovBlt2, for stream 9, whose counter starts at 3240, the last of the even tenth
        /// steps.
        /// </summary>
        private void MovBlt9(int _i, Vector2 _enyPos)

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

            Game1.Ctt.c.draw菱形红(v2Pos9[_i], fRo9[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos9[_i]);

        }





        #endregion



    }

}
