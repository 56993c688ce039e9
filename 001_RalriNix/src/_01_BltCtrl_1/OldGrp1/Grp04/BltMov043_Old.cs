/*
 * Draws four arrow emitters at fixed offsets around the position given to Draw, each fanning out
 * 30 lasers at random angle indices from the c3600 tables. Init must run first, because it builds
 * the particle objects, the random start and drift data, and resets the shared laser-opening
 * animations for indices 0 to 3. Draw runs once per frame. For the first 0.7 s of summed TElps it
 * only shows the arrows at a fixed rotation. After that, each arrow draws thin preview lasers
 * until its own timer reaches 0.35, then plays the opening animation once and draws wide lasers
 * whose angles drift after a shared one-second delay.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._00_Hlp.Boss;
using RalriNix._00_Hlp.Effect2D.Ptc;

namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp04
{
    public class BltMov043_Old
    {
        /// <summary>
        /// intANum sizes every per-arrow array and intLNum every per-laser array, so changing
        /// either resizes all of them together.
        /// </summary>
        private const int intANum = 4;
        private const int intLNum = 30;
        Color[] cTemp;
        /// <summary>
        /// Random start indices are drawn between these bounds. A drifting angle also only moves
        /// while strictly inside them, and stops once it is intMinAngle away from its start index.
        /// </summary>
        private const int intMinAngle = 100;
        private const int intMaxAngle = 3500;
        /// <summary>
        /// Length of each arrow's thin-laser phase; the timer grows by Cfg.ItvPlus / AldeRen.Res.W
        /// per frame rather than by TElps.
        /// </summary>
        private const float fFzTime_SmallLaserLimit = 0.35f;
        private float[] fFzCycleTime_SmallLasers = new float[intANum];
        private const float fStartFzTimeLimit = 0.7f;
        private float fStartFzTime = 0f;

        /// <summary>
        /// intLaserRanAngle keeps each laser's fixed start index and is used for thin lasers and
        /// collision rectangles; fLaserRanAngle is the drifting copy used for wide lasers.
        /// </summary>
        int[,] intLaserRanAngle = new int[intANum, intLNum];
        float[,] fLaserRanAngle = new float[intANum, intLNum];
        Vector2[] v2ArrowPos = new Vector2[intANum];
        bool[,] isTrunLeftOrRight = new bool[intANum, intLNum];
        float fRadianToAngle = (float)(180f / Math.PI);
        /// <summary>
        /// Rotation given to DrawArrow once the start phase is over; no code here changes it.
        /// </summary>
        float fRo = 9999f;
        /// <summary>
        /// 260 small rectangles per laser; an X of 9999 on the first one marks an arrow whose
        /// rectangles are not yet placed.
        /// </summary>
        Rectangle[,,] recLaserCollision = new Rectangle[intANum, intLNum, 260];
        Vector2 v2SmallOrigin = new Vector2(Game1.Ctt.cPrm.pLaserOg.X / Game1.Ctt.cPrm.pLaserOg.Y);
        Vector2 v2BigOrigin = new Vector2(Game1.Ctt.cPrm.pLaserOg.X / Game1.Ctt.cPrm.pLaserOg.Y);
        Color cSmallLaser = new Color(255, 255, 0, 150);
        Color cBigLaser = new Color(255, 255, 255, 200);
        bool[] isBeginDrawLaserFA = new bool[intANum];
        Vector2 v2BigLaser_Origion = new Vector2(0.4f, 7f);

        /// <summary>
        /// Shared by all four arrows: each arrow past its thin phase adds TElps on its own call, so
        /// with all four active the delay fills up to four times faster than real time.
        /// </summary>
        float fRoDelay = 0f;
        float fRoDelayLimit = 1f;
        float[,] fRanSpd = new float[intANum, intLNum];

        /// <summary>
        /// Source rectangle fixed to frame 7 of arrow 0's opening animation; being static, it is
        /// computed once for every instance.
        /// </summary>
        private static Rectangle recBigLaser = new Rectangle(Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosX[7], Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosY[7], Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].W, Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].H);

        public BltMov043_Old()
        {
        }

        Boss_PtcStct[] stctArrowPtc = new Boss_PtcStct[intANum];

        /// <summary>
        /// Ptc2D is only a position holder here; its Pos is overwritten from _pos at the start of
        /// each Draw.
        /// </summary>
        Ptc2D[] ptcArrow = new Ptc2D[intANum];

        public void Init()
        {
            // Offsets from the position passed to Draw: two arrows left and two right, mirrored in
            // X.
            v2ArrowPos[0].X = -50f;
            v2ArrowPos[0].Y = -20f;
            v2ArrowPos[1].X = -30f;
            v2ArrowPos[1].Y = 20f;
            v2ArrowPos[2].X = 50f;
            v2ArrowPos[2].Y = -20f;
            v2ArrowPos[3].X = 30f;
            v2ArrowPos[3].Y = 20f;

            fStartFzTime = 0f;

            // All 20 entries share one colour; the table is handed to each arrow's particle
            // effect.
            cTemp = new Color[20];
            for (int i = 0; i < cTemp.Length; i++)
                cTemp[i] = new Color(255, intMinAngle, intMinAngle, 255);

            for (int i = 0; i < stctArrowPtc.Length; i++)
                stctArrowPtc[i] = new Boss_PtcStct(cTemp, 0.8f, 1.2f, 20f, 0, 5, 5);

            for (int i = 0; i < intANum; i++)
            {
                fFzCycleTime_SmallLasers[i] = 0f;
                isBeginDrawLaserFA[i] = false;
                // Rewinding the shared animation frame makes the opening animation replay each
                // time Init runs.
                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm = 0;

                // Placeholder position, replaced in the first Draw before anything is drawn.
                ptcArrow[i] = new Ptc2D(new Vector2(9999f,9999f), AldeRen.RanHlp.Int(360) / fRadianToAngle);

                for (int j = 0; j < intLNum; j++)
                {
                    for(int k = 0; k < recLaserCollision.GetLength(2); k++)
                    {
                        // 9999 in X is the sentinel that BeginMove_FreezeTime_Arrow_Laser checks
                        // to build the rectangles once.
                        recLaserCollision[i,j, k].X = 9999;
                        recLaserCollision[i,j, k].Y = 9999;
                        recLaserCollision[i,j, k].Width = 2;
                        recLaserCollision[i,j, k].Height = 2;
                    }

                    // Per-laser multiplier on the drift step, so lasers in one fan turn at
                    // different rates.
                    fRanSpd[i, j] = AldeRen.RanHlp.Int(40, 120);
                }
            }

            for (int i = 0; i < intLNum; i++)
            {
                // The four loops are the same for arrows 0 to 3: a random start index, its float
                // copy, and a roughly even choice of drift direction.
                intLaserRanAngle[0, i] = AldeRen.RanHlp.Int(intMinAngle, intMaxAngle);
                fLaserRanAngle[0, i] = intLaserRanAngle[0, i];
                if (AldeRen.RanHlp.Int(0, 10) < 5)
                    isTrunLeftOrRight[0, i] = false;
                else
                    isTrunLeftOrRight[0, i] = true;
            }

            for (int i = 0; i < intLNum; i++)
            {
                intLaserRanAngle[1, i] = AldeRen.RanHlp.Int(intMinAngle, intMaxAngle);
                fLaserRanAngle[1, i] = intLaserRanAngle[1, i];
                if (AldeRen.RanHlp.Int(0, 10) < 5)
                    isTrunLeftOrRight[1, i] = false;
                else
                    isTrunLeftOrRight[1, i] = true;
            }

            for (int i = 0; i < intLNum; i++)
            {
                intLaserRanAngle[2, i] = AldeRen.RanHlp.Int(intMinAngle, intMaxAngle);
                fLaserRanAngle[2, i] = intLaserRanAngle[2, i];
                if (AldeRen.RanHlp.Int(0, 10) < 5)
                    isTrunLeftOrRight[2, i] = false;
                else
                    isTrunLeftOrRight[2, i] = true;
            }

            for (int i = 0; i < intLNum; i++)
            {
                intLaserRanAngle[3, i] = AldeRen.RanHlp.Int(intMinAngle, intMaxAngle);
                fLaserRanAngle[3, i] = intLaserRanAngle[3, i];
                if (AldeRen.RanHlp.Int(0, 10) < 5)
                    isTrunLeftOrRight[3, i] = false;
                else
                    isTrunLeftOrRight[3, i] = true;
            }
        }

        public void Draw(Vector2 _pos)
        {
            // Arrow positions follow _pos on every frame, including the start phase.
            for (int i = 0; i < ptcArrow.Length; i++)
            {
                ptcArrow[i].Pos.X = _pos.X + v2ArrowPos[i].X;
                ptcArrow[i].Pos.Y = _pos.Y + v2ArrowPos[i].Y;
            }

            // Start phase: only arrows and particles are drawn, and the return skips all laser
            // work. At a TElps of 1/60 this lasts about 42 frames.
            if (fStartFzTime < fStartFzTimeLimit)
            {
                OnStart();
                fStartFzTime += AldeRen.MovTimeHlp.TElps;
                return;
            }

            BeginMove_FreezeTime_Arrow();
        }

        private void OnStart()
        {
            for (int i = 0; i < v2ArrowPos.Length; i++)
            {
                // 180f / fRadianToAngle is π radians, so during the start phase every arrow is
                // drawn turned half a circle.
                DrawArrow(ptcArrow[i].Pos, 180f / fRadianToAngle);
                stctArrowPtc[i].Draw(ptcArrow[i].Pos, Game1.sbBltA);
            }
        }

        private void BeginMove_FreezeTime_Arrow()
        {
            for (int i = 0; i < ptcArrow.Length; i++)
            {
                DrawArrow(ptcArrow[i].Pos, fRo);
                stctArrowPtc[i].Draw(ptcArrow[i].Pos,Game1.sbBltA);
            }

            // Arrows run in order 0 to 3; the order matters because fRoDelay is shared and grows
            // inside these calls.
            BeginMove_FreezeTime_Arrow_Laser(0);
            BeginMove_FreezeTime_Arrow_Laser(1);
            BeginMove_FreezeTime_Arrow_Laser(2);
            BeginMove_FreezeTime_Arrow_Laser(3);

            // Timers advance after the lasers are drawn, so the frame that crosses the limit still
            // shows thin lasers. Once a timer reaches the limit it stops growing.
            if (this.fFzCycleTime_SmallLasers[0] < fFzTime_SmallLaserLimit)
                this.fFzCycleTime_SmallLasers[0] += Cfg.ItvPlus / AldeRen.Res.W;

            if (this.fFzCycleTime_SmallLasers[1] < fFzTime_SmallLaserLimit)
                this.fFzCycleTime_SmallLasers[1] += Cfg.ItvPlus / AldeRen.Res.W;

            if (this.fFzCycleTime_SmallLasers[2] < fFzTime_SmallLaserLimit)
                this.fFzCycleTime_SmallLasers[2] += Cfg.ItvPlus / AldeRen.Res.W;

            if (this.fFzCycleTime_SmallLasers[3] < fFzTime_SmallLaserLimit)
                this.fFzCycleTime_SmallLasers[3] += Cfg.ItvPlus / AldeRen.Res.W;

        }

        private void BeginMove_FreezeTime_Arrow_Laser(int intArrowNum)
        {
            // Thin phase: all 30 preview lasers are drawn at their start indices, and the return
            // skips the wide lasers and collision setup.
            if (this.fFzCycleTime_SmallLasers[intArrowNum] < fFzTime_SmallLaserLimit)
            {
                for (int i = 0; i < this.intLaserRanAngle.GetLength(1); i++)
                    DrawSmallLaser(ptcArrow[intArrowNum].Pos, AldeRen.Cir.c3600.ro[intLaserRanAngle[intArrowNum, i]]);
                return;
            }
            
            // Steps the opening animation by Cfg.ItvPlus * 1500 per frame and draws its current
            // frame at scale (0.2, 7) until the last frame is reached. There is no return here, so
            // wide lasers are drawn on top of it from the first frame after the thin phase.
            if (!isBeginDrawLaserFA[intArrowNum])
            {
                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[intArrowNum].Update(Cfg.ItvPlus * 1500f);

                for (int i = 0; i < intLaserRanAngle.GetLength(1); i++)
                    Game1.sbBltA.Draw(Game1.Ctt.c.LaserA_xp, ptcArrow[intArrowNum].Pos, Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[intArrowNum].CrtRec, Color.White, -AldeRen.Cir.c3600.ro[intLaserRanAngle[intArrowNum, i]], Game1.Ctt.c.anime1图所有帧.v2LaserA_xp_Origin, new Vector2(0.2f, 7f), SpriteEffects.None, 0);
                if (Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[intArrowNum].CrtFrm == Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[intArrowNum].FrmCount - 1)
                    isBeginDrawLaserFA[intArrowNum] = true;
            }
            

            // Until the shared delay is filled, wide lasers stay at their start indices.
            if (fRoDelay < fRoDelayLimit)
            {
                fRoDelay += AldeRen.MovTimeHlp.TElps;
            }
            else
            {
                for (int i = 0; i < intLNum; i++)
                {
                    // For example, a laser starting at 2000 and turning right grows by the
                    // rotation factor times fRanSpd each frame until it reaches at least 2100, and
                    // can pass it by up to one step. The float is truncated to an index when
                    // drawn.
                    if (fLaserRanAngle[intArrowNum, i] > intMinAngle && fLaserRanAngle[intArrowNum, i] < intMaxAngle)
                        if (isTrunLeftOrRight[intArrowNum, i])
                        {
                            if (fLaserRanAngle[intArrowNum, i] < (intLaserRanAngle[intArrowNum, i] + intMinAngle))
                                fLaserRanAngle[intArrowNum, i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * fRanSpd[intArrowNum,i];
                        }
                        else
                        {
                            if (fLaserRanAngle[intArrowNum, i] > (intLaserRanAngle[intArrowNum, i] - intMinAngle))
                                fLaserRanAngle[intArrowNum, i] -= AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * fRanSpd[intArrowNum, i];
                        }
                }
            }
            for (int i = 0; i < intLNum; i++)
                DrawBigLaser(ptcArrow[intArrowNum].Pos, AldeRen.Cir.c3600.ro[(int)fLaserRanAngle[intArrowNum, i]]);

            // Built once per arrow from the start index, not the drifting one, and from the
            // arrow's position at that moment. Rectangle k sits 2k along the direction, moved by
            // -1 to centre the 2×2 box; for k = 259 that is 518 units out.
            if (this.recLaserCollision[intArrowNum, 0, 0].X == 9999)
            {
                for (int j = 0; j < this.recLaserCollision.GetLength(1); j++)
                {
                    for (int k = 0; k < recLaserCollision.GetLength(2); k++)
                    {
                        this.recLaserCollision[intArrowNum, j, k].X = Convert.ToInt32(AldeRen.Cir.c3600.x[intLaserRanAngle[intArrowNum, j]] * 2f * k) + Convert.ToInt32(ptcArrow[intArrowNum].Pos.X) - 1;
                        this.recLaserCollision[intArrowNum, j, k].Y = Convert.ToInt32(AldeRen.Cir.c3600.y[intLaserRanAngle[intArrowNum, j]] * 2f * k) + Convert.ToInt32(ptcArrow[intArrowNum].Pos.Y) - 1;
                    }
                }
            }

            CollisionDetect();

        }

        private void DrawArrow(Vector2 _p, float _ro)
        {
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, _ro);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm, 2);
        }

        /// <summary>
        /// The rotation is negated before drawing, matching the negation used for the opening
        /// animation and the wide lasers.
        /// </summary>
        private void DrawSmallLaser(Vector2 vector2ArrowPos, float floatRotation)
        {
            Game1.sbBltA.Draw(
                        Game1.Ctt.c.SquareLaser,
                        vector2ArrowPos,
                        Game1.Ctt.cPrm.recLaser,
                        cSmallLaser,
                        -floatRotation,
                        Game1.Ctt.cPrm.pLaserCenter,
                        v2SmallOrigin,
                        SpriteEffects.None,
                        0);
        }

        /// <summary>
        /// Always draws the fixed frame-7 rectangle at scale (0.4, 7), wider than the (0.2, 7) used
        /// while the opening animation plays.
        /// </summary>
        private void DrawBigLaser(Vector2 vector2ArrowPos,float floatRotation)
        {
            Game1.sbBltA.Draw(Game1.Ctt.c.LaserA_xp,
                        vector2ArrowPos,
                        recBigLaser,
                        Color.White,
                        -floatRotation,
                        Game1.Ctt.c.anime1图所有帧.v2LaserA_xp_Origin,
                        v2BigLaser_Origion,
                        SpriteEffects.None,
                        0);
        }

        private void CollisionDetect()
        {
            
        }
    }
}
