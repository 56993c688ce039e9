/*
 * Drives a bullet pattern of eight emitters that circle the screen centre; after an emitter
 * finishes its first lap, it fires two streams of diamond bullets outward along its current angle.
 * Draw is the per-frame entry point. It advances the swinging offset fTime_B2, starts each emitter
 * at a point set by emitter 0's angle, and calls DrawA to move each emitter. It then grows every
 * launched bullet's distance and hands the bullet to DrawBlt1 and DrawBlt2. Init must run before
 * the first Draw, because it sets the 9999 launch markers, the per-emitter state and the APtc2D
 * array. While isOver is true, the emitters instead fly toward the boss through MoveBossTo240_90
 * and no further bullets are launched.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt10_1
    {
        /// <summary>
        /// Number of emitters; every per-emitter array and the first dimension of each bullet array
        /// use it.
        /// </summary>
        private const int ACount = 8;

        /// <summary>
        /// Per-emitter angle index into the 3600-entry circle table; DrawA advances it and wraps it
        /// to 0 at 3600.
        /// </summary>
        private float[] fAArray;
        private Vector2[] APos;
        private Vector2[] APosTemp;

        private _043_FA.Ptc._2.FACtrlPtcType2[] ptcCtrl;

        private bool[] isACanDraw;
        private bool[] isBeginDrawBlt;

        /// <summary>
        /// Per emitter, the highest bullet index launched while isOver was false; once isOver is
        /// set, only bullets below this index keep moving.
        /// </summary>
        private int[] BCount_AfterBossOver;

        /// <summary>
        /// Launch origins of each emitter's two bullet sets; an X of 9999 marks a slot not yet
        /// launched, and DrawBlt1/DrawBlt2 fill it with the emitter position on first draw.
        /// </summary>
        private Vector2[,] BPos1;
        private Vector2[,] BPos2;
        /// <summary>
        /// Distance each bullet has travelled from its origin; bullet j of an emitter launches once
        /// bullet 0's distance reaches BItv * j.
        /// </summary>
        private float[,] fBR;

        /// <summary>
        /// Cleared when a bullet leaves the area checked by Chk020 and not set again until Init, so
        /// that bullet is no longer drawn or tested.
        /// </summary>
        private bool[,] isBNeedDraw1;
        private bool[,] isBNeedDraw2;

        private Vector2 BPosTemp;
        /// <summary>
        /// Launch directions as indexes 0..359 into the 360-entry table, chosen once when the
        /// bullet launches.
        /// </summary>
        private int[,] BRo1;
        private int[,] BRo2;

        private int ABaseX = Convert.ToInt32(AldeRen.Res.ScrCenter.X);
        private int ABaseY = Convert.ToInt32(AldeRen.Res.ScrCenter.Y);

        /// <summary>
        /// Bullet slots per emitter; with eight emitters each bullet array holds 192000 entries,
        /// and Draw walks all of them for every launched emitter each frame.
        /// </summary>
        private static int BCount = 24000;

        /// <summary>
        /// Radius of the emitters' circle around the screen centre.
        /// </summary>
        private static float ARPrm = AldeRen.Res.ScrW / 3.5f;
        private const int ASpdPrm = 1000;
        private const int BSpdPrm = 200;

        private const int BItv = 10;


        private Color[] cTemp;


        private float tempX;
        private float tempY;

        private float roTemp = 0f;

        private _00_Hlp.Effect2D.Ptc.Ptc2D_Laser[] APtc2D;

        private Rectangle recTemp = new Rectangle(9999, 9999, 2, 2);
        private bool isOver;

        /// <summary>
        /// Direction offset used by DrawBlt2, swept between B2Min and B2Max; isB2Max says whether
        /// it is currently falling.
        /// </summary>
        private float fTime_B2;
        private bool isB2Max;
        private const float B2Min = 70f;
        private const float B2Max = 175f;

        /// <summary>
        /// Pause time built up while fTime_B2 sits at B2Max; the sweep resumes after it passes 4.
        /// </summary>
        private float B2Delay;

        public Blt10_1()
        {
            BPosTemp = new Vector2();



            BCount_AfterBossOver = new int[ACount];

            fAArray = new float[ACount];
            APos = new Vector2[ACount];
            APosTemp = new Vector2[ACount];
            ptcCtrl = new _043_FA.Ptc._2.FACtrlPtcType2[ACount];
            for (int i = 0; i < ACount; i++)
                ptcCtrl[i] = new _043_FA.Ptc._2.FACtrlPtcType2();
            isACanDraw = new bool[ACount];
            isBeginDrawBlt = new bool[ACount];

            fBR = new float[ACount, BCount];
            BRo1 = new int[ACount, BCount];
            BRo2 = new int[ACount, BCount];
            BPos1 = new Vector2[ACount, BCount];
            BPos2 = new Vector2[ACount, BCount];
            isBNeedDraw1 = new bool[ACount, BCount];
            isBNeedDraw2 = new bool[ACount, BCount];
        }

        /// <summary>
        /// Resets all state for a new run; emitter 0 is the only one drawable at first, and APtc2D
        /// is rebuilt as nulls so MoveBossTo240_90 creates fresh lasers.
        /// </summary>
        public void Init()
        {
            fTime_B2 = Blt10_1.B2Min;
            isB2Max = false;
            B2Delay = 0f;

            cTemp = new Color[20];
            for (int i = 0; i < cTemp.Length; i++)
                cTemp[i] = new Color(255, 100, 100, 255);

            for (int i = 0; i < ACount; i++)
            {
                BCount_AfterBossOver[i] = 0;

                fAArray[i] = 0;
                APos[i] = Vector2.Zero;
                ptcCtrl[i].Init();
                isACanDraw[i] = false;
                isBeginDrawBlt[i] = false;
                for (int j = 0; j < BCount; j++)
                {
                    fBR[i, j] = 0;
                    BRo1[i, j] = 0;
                    BRo2[i, j] = 0;
                    BPos1[i, j].X = 9999;
                    BPos2[i, j].X = 9999;
                    isBNeedDraw1[i, j] = true;
                    isBNeedDraw2[i, j] = true;
                }
            }

            isACanDraw[0] = true;

            roTemp = 0f;
            APtc2D = new _00_Hlp.Effect2D.Ptc.Ptc2D_Laser[ACount];

            isOver = false;

        }

        public void Draw()
        {



            // At the top of the sweep, fTime_B2 holds for 4 units of TElps and then steps down by
            // ItvPlus / W * 7. That drops it below B2Max, so later frames take the else branch and
            // sweep down by TElps * 7 per frame to B2Min, where it turns and climbs again without
            // pausing.
            if (fTime_B2 >= B2Max)
            {
                if (B2Delay < 4f)
                {
                    B2Delay += AldeRen.MovTimeHlp.TElps;
                }
                else
                {
                    B2Delay = 0;

                    if (!isB2Max) fTime_B2 += Cfg.ItvPlus / AldeRen.Res.W * 7;
                    else fTime_B2 -= Cfg.ItvPlus / AldeRen.Res.W * 7;

                    if (fTime_B2 < B2Min)
                    {
                        fTime_B2 = B2Min;
                        isB2Max = false;
                    }
                    else if (fTime_B2 >= B2Max)
                    {
                        fTime_B2 = B2Max;
                        isB2Max = true;
                    }
                }
            }
            else
            {
                // Example: with isB2Max false and fTime_B2 at 174.9, adding TElps * 7 reaches 175
                // or more; that is clamped to 175 and flips isB2Max, so the next frame enters the
                // pause branch.
                if (!isB2Max) fTime_B2 += AldeRen.MovTimeHlp.TElps * 7;
                else fTime_B2 -= AldeRen.MovTimeHlp.TElps * 7;

                if (fTime_B2 < B2Min)
                {
                    fTime_B2 = B2Min;
                    isB2Max = false;
                }
                else if (fTime_B2 >= B2Max)
                {
                    fTime_B2 = B2Max;
                    isB2Max = true;
                }
            }




            for (int i = 0; i < ACount; i++)
            {





                if (isACanDraw[i])
                {
                    this.DrawA(i);


                }
                else if (!isACanDraw[i])
                {
                    // Emitter i starts once emitter 0's angle index reaches 450 * i, for example
                    // 1350 for emitter 3. Every threshold up to 3150 falls inside emitter 0's
                    // first lap, and each emitter begins its own angle at 0, so emitter i trails
                    // emitter 0 by i eighths of the circle.
                    if (fAArray[0] >= 450f * i)
                        isACanDraw[i] = true;
                }


                if (isBeginDrawBlt[i])
                {
                    if (!isOver)
                    {
                        for (int j = 0; j < BCount; j++)
                        {
                            // Bullet 0 is always active since 0 >= 0; with BItv 10, bullet 5
                            // launches once bullet 0 has travelled 50, so bullets leave the
                            // emitter as a stream spaced by distance.
                            if (fBR[i, 0] >= BItv * j)
                            {
                                // Since j rises through the loop, this ends as the highest
                                // launched index, which becomes the loop bound after isOver.
                                BCount_AfterBossOver[i] = j;

                                fBR[i, j] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * BSpdPrm;
                                if (isBNeedDraw1[i, j])
                                    this.DrawBlt1(i, j);
                                if (isBNeedDraw2[i, j])
                                    this.DrawBlt2(i, j);
                            }
                        }


                    }
                    else
                    {
                        // After isOver no new slots are launched; bullets already launched keep
                        // moving outward.
                        for (int j = 0; j < BCount_AfterBossOver[i]; j++)
                        {
                            if (fBR[i, 0] >= BItv * j)
                            {
                                fBR[i, j] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * BSpdPrm;
                                if (isBNeedDraw1[i, j])
                                    this.DrawBlt1(i, j);
                                if (isBNeedDraw2[i, j])
                                    this.DrawBlt2(i, j);
                            }
                        }

                    }
                }

            }
        }


        /// <summary>
        /// Before isOver, places the emitter on the circle from its angle index, draws it, then
        /// advances the index; completing a lap wraps the index to 0 and enables the emitter's
        /// bullets. APos is computed before the increment, so the drawn position lags the stored
        /// index by one frame.
        /// </summary>
        private void DrawA(int i)
        {
            if (!isOver)
            {
                APos[i].X = AldeRen.Cir.c3600.x[(int)fAArray[i]]
                    * ARPrm + ABaseX;
                APos[i].Y = AldeRen.Cir.c3600.y[(int)fAArray[i]]
                    * ARPrm + ABaseY;


                DrawA_Sub((int)fAArray[i], APos[i]);

                // At 1000 index steps per unit of TElps, a lap of 3600 takes 3.6 units.
                fAArray[i] += AldeRen.MovTimeHlp.TElps * ASpdPrm;
                if (fAArray[i] >= 3600f)
                {
                    fAArray[i] = 0f;
                    isBeginDrawBlt[i] = true;
                }
                ptcCtrl[i].Draw(APos[i]);
            }
            else 
            {
                // After isOver, the emitter is drawn at its laser's position only while
                // MoveBossTo240_90 reports it still moving; once it arrives it is no longer drawn.
                if (!MoveBossTo240_90(i))
                {
                    this.DrawA_Sub(i, APtc2D[i].Pos[0]);
                }
            }

            // Collision uses APos, which is not updated after isOver, so it stays at the emitter's
            // last position on the circle.
            Game1.coll._04x04_ForBraver(APos[i]);


            if (!isACanDraw[i])
                if (fAArray[0] >= 450f * i)
                    isACanDraw[i] = true;

        }

        private void DrawA_Sub(int _grpNum, Vector2 v2Pos)
        {


            // Sprite rotation is the table angle at the emitter's index, taken relative to index
            // 900 (a quarter of the 3600-entry table) and negated.
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, v2Pos,
                -(AldeRen.Cir.c3600.ro[_grpNum] - AldeRen.Cir.c3600.ro[900]));
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, v2Pos,
                Cfg.ArrowPtcScalePrm, 2);
            


        }

        /// <returns>TRUE:移動完了、FALSE:移動中</returns>
        private bool MoveBossTo240_90(int _ANum)
        {
            // The laser is created on the first call only, aimed by Math.Atan of the X offset over
            // the Y offset to the boss. Atan returns angles only between -π/2 and π/2, so a boss
            // above and a boss below give the same angle; the Move/Move2 choice below separates
            // those cases.
            if (APtc2D[_ANum] == null)
            {
                tempX = Game1.BossPtc.PBoss.X - APos[_ANum].X;
                tempY = Game1.BossPtc.PBoss.Y - APos[_ANum].Y;

                roTemp = (float)Math.Atan((tempX / tempY));

                APtc2D[_ANum] = new _00_Hlp.Effect2D.Ptc.Ptc2D_Laser(
                    APos[_ANum].X, APos[_ANum].Y,
                    roTemp, 1);
            }

            // Moves the laser by TElps * 18 per call and returns false until its X is within 5 of
            // FBossPosX; any X inside that ±5 band returns true.
            if (APtc2D[_ANum].Pos[0].X + 5f < Game1.BossPtc.FBossPosX ||
                APtc2D[_ANum].Pos[0].X - 5f > Game1.BossPtc.FBossPosX)
            {
                if (Game1.BossPtc.PBoss.Y - APos[_ANum].Y < 0)
                {
                    APtc2D[_ANum].Move(AldeRen.MovTimeHlp.TElps * 18f);
                }
                else
                {
                    APtc2D[_ANum].Move2(AldeRen.MovTimeHlp.TElps * 18f);
                }

                return false;
            }
            else
            {
                
                return true;
            }
        }


        private void DrawBlt1(int _ANum, int _BNum)
        {
            if (BPos1[_ANum, _BNum].X == 9999)
            {
                // Integer division by BItv maps the 0..3599 emitter index to 0..359, plus a fixed
                // 60; for example, an index of 3400 gives 340 + 60 = 400, reduced to 40.
                BRo1[_ANum, _BNum] = (int)fAArray[_ANum] / BItv + 60;
                if (BRo1[_ANum, _BNum] >= 360)
                    BRo1[_ANum, _BNum] = BRo1[_ANum, _BNum] - (BRo1[_ANum, _BNum] / 360 * 360);
                // The origin is the emitter's position at launch, so later emitter movement does
                // not drag the bullet along.
                BPos1[_ANum, _BNum] = APos[_ANum];
            }



            // Position is origin plus unit direction times distance travelled, so the bullet flies
            // in a straight line.
            BPosTemp.X = BPos1[_ANum, _BNum].X +
                AldeRen.Cir.c0360.x[BRo1[_ANum, _BNum]] * fBR[_ANum, _BNum];
            BPosTemp.Y = BPos1[_ANum, _BNum].Y +
                AldeRen.Cir.c0360.y[BRo1[_ANum, _BNum]] * fBR[_ANum, _BNum];

            roTemp = -(AldeRen.Cir.c0360.ro[BRo1[_ANum, _BNum]] +
                AldeRen.Cir.c0360.ro[90]);

            Game1.Ctt.c.draw菱形紫(BPosTemp, roTemp, Game1.sbBltA);

            // Only this first set skips collision once isOver is set; DrawBlt2 always registers
            // collision.
            if(!isOver)
            Game1.coll._04x04_ForBraver(BPosTemp);

            isBNeedDraw1[_ANum, _BNum] = !AldeRen.IsOutScr.Chk020(BPosTemp);
        }

        private void DrawBlt2(int _ANum, int _BNum)
        {
            if (BPos2[_ANum, _BNum].X == 9999)
            {
                // Same as DrawBlt1 but offset by the current (int)fTime_B2 (70..175), so this
                // set's angle relative to the first set changes as the sweep moves; for example,
                // index 1000 with fTime_B2 at 120 gives 100 + 120 = 220.
                BRo2[_ANum, _BNum] = (int)fAArray[_ANum] / BItv + (int)fTime_B2;
                if (BRo2[_ANum, _BNum] >= 360)
                    BRo2[_ANum, _BNum] = BRo2[_ANum, _BNum] - (BRo2[_ANum, _BNum] / 360 * 360);
                BPos2[_ANum, _BNum] = APos[_ANum];
            }


            BPosTemp.X = BPos2[_ANum, _BNum].X +
                AldeRen.Cir.c0360.x[BRo2[_ANum, _BNum]] * fBR[_ANum, _BNum];
            BPosTemp.Y = BPos2[_ANum, _BNum].Y +
                AldeRen.Cir.c0360.y[BRo2[_ANum, _BNum]] * fBR[_ANum, _BNum];

            roTemp = -(AldeRen.Cir.c0360.ro[BRo2[_ANum, _BNum]] +
                AldeRen.Cir.c0360.ro[90]);

            Game1.Ctt.c.draw菱形紫(BPosTemp, roTemp, Game1.sbBltA);

            Game1.coll._04x04_ForBraver(BPosTemp);


            isBNeedDraw2[_ANum, _BNum] = !AldeRen.IsOutScr.Chk020(BPosTemp);
        }

    }
}
