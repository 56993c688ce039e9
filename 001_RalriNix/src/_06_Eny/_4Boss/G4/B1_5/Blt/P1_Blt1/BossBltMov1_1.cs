/*
 * Fires ten rotating streams of 50 bullets each from the enemy position and moves them in straight
 * lines. Each Draw call advances a launch timer (only while hp is above zero) and ten angle
 * counters that start 360 table steps apart. Every index whose launch time has passed goes through
 * the ten MovBltN methods: the first call for an index captures the enemy position and that
 * stream's current angle, and later calls move, draw and collision-test the bullet. The pattern
 * finishes when stream 0's last bullet passes the Chk500 bound. Init resets all per-bullet state
 * and must run before Draw.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt1
{
    public class BossBltMov1_1
    {
        //*** Field宣告 ***

        public bool IsOver; //所有子彈是否已超出螢幕
        /// <summary>
        /// Becomes true once stream 0's last bullet has been launched; only Init clears it.
        /// </summary>
        public bool IsLastSend; //是否已經送出最後一發子彈

        /// <summary>
        /// Grows by ItvPlus/Res.W*10 per Draw while hp is above zero; bullet index i launches once
        /// it exceeds i*itv.
        /// </summary>
        private float fTimes;  //計算送出時間用的時間      

        /// <summary>
        /// Bullets per stream; with ten streams there are 500 in all.
        /// </summary>
        private const int BNum = 50;  //Index數 
        /// <summary>
        /// With the x10 growth of fTimes, index i launches when the accumulated ItvPlus/Res.W
        /// passes 0.055*i. The last index, 49, launches at about 2.695.
        /// </summary>
        private float itv = 0.55F;    //每顆子彈送出的時間差
        private float spd = 128.40001F;   //移動速度
        /// <summary>
        /// Each counter gains TElps*2800 per frame, so sweeping its whole 0..3599 range takes about
        /// 1.29 units of TElps.
        /// </summary>
        private float roSpd = 2800F; //角度改變速度

        //***************************
        //---角度 & ColorIndex
        //***************************

        private float fRoTimes0;     //方向(radius)旋轉用動態陣列
        /// <summary>
        /// Stream 1's angle counter; each of these counters is an index into the 3600-entry
        /// Cir.c3600 tables and is read when a bullet launches.
        /// </summary>
        private float fRoTimes1;     //方向(radius)旋轉用動態陣列
        private float fRoTimes2;     //方向(radius)旋轉用動態陣列
        private float fRoTimes3;     //方向(radius)旋轉用動態陣列
        private float fRoTimes4;     //方向(radius)旋轉用動態陣列
        private float fRoTimes5;     //方向(radius)旋轉用動態陣列
        private float fRoTimes6;     //方向(radius)旋轉用動態陣列
        private float fRoTimes7;     //方向(radius)旋轉用動態陣列
        private float fRoTimes8;     //方向(radius)旋轉用動態陣列
        private float fRoTimes9;     //方向(radius)旋轉用動態陣列

        //***************************************************
        //---每顆子彈的座標、方向、是否存活、整數型態角度
        //***************************************************

        public Vector2[] v2Pos0 = new Vector2[BNum];
        /// <summary>
        /// Draw skips any bullet flagged here, so the bullet is neither moved, drawn nor
        /// collision-checked. Init replaces these arrays with all-false ones.
        /// </summary>
        public bool[] IsStorm0 = new bool[BNum];
        /// <summary>
        /// Rotation passed to the sprite draw, computed once at launch.
        /// </summary>
        private float[] fRo0 = new float[BNum];
        /// <summary>
        /// Direction index captured at launch, so the bullet keeps a straight path while the stream
        /// counter keeps turning.
        /// </summary>
        private int[] intRo0 = new int[BNum];  
        /// <summary>
        /// Set false once Chk100 reports the bullet outside. Draw then stops calling MovBlt for it,
        /// so it stays where it was.
        /// </summary>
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


        //***** 音效播放常數數 *****

        private const int isPlaySEPrm = 9;
        /// <summary>
        /// One flag per bullet index, passed by reference to ChkSE together with isPlaySEPrm.
        /// </summary>
        private bool[] isPlaySE;  //音效只有播放一次

        /// <summary>
        /// 初始設定
        /// </summary>
        public void Init()
        {
            // IsStorm and isPlaySE get new arrays here, while the position and draw-flag arrays
            // are reused and reset in the loop below.
            IsOver = false;
            IsLastSend = false;
            fTimes = 0;
            fRoTimes0 = 0;  //方向(radius)旋轉用動態陣列
            // Offsets of 360 are a tenth of the 0..3599 counter range, so the ten streams launch
            // with evenly staggered indices.
            fRoTimes1 = 360;  //方向(radius)旋轉用動態陣列
            fRoTimes2 = 720;  //方向(radius)旋轉用動態陣列
            fRoTimes3 = 1080;  //方向(radius)旋轉用動態陣列
            fRoTimes4 = 1440;  //方向(radius)旋轉用動態陣列
            fRoTimes5 = 1800;  //方向(radius)旋轉用動態陣列
            fRoTimes6 = 2160;  //方向(radius)旋轉用動態陣列
            fRoTimes7 = 2520;  //方向(radius)旋轉用動態陣列
            fRoTimes8 = 2880;  //方向(radius)旋轉用動態陣列
            fRoTimes9 = 3240;  //方向(radius)旋轉用動態陣列

            isPlaySE = new bool[BNum];  //初始設定音效播放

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

            for (int ix = 0; ix < BNum; ix++)
            {
                // X = 9999 marks a bullet as not yet launched; only X is reset, since launch
                // overwrites the whole vector.
                v2Pos0[ix].X = 9999;
                v2Pos1[ix].X = 9999;
                v2Pos2[ix].X = 9999;
                v2Pos3[ix].X = 9999;
                v2Pos4[ix].X = 9999;
                v2Pos5[ix].X = 9999;
                v2Pos6[ix].X = 9999;
                v2Pos7[ix].X = 9999;
                v2Pos8[ix].X = 9999;
                v2Pos9[ix].X = 9999;

                // Every bullet starts drawable; MovBltN clears the flag once the bullet leaves the
                // Chk100 bound.
                isNeedDraw0[ix] = true;
                isNeedDraw1[ix] = true;
                isNeedDraw2[ix] = true;
                isNeedDraw3[ix] = true;
                isNeedDraw4[ix] = true;
                isNeedDraw5[ix] = true;
                isNeedDraw6[ix] = true;
                isNeedDraw7[ix] = true;
                isNeedDraw8[ix] = true;
                isNeedDraw9[ix] = true;


            }
        }
        //======================================================================≡
        /// <summary>
        /// 繪製Boss
        /// </summary>
        //======================================================================≡
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once the last bullet is out, the whole pattern stops doing work until Init runs
            // again.
            if (IsOver) return;

            // At zero hp the launch timer freezes, so no new bullets launch. Counters still turn,
            // and launched bullets keep moving.
            if(!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10F;

            // The counters advance on MovTimeHlp.TElps, while the launch timer uses
            // Cfg.ItvPlus/Res.W.
            fRoTimes0 += MovTimeHlp.TElps * roSpd;  //方向(radius)旋轉用動態陣列
            // The reset to 0 keeps (int)fRoTimes0 within 0..3599, so it stays a valid index into
            // the c3600 tables.
            if (fRoTimes0 > 3599) fRoTimes0 = 0;

            fRoTimes1 += MovTimeHlp.TElps * roSpd;  //方向(radius)旋轉用動態陣列
            if (fRoTimes1 > 3599) fRoTimes1 = 0;

            fRoTimes2 += MovTimeHlp.TElps * roSpd;  //方向(radius)旋轉用動態陣列
            if (fRoTimes2 > 3599) fRoTimes2 = 0;

            fRoTimes3 += MovTimeHlp.TElps * roSpd;  //方向(radius)旋轉用動態陣列
            if (fRoTimes3 > 3599) fRoTimes3 = 0;

            fRoTimes4 += MovTimeHlp.TElps * roSpd;  //方向(radius)旋轉用動態陣列
            if (fRoTimes4 > 3599) fRoTimes4 = 0;

            fRoTimes5 += MovTimeHlp.TElps * roSpd;  //方向(radius)旋轉用動態陣列
            if (fRoTimes5 > 3599) fRoTimes5 = 0;

            fRoTimes6 += MovTimeHlp.TElps * roSpd;  //方向(radius)旋轉用動態陣列
            if (fRoTimes6 > 3599) fRoTimes6 = 0;

            fRoTimes7 += MovTimeHlp.TElps * roSpd;  //方向(radius)旋轉用動態陣列
            if (fRoTimes7 > 3599) fRoTimes7 = 0;

            fRoTimes8 += MovTimeHlp.TElps * roSpd;  //方向(radius)旋轉用動態陣列
            if (fRoTimes8 > 3599) fRoTimes8 = 0;

            fRoTimes9 += MovTimeHlp.TElps * roSpd;  //方向(radius)旋轉用動態陣列
            if (fRoTimes9 > 3599) fRoTimes9 = 0;

            // This loop walks all 50 indices every frame, testing each against its own launch
            // time.
            for (int i = 0; i < BNum; i++)
                if (fTimes > i * itv)
                {
                    // ChkSE runs for every launched index on every frame, and isPlaySE lets it
                    // track which indices have already played.
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);

                    // Bullets that are hidden or flagged in IsStorm are skipped for this stream.
                    if (isNeedDraw0[i])  if (!IsStorm0[i]) MovBlt0(i, _enyPos);
                    if (isNeedDraw1[i])  if (!IsStorm1[i]) MovBlt1(i, _enyPos);
                    if (isNeedDraw2[i])  if (!IsStorm2[i]) MovBlt2(i, _enyPos);
                    if (isNeedDraw3[i])  if (!IsStorm3[i]) MovBlt3(i, _enyPos);
                    if (isNeedDraw4[i])  if (!IsStorm4[i]) MovBlt4(i, _enyPos);
                    if (isNeedDraw5[i])  if (!IsStorm5[i]) MovBlt5(i, _enyPos);
                    if (isNeedDraw6[i])  if (!IsStorm6[i]) MovBlt6(i, _enyPos);
                    if (isNeedDraw7[i])  if (!IsStorm7[i]) MovBlt7(i, _enyPos);
                    if (isNeedDraw8[i])  if (!IsStorm8[i]) MovBlt8(i, _enyPos);
                    if (isNeedDraw9[i]) if (!IsStorm9[i]) MovBlt9(i, _enyPos);
                }

            if (v2Pos0 != null)
                if (v2Pos0[BNum - 1].X != 9999)
                {
                    // Completion is judged only by stream 0's last bullet, not by the other nine
                    // streams.
                    if (IsOver == false) IsLastSend = true;

                    // Once hidden or shot, the last bullet is no longer moved by MovBlt0, so it is
                    // advanced here until it passes the Chk500 bound.
                    if (!isNeedDraw0[BNum - 1] || IsStorm0[BNum - 1])
                    {
                        v2Pos0[BNum - 1].X += Cir.c3600.x[intRo0[BNum - 1]] * Cfg.ItvPlus * spd;
                        v2Pos0[BNum - 1].Y += Cir.c3600.y[intRo0[BNum - 1]] * Cfg.ItvPlus * spd;
                    }

                    // Chk500 is a separate check from the Chk100 used to hide bullets; IsOver
                    // waits for this one.
                    if (IsOutScr.Chk500(v2Pos0[BNum - 1])) //最後一顆子彈超出螢幕以外
                    {
                        IsOver = true; //宣告所有子彈已超出螢幕
                    }
                }
        }

        //***************************************************
        /// <summary>
        /// 顏色1 
        /// </summary>
        //***************************************************
        private void MovBlt0(int _i, Vector2 _enyPos)
        {
            // On the first call for an index, the bullet takes the enemy position and freezes
            // stream 0's current counter. For example, a counter of 1234.7 gives index 1234 for
            // both the rotation and the direction.
            if (v2Pos0[_i].X == 9999)
            {
                v2Pos0[_i] = _enyPos;
                // The sprite rotation is the negated sum of the table angle at the counter index
                // and Cir.c0360.ro[90].
                fRo0[_i] = -(Cir.c3600.ro[(int)fRoTimes0] + Cir.c0360.ro[90]);
                intRo0[_i] = (int)fRoTimes0;
            }

            // Visibility is tested before the move, so a bullet reported outside still gets this
            // frame's move, draw and collision check; from the next frame Draw skips it.
            isNeedDraw0[_i] = !IsOutScr.Chk100(v2Pos0[_i]);

            // The step is the direction entry times ItvPlus times spd. For example, ItvPlus 0.5
            // moves the bullet 64.2 times the table entry.
            v2Pos0[_i].X += Cir.c3600.x[intRo0[_i]] * Cfg.ItvPlus * spd;
            v2Pos0[_i].Y += Cir.c3600.y[intRo0[_i]] * Cfg.ItvPlus * spd;

            // Streams 0 and 1 draw with sbBltA; streams 2 to 9 use sbNM.
            Game1.Ctt.c.draw菱形红(v2Pos0[_i], fRo0[_i], Game1.sbBltA);

            // The collision check uses the position after this frame's move.
            Game1.coll._04x04_ForBraver(v2Pos0[_i]);
        }

        //***************************************************
        /// <summary>
        /// 顏色2 
        /// </summary>
        //***************************************************
        private void MovBlt1(int _i, Vector2 _enyPos)
        {
            // Stream 1 version of MovBlt0: it launches from fRoTimes1, hides the bullet after
            // Chk100, moves it, draws it with sbBltA and collision-checks it.
            if (v2Pos1[_i].X == 9999)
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

        //***************************************************
        /// <summary>
        /// 顏色3 
        /// </summary>
        //***************************************************
        private void MovBlt2(int _i, Vector2 _enyPos)
        {
            // Stream 2 version of MovBlt0, launching from fRoTimes2 and drawing with sbNM.
            if (v2Pos2[_i].X == 9999)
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

        //***************************************************
        /// <summary>
        /// 顏色4 
        /// </summary>
        //***************************************************
        private void MovBlt3(int _i, Vector2 _enyPos)
        {
            // Stream 3 version of MovBlt0, launching from fRoTimes3 and drawing with sbNM.
            if (v2Pos3[_i].X == 9999)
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

        //***************************************************
        /// <summary>
        /// 顏色5 
        /// </summary>
        //***************************************************
        private void MovBlt4(int _i, Vector2 _enyPos)
        {
            // Stream 4 version of MovBlt0, launching from fRoTimes4 and drawing with sbNM.
            if (v2Pos4[_i].X == 9999)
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

        //***************************************************
        /// <summary>
        /// 顏色6 
        /// </summary>
        //***************************************************
        private void MovBlt5(int _i, Vector2 _enyPos)
        {
            // Stream 5 version of MovBlt0, launching from fRoTimes5 and drawing with sbNM.
            if (v2Pos5[_i].X == 9999)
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

        //***************************************************
        /// <summary>
        /// 顏色7 
        /// </summary>
        //***************************************************
        private void MovBlt6(int _i, Vector2 _enyPos)
        {
            // Stream 6 version of MovBlt0, launching from fRoTimes6 and drawing with sbNM.
            if (v2Pos6[_i].X == 9999)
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

        //***************************************************
        /// <summary>
        /// 顏色8 
        /// </summary>
        //***************************************************
        private void MovBlt7(int _i, Vector2 _enyPos)
        {
            // Stream 7 version of MovBlt0, launching from fRoTimes7 and drawing with sbNM.
            if (v2Pos7[_i].X == 9999)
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


        //***************************************************
        /// <summary>
        /// 顏色9 
        /// </summary>
        //***************************************************
        private void MovBlt8(int _i, Vector2 _enyPos)
        {
            // Stream 8 version of MovBlt0, launching from fRoTimes8 and drawing with sbNM.
            if (v2Pos8[_i].X == 9999)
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

        //***************************************************
        /// <summary>
        /// 顏色10 
        /// </summary>
        //***************************************************
        private void MovBlt9(int _i, Vector2 _enyPos)
        {
            // Stream 9 version of MovBlt0, launching from fRoTimes9 and drawing with sbNM.
            if (v2Pos9[_i].X == 9999)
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
