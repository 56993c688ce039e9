/*
 * Draws a boss pattern of sixteen arrows, set in pairs around a fixed centre at (240, 240), that
 * run through up to four rounds of spin, hold, laser burst and bullet lines. Draw is called once
 * per frame after Init, and each round i has its own rotation, freeze and break timers. Round i+1
 * starts only once round i's break timer reaches 0.5. RotationTime stores each arrow's angle index
 * and position for the round in intTempRo and v2ArrowPos, and FreezeTime and drawBullet read them
 * later, so a round's rotation phase must run before its other phases. fRanRoSpeed is shared by
 * every round, so a new round picks up the turn where the last one stopped, while earlier rounds
 * keep their stored angles.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Effect2D;
using RalriNix._00_Hlp.Effect2D.Ptc;



namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt35_A
    {
        /// <summary>
        /// Fixed centre for every arrow in this pattern; it is a constant point, not read from the
        /// boss's live position.
        /// </summary>
        private static Vector2 v2BossPos = new Vector2(240, 240);

        /// <summary>
        /// Size of the per-round slots in the arrays below; Draw uses rounds 0 to 3 only. The
        /// constructor also uses it as the ±10 step gap between the two arrows of each pair.
        /// </summary>
        private const int intGroupNumber = 10;//可以發射此彈幕的一組組數,需設定
        private const int intANum = 16; //一組的彈數
        /// <summary>
        /// Start angle of each arrow as an index into the 3600-entry circle tables, filled once in
        /// the constructor.
        /// </summary>
        private int[] intAStartRadius = new int[intANum];
        /// <summary>
        /// Accumulated turn in table steps, added to every arrow's start index. Only rotation
        /// phases raise it and only Init resets it, so it carries over from one round to the next.
        /// </summary>
        private float fRanRoSpeed; //旋轉的量(也當作是旋轉速度
        /// <summary>
        /// Distance in pixels from the centre to each arrow.
        /// </summary>
        private const float fARadius = 90;//90個點 方向盤的長度
        private int[] intRanRoSpeedParam = new int[intANum];
        private float[] fRanRoSpeedParam = new float[intANum];
        /// <summary>
        /// fRoTime advances at TElps × 4.6, so a rotation phase lasts about 1.3 / 4.6 ≈ 0.28 units
        /// of elapsed time, and the arrows turn 400 table steps per unit of elapsed time.
        /// </summary>
        private const float fMoveLengthParam = 4.6f;
        private const int intMoveSpeedParam = 400;

        /// <summary>
        /// Arrow positions kept per round, so earlier rounds keep drawing from where they stopped
        /// while a later round spins.
        /// </summary>
        private Vector2[,] v2ArrowPos = new Vector2[intGroupNumber, intANum];
        private Vector2[] v2LaserPos = new Vector2[intANum];
        /// <summary>
        /// Fade counter for the big laser and index into cBLaser. Only Init resets it, so once it
        /// reaches 255 no later round draws the big laser.
        /// </summary>
        private float fLaserCTime;
        private const float fLaserCTimeLimit = 255;

        private bool[] isTurnLOrR = new bool[intANum];
        /// <summary>
        /// Angle index per round and arrow, wrapped below 3600 by RotationTime before it is used as
        /// a table index.
        /// </summary>
        private int[,] intTempRo = new int[intGroupNumber, intANum];


        /// <summary>
        /// Scratch offset from the centre, overwritten for each arrow in turn.
        /// </summary>
        private Vector2[] v2TempRo = new Vector2[intANum];

        //旋轉時間特效，每回合的時間
        private float fRoTime_0 = 0;
        private float fRoTime_1 = 0;
        private float fRoTime_2 = 0;
        private float fRoTime_3 = 0;
        private const float fRoTimeLimit = 1.3f;

        //短暫凍結時間特效，每回合的時間
        private float fFzTime_0 = 0;
        private float fFzTime_1 = 0;
        private float fFzTime_2 = 0;
        private float fFzTime_3 = 0;
        private const float fFzTimeLimit = 0.5f;

        //撞碎光球時間特效，每回合的時間
        private float fBreakTime_0 = 0;
        private float fBreakTime_1 = 0;
        private float fBreakTime_2 = 0;
        private float fBreakTime_3 = 0;
        /// <summary>
        /// Draw chains the rounds on a literal 0.5 rather than on this constant, so the two must be
        /// changed together.
        /// </summary>
        private const float fBreakTimeLimit = 0.5f;

        private Rectangle recCycleBullet = new Rectangle(0, 32 * 11, 24, 24);
        private Vector2 v2CycleBullet = new Vector2(12, 12);
        private Rectangle recCyclyBullet = new Rectangle(0, 32 * 11, 24, 24);
        private Vector2 v2Cycle = new Vector2(12, 12);

        private bool[] isBeginDrawLaserFA = new bool[intANum];
        /// <summary>
        /// Fade table: entry i is white with alpha 255 - i, so a rising fLaserCTime fades the big
        /// laser out.
        /// </summary>
        private Color[] cBLaser = new Color[256];
        /// <summary>
        /// Source rectangle of frame 7 of the first laser animation's frame table, so drawBLaser
        /// always shows this one frame. It is read from Game1.Ctt when the object is built, so that
        /// content must be loaded before a Blt35_A is constructed.
        /// </summary>
        Rectangle recBigLaser = new Rectangle(Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosX[7],
                                                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosY[7],
                                                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].W,
                                                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].H);

        /// <summary>
        /// SpriteBatch.Draw receives this in its scale slot, so the big laser is drawn at 0.7 times
        /// its width and 7 times its height.
        /// </summary>
        private static Vector2 v2BLaserOrigion = new Vector2(0.7f, 7);

        /// <summary>
        /// Yellow with alpha 150, used for the thin lasers drawn in front of the arrows during
        /// rotation and freeze.
        /// </summary>
        private static Color cSmallLaser = new Color(255, 255, 0, 150);
        /// <summary>
        /// drawSLaser also passes this as a scale: a quarter of pLaserOg.X across and the full
        /// pLaserOg.Y along.
        /// </summary>
        private static Vector2 v2SmallOrigin = new Vector2(Game1.Ctt.cPrm.pLaserOg.X / 4,
                                                             Game1.Ctt.cPrm.pLaserOg.Y);

        /// <summary>
        /// Scratch point per round, rewritten for every step of every line in drawBullet.
        /// </summary>
        private Vector2[] v2BulletPos = new Vector2[intGroupNumber];

        /// <summary>
        /// Start delay counted in calls, not in time: +0.8 per Draw until it reaches 5, so the
        /// first 7 calls draw nothing and the 8th starts round 0.
        /// </summary>
        private float fBufferTime = 0;
        private float fBufferTimeLimit = 5;

        /// <summary>
        /// Sets the start angles and the fade table; neither is changed anywhere else.
        /// </summary>
        public Blt35_A()
        {
            int intN = intGroupNumber;
            //intAStartRadius分成兩兩一組的起始半徑
            intAStartRadius[0]  = 3600 - intN;
            intAStartRadius[1]  = 0    + intN;
            intAStartRadius[2]  = 450  - intN;
            intAStartRadius[3]  = 450  + intN;
            intAStartRadius[4]  = 900  - intN;
            intAStartRadius[5]  = 900  + intN;
            intAStartRadius[6]  = 1350 - intN;
            intAStartRadius[7]  = 1350 + intN;
            intAStartRadius[8]  = 1800 - intN;
            intAStartRadius[9]  = 1800 + intN;
            intAStartRadius[10] = 2250 - intN;
            intAStartRadius[11] = 2250 + intN;
            intAStartRadius[12] = 2700 - intN;
            intAStartRadius[13] = 2700 + intN;
            intAStartRadius[14] = 3150 - intN;
            intAStartRadius[15] = 3150 + intN;

            for (int i = 0; i < 256; i++) cBLaser[i] = new Color(255, 255, 255, 255 - i);
        }
        /// <summary>
        /// Resets every timer, the shared turn and each arrow's laser animation so the pattern can
        /// play again. The angle and position arrays are left alone, because each round's rotation
        /// phase rewrites them before they are read.
        /// </summary>
        public void Init()
        {
            //旋轉時間特效，每回合的時間
            fBufferTime = 0;
            fRoTime_0 = 0;
            fRoTime_1 = 0;
            fRoTime_2 = 0;
            fRoTime_3 = 0;
            //短暫凍結時間特效，每回合的時間
            fFzTime_0 = 0;
            fFzTime_1 = 0;
            fFzTime_2 = 0;
            fFzTime_3 = 0;
            //撞碎光球時間特效，每回合的時間
            fBreakTime_0 = 0;
            fBreakTime_1 = 0;
            fBreakTime_2 = 0;
            fBreakTime_3 = 0;

            fLaserCTime = 0;
            fRanRoSpeed = 0;

            for (int i = 0; i < intANum; i++)
            {
                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm = 0;
                intRanRoSpeedParam[i] = 0;
                isBeginDrawLaserFA[i] = false;
                if (AldeRen.RanHlp.Int(0, 100) < 50) isTurnLOrR[i] = true;
                else isTurnLOrR[i] = false;
            }
        }
        /// <summary>
        /// Per-frame entry point. Timing and drawing happen together, so every call also moves the
        /// phases forward.
        /// </summary>
        public void Draw()
        {
            if (fBufferTime < fBufferTimeLimit)
            {
                fBufferTime += 0.8f;
            }
            else
            {
                #region 第一回合
                // Round 0 spins while fRoTime_0 is below 1.3. It then holds for 0.5, with
                // RotationTime redrawing the arrows at the unchanged fRanRoSpeed, then shows the
                // laser burst with the bullet lines for 0.5, and after that draws only the lines.
                if (fRoTime_0 < fRoTimeLimit)
                {
                    // For example, a frame with TElps 0.016 adds 0.016 × 4.6 ≈ 0.074 to the phase
                    // timer and 0.016 × 400 = 6.4 steps to the turn.
                    fRoTime_0 += AldeRen.MovTimeHlp.TElps * fMoveLengthParam;
                    fRanRoSpeed += AldeRen.MovTimeHlp.TElps * intMoveSpeedParam;
                    RotationTime(0);
                }
                else if (fFzTime_0 < fFzTimeLimit)
                {
                    fFzTime_0 += AldeRen.MovTimeHlp.TElps;
                    RotationTime(0);
                }
                else if (fBreakTime_0 < fBreakTimeLimit)
                {
                    fBreakTime_0 += AldeRen.MovTimeHlp.TElps;
                    // In the break phase FreezeTime plays the laser burst while drawBullet lays
                    // out the lines on the same call.
                    FreezeTime(0);
                    drawBullet(0);
                }
                else
                {
                    // Once the break phase ends, the round keeps drawing its lines on every call
                    // for as long as Draw runs.
                    drawBullet(0);
                }
                #endregion

                #region 第二回合
                // Round 1 waits for round 0's break phase to end. Round 0 keeps drawing its lines
                // at its stored angles while round 1 spins.
                if (fBreakTime_0 >= 0.5f)
                {
                    if (fRoTime_1 < fRoTimeLimit)
                    {
                        fRoTime_1 += AldeRen.MovTimeHlp.TElps * fMoveLengthParam;
                        fRanRoSpeed += AldeRen.MovTimeHlp.TElps * intMoveSpeedParam;
                        RotationTime(1);
                        // Clearing the flags and frames on every rotation call restarts the laser
                        // animation for this round's break phase; round 0 relies on Init for the
                        // same reset.
                        for (int i = 0; i < intANum; i++) { isBeginDrawLaserFA[i] = false; Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm = 0; }
                    }
                    else if (fFzTime_1 < fFzTimeLimit)
                    {
                        fFzTime_1 += AldeRen.MovTimeHlp.TElps;
                        RotationTime(1);
                    }
                    else if (fBreakTime_1 < fBreakTimeLimit)
                    {
                        fBreakTime_1 += AldeRen.MovTimeHlp.TElps;
                        FreezeTime(1);
                        drawBullet(1);
                    }
                    else
                    {
                        drawBullet(1);
                    }
                }
                #endregion

                #region 第三回合
                if (fBreakTime_1 >= 0.5f)
                {
                    if (fRoTime_2 < fRoTimeLimit)
                    {
                        fRoTime_2 += AldeRen.MovTimeHlp.TElps * fMoveLengthParam;
                        fRanRoSpeed += AldeRen.MovTimeHlp.TElps * intMoveSpeedParam;
                        RotationTime(2);
                        for (int i = 0; i < intANum; i++) { isBeginDrawLaserFA[i] = false; Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm = 0; }
                    }
                    else if (fFzTime_2 < fFzTimeLimit)
                    {
                        // Unlike the other rounds, this one advances by Cfg.ItvPlus / AldeRen.Res.W
                        // rather than by frame time.
                        fFzTime_2 += Cfg.ItvPlus / AldeRen.Res.W;
                        RotationTime(2);
                    }
                    else if (fBreakTime_2 < fBreakTimeLimit)
                    {
                        // The break phase of this round uses the same Cfg.ItvPlus / AldeRen.Res.W
                        // step, so its length in calls depends on those values and not on frame
                        // time.
                        fBreakTime_2 += Cfg.ItvPlus / AldeRen.Res.W;
                        FreezeTime(2);
                        drawBullet(2);
                    }
                    else
                    {
                        drawBullet(2);
                    }
                }
                #endregion

                #region 第四回合
                if (fBreakTime_2 >= 0.5f)
                {
                    if (fRoTime_3 < fRoTimeLimit)
                    {
                        fRoTime_3 += AldeRen.MovTimeHlp.TElps * fMoveLengthParam;
                        // In this round the turn grows by MovFctPerSec_RoSpd_EnyBlt, which takes
                        // the bomb state and bomb type, instead of by TElps, so that helper sets
                        // the spin rate here.
                        fRanRoSpeed += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * intMoveSpeedParam;
                        RotationTime(3);
                        for (int i = 0; i < intANum; i++) { isBeginDrawLaserFA[i] = false; Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm = 0; }
                    }
                    else if (fFzTime_3 < fFzTimeLimit)
                    {
                        fFzTime_3 += AldeRen.MovTimeHlp.TElps;
                        RotationTime(3);
                    }
                    else if (fBreakTime_3 < fBreakTimeLimit)
                    {
                        fBreakTime_3 += AldeRen.MovTimeHlp.TElps;
                        FreezeTime(3);
                        drawBullet(3);
                    }
                    else
                    {
                        drawBullet(3);
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// 旋轉時間特效
        /// </summary>
        private void RotationTime(int intGroupNum)
        {
            for (int i = 0; i < intANum; i++)
            {
                //這個判斷是在 intAStartRadius[i] 超過3600判斷
                if ((int)fRanRoSpeed + intAStartRadius[i] < 3600)
                {
                    intTempRo[intGroupNum, i] = (int)fRanRoSpeed + intAStartRadius[i];
                }
                else
                {
                    // For a non-negative sum, subtracting the whole multiples of 3600 equals sum %
                    // 3600. For example, fRanRoSpeed 150.7 truncates to 150, and arrow 0 then sums
                    // to 150 + 3590 = 3740, which is stored as 140.
                    intTempRo[intGroupNum, i] = (int)fRanRoSpeed + intAStartRadius[i] - ((int)fRanRoSpeed + intAStartRadius[i]) / 3600 * 3600;
                }

                // Position is the fixed centre plus the table direction for the index, scaled by
                // 90 pixels.
                v2TempRo[i].X = AldeRen.Cir.c3600.x[intTempRo[intGroupNum, i]] * fARadius;
                v2TempRo[i].Y = AldeRen.Cir.c3600.y[intTempRo[intGroupNum, i]] * fARadius;
                v2ArrowPos[intGroupNum, i].X = v2BossPos.X + v2TempRo[i].X;
                v2ArrowPos[intGroupNum, i].Y = v2BossPos.Y + v2TempRo[i].Y;
                drawArrow(v2ArrowPos[intGroupNum, i], intTempRo[intGroupNum, i]);

                drawSLaser(v2ArrowPos[intGroupNum, i], intTempRo[intGroupNum, i]);

            }
        }
        /// <summary>
        /// 凍結時間的特效
        /// </summary>
        private void FreezeTime(int intGroupNum)
        {
            for (int i = 0; i < intANum; i++)
            {
                //凍結特效
                if (!isBeginDrawLaserFA[i])
                {
                    // The animation steps at 1500 times elapsed time. On the call that reaches the
                    // last frame, the flag is set and that frame is still drawn; after that the
                    // animated laser is skipped.
                    Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].Update(AldeRen.MovTimeHlp.TElps * 1500);
                    if (Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm == Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].FrmCount - 1)
                        isBeginDrawLaserFA[i] = true;
                    drawBLaserFA(v2ArrowPos[intGroupNum, i], intTempRo[intGroupNum, i], i);
                }

                //弓箭
                drawArrow(v2ArrowPos[intGroupNum, i], intTempRo[intGroupNum, i]);

                // The counter grows inside the per-arrow loop, so one call adds 16 × TElps × 40,
                // and later arrows in the same call get a fainter colour. At TElps 0.016 that is
                // about 10.2 per call, so the laser goes from opaque to gone in roughly 25 calls.
                if (fLaserCTime < fLaserCTimeLimit)
                {
                    fLaserCTime += AldeRen.MovTimeHlp.TElps * 40;
                    // The check above leaves up to one step of overshoot past 255, so the index
                    // is capped at 255.
                    drawBLaser(v2ArrowPos[intGroupNum, i], intTempRo[intGroupNum, i], cBLaser[Math.Min((int)fLaserCTime, 255)]);
                }
            }
        }
        /// <summary>
        /// 長向外散開的彈幕
        /// </summary>
        private void drawBullet(int intGroupNum)
        {
            for (int i = 0; i < intANum; i++)
            {
                for (int j = 0; j < 60; j++)
                {
                    v2BulletPos[intGroupNum].X = Convert.ToInt32(AldeRen.Cir.c3600.x[intTempRo[intGroupNum, i]] * j * 13) + Convert.ToInt32(v2ArrowPos[intGroupNum, i].X);
                    v2BulletPos[intGroupNum].Y = Convert.ToInt32(AldeRen.Cir.c3600.y[intTempRo[intGroupNum, i]] * j * 13) + Convert.ToInt32(v2ArrowPos[intGroupNum, i].Y);

                    // For example, for an arrow at (330, 240) whose table direction is (1, 0), j =
                    // 11 gives 473 and j = 12 gives 486 > 485, so points j = 0 to 11 are passed
                    // on.
                    if (v2BulletPos[intGroupNum].X < -5 ||
                        v2BulletPos[intGroupNum].X > 485 ||
                        v2BulletPos[intGroupNum].Y < -5 ||
                        v2BulletPos[intGroupNum].Y > 485)
                        break;

                    drawCycleBullet(v2BulletPos[intGroupNum]);

                }
            }
        }
        /// <summary>
        /// 畫彈幕
        /// </summary>
        private void drawArrow(Vector2 _p, int intRo)
        {
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, intRo);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm, 2);
        }


        /// <summary>
        /// Draws the thin yellow laser from the arrow. The rotation is the table angle negated, and
        /// v2SmallOrigin fills the scale slot.
        /// </summary>
        private void drawSLaser(Vector2 v2Pos, int intRo)
        {
            Game1.sbBltA.Draw(Game1.Ctt.c.SquareLaser,
                                                v2Pos,
                                                Game1.Ctt.cPrm.recLaser,
                                                cSmallLaser,
                                                -AldeRen.Cir.c3600.ro[intRo],
                                                Game1.Ctt.cPrm.pLaserCenter,
                                                v2SmallOrigin,
                                                SpriteEffects.None, 0);
        }
        /// <summary>
        /// Draws arrow i's current animation frame; each arrow keeps its own animation state at
        /// index i.
        /// </summary>
        private void drawBLaserFA(Vector2 v2Pos, int intRo, int i)
        {
            Game1.sbBltA.Draw(Game1.Ctt.c.LaserA_xp,
                                                v2Pos,
                                                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtRec,
                                                Color.White,
                                                -AldeRen.Cir.c3600.ro[intRo],
                                                Game1.Ctt.c.anime1图所有帧.v2LaserA_xp_Origin,
                                                v2BLaserOrigion,
                                                SpriteEffects.None, 0);
        }
        /// <summary>
        /// Draws the fixed frame recBigLaser tinted by the fade colour c, at the same angle and
        /// scale as the animated laser.
        /// </summary>
        private void drawBLaser(Vector2 v2Pos, int intRo, Color c)
        {
            Game1.sbBltA.Draw(Game1.Ctt.c.LaserA_xp,
                                                v2Pos,
                                                recBigLaser,
                                                c,
                                                -AldeRen.Cir.c3600.ro[intRo],
                                                Game1.Ctt.c.anime1图所有帧.v2LaserA_xp_Origin,
                                                v2BLaserOrigion,
                                                SpriteEffects.None, 0);
        }
        private void drawCycleBullet(Vector2 v2Pos)
        {
        }

    }
}
