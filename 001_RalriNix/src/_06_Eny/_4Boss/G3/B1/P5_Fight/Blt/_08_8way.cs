/*
 * Eight emitters orbit the enemy. Once an emitter completes its first orbit, it fires two bullet
 * streams, small green and large red, each from its own spinning angle. Draw is called once per
 * frame: it updates the end flags, enables emitters in turn, moves them through DrawA, and
 * releases bullets through DrawBlt1 and DrawBlt2, which share one distance value per bullet in
 * fBR. Init must run after the constructor and before Draw, because only Init allocates the
 * IsStorm arrays and APtc2D. After IsOver, DrawA moves each emitter's marker toward the boss
 * through MoveBossTo240_90.
 */
using System;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny;

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Blt
{
    public class _08_8way
    {
        /// <summary>
        /// Current firing angle of each emitter's two streams, kept in 0..359. They spin at 140 and
        /// 240 steps per unit of Cfg.ItvPlus.
        /// </summary>
        private float[] fABltRo1, fABltRo2;
        private float[] fABltRoSpdPrm1, fABltRoSpdPrm2;
        private Vector2 BPosTemp = new Vector2();

        const int ACount = 8;
        const int BCount = 400;
        private float[] fAArray;
        public Vector2[] APos;
        private Vector2[] APosTemp;
        private _043_FA.Ptc._2.FACtrlPtcType2[] ptcCtrl;

        /// <summary>
        /// Emitter i is enabled once emitter 0 reaches step 450·i out of 3600, which spaces the
        /// eight emitters evenly around the orbit.
        /// </summary>
        const int ARoPrm = 450;
        static Vector2 ARPrm = 85f * AldeRen.Res.V2;
        private bool[] isACanDraw;
        private bool[] isBeginDrawBlt;

        const int ASpd = 1000;
        /// <summary>
        /// Highest bullet index released per emitter while IsOver was false. After IsOver, only
        /// indices below it are processed.
        /// </summary>
        private int[] BCount_AfterBossOver;
        const int BSpd = 200;
        /// <summary>
        /// Distance value for each bullet, shared by both streams. Column 0 also serves as the
        /// release clock.
        /// </summary>
        private float[,] fBR;
        /// <summary>
        /// Bullet j is released once fBR[i, 0] reaches 15·j, so bullet 20 waits until it reaches
        /// 300.
        /// </summary>
        const int BItv = 15;

        /// <summary>
        /// BPos holds each bullet's launch point and RealPos its current position. An X of 9999 in
        /// BPos marks a bullet that has not been released yet.
        /// </summary>
        private Vector2[,] BPos1;
        public Vector2[,] RealPos1;
        public bool[,] IsStorm1;
        private Vector2[,] BPos2;
        public Vector2[,] RealPos2;
        public bool[,] IsStorm2;
        private int[,] BRo1, BRo2;
        private float roTemp = 0;
        private float tempX, tempY;
        

        //边发射 边移动角度

        private _00_Hlp.Effect2D.Ptc.Ptc2D_Laser[] APtc2D;
        public bool IsLast;
        public bool IsOver;
        private Rectangle recTemp = new Rectangle(9999, 9999, 2, 2);
        public bool[] IsStorm3;

        public void Init()
        {
            IsLast = false; IsOver = false;
            for (int i = 0; i < ACount; i++)
            {
                fABltRo1[i] = 0; fABltRo2[i] = 0;
                BCount_AfterBossOver[i] = 0;


                fAArray[i] = 0; APos[i] = Vector2.Zero;
                ptcCtrl[i].Init();
                isACanDraw[i] = false;
                isBeginDrawBlt[i] = false;

                for (int j = 0; j < BCount; j++)
                {
                    fBR[i, j] = 0;
                    BRo1[i, j] = 0;
                    BRo2[i, j] = 0;

                    BPos1[i, j].X = 9999;
                    RealPos1[i, j].X = 9999;

                    BPos2[i, j].X = 9999;
                    RealPos2[i, j].X = 9999;
                }
            }
            isACanDraw[0] = true;

            roTemp = 0;
            APtc2D = new _00_Hlp.Effect2D.Ptc.Ptc2D_Laser[ACount];

            // These arrays are replaced on every Init, so references taken before the call still
            // point at the old arrays.
            IsStorm1 = new bool[ACount, BCount];
            IsStorm2 = new bool[ACount, BCount];
            IsStorm3 = new bool[ACount];
        }

        public _08_8way()
        {
            fABltRo1 = new float[ACount];
            fABltRo2 = new float[ACount];

            fABltRoSpdPrm1 = new float[ACount];
            fABltRoSpdPrm2 = new float[ACount];

            BPosTemp = new Vector2();
            BCount_AfterBossOver = new int[ACount];

            fAArray = new float[ACount];
            APos = new Vector2[ACount];
            APosTemp = new Vector2[ACount];

            ptcCtrl = new _043_FA.Ptc._2.FACtrlPtcType2[ACount];

            for (int i = 0; i < ACount; i++)
            {
                ptcCtrl[i] = new _043_FA.Ptc._2.FACtrlPtcType2();
                fABltRoSpdPrm1[i] = 140;
                fABltRoSpdPrm2[i] = 240;
            }

            isACanDraw = new bool[ACount];
            isBeginDrawBlt = new bool[ACount];

            fBR = new float[ACount, BCount];
            BRo1 = new int[ACount, BCount];
            BRo2 = new int[ACount, BCount];

            BPos1 = new Vector2[ACount, BCount];
            RealPos1 = new Vector2[ACount, BCount];
            BPos2 = new Vector2[ACount, BCount];
            RealPos2 = new Vector2[ACount, BCount];
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // chkIsOver may set IsOver during this same call. In that case the IsOver branches in
            // the loop below and in DrawA run for the rest of this call, and later calls return
            // here.
            if (this.IsOver) return;

            chkIsLast(); chkIsOver();
            for (int i = 0; i < ACount; i++)
            {
                if (isACanDraw[i])
                {
                    if (!this.IsStorm3[i]) DrawA(_enyPos, i);
                }
                else if (!isACanDraw[i])
                {
                    if (fAArray[0] >= ARoPrm * i) isACanDraw[i] = true;
                }
                if (isBeginDrawBlt[i])
                {
                    if (!IsOver)
                    {
                        // Bullet j appears once bullet 0 has covered 15·j. Bullet 0's distance
                        // grows here every frame whether or not its bullets are drawn.
                        for (int j = 0; j < BCount; j++) if (fBR[i, 0] >= j * BItv)
                            {
                                BCount_AfterBossOver[i] = j;
                                // Growth per frame is the bomb-dependent factor from
                                // MovFctPerSec_RoSpd_EnyBlt times BSpd. It stops while HP is zero,
                                // which freezes both distances and releases.
                                if (!_isHp0) fBR[i, j] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * BSpd;

                                if (!IsStorm1[i, j]) DrawBlt1(i, j);
                                if (!IsStorm2[i, j]) DrawBlt2(i, j);
                            }
                    }
                    else
                    {
                        for (int j = 0; j < BCount_AfterBossOver[i]; j++) if (fBR[i, 0] >= j * BItv)
                            {
                                if (!_isHp0) fBR[i, j] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * BSpd;

                                if (!IsStorm1[i, j]) DrawBlt1(i, j);
                                if (!IsStorm2[i, j]) DrawBlt2(i, j);
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Before IsOver, spins both firing angles, places the emitter on its orbit around the
        /// moving enemy, draws it with its hit area, and advances its orbit step. After IsOver,
        /// moves the emitter's marker toward the boss instead.
        /// </summary>
        private void DrawA(Vector2 _enyPos, int i)
        {
            if (!IsOver)
            {
                fABltRo1[i] += fABltRoSpdPrm1[i] * Cfg.ItvPlus; if (fABltRo1[i] >= 360) fABltRo1[i] = 0;
                fABltRo2[i] += fABltRoSpdPrm2[i] * Cfg.ItvPlus; if (fABltRo2[i] >= 360) fABltRo2[i] = 0;

                APos[i].X = AldeRen.Cir.c3600.x[(int)fAArray[i]] * ARPrm.X + 0 + _enyPos.X;
                APos[i].Y = AldeRen.Cir.c3600.y[(int)fAArray[i]] * ARPrm.Y + 0 + _enyPos.Y;
                DarkBlt((int)fAArray[i], APos[i]);

               
                fAArray[i] += AldeRen.MovTimeHlp.TElps * ASpd;

                // Completing the first orbit turns on bullet firing for this emitter. The wrap
                // resets to 0, so any overshoot from this frame is dropped.
                if (fAArray[i] >= 3600)
                {
                    fAArray[i] = 0;
                    isBeginDrawBlt[i] = true;
                }

                ptcCtrl[i].Draw(APos[i]);
            }
            else
            {
                if (!MoveBossTo240_90(i))
                {
                    DarkBlt(i, APtc2D[i].Pos[0]);
                }
            }
            
            if (!isACanDraw[i])
                if (fAArray[0] >= ARoPrm * i) isACanDraw[i] = true;
        }
        /// <summary>
        /// On the first call, creates a Ptc2D_Laser at the emitter, aimed using Atan of the offset
        /// to the boss. On each call it then moves the laser until its X is within 5 of FBossPosX,
        /// returning false while still moving and true once there.
        /// </summary>
        private bool MoveBossTo240_90(int _ANum)
        {
            if (APtc2D[_ANum] == null)
            {
                tempX = Game1.BossPtc.PBoss.X - this.APos[_ANum].X;
                tempY = Game1.BossPtc.PBoss.Y - this.APos[_ANum].Y;
                // Float division does not throw: with tempY at zero the ratio is infinite and Atan
                // gives ±π/2. Atan alone cannot tell above from below, so the vertical sign is
                // tested again below to choose between Move and Move2.
                roTemp = (float)Math.Atan(tempX / tempY);
                APtc2D[_ANum] = new _00_Hlp.Effect2D.Ptc.Ptc2D_Laser(this.APos[_ANum].X, this.APos[_ANum].Y, roTemp, 1);
            }
            if (APtc2D[_ANum].Pos[0].X + 5 < Game1.BossPtc.FBossPosX ||
                APtc2D[_ANum].Pos[0].X - 5 > Game1.BossPtc.FBossPosX)
            {
                if (Game1.BossPtc.PBoss.Y - this.APos[_ANum].Y < 0)
                {
                    APtc2D[_ANum].Move(AldeRen.MovTimeHlp.TElps * 18);
                }
                else
                {
                    APtc2D[_ANum].Move2(AldeRen.MovTimeHlp.TElps * 18);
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
            // On a bullet's first draw it captures the stream's current firing angle and the
            // emitter's position, so successive bullets leave at angles that advance with the
            // spin.
            if (BPos1[_ANum, _BNum].X == 9999)
            {
                BRo1[_ANum, _BNum] = (int)fABltRo1[_ANum];
                BPos1[_ANum, _BNum] = APos[_ANum];
            }
            // The position is recomputed from the launch point each frame rather than added up:
            // direction times fBR times Cfg.ItvPlus times 100. With fBR at 30 and Cfg.ItvPlus at
            // 0.02, the bullet sits at 60 times the table's direction vector from its start.
            BPosTemp = BPos1[_ANum, _BNum] + AldeRen.Cir.c0360.cir[BRo1[_ANum, _BNum]] * fBR[_ANum, _BNum] * Cfg.ItvPlus * 100;
            RealPos1[_ANum, _BNum] = BPosTemp;

            绿色小圆(RealPos1[_ANum, _BNum]);
        }

        private void DrawBlt2(int _ANum, int _BNum)
        {
            if (BPos2[_ANum, _BNum].X == 9999)
            {
                BRo2[_ANum, _BNum] = (int)fABltRo2[_ANum];
                BPos2[_ANum, _BNum] = APos[_ANum];
            }
            BPosTemp = BPos2[_ANum, _BNum] + AldeRen.Cir.c0360.cir[BRo2[_ANum, _BNum]] * fBR[_ANum, _BNum] * Cfg.ItvPlus * 100;
            RealPos2[_ANum, _BNum] = BPosTemp;

            红色大圆(RealPos2[_ANum, _BNum]);
        }

        private void DarkBlt(int _grpNum, Vector2 _p)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA,  _p, 1, Color.White);
            Game1.coll._04x04_ForBraver( _p);
        }

        private void 菱形红(Vector2 _p, float _ro)
        {
            Game1.Ctt.c.draw菱形红(_p, _ro, Game1.sbBltNM);
            Game1.coll._04x04_ForBraver(_p);
        }

        private void 绿色小圆(Vector2 _p)
        {
            Game1.Ctt.Blt1.Draw_Sub3(_p, 1,Game1.sbBltNM);
            Game1.coll._04x04_ForBraver(_p);
        }

        private void 红色大圆(Vector2 _p)
        {
            Game1.Ctt.Blt2.DrawT2_Red(_p, 0, 0, Game1.sbBltNM);
            Game1.coll._06x06_ForBraver(_p);

        }

        /// <summary>
        /// Index 7 is the last emitter. IsLast becomes true once its first stream has released
        /// bullet 380, which is 20 short of the end.
        /// </summary>
        private void chkIsLast()
        {
            if (!IsLast)
                if (BPos1[7, BCount - 20].X != 9999) IsLast = true;
        }

        /// <summary>
        /// IsOver needs the last emitter's final first-stream bullet to be released and off screen
        /// according to Chk300. The red stream is not checked.
        /// </summary>
        private void chkIsOver()
        {
            if (!IsOver)
                if (BPos1[7, BCount - 1].X != 9999)
                    if (AldeRen.IsOutScr.Chk300(RealPos1[7, BCount - 1]))
                        IsOver = true;
        }
    }
}
