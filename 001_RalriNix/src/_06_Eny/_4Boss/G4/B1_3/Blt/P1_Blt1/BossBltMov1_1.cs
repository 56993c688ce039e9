/*
 * Fires ten streams of up to 50 bullets each from the enemy position, opening one more slot per
 * stream every 0.55 units of the spawn clock fTimes. Init must run before the first Draw: it
 * resets the clock, sets the ten angle counters 360 steps apart and marks every slot unspawned
 * with X = 9999. Each Draw advances the clock and counters, then moves, draws and registers
 * collision for each open slot through MovBlt0–MovBlt9, which share the per-stream arrays.
 * IsLastSend and IsOver are raised only from stream 0's last slot, which lets the owner tell when
 * the pattern is spent.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt1
{
    /// <summary>
    /// 复数子弹的画法***底层算法***
    /// </summary>
    public class BossBltMov1_1
    {
        //是否已经结束
        public bool IsOver;
        /// <summary>
        /// Set once the last slot of stream 0 has spawned; only Init clears it, so it stays true
        /// for the rest of the run.
        /// </summary>
        public bool IsLastSend;
        //生成弹池间隔时间
        private float itv = itvPrm * itvPrm2; const float itvPrm = 0.55f; const float itvPrm2 = 3f / 3;
        //弹速
        private float spd = spdPrm; const float spdPrm = 128.40001f;
        //子弹移动总数(子弹(*n池) 的数量
        const int BNum = 50;
        /// <summary>
        /// Spawn clock: slot i of every stream opens once fTimes exceeds i * itv, with itv = 0.55 *
        /// 3f/3 = 0.55, so slot 49, the last, opens after fTimes passes 26.95.
        /// </summary>
        private float fTimes;

        //播放音效间隔
        private const int isPlaySEPrm = 9;
        /// <summary>
        /// Per-slot flags passed by reference to Game1.SE.ChkSE; the field has no initializer and
        /// stays null until Init allocates a fresh all-false array.
        /// </summary>
        private bool[] isPlaySE;

        //各子弹初始化坐标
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

        //是否被射穿消失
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

        //子弹自身角度偏转变量
        private float fRoTimes0, fRoTimes1, fRoTimes2, fRoTimes3, fRoTimes4,
                      fRoTimes5, fRoTimes6, fRoTimes7, fRoTimes8, fRoTimes9;
        
        //子弹自身偏转角度
        private float[] fRo0 = new float[BNum], fRo1 = new float[BNum], fRo2 = new float[BNum],
                       fRo3 = new float[BNum], fRo4 = new float[BNum], fRo5 = new float[BNum],
                       fRo6 = new float[BNum], fRo7 = new float[BNum], fRo8 = new float[BNum],
                       fRo9 = new float[BNum];
        
        //**************角度偏转量
        private const float roSpd = 2800f;//子弹自身
        //**************角度偏转量
        
        //Series(3600)圆周上的位置 取值
        private int[] intRo0 = new int[BNum], intRo1 = new int[BNum], intRo2 = new int[BNum],
                      intRo3 = new int[BNum], intRo4 = new int[BNum], intRo5 = new int[BNum],
                      intRo6 = new int[BNum], intRo7 = new int[BNum], intRo8 = new int[BNum],
                      intRo9 = new int[BNum];

        //子弹移出屏幕外 将不再进行绘图运算
        private bool[] isNeedDraw0 = new bool[BNum], isNeedDraw1 = new bool[BNum], isNeedDraw2 = new bool[BNum],
                       isNeedDraw3 = new bool[BNum], isNeedDraw4 = new bool[BNum], isNeedDraw5 = new bool[BNum],
                       isNeedDraw6 = new bool[BNum], isNeedDraw7 = new bool[BNum], isNeedDraw8 = new bool[BNum],
                       isNeedDraw9 = new bool[BNum];

        #region **************初始化 计算初始值
        /// <summary>
        /// Must run before each use of the pattern; only X is reset in the positions, which is
        /// enough because spawning overwrites the whole vector.
        /// </summary>
        public void Init()
        {
            this.IsOver = false;
            this.IsLastSend = false;

            this.fTimes = 0;

            // The ten counters start 360 steps apart on the 0–3599 index range, so the streams
            // begin aimed at ten evenly spaced table entries; for example, stream 3 starts at
            // 1080.
            this.fRoTimes0 = 0;
            this.fRoTimes1 = 360;
            this.fRoTimes2 = 720;
            this.fRoTimes3 = 1080;
            this.fRoTimes4 = 1440;
            this.fRoTimes5 = 1800;
            this.fRoTimes6 = 2160;
            this.fRoTimes7 = 2520;
            this.fRoTimes8 = 2880;
            this.fRoTimes9 = 3240;
            isPlaySE = new bool[BNum];

            // A true hit flag makes Draw skip that slot. Init swaps in new arrays instead of
            // clearing the old ones, so any code holding a reference to an earlier array must read
            // the field again after Init.
            this.IsStorm0 = new bool[BNum];
            this.IsStorm1 = new bool[BNum];
            this.IsStorm2 = new bool[BNum];
            this.IsStorm3 = new bool[BNum];
            this.IsStorm4 = new bool[BNum];
            this.IsStorm5 = new bool[BNum];
            this.IsStorm6 = new bool[BNum];
            this.IsStorm7 = new bool[BNum];
            this.IsStorm8 = new bool[BNum];
            this.IsStorm9 = new bool[BNum];

            // Every slot starts unspawned and drawable; a slot whose isNeedDraw turns false is
            // never moved again until the next Init.
            for (int i = 0; i < BNum; i++)
            {
                this.v2Pos0[i].X = 9999f;
                this.v2Pos1[i].X = 9999f;
                this.v2Pos2[i].X = 9999f;
                this.v2Pos3[i].X = 9999f;
                this.v2Pos4[i].X = 9999f;
                this.v2Pos5[i].X = 9999f;
                this.v2Pos6[i].X = 9999f;
                this.v2Pos7[i].X = 9999f;
                this.v2Pos8[i].X = 9999f;
                this.v2Pos9[i].X = 9999f;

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
        #endregion

        #region **************绘图 计算运动轨迹
        /// <summary>
        /// _enyPos is read only at the moment a slot spawns, so later enemy movement does not drag
        /// bullets already in flight. While _isHp0 is true, the spawn clock stops but slots that
        /// are already open keep moving.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (this.IsOver) return;



            // The clock gains Cfg.ItvPlus / AldeRen.Res.W * 10 per call; with itv 0.55, a new slot
            // opens each time that ratio has summed to another 0.055.
            if (!_isHp0) this.fTimes += (Cfg.ItvPlus / AldeRen.Res.W) * 10;

            // The counters run on elapsed time at 2800 steps per unit of TElps, even while _isHp0
            // holds the clock. Any value past 3599 snaps to 0, which keeps the (int) casts used as
            // c3600 indices within 0–3599.
            this.fRoTimes0 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (this.fRoTimes0 > 3599) this.fRoTimes0 = 0;

            this.fRoTimes1 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (this.fRoTimes1 > 3599) this.fRoTimes1 = 0;

            this.fRoTimes2 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (this.fRoTimes2 > 3599) this.fRoTimes2 = 0;

            this.fRoTimes3 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (this.fRoTimes3 > 3599) this.fRoTimes3 = 0;

            this.fRoTimes4 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (this.fRoTimes4 > 3599) this.fRoTimes4 = 0;

            this.fRoTimes5 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (this.fRoTimes5 > 3599) this.fRoTimes5 = 0;

            this.fRoTimes6 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (this.fRoTimes6 > 3599) this.fRoTimes6 = 0;

            this.fRoTimes7 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (this.fRoTimes7 > 3599) this.fRoTimes7 = 0;

            this.fRoTimes8 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (this.fRoTimes8 > 3599) this.fRoTimes8 = 0;

            this.fRoTimes9 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (this.fRoTimes9 > 3599) this.fRoTimes9 = 0;



            // All 50 slots are visited every frame. Once a slot opens, it is processed on every
            // call until it is hit or hidden.
            for (int i = 0; i < BNum; i++)
            {
                if (this.fTimes > i * itv)
                {
                    // Runs for each open slot every frame before the streams move, whether or not
                    // any bullet in that slot is still alive.
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE,0.3f);

                    // Either flag alone freezes a stream's slot at its last position: it must be
                    // both drawable and unhit to move.
                    if(isNeedDraw0[i]) if (!IsStorm0[i]) this.MovBlt0(i, _enyPos);
                    if(isNeedDraw1[i]) if (!IsStorm1[i]) this.MovBlt1(i, _enyPos);
                    if(isNeedDraw2[i]) if (!IsStorm2[i]) this.MovBlt2(i, _enyPos);
                    if(isNeedDraw3[i]) if (!IsStorm3[i]) this.MovBlt3(i, _enyPos);
                    if(isNeedDraw4[i]) if (!IsStorm4[i]) this.MovBlt4(i, _enyPos);
                    if(isNeedDraw5[i]) if (!IsStorm5[i]) this.MovBlt5(i, _enyPos);
                    if(isNeedDraw6[i]) if (!IsStorm6[i]) this.MovBlt6(i, _enyPos);
                    if(isNeedDraw7[i]) if (!IsStorm7[i]) this.MovBlt7(i, _enyPos);
                    if(isNeedDraw8[i]) if (!IsStorm8[i]) this.MovBlt8(i, _enyPos);
                    if(isNeedDraw9[i]) if (!IsStorm9[i]) this.MovBlt9(i, _enyPos);
                }
            }

            //*********************************************
            //***IsLastSend判断
            //*********************************************
            if (v2Pos0 != null)
                if (v2Pos0[BNum - 1].X != 9999f)
                {
                    this.IsLastSend = true;

                    // Once hidden or shot, the last slot is no longer moved by MovBlt0, so keep
                    // advancing it here until it reaches the wide margin.
                    if (!isNeedDraw0[BNum - 1] || IsStorm0[BNum - 1])
                    {
                        // Applies the same step MovBlt0 would, using the direction index captured
                        // when the slot spawned.
                        this.v2Pos0[BNum - 1].X += AldeRen.Cir.c3600.x[this.intRo0[BNum - 1]] * Cfg.ItvPlus * spd;
                        this.v2Pos0[BNum - 1].Y += AldeRen.Cir.c3600.y[this.intRo0[BNum - 1]] * Cfg.ItvPlus * spd;
                    }

                    // Once Chk500 sets IsOver, the guard at the top of Draw returns at once, so
                    // the bullets of all ten streams stop being moved, drawn and collided.
                    if (AldeRen.IsOutScr.Chk500(v2Pos0[BNum - 1])) this.IsOver = true;
                }
        }
        #endregion

        /// <summary>
        /// On the first call for a slot, it copies _enyPos and fixes both the travel index and the
        /// sprite rotation from fRoTimes0. Each bullet therefore flies straight, while later
        /// bullets, launched as the counter turns, fan around the circle.
        /// </summary>
        private void MovBlt0(int _i, Vector2 _enyPos)
        {
            // X == 9999 marks a slot that has not spawned; this test passes only on the first
            // call, because spawning overwrites X.
            if (this.v2Pos0[_i].X == 9999f)
            {
                this.v2Pos0[_i] = _enyPos;
                // The rotation is the negated sum of the c3600 angle at the spawn index and entry
                // 90 of c0360.ro, computed once and kept for the slot's life.
                this.fRo0[_i] = -(AldeRen.Cir.c3600.ro[(int)this.fRoTimes0] + AldeRen.Cir.c0360.ro[90]);
                this.intRo0[_i] = (int)this.fRoTimes0;
            }

            // Visibility is judged from the position before this frame's step. Once Chk100 returns
            // true, this frame still moves and draws the bullet, but Draw calls this method no
            // more for the slot.
            isNeedDraw0[_i] = !AldeRen.IsOutScr.Chk100(this.v2Pos0[_i]);

            // Step = table entry * Cfg.ItvPlus * 128.40001; for example, an entry of 0.5 with
            // ItvPlus 0.02 would add about 1.28.
            this.v2Pos0[_i].X += AldeRen.Cir.c3600.x[this.intRo0[_i]] * Cfg.ItvPlus * spd;
            this.v2Pos0[_i].Y += AldeRen.Cir.c3600.y[this.intRo0[_i]] * Cfg.ItvPlus * spd;

            // Streams 0 and 1 draw on Game1.sbBltA and streams 2–9 on Game1.sbNM.
            Game1.Ctt.c.draw菱形红(this.v2Pos0[_i], this.fRo0[_i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(this.v2Pos0[_i]);
        }
        /// <summary>
        /// MovBlt1–MovBlt9 repeat MovBlt0 on their own stream's arrays and counter, so a change to
        /// the motion has to be made in all ten.
        /// </summary>
        private void MovBlt1(int _i, Vector2 _enyPos)
        {
            if (this.v2Pos1[_i].X == 9999f)
            {
                this.v2Pos1[_i] = _enyPos;
                this.fRo1[_i] = -(AldeRen.Cir.c3600.ro[(int)this.fRoTimes1] + AldeRen.Cir.c0360.ro[90]);
                this.intRo1[_i] = (int)this.fRoTimes1;
            }

            isNeedDraw1[_i] = !AldeRen.IsOutScr.Chk100(this.v2Pos1[_i]);

            this.v2Pos1[_i].X += AldeRen.Cir.c3600.x[this.intRo1[_i]] * Cfg.ItvPlus * spd;
            this.v2Pos1[_i].Y += AldeRen.Cir.c3600.y[this.intRo1[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(this.v2Pos1[_i], this.fRo1[_i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(this.v2Pos1[_i]);
        }
        private void MovBlt2(int _i, Vector2 _enyPos)
        {
            if (this.v2Pos2[_i].X == 9999f)
            {
                this.v2Pos2[_i] = _enyPos;
                this.fRo2[_i] = -(AldeRen.Cir.c3600.ro[(int)this.fRoTimes2] + AldeRen.Cir.c0360.ro[90]);
                this.intRo2[_i] = (int)this.fRoTimes2;
            }

            isNeedDraw2[_i] = !AldeRen.IsOutScr.Chk100(this.v2Pos2[_i]);

            this.v2Pos2[_i].X += AldeRen.Cir.c3600.x[this.intRo2[_i]] * Cfg.ItvPlus * spd;
            this.v2Pos2[_i].Y += AldeRen.Cir.c3600.y[this.intRo2[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(this.v2Pos2[_i], this.fRo2[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(this.v2Pos2[_i]);
        }
        private void MovBlt3(int _i, Vector2 _enyPos)
        {
            if (this.v2Pos3[_i].X == 9999f)
            {
                this.v2Pos3[_i] = _enyPos;
                this.fRo3[_i] = -(AldeRen.Cir.c3600.ro[(int)this.fRoTimes3] + AldeRen.Cir.c0360.ro[90]);
                this.intRo3[_i] = (int)this.fRoTimes3;
            }

            isNeedDraw3[_i] = !AldeRen.IsOutScr.Chk100(this.v2Pos3[_i]);

            this.v2Pos3[_i].X += AldeRen.Cir.c3600.x[this.intRo3[_i]] * Cfg.ItvPlus * spd;
            this.v2Pos3[_i].Y += AldeRen.Cir.c3600.y[this.intRo3[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(this.v2Pos3[_i], this.fRo3[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(this.v2Pos3[_i]);
        }
        private void MovBlt4(int _i, Vector2 _enyPos)
        {
            if (this.v2Pos4[_i].X == 9999f)
            {
                this.v2Pos4[_i] = _enyPos;
                this.fRo4[_i] = -(AldeRen.Cir.c3600.ro[(int)this.fRoTimes4] + AldeRen.Cir.c0360.ro[90]);
                this.intRo4[_i] = (int)this.fRoTimes4;
            }

            isNeedDraw4[_i] = !AldeRen.IsOutScr.Chk100(this.v2Pos4[_i]);

            this.v2Pos4[_i].X += AldeRen.Cir.c3600.x[this.intRo4[_i]] * Cfg.ItvPlus * spd;
            this.v2Pos4[_i].Y += AldeRen.Cir.c3600.y[this.intRo4[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(this.v2Pos4[_i], this.fRo4[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(this.v2Pos4[_i]);
        }
        private void MovBlt5(int _i, Vector2 _enyPos)
        {
            if (this.v2Pos5[_i].X == 9999f)
            {
                this.v2Pos5[_i] = _enyPos;
                this.fRo5[_i] = -(AldeRen.Cir.c3600.ro[(int)this.fRoTimes5] + AldeRen.Cir.c0360.ro[90]);
                this.intRo5[_i] = (int)this.fRoTimes5;
            }

            isNeedDraw5[_i] = !AldeRen.IsOutScr.Chk100(this.v2Pos5[_i]);

            this.v2Pos5[_i].X += AldeRen.Cir.c3600.x[this.intRo5[_i]] * Cfg.ItvPlus * spd;
            this.v2Pos5[_i].Y += AldeRen.Cir.c3600.y[this.intRo5[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(this.v2Pos5[_i], this.fRo5[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(this.v2Pos5[_i]);
        }
        private void MovBlt6(int _i, Vector2 _enyPos)
        {
            if (this.v2Pos6[_i].X == 9999f)
            {
                this.v2Pos6[_i] = _enyPos;
                this.fRo6[_i] = -(AldeRen.Cir.c3600.ro[(int)this.fRoTimes6] + AldeRen.Cir.c0360.ro[90]);
                this.intRo6[_i] = (int)this.fRoTimes6;
            }

            isNeedDraw6[_i] = !AldeRen.IsOutScr.Chk100(this.v2Pos6[_i]);

            this.v2Pos6[_i].X += AldeRen.Cir.c3600.x[this.intRo6[_i]] * Cfg.ItvPlus * spd;
            this.v2Pos6[_i].Y += AldeRen.Cir.c3600.y[this.intRo6[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(this.v2Pos6[_i], this.fRo6[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(this.v2Pos6[_i]);
        }
        private void MovBlt7(int _i, Vector2 _enyPos)
        {
            if (this.v2Pos7[_i].X == 9999f)
            {
                this.v2Pos7[_i] = _enyPos;
                this.fRo7[_i] = -(AldeRen.Cir.c3600.ro[(int)this.fRoTimes7] + AldeRen.Cir.c0360.ro[90]);
                this.intRo7[_i] = (int)this.fRoTimes7;
            }

            isNeedDraw7[_i] = !AldeRen.IsOutScr.Chk100(this.v2Pos7[_i]);

            this.v2Pos7[_i].X += AldeRen.Cir.c3600.x[this.intRo7[_i]] * Cfg.ItvPlus * spd;
            this.v2Pos7[_i].Y += AldeRen.Cir.c3600.y[this.intRo7[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(this.v2Pos7[_i], this.fRo7[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(this.v2Pos7[_i]);
        }
        private void MovBlt8(int _i, Vector2 _enyPos)
        {
            if (this.v2Pos8[_i].X == 9999f)
            {
                this.v2Pos8[_i] = _enyPos;
                this.fRo8[_i] = -(AldeRen.Cir.c3600.ro[(int)this.fRoTimes8] + AldeRen.Cir.c0360.ro[90]);
                this.intRo8[_i] = (int)this.fRoTimes8;
            }

            isNeedDraw8[_i] = !AldeRen.IsOutScr.Chk100(this.v2Pos8[_i]);

            this.v2Pos8[_i].X += AldeRen.Cir.c3600.x[this.intRo8[_i]] * Cfg.ItvPlus * spd;
            this.v2Pos8[_i].Y += AldeRen.Cir.c3600.y[this.intRo8[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(this.v2Pos8[_i], this.fRo8[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(this.v2Pos8[_i]);
        }
        private void MovBlt9(int _i, Vector2 _enyPos)
        {
            if (this.v2Pos9[_i].X == 9999f)
            {
                this.v2Pos9[_i] = _enyPos;
                this.fRo9[_i] = -(AldeRen.Cir.c3600.ro[(int)this.fRoTimes9] + AldeRen.Cir.c0360.ro[90]);
                this.intRo9[_i] = (int)this.fRoTimes9;
            }

            isNeedDraw9[_i] = !AldeRen.IsOutScr.Chk100(this.v2Pos9[_i]);

            this.v2Pos9[_i].X += AldeRen.Cir.c3600.x[this.intRo9[_i]] * Cfg.ItvPlus * spd;
            this.v2Pos9[_i].Y += AldeRen.Cir.c3600.y[this.intRo9[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(this.v2Pos9[_i], this.fRo9[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(this.v2Pos9[_i]);
        }
    }
}
