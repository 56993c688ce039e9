/*
 * Fires ten interleaved spiral streams of red rhombus bullets from an enemy position, and ends
 * once the last bullet of stream 0 passes the Chk500 bound. Each stream k has its own aim counter
 * fRoTimesk, started k * 360 steps apart on a 3600-step circle and advanced at the same rate. Each
 * stream also has per-slot arrays for position, fixed direction, sprite angle, a draw flag and an
 * IsStorm flag. Draw releases slot i of every stream together once the shared fTimes clock passes
 * i * itv, and each MovBltk launches, moves, draws and hit-tests one slot. Init must be called
 * before the first Draw, because isPlaySE and the draw flags are only set up there.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix;
using AldeRen;
using ContentSys;
using PathSys;

/*20190120起一律弃用
F,G4 B1_2，1*1*20*5爆散,一环连续散排，二环连续散排，三环连续散排，一二环气弹炸，一三环气弹炸，二三环气弹炸

固定螺旋，绕圈叠加为爆散，爆散3环

压抑至最后一枚
*/
namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt1
{
    public class BossBltMov1_1
    {

        /// <summary>
        /// Gap in fTimes between slot launches; with 0.55, slot 49 launches once fTimes passes
        /// 26.95.
        /// </summary>
        float itv = 0.55f;
        /// <summary>
        /// Distance factor, multiplied with the direction table entry and Cfg.ItvPlus on every
        /// move.
        /// </summary>
        float spd = 128.40001f;
        /// <summary>
        /// Steps of the 3600-step aim circle added to each fRoTimes per unit of MovTimeHlp.TElps.
        /// The spiral comes from launching successive slots along this turning aim.
        /// </summary>
        float roSpd = 2800f;

        /// <summary>
        /// Index 49 (BNum - 1) is the last slot and is hard-coded in Draw's end check, so changing
        /// BNum means changing that index too.
        /// </summary>
        const int BNum = 50;//每次50个
        const int isPlaySEPrm = 9;
        Boolean[] isPlaySE;

        public Boolean IsOver;
        /// <summary>
        /// IsLastSend turns true once stream 0's slot 49 has launched; IsOver then makes every
        /// later Draw return at once.
        /// </summary>
        public Boolean IsLastSend;


        /// <summary>
        /// Stream 0 arrays. In v2Pos0, X = 9999 means not yet launched. fRo0 is the sprite angle
        /// and intRo0 the direction index, both fixed at launch. isNeedDraw0 turns false once the
        /// bullet is outside the Chk100 bound, and the bullet is then no longer moved or drawn by
        /// MovBlt0. Streams 1 to 9 repeat this layout.
        /// </summary>
        public Vector2[] v2Pos0 = new Vector2[BNum];
        /// <summary>
        /// This class never sets an entry to true; a true entry stops MovBlt0 from moving, drawing
        /// or hit-testing that bullet.
        /// </summary>
        public Boolean[] IsStorm0 = new Boolean[BNum];
        private float[] fRo0 = new float[BNum];
        private int[] intRo0 = new int[BNum];
        Boolean[] isNeedDraw0 = new Boolean[BNum];

        public Vector2[] v2Pos1 = new Vector2[BNum];
        public Boolean[] IsStorm1 = new Boolean[BNum];
        private float[] fRo1 = new float[BNum];
        private int[] intRo1 = new int[BNum];
        Boolean[] isNeedDraw1 = new Boolean[BNum];

        public Vector2[] v2Pos2 = new Vector2[BNum];
        public Boolean[] IsStorm2 = new Boolean[BNum];
        private float[] fRo2 = new float[BNum];
        private int[] intRo2 = new int[BNum];
        Boolean[] isNeedDraw2 = new Boolean[BNum];

        public Vector2[] v2Pos3 = new Vector2[BNum];
        public Boolean[] IsStorm3 = new Boolean[BNum];
        private float[] fRo3 = new float[BNum];
        private int[] intRo3 = new int[BNum];
        Boolean[] isNeedDraw3 = new Boolean[BNum];

        public Vector2[] v2Pos4 = new Vector2[BNum];
        public Boolean[] IsStorm4 = new Boolean[BNum];
        private float[] fRo4 = new float[BNum];
        private int[] intRo4 = new int[BNum];
        Boolean[] isNeedDraw4 = new Boolean[BNum];

        public Vector2[] v2Pos5 = new Vector2[BNum];
        public Boolean[] IsStorm5 = new Boolean[BNum];
        private float[] fRo5 = new float[BNum];
        private int[] intRo5 = new int[BNum];
        Boolean[] isNeedDraw5 = new Boolean[BNum];

        public Vector2[] v2Pos6 = new Vector2[BNum];
        public Boolean[] IsStorm6 = new Boolean[BNum];
        private float[] fRo6 = new float[BNum];
        private int[] intRo6 = new int[BNum];
        Boolean[] isNeedDraw6 = new Boolean[BNum];

        public Vector2[] v2Pos7 = new Vector2[BNum];
        public Boolean[] IsStorm7 = new Boolean[BNum];
        private float[] fRo7 = new float[BNum];
        private int[] intRo7 = new int[BNum];
        Boolean[] isNeedDraw7 = new Boolean[BNum];

        public Vector2[] v2Pos8 = new Vector2[BNum];
        public Boolean[] IsStorm8 = new Boolean[BNum];
        private float[] fRo8 = new float[BNum];
        private int[] intRo8 = new int[BNum];
        Boolean[] isNeedDraw8 = new Boolean[BNum];

        public Vector2[] v2Pos9 = new Vector2[BNum];
        public Boolean[] IsStorm9 = new Boolean[BNum];
        private float[] fRo9 = new float[BNum];
        private int[] intRo9 = new int[BNum];
        Boolean[] isNeedDraw9 = new Boolean[BNum];


        /// <summary>
        /// Launch clock shared by all ten streams; slots are released by comparing it with i * itv.
        /// </summary>
        float fTimes;

        /// <summary>
        /// Current aim of each stream on the 3600-step circle. It is wrapped back to 0 after
        /// passing 3599, so its truncated value can index the Cir.c3600 tables.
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



        public void Init()
        {
            IsOver = false;
            IsLastSend = false;
            fTimes = 0;


            fRoTimes0 = 0;

            // Spreads the ten streams evenly: stream k starts k * 360 steps ahead, so stream 3
            // starts at 1080. All counters then gain the same amount each frame.
            fRoTimes1 = 3600f / 10f * 1f;
            fRoTimes2 = 3600f / 10f * 2f;
            fRoTimes3 = 3600f / 10f * 3f;
            fRoTimes4 = 3600f / 10f * 4f;
            fRoTimes5 = 3600f / 10f * 5f;
            fRoTimes6 = 3600f / 10f * 6f;
            fRoTimes7 = 3600f / 10f * 7f;
            fRoTimes8 = 3600f / 10f * 8f;
            fRoTimes9 = 3600f / 10f * 9f;


            // Fresh arrays reset the sound flags and every IsStorm flag to false. Code still
            // holding an IsStorm array from before Init keeps seeing the old one.
            isPlaySE = new Boolean[BNum];
            IsStorm0 = new Boolean[BNum];
            IsStorm1 = new Boolean[BNum];
            IsStorm2 = new Boolean[BNum];
            IsStorm3 = new Boolean[BNum];
            IsStorm4 = new Boolean[BNum];
            IsStorm5 = new Boolean[BNum];
            IsStorm6 = new Boolean[BNum];
            IsStorm7 = new Boolean[BNum];
            IsStorm8 = new Boolean[BNum];
            IsStorm9 = new Boolean[BNum];

            // Positions and draw flags are reset in place. fRo and intRo need no reset, because
            // each is rewritten when its slot launches again.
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

        public void Draw(Vector2 _enyPos, Boolean _isHp0)
        {
            if (IsOver) return;

            // The launch clock stops while _isHp0 is true, so no new slots are released. Slots
            // already released keep moving below.
            if (_isHp0 == false) fTimes = fTimes + Cfg.ItvPlus / Res.W * 10;

            // Aim counters advance whether or not _isHp0 is set. After each check a counter is at
            // most 3599, and 3599.2 for instance becomes 0, so the (int) casts in MovBlt stay
            // between 0 and 3599.
            fRoTimes0 = fRoTimes0 + MovTimeHlp.TElps * roSpd;
            if (fRoTimes0 > 3599)
            {
                fRoTimes0 = 0;
            }
            fRoTimes1 = fRoTimes1 + MovTimeHlp.TElps * roSpd;
            if (fRoTimes1 > 3599)
            {
                fRoTimes1 = 0;
            }
            fRoTimes2 = fRoTimes2 + MovTimeHlp.TElps * roSpd;
            if (fRoTimes2 > 3599)
            {
                fRoTimes2 = 0;
            }

            fRoTimes3 = fRoTimes3 + MovTimeHlp.TElps * roSpd;
            if (fRoTimes3 > 3599)
            {
                fRoTimes3 = 0;
            }
            fRoTimes4 = fRoTimes4 + MovTimeHlp.TElps * roSpd;
            if (fRoTimes4 > 3599)
            {
                fRoTimes4 = 0;
            }
            fRoTimes5 = fRoTimes5 + MovTimeHlp.TElps * roSpd;
            if (fRoTimes5 > 3599)
            {
                fRoTimes5 = 0;
            }

            fRoTimes6 = fRoTimes6 + MovTimeHlp.TElps * roSpd;
            if (fRoTimes6 > 3599)
            {
                fRoTimes6 = 0;
            }
            fRoTimes7 = fRoTimes7 + MovTimeHlp.TElps * roSpd;
            if (fRoTimes7 > 3599)
            {
                fRoTimes7 = 0;
            }
            fRoTimes8 = fRoTimes8 + MovTimeHlp.TElps * roSpd;
            if (fRoTimes8 > 3599)
            {
                fRoTimes8 = 0;
            }
            fRoTimes9 = fRoTimes9 + MovTimeHlp.TElps * roSpd;
            if (fRoTimes9 > 3599)
            {
                fRoTimes9 = 0;
            }

            // Every slot is checked every frame, with no early exit. ChkSE is called for each
            // released slot, even one that has stopped moving.
            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > (i * itv))
                {
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);

                    // A slot of a stream is skipped once it has been found outside the Chk100
                    // bound or flagged in IsStorm.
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
            }

            // Only stream 0's slot 49 decides the end. As soon as it has launched, IsLastSend is
            // raised, and IsOver waits for that bullet to pass the Chk500 bound.
            if ((v2Pos0 != null) && (v2Pos0[49] != null) && (v2Pos0[49].X != 9999))
            {
                IsLastSend = true;
                // Once hidden or shot, slot 49 is no longer moved by MovBlt0, so it is advanced
                // here until it passes the Chk500 bound.
                if (!isNeedDraw0[49] || IsStorm0[49])
                {
                    v2Pos0[49].X = v2Pos0[49].X + Cir.c3600.x[intRo0[49]] * Cfg.ItvPlus * spd;
                    v2Pos0[49].Y = v2Pos0[49].Y + Cir.c3600.y[intRo0[49]] * Cfg.ItvPlus * spd;
                }
                if (IsOutScr.Chk500(v2Pos0[49]) == true)
                {
                    // From here on Draw returns at its first line until Init runs again, so
                    // bullets of the other streams still in flight stop being drawn as well.
                    IsOver = true;
                }
            }
        }

        /// <summary>
        /// One frame of stream 0, slot _i: launch at _enyPos with the current aim, update the draw
        /// flag, move, draw with sbBltA and hit-test. MovBlt1 to MovBlt9 repeat this with their own
        /// arrays and aim counter.
        /// </summary>
        private void MovBlt0(int _i, Vector2 _enyPos)
        {
            // First call for a released slot: copy the enemy position and freeze the aim, so the
            // bullet keeps a straight course while the counter turns on.
            if (v2Pos0[_i].X == 9999)
            {
                v2Pos0[_i] = _enyPos;
                // The sprite angle is the negated sum of the aim's table angle and entry 90 of
                // Cir.c0360.ro. Movement uses the separate integer index intRo0.
                fRo0[_i] = -(Cir.c3600.ro[(int)fRoTimes0] + Cir.c0360.ro[90]);
                intRo0[_i] = (int)fRoTimes0;
            }

            // The bound is tested before this frame's move, so a bullet found outside is still
            // moved and drawn once on that frame, then skipped by Draw afterwards.
            isNeedDraw0[_i] = !IsOutScr.Chk100(v2Pos0[_i]);


            v2Pos0[_i].X = v2Pos0[_i].X + Cir.c3600.x[intRo0[_i]] * Cfg.ItvPlus * spd;
            v2Pos0[_i].Y = v2Pos0[_i].Y + Cir.c3600.y[intRo0[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos0[_i], fRo0[_i], Game1.sbBltA);

            Game1.coll._04x04_ForBraver(v2Pos0[_i]); //碰撞结果 hp计算
        }

        /// <summary>
        /// Stream 1, started 360 steps ahead of stream 0; like stream 0 it draws with sbBltA.
        /// </summary>
        private void MovBlt1(int _i, Vector2 _enyPos)
        {
            if (v2Pos1[_i].X == 9999)
            {
                v2Pos1[_i] = _enyPos;
                fRo1[_i] = -(Cir.c3600.ro[(int)fRoTimes1] + Cir.c0360.ro[90]);
                intRo1[_i] = (int)fRoTimes1;
            }

            isNeedDraw1[_i] = !IsOutScr.Chk100(v2Pos1[_i]);


            v2Pos1[_i].X = v2Pos1[_i].X + Cir.c3600.x[intRo1[_i]] * Cfg.ItvPlus * spd;
            v2Pos1[_i].Y = v2Pos1[_i].Y + Cir.c3600.y[intRo1[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos1[_i], fRo1[_i], Game1.sbBltA);

            Game1.coll._04x04_ForBraver(v2Pos1[_i]); //碰撞结果 hp计算
        }

        /// <summary>
        /// Stream 2, started 720 steps ahead; streams 2 to 9 draw with sbNM instead of sbBltA.
        /// </summary>
        private void MovBlt2(int _i, Vector2 _enyPos)
        {
            if (v2Pos2[_i].X == 9999)
            {
                v2Pos2[_i] = _enyPos;
                fRo2[_i] = -(Cir.c3600.ro[(int)fRoTimes2] + Cir.c0360.ro[90]);
                intRo2[_i] = (int)fRoTimes2;
            }

            isNeedDraw2[_i] = !IsOutScr.Chk100(v2Pos2[_i]);


            v2Pos2[_i].X = v2Pos2[_i].X + Cir.c3600.x[intRo2[_i]] * Cfg.ItvPlus * spd;
            v2Pos2[_i].Y = v2Pos2[_i].Y + Cir.c3600.y[intRo2[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos2[_i], fRo2[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos2[_i]); //碰撞结果 hp计算
        }

        /// <summary>
        /// Stream 3, started 1080 steps ahead.
        /// </summary>
        private void MovBlt3(int _i, Vector2 _enyPos)
        {
            if (v2Pos3[_i].X == 9999)
            {
                v2Pos3[_i] = _enyPos;
                fRo3[_i] = -(Cir.c3600.ro[(int)fRoTimes3] + Cir.c0360.ro[90]);
                intRo3[_i] = (int)fRoTimes3;
            }

            isNeedDraw3[_i] = !IsOutScr.Chk100(v2Pos3[_i]);

            v2Pos3[_i].X = v2Pos3[_i].X + Cir.c3600.x[intRo3[_i]] * Cfg.ItvPlus * spd;
            v2Pos3[_i].Y = v2Pos3[_i].Y + Cir.c3600.y[intRo3[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos3[_i], fRo3[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos3[_i]); //碰撞结果 hp计算
        }

        /// <summary>
        /// Stream 4, started 1440 steps ahead.
        /// </summary>
        private void MovBlt4(int _i, Vector2 _enyPos)
        {
            if (v2Pos4[_i].X == 9999)
            {
                v2Pos4[_i] = _enyPos;
                fRo4[_i] = -(Cir.c3600.ro[(int)fRoTimes4] + Cir.c0360.ro[90]);
                intRo4[_i] = (int)fRoTimes4;
            }

            isNeedDraw4[_i] = !IsOutScr.Chk100(v2Pos4[_i]);

            v2Pos4[_i].X = v2Pos4[_i].X + Cir.c3600.x[intRo4[_i]] * Cfg.ItvPlus * spd;
            v2Pos4[_i].Y = v2Pos4[_i].Y + Cir.c3600.y[intRo4[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos4[_i], fRo4[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos4[_i]); //碰撞结果 hp计算
        }


        /// <summary>
        /// Stream 5, started 1800 steps ahead, half the 3600 steps from stream 0.
        /// </summary>
        private void MovBlt5(int _i, Vector2 _enyPos)
        {
            if (v2Pos5[_i].X == 9999)
            {
                v2Pos5[_i] = _enyPos;
                fRo5[_i] = -(Cir.c3600.ro[(int)fRoTimes5] + Cir.c0360.ro[90]);
                intRo5[_i] = (int)fRoTimes5;
            }

            isNeedDraw5[_i] = !IsOutScr.Chk100(v2Pos5[_i]);

            v2Pos5[_i].X = v2Pos5[_i].X + Cir.c3600.x[intRo5[_i]] * Cfg.ItvPlus * spd;
            v2Pos5[_i].Y = v2Pos5[_i].Y + Cir.c3600.y[intRo5[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos5[_i], fRo5[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos5[_i]); //碰撞结果 hp计算
        }

        /// <summary>
        /// Stream 6, started 2160 steps ahead.
        /// </summary>
        private void MovBlt6(int _i, Vector2 _enyPos)
        {
            if (v2Pos6[_i].X == 9999)
            {
                v2Pos6[_i] = _enyPos;
                fRo6[_i] = -(Cir.c3600.ro[(int)fRoTimes6] + Cir.c0360.ro[90]);
                intRo6[_i] = (int)fRoTimes6;
            }

            isNeedDraw6[_i] = !IsOutScr.Chk100(v2Pos6[_i]);

            v2Pos6[_i].X = v2Pos6[_i].X + Cir.c3600.x[intRo6[_i]] * Cfg.ItvPlus * spd;
            v2Pos6[_i].Y = v2Pos6[_i].Y + Cir.c3600.y[intRo6[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos6[_i], fRo6[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos6[_i]); //碰撞结果 hp计算
        }

        /// <summary>
        /// Stream 7, started 2520 steps ahead.
        /// </summary>
        private void MovBlt7(int _i, Vector2 _enyPos)
        {
            if (v2Pos7[_i].X == 9999)
            {
                v2Pos7[_i] = _enyPos;
                fRo7[_i] = -(Cir.c3600.ro[(int)fRoTimes7] + Cir.c0360.ro[90]);
                intRo7[_i] = (int)fRoTimes7;
            }


            isNeedDraw7[_i] = !IsOutScr.Chk100(v2Pos7[_i]);

            v2Pos7[_i].X = v2Pos7[_i].X + Cir.c3600.x[intRo7[_i]] * Cfg.ItvPlus * spd;
            v2Pos7[_i].Y = v2Pos7[_i].Y + Cir.c3600.y[intRo7[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos7[_i], fRo7[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos7[_i]); //碰撞结果 hp计算
        }

        /// <summary>
        /// Stream 8, started 2880 steps ahead.
        /// </summary>
        private void MovBlt8(int _i, Vector2 _enyPos)
        {
            if (v2Pos8[_i].X == 9999)
            {
                v2Pos8[_i] = _enyPos;
                fRo8[_i] = -(Cir.c3600.ro[(int)fRoTimes8] + Cir.c0360.ro[90]);
                intRo8[_i] = (int)fRoTimes8;
            }

            isNeedDraw8[_i] = !IsOutScr.Chk100(v2Pos8[_i]);

            v2Pos8[_i].X = v2Pos8[_i].X + Cir.c3600.x[intRo8[_i]] * Cfg.ItvPlus * spd;
            v2Pos8[_i].Y = v2Pos8[_i].Y + Cir.c3600.y[intRo8[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos8[_i], fRo8[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos8[_i]); //碰撞结果 hp计算
        }

        /// <summary>
        /// Stream 9, started 3240 steps ahead, the last of the ten evenly spaced streams.
        /// </summary>
        private void MovBlt9(int _i, Vector2 _enyPos)
        {
            if (v2Pos9[_i].X == 9999)
            {
                v2Pos9[_i] = _enyPos;
                fRo9[_i] = -(Cir.c3600.ro[(int)fRoTimes9] + Cir.c0360.ro[90]);
                intRo9[_i] = (int)fRoTimes9;
            }

            isNeedDraw9[_i] = !IsOutScr.Chk100(v2Pos9[_i]);

            v2Pos9[_i].X = v2Pos9[_i].X + Cir.c3600.x[intRo9[_i]] * Cfg.ItvPlus * spd;
            v2Pos9[_i].Y = v2Pos9[_i].Y + Cir.c3600.y[intRo9[_i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(v2Pos9[_i], fRo9[_i], Game1.sbNM);

            Game1.coll._04x04_ForBraver(v2Pos9[_i]); //碰撞结果 hp计算
        }
    }
}
