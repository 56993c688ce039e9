/*
 * Runs a boss bullet pattern with four emitters circling the enemy position, each enabled a
 * quarter lap after the one before it. After an emitter's first full 3600-unit lap, it launches
 * two spiral streams whose shots fly outward in straight lines. Draw is called once per frame: it
 * checks the end conditions, advances emitters with DrawA, then moves, draws and collision-tests
 * the shots with DrawBlt1 and DrawBlt2. Emitter position and angles are shared with shots only at
 * launch, when each shot copies them. Init must precede the first Draw, because it allocates the
 * storm flags and laser array.
 */
using System;
using Brd = RalriNix.Game1;
using FaCtrl = RalriNix._043_FA.Ptc;
using Hlp = RalriNix._00_Hlp;
using Microsoft.Xna.Framework;
using AldeRen;
using Ptc2D = RalriNix._00_Hlp.Effect2D.Ptc;


namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Blt
{
    public class _07_4way
    {
        /// <summary>
        /// Four emitters; with ARoPrm at 900, they start at emitter-0 counter values 0, 900, 1800
        /// and 2700.
        /// </summary>
        const int ACount = 4;
        /// <summary>
        /// Scales the Cir.c3600 entries into the emitter orbit around the enemy position.
        /// </summary>
        static Vector2 ARPrm = 85 * Res.V2;
        const int ARoPrm = 900;
        const int ASpd = 1000;

        const int BSpd = 200;
        /// <summary>
        /// Shot i starts once shot 0 of the same emitter has travelled 15 * i; for example, shot 10
        /// starts at fBR[k,0] &gt;= 150.
        /// </summary>
        const int BItv = 15;
        /// <summary>
        /// Every per-shot array is sized from this in the constructor, so it has to stay fixed for
        /// the life of an instance.
        /// </summary>
        static int BCount = 400;

        FaCtrl._2.FACtrlPtcType2[] ptcCtrl;
        /// <summary>
        /// Lap counter per emitter, used as the orbit table index; reaching 3600 resets it and
        /// starts that emitter's shots.
        /// </summary>
        float[] fAArray;
        public Vector2[] APos;
        public bool IsLast;
        public bool IsOver;
        /// <summary>
        /// An emitter with IsStorm3 set is not advanced by Draw, so it stops orbiting and cannot
        /// finish a lap.
        /// </summary>
        public bool[] IsStorm3;

        //临时存储
        Vector2[] APosTemp;

        bool[] isACanDraw;
        bool[] isBeginDrawBlt;
        /// <summary>
        /// Records the last shot index started before IsOver, so the post-IsOver loop only touches
        /// shots already in flight.
        /// </summary>
        int[] BCount_AfterBossOver;

        /// <summary>
        /// Launch point per stream-1 shot; X == 9999 means the shot has not copied its start point
        /// yet.
        /// </summary>
        Vector2[,] BPos1;
        public Vector2[,] RealPos1;
        public bool[,] IsStorm1;

        Vector2[,] BPos2;
        public Vector2[,] RealPos2;
        public bool[,] IsStorm2;

        /// <summary>
        /// Travel distance per shot, scaled into the position formula of DrawBlt1 and DrawBlt2.
        /// </summary>
        float[,] fBR;

        public _07_4way()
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

            ptcCtrl = new FaCtrl._2.FACtrlPtcType2[ACount];
            for (int i = 0; i < ACount; i++)
            {
                ptcCtrl[i] = new FaCtrl._2.FACtrlPtcType2();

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

        /// <summary>
        /// Re-arms the pattern: clears counters and angles, enables only emitter 0, and marks every
        /// shot unlaunched by setting only its X to 9999.
        /// </summary>
        public void Init()
        {
            IsLast = false;
            IsOver = false;

            for (int k = 0; k < ACount; k++)
            {
                fABltRo1[k] = 0;
                fABltRo2[k] = 0;

                BCount_AfterBossOver[k] = 0;

                fAArray[k] = 0;

                APos[k] = Vector2.Zero;

                ptcCtrl[k].Init();

                isACanDraw[k] = false;
                isBeginDrawBlt[k] = false;

                for (int i = 0; i < BCount; i++)
                {
                    fBR[k, i] = 0;

                    BRo1[k, i] = 0;
                    BRo2[k, i] = 0;

                    BPos1[k, i].X = 9999;
                    RealPos1[k, i].X = 9999;

                    BPos2[k, i].X = 9999;
                    RealPos2[k, i].X = 9999;
                }
            }

            isACanDraw[0] = true;

            roTemp = 0;

            APtc2D = new Ptc2D.Ptc2D_Laser[ACount];

            IsStorm1 = new bool[ACount, BCount];
            IsStorm2 = new bool[ACount, BCount];
            IsStorm3 = new bool[ACount];
        }

        Rectangle recTemp = new Rectangle(9999, 9999, 2, 2);

        /// <summary>
        /// Once IsOver is true, every call returns here, so nothing from this pattern is drawn or
        /// collided any more.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            chkIsLast();
            chkIsOver();

            for (int k = 0; k < ACount; k++)
            {
                if (isACanDraw[k])
                {
                    if (!IsStorm3[k])
                        if (!_isHp0) DrawA(_enyPos, k);
                }
                else if (!isACanDraw[k])
                {
                    // Emitter k is enabled when emitter 0's counter passes 900 * k; emitter 3
                    // therefore waits until 2700.
                    if (fAArray[0] >= ARoPrm * k)
                        isACanDraw[k] = true;
                }

                if (isBeginDrawBlt[k])
                {
                    if (!IsOver)
                    {
                        for (int i = 0; i < BCount; i++)
                        {
                            // For example, with fBR[k,0] at 100, shots 0 through 6 are active (6 *
                            // 15 = 90) and shot 7 waits for 105.
                            if (fBR[k, 0] >= i * BItv)
                            {
                                BCount_AfterBossOver[k] = i;

                                // Movement pauses while _isHp0 is true, but drawing and collision
                                // continue.
                                if (!_isHp0)
                                    fBR[k, i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(
                                        Brd.Braver.Bomb.IsBegin, Cfg.eBombType) * BSpd;

                                // Each storm flag hides one shot from one stream and skips its
                                // collision; the shot's distance still grows.
                                if (!IsStorm1[k, i])
                                    DrawBlt1(k, i);

                                if (!IsStorm2[k, i])
                                    DrawBlt2(k, i);
                            }
                        }
                    }
                    else
                    {
                        // Reached only in the call in which chkIsOver first sets IsOver; it bounds
                        // the loop with the saved count.
                        for (int i = 0; i < BCount_AfterBossOver[k]; i++)
                        {
                            if (fBR[k, 0] >= i * BItv)
                            {
                                if (!_isHp0)
                                    fBR[k, i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(
                                        Brd.Braver.Bomb.IsBegin, Cfg.eBombType) * BSpd;

                                if (!IsStorm1[k, i])
                                    DrawBlt1(k, i);

                                if (!IsStorm2[k, i])
                                    DrawBlt2(k, i);
                            }
                        }
                    }
                }
            }
        }

        float[] fABltRo1;
        float[] fABltRo2;

        float[] fABltRoSpdPrm1;
        float[] fABltRoSpdPrm2;

        void DrawA(Vector2 _enyPos, int i)
        {
            if (!IsOver)
            {
                // Angles wrap to 0 at 360 so they stay valid Cir.c0360 indices; stream 1 turns 140
                // and stream 2 turns 240 per ItvPlus.
                fABltRo1[i] += fABltRoSpdPrm1[i] * Cfg.ItvPlus;
                if (fABltRo1[i] >= 360) { fABltRo1[i] = 0; }

                fABltRo2[i] += fABltRoSpdPrm2[i] * Cfg.ItvPlus;
                if (fABltRo2[i] >= 360) { fABltRo2[i] = 0; }

                APos[i].X = Cir.c3600.x[(int)fAArray[i]] * ARPrm.X + 0 + _enyPos.X;
                APos[i].Y = Cir.c3600.y[(int)fAArray[i]] * ARPrm.Y + 0 + _enyPos.Y;

                DarkBlt((int)fAArray[i], APos[i]);

                // The index used above is taken before this step, so it is at most 3599.
                fAArray[i] += MovTimeHlp.TElps * ASpd;

                if (fAArray[i] >= 3600)
                {
                    fAArray[i] = 0;
                    // The first full lap starts the shots; the flag is not cleared again until
                    // Init.
                    isBeginDrawBlt[i] = true;
                }

                ptcCtrl[i].Draw(APos[i]);
            }
            else
            {
                // In the IsOver case the emitter becomes a laser particle that heads for the boss,
                // drawn only while its X is more than 5 from the boss X.
                if (!MoveBossTo240_90(i))
                {
                    DarkBlt(i, APtc2D[i].Pos[0]);
                }
            }

            if (!isACanDraw[i])
                if (fAArray[0] >= ARoPrm * i)
                    isACanDraw[i] = true;
        }

        float roTemp=0;
        float tempX, tempY;

        
        Ptc2D.Ptc2D_Laser[] APtc2D;

        /// <summary>
        /// Builds the laser only on the first call, aimed with Math.Atan(dx / dy) from the emitter
        /// to the boss. Later calls move it by 18 * TElps, with Move or Move2 chosen by whether the
        /// boss Y is below the emitter Y. It returns true once the laser X is within 5 of
        /// FBossPosX.
        /// </summary>
        bool MoveBossTo240_90(int _ANum)
        {
            if (APtc2D[_ANum] == null)
            {
                tempX = Brd.BossPtc.PBoss.X - APos[_ANum].X;
                tempY = Brd.BossPtc.PBoss.Y - APos[_ANum].Y;

                roTemp = (float)Math.Atan(tempX / tempY);

                APtc2D[_ANum] = new Ptc2D.Ptc2D_Laser(APos[_ANum].X, APos[_ANum].Y, roTemp, 1);
            }

            if (APtc2D[_ANum].Pos[0].X + 5 < Brd.BossPtc.FBossPosX
                || APtc2D[_ANum].Pos[0].X - 5 > Brd.BossPtc.FBossPosX)
            {
                if (Brd.BossPtc.PBoss.Y - APos[_ANum].Y < 0)
                {
                    APtc2D[_ANum].Move(MovTimeHlp.TElps * 18);
                }
                else
                {
                    APtc2D[_ANum].Move2(MovTimeHlp.TElps * 18);
                }

                return false; 
            }

            return true;
        }

        /// <summary>
        /// The first draw fixes the launch point and the stream-1 angle from the emitter, and later
        /// draws only scale the distance; at fBR 2 and ItvPlus 1, the shot sits 200 units along its
        /// angle.
        /// </summary>
        void DrawBlt1(int _ANum, int _BNum)
        {
            if (BPos1[_ANum, _BNum].X == 9999)
            {
                BRo1[_ANum, _BNum] = (int)fABltRo1[_ANum];
                BPos1[_ANum, _BNum] = APos[_ANum];
            }

            BPosTemp = BPos1[_ANum, _BNum] + Cir.c0360.cir[BRo1[_ANum, _BNum]]
                * fBR[_ANum, _BNum] * Cfg.ItvPlus * 100;
            RealPos1[_ANum, _BNum] = BPosTemp;

            绿色小圆(RealPos1[_ANum, _BNum]);
        }

        Vector2 BPosTemp;
        int[,] BRo1;

        /// <summary>
        /// Same as DrawBlt1 but for stream 2, which uses the faster angle and the larger shot, and
        /// records RealPos2.
        /// </summary>
        void DrawBlt2(int _ANum, int _BNum)
        {
            if (BPos2[_ANum, _BNum].X == 9999)
            {
                BRo2[_ANum, _BNum] = (int)fABltRo2[_ANum];
                BPos2[_ANum, _BNum] = APos[_ANum];
            }

            BPosTemp = BPos2[_ANum, _BNum] + Cir.c0360.cir[BRo2[_ANum, _BNum]]
                * fBR[_ANum, _BNum] * Cfg.ItvPlus * 100;
            RealPos2[_ANum, _BNum] = BPosTemp;

            红色大圆(RealPos2[_ANum, _BNum]);
        }
        int[,] BRo2;

        /// <summary>
        /// Draws the emitter marker and runs the small collision check at the same point.
        /// </summary>
        void DarkBlt(int _grpNum, Vector2 _p)
        {
            Brd.Ctt.c.DrawDarkPtc(Brd.sbBltA, _p, 1, Color.White);

            Brd.coll._04x04_ForBraver(_p);
        }

        void 菱形红(Vector2 _p, float _ro)
        {
            Brd.Ctt.c.draw菱形红(_p, _ro, Brd.sbBltNM);

            Brd.coll._04x04_ForBraver(_p);
        }

        void 绿色小圆(Vector2 _p)
        {
            Brd.Ctt.Blt1.Draw_Sub3(_p, 1, Brd.sbBltNM);

            Brd.coll._04x04_ForBraver(_p);
        }

        void 红色大圆(Vector2 _p)
        {
            Brd.Ctt.Blt2.DrawT2_Red(_p, 0, 0, Brd.sbBltNM);

            Brd.coll._06x06_ForBraver(_p);
        }




        /// <summary>
        /// Sets IsLast when the last emitter's stream-1 shot 380 has a launch point, 20 shots
        /// before that stream is complete.
        /// </summary>
        void chkIsLast()
        {
            if (!IsLast)
            {
                if (BPos1[ACount - 1, BCount - 20].X != 9999) IsLast = true;
            }
        }

        /// <summary>
        /// Runs before this frame's shots move, so the test reads RealPos1 as left by the previous
        /// Draw.
        /// </summary>
        void chkIsOver()
        {
            if (!IsOver)
            {
                // The pattern ends when the last emitter's final bullet has been launched and its
                // current position is found off-screen.
                if (BPos1[ACount - 1, BCount - 1].X != 9999)
                    if (IsOutScr.Chk300(RealPos1[ACount - 1, BCount - 1]))
                        IsOver = true;
            }


        }
    }
}
