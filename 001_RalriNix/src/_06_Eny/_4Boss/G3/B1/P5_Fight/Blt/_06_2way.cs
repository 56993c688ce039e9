/*
 * Runs a boss bullet pattern in which two emitters circle the enemy position. Once an emitter
 * finishes its first lap, it fires two spiral streams of up to 400 shots each. Draw is the
 * per-frame entry: it runs the end checks, advances each enabled emitter through DrawA, then
 * moves, draws and collision-tests each started shot through DrawBlt1 and DrawBlt2. Each shot
 * copies the emitter's current position and one of its two rotating angles the first time it is
 * drawn. Init must run before Draw, because it allocates the IsStorm and laser arrays and sets the
 * 9999 markers.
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
    public class _06_2way
    {
        /// <summary>
        /// Emitter count; with ARoPrm at 1800, emitter 1 is enabled when emitter 0's lap counter
        /// reaches 1800, halfway through its 3600-unit lap.
        /// </summary>
        const int ACount = 2;
        /// <summary>
        /// Orbit radius scale: an emitter sits at the enemy position plus a Cir.c3600 entry scaled
        /// by ARPrm on each axis.
        /// </summary>
        static Vector2 ARPrm = 85 * Res.V2;
        const int ARoPrm = 1800;
        const int ASpd = 1000;

        const int BSpd = 200;
        /// <summary>
        /// Launch spacing: shot i of an emitter starts once shot 0 has travelled 15 * i, so shot
        /// 399 starts when fBR[k,0] reaches 5985.
        /// </summary>
        const int BItv = 15;
        /// <summary>
        /// Sizes every per-shot array in the constructor, so changing it after an instance exists
        /// would make the Init and Draw loops run past those arrays.
        /// </summary>
        static int BCount = 400;

        FaCtrl._2.FACtrlPtcType2[] ptcCtrl;
        /// <summary>
        /// Per-emitter lap counter, used as the Cir.c3600 index and as the trigger for enabling
        /// later emitters and starting shots.
        /// </summary>
        float[] fAArray;
        public Vector2[] APos;
        public bool IsLast;
        public bool IsOver;
        /// <summary>
        /// While IsStorm3[k] is true, Draw skips DrawA for emitter k, so its orbit, angles and lap
        /// counter stay frozen.
        /// </summary>
        public bool[] IsStorm3;

        //临时存储
        Vector2[] APosTemp;

        bool[] isACanDraw;
        bool[] isBeginDrawBlt;
        /// <summary>
        /// Highest shot index reached while IsOver was false; after IsOver it bounds the shot loop.
        /// </summary>
        int[] BCount_AfterBossOver;

        /// <summary>
        /// Launch point of each stream-1 shot; an X of 9999 marks a shot that has not been launched
        /// yet.
        /// </summary>
        Vector2[,] BPos1;
        public Vector2[,] RealPos1;
        public bool[,] IsStorm1;

        Vector2[,] BPos2;
        public Vector2[,] RealPos2;
        public bool[,] IsStorm2;

        /// <summary>
        /// Distance travelled by each shot, grown on every Draw while _isHp0 is false.
        /// </summary>
        float[,] fBR;

        public _06_2way()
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
        /// Only emitter 0 starts enabled, and only the X of each shot position is set to 9999,
        /// because X alone is tested as the not-launched marker.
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
        /// The checks run before any shot moves, so chkIsOver reads RealPos1 from the previous
        /// Draw. If it sets IsOver, the rest of this call still runs, and that is the only call in
        /// which the IsOver branches below execute; every later call returns at once.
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
                    // Emitter k waits until emitter 0's counter reaches 1800 * k, and its flag
                    // stays set until the next Init.
                    if (fAArray[0] >= ARoPrm *k)
                        isACanDraw[k] = true;
                }

                if (isBeginDrawBlt[k])
                {
                    if (!IsOver)
                    {
                        for (int i = 0; i < BCount; i++)
                        {
                            // Shot 0 always passes (0 >= 0). For example, with fBR[k,0] = 40,
                            // shots 0, 1 and 2 are active (thresholds 0, 15 and 30) and shot 3
                            // waits for 45.
                            if (fBR[k, 0] >= i * BItv)
                            {
                                BCount_AfterBossOver[k] = i;

                                // With _isHp0 true, shots are still drawn and collided but stop
                                // moving.
                                if (!_isHp0)
                                    fBR[k, i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(
                                        Brd.Braver.Bomb.IsBegin, Cfg.eBombType) * BSpd;

                                // A storm flag hides one shot and skips its collision, but its fBR
                                // keeps growing.
                                if (!IsStorm1[k, i])
                                    DrawBlt1(k, i);

                                if (!IsStorm2[k, i])
                                    DrawBlt2(k, i);
                            }
                        }
                    }
                    else
                    {
                        // Uses the count saved before IsOver, so only shots that had already
                        // started are carried on.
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
                // Both angles wrap by resetting to 0 rather than by subtracting 360, keeping them
                // in 0..359 as Cir.c0360 indices; stream 2 turns faster, 240 against 140 per
                // ItvPlus.
                fABltRo1[i] += fABltRoSpdPrm1[i] * Cfg.ItvPlus;
                if (fABltRo1[i] >= 360) { fABltRo1[i] = 0; }

                fABltRo2[i] += fABltRoSpdPrm2[i] * Cfg.ItvPlus;
                if (fABltRo2[i] >= 360) { fABltRo2[i] = 0; }

                // The counter is below 3600 here, because it is reset as soon as it reaches 3600.
                APos[i].X = Cir.c3600.x[(int)fAArray[i]] * ARPrm.X + 0 + _enyPos.X;
                APos[i].Y = Cir.c3600.y[(int)fAArray[i]] * ARPrm.Y + 0 + _enyPos.Y;

                DarkBlt((int)fAArray[i], APos[i]);

                // For example, if TElps * 1000 were 16 per call, one 3600-unit lap would take 225
                // calls.
                fAArray[i] += MovTimeHlp.TElps * ASpd;

                if (fAArray[i] >= 3600)
                {
                    fAArray[i] = 0;
                    // Finishing the first lap starts this emitter's shots; later laps leave the
                    // flag set.
                    isBeginDrawBlt[i] = true;
                }

                ptcCtrl[i].Draw(APos[i]);
            }
            else
            {
                // After IsOver, the emitter instead travels as a laser particle toward the boss
                // and is drawn until it comes within 5 of the boss X.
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
        /// The first call builds the laser at the emitter's last position with angle Math.Atan(dx /
        /// dy) toward the boss. Each call then moves it 18 * TElps, using Move when the boss Y is
        /// less than the emitter Y and Move2 otherwise. It returns false while the laser X is more
        /// than 5 from FBossPosX.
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
        /// On its first draw, a shot copies the emitter's current position and stream-1 angle, so
        /// it flies in a straight line from that point: launch point + unit direction * fBR *
        /// ItvPlus * 100.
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
        /// Like each draw helper below, it pairs the sprite with a collision call at the same
        /// point.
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
        /// IsLast becomes true once shot 380 (BCount - 20) of the last emitter's stream 1 has been
        /// launched, 20 shots before that stream is fully started.
        /// </summary>
        void chkIsLast()
        {
            if (!IsLast)
            {
                if (BPos1[ACount - 1, BCount - 20].X != 9999) IsLast = true;
            }
        }

        /// <summary>
        /// Only the last emitter's final stream-1 shot can end the pattern; the other emitters'
        /// shots are not tested.
        /// </summary>
        void chkIsOver()
        {
            if (!IsOver)
            {
                if (BPos1[ACount - 1, BCount - 1].X != 9999)
                    if (IsOutScr.Chk300(RealPos1[ACount - 1, BCount - 1]))
                        IsOver = true;
            }


        }
    }
}
