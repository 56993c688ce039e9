/*
 * Runs a four-emitter boss pattern that is stepped and drawn once per Draw call. Each emitter A
 * circles the boss on a 3600-step circle, starting a quarter turn after the previous one, and
 * after finishing its first lap it begins firing two streams of B bullets. Each B bullet leaves
 * from the emitter's position at that moment, along that stream's spinning angle, and moves
 * outward by a growing distance fBR. The pattern ends when the last stream-1 bullet of emitter 3
 * is off-screen. With IsScreen屏幕边缘 set, the end checks and the off-screen culling are skipped.
 */
using System;
using Microsoft.Xna.Framework;
using RalriNix._00_Hlp;
using AldeRen;
using RalriNix._06_Eny;
using RalriNix._00_Hlp.Effect2D.Ptc;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G3.B1.P1._1N.Blt
{
    public class _07_4way
    {
        /// <summary>
        /// Number of emitters. chkIsLast and chkIsOver read emitter index 3, so they rely on there
        /// being exactly four.
        /// </summary>
        private const int _ACount = 4;

        /// <summary>
        /// Emitter i becomes active once emitter 0's angle reaches 900 * i, a quarter of the
        /// 3600-step circle per emitter: 0, 900, 1800 and 2700.
        /// </summary>
        private const int ARoPrm = 900;
        private RalriNix._043_FA.Ptc._2.FACtrlPtcType2[] ptcCtrl;

        private float[] fAArray;
        /// <summary>
        /// Current emitter positions, which DrawBlt1 and DrawBlt2 read as launch origins.
        /// </summary>
        public Vector2[] APos;

        public bool[] IsStorm3;

        private Vector2[] APosTemp;

        public bool IsScreen屏幕边缘 = false;

        private bool[] isACanDraw;
        private bool[] isBeginDrawBlt;
        /// <summary>
        /// Highest B index found launched for each emitter; it bounds the loop in the IsOver branch
        /// of Draw.
        /// </summary>
        private int[] BCount_AfterBossOver;


        private int BCount = 280;//为了确保和下个点产生的时间差相对固定

        private const int ASpd = 1000;
        private float BSpd = 200;
        /// <summary>
        /// Spacing in fBR units between launches. With 10.6, bullet j starts once bullet 0 has
        /// travelled 10.6 * j, so bullet 5 starts at 53.
        /// </summary>
        private float BItv = 10.6f;
        /// <summary>
        /// Launch origins per emitter and bullet. An X of 9999 means the bullet has not launched.
        /// </summary>
        private Vector2[,] BPos1;
        /// <summary>
        /// Drawn position, equal to the origin plus direction times distance, kept public for
        /// outside readers.
        /// </summary>
        public Vector2[,] RealPos1;
        public bool[,] IsStorm1;

        private Vector2[,] BPos2;
        public Vector2[,] RealPos2;
        public bool[,] IsStorm2;

        private bool[,] isOver1;
        private bool[,] isOver2;

        /// <summary>
        /// Distance travelled by each bullet, in units that are multiplied by Res.W when drawn.
        /// </summary>
        private float[,] fBR;

        private Vector2 BPosTemp;

        /// <summary>
        /// Launch direction per bullet, an index from 0 to 359 into Cir.c0360.cir.
        /// </summary>
        private int[,] BRo1;
        private int[,] BRo2;
        /// <summary>
        /// Spinning angles in degrees per emitter, from which streams 1 and 2 take their launch
        /// directions. Stream 1 turns at 140 per unit and stream 2 at 240.
        /// </summary>
        private float[] fABltRo1;
        private float[] fABltRo2;
        private float[] fABltRoSpdPrm1;
        private float[] fABltRoSpdPrm2;
        private float roTemp = 0;

        private float tempX;
        private float tempY;
        private Ptc2D_Laser[] APtc2D;

        /// <summary>
        /// BCount must be assigned before the two-dimensional arrays below are allocated, because
        /// their size comes from it. _bltNum must be at least 20 for chkIsLast.
        /// </summary>
        public _07_4way(int _bltNum, float _bSpd, float _bItv)
        {
            BCount = _bltNum;
            BSpd = _bSpd;
            BItv = _bItv;
            fABltRo1 = new float[_ACount];
            fABltRo2 = new float[_ACount];
            fABltRoSpdPrm1 = new float[_ACount];
            fABltRoSpdPrm2 = new float[_ACount];
            BPosTemp = new Vector2();
            BCount_AfterBossOver = new int[_ACount];
            fAArray = new float[_ACount];
            APos = new Vector2[_ACount];
            APosTemp = new Vector2[_ACount];

            ptcCtrl = new RalriNix._043_FA.Ptc._2.FACtrlPtcType2[_ACount];
            for (int i = 0; i < _ACount; i++)
            {
                ptcCtrl[i] = new RalriNix._043_FA.Ptc._2.FACtrlPtcType2();
                fABltRoSpdPrm1[i] = 140;
                fABltRoSpdPrm2[i] = 240;
            }
            isACanDraw = new bool[_ACount];
            isBeginDrawBlt = new bool[_ACount];

            fBR = new float[_ACount, BCount];
            BRo1 = new int[_ACount, BCount];
            BRo2 = new int[_ACount, BCount];
            BPos1 = new Vector2[_ACount, BCount];
            RealPos1 = new Vector2[_ACount, BCount];
            BPos2 = new Vector2[_ACount, BCount];
            RealPos2 = new Vector2[_ACount, BCount];
            isOver1 = new bool[_ACount, BCount];
            isOver2 = new bool[_ACount, BCount];
        }

        /// <summary>
        /// Resets all emitter and bullet state and must be called before Draw.
        /// </summary>
        public void Init()
        {
            IsLast = false;
            IsOver = false;

            for (int i = 0; i < _ACount; i++)
            {
                fABltRo1[i] = 0;
                fABltRo2[i] = 0;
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
                    RealPos1[i, j].X = 9999;
                    BPos2[i, j].X = 9999;
                    RealPos2[i, j].X = 9999;
                    isOver1[i, j] = false;
                    isOver2[i, j] = false;
                }
            }
            // Only emitter 0 is active at the start; the other emitters switch on as it turns.
            isACanDraw[0] = true;
            roTemp = 0;


            // A fresh, empty laser array means each run builds new lasers in MoveBossTo240_90.
            APtc2D = new Ptc2D_Laser[_ACount];

            // The IsStorm arrays are replaced here, so references obtained before Init stop
            // affecting this instance.
            IsStorm1 = new bool[_ACount, BCount];
            IsStorm2 = new bool[_ACount, BCount];
            IsStorm3 = new bool[_ACount];
        }


        Rectangle recTemp = new Rectangle(9999, 9999, 2, 2);

        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (IsOver) return;
            // While boss HP is zero, the whole pattern freezes and is not drawn.
            if (_isHp0) return;

            #region 屏幕边缘
            // With IsScreen屏幕边缘 set, IsLast and IsOver are never set here, so the pattern does not
            // end on its own.
            if (!IsScreen屏幕边缘)
            {
                chkIsLast();
                chkIsOver();
            }
            #endregion

            for (int i = 0; i < _ACount; i++)
            {
                if (isACanDraw[i])
                {
                    if (!IsStorm3[i]) //展示模式 不发射A
                        if (!_isHp0) DrawA(_p, i);
                }
                else if (!isACanDraw[i])
                {
                    // This only activates the emitter; it is first drawn on the next frame.
                    if (fAArray[0] >= ARoPrm * i) isACanDraw[i] = true;
                }

                if (isBeginDrawBlt[i])
                {
                    if (!IsOver)//发射
                    {
                        // There is no break, so every j is tested. Because thresholds rise with j,
                        // only the launched prefix passes.
                        for (int j = 0; j < BCount; j++)//保证在一个Float数值下只出现固定的一次
                        {
                            // The distance of bullet 0 serves as the launch clock for the whole
                            // emitter.
                            if (fBR[i, 0] >= j * BItv)
                            {
                                BCount_AfterBossOver[i] = j;

                                // Each launched bullet's distance grows by ItvPlus * BSpd / Res.W
                                // per frame. Bullet 0 started first, so it is always the furthest
                                // out.
                                if (!_isHp0) fBR[i, j] += Cfg.ItvPlus * BSpd / Res.W;

                                if (!IsStorm1[i, j])//判断IsStorm 只是将子弹显示出来而已
                                {
                                    if (!isOver1[i, j])
                                    {
                                        // The off-screen test runs before drawing, so a bullet is
                                        // still drawn in the frame in which it is marked over.
                                        if (!IsScreen屏幕边缘) chkIsOver1(i, j);
                                        DrawBlt1(i, j);
                                    }
                                }


                                if (!IsStorm2[i, j])//判断IsStorm 只是将子弹显示出来而已
                                {
                                    if (!isOver2[i, j])
                                    {
                                        if (!IsScreen屏幕边缘) chkIsOver2(i, j);
                                        DrawBlt2(i, j);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch is reached only in the frame in which chkIsOver has just set
                        // IsOver, because Draw returns at the top on later calls.
                        for (int j = 0; j < BCount_AfterBossOver[i]; j++)//保证在一个Float数值下只出现固定的一次
                        {
                            if (fBR[i, 0] >= j * BItv)
                            {
                                if (!_isHp0) fBR[i, j] += Cfg.ItvPlus * BSpd / Res.W;

                                if (!IsStorm1[i, j])//判断IsStorm 只是将子弹显示出来而已
                                {
                                    if (!isOver1[i, j])
                                    {
                                        if (!IsScreen屏幕边缘) chkIsOver1(i, j);
                                        DrawBlt1(i, j);
                                    }
                                }


                                if (!IsStorm2[i, j])//判断IsStorm 只是将子弹显示出来而已
                                {
                                    if (!isOver2[i, j])
                                    {
                                        if (!IsScreen屏幕边缘) chkIsOver2(i, j);
                                        DrawBlt2(i, j);
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }


        public bool IsLast;
        private void chkIsLast()
        {
            // IsLast becomes true once emitter 3's stream-1 bullet at index BCount - 20 has
            // launched, 20 bullets before its last.
            if (!IsLast)
            {
                Vector2 _v = BPos1[3, BCount - 20];
                if (BPos1[3, BCount - 20].X != 9999)
                    IsLast = true;
            }
        }


        public bool IsOver;
        private void chkIsOver()
        {
            if (!IsOver)
            {
                // The pattern ends when emitter 3's final stream-1 bullet has launched and
                // IsOutScr.Chk3000 reports it. Single bullets are tested with Chk300 instead.
                Vector2 _v = BPos1[3, BCount - 1];
                if (BPos1[3, BCount - 1].X != 9999)
                    if (IsOutScr.Chk3000(BPos1[3, BCount - 1])) IsOver = true;
            }
        }

        /// <summary>
        /// Marks one stream-1 bullet as finished once it has launched and is off-screen per Chk300;
        /// after that it is never drawn or hit-tested again. chkIsOver2 does the same for stream 2.
        /// </summary>
        private void chkIsOver1(int _aCount, int _bCount)
        {
            if (!isOver1[_aCount, _bCount])
            {
                Vector2 _v = BPos1[_aCount, _bCount];
                if (BPos1[_aCount, _bCount].X != 9999)
                    if (IsOutScr.Chk300(BPos1[_aCount, _bCount])) isOver1[_aCount, _bCount] = true;
            }
        }
        private void chkIsOver2(int _aCount, int _bCount)
        {
            if (!isOver2[_aCount, _bCount])
            {
                Vector2 _v = BPos2[_aCount, _bCount];
                if (BPos2[_aCount, _bCount].X != 9999)
                    if (IsOutScr.Chk300(BPos2[_aCount, _bCount])) isOver2[_aCount, _bCount] = true;
            }
        }

        #region 发射源 A
        /// <summary>
        /// Orbit radius of the emitters, scaled per axis by Res.V2.
        /// </summary>
        static Vector2 ARPrm = 85 * Res.V2;
        private void DrawA(Vector2 _p, int i)
        {
            if (!IsOver)
            {
                // These angles wrap by resetting to 0, which keeps the (int) casts in DrawBlt1 and
                // DrawBlt2 within 0 to 359.
                fABltRo1[i] += fABltRoSpdPrm1[i] * Cfg.ItvPlus / Res.W;
                if (fABltRo1[i] >= 360) fABltRo1[i] = 0;
                fABltRo2[i] += fABltRoSpdPrm2[i] * Cfg.ItvPlus / Res.W;
                if (fABltRo2[i] >= 360) fABltRo2[i] = 0;

                // Places the emitter on the circle around _p at its current step index.
                APos[i].X = Cir.c3600.x[(int)fAArray[i]] * ARPrm.X + 0 + _p.X;
                APos[i].Y = Cir.c3600.y[(int)fAArray[i]] * ARPrm.Y + 0 + _p.Y;
                DarkBlt((int)fAArray[i], APos[i]);
                // The angle grows by ItvPlus / Res.W * 1000. On reaching 3600 it wraps to 0 and
                // that emitter starts firing, so each emitter fires only after a full lap.
                fAArray[i] += Cfg.ItvPlus / Res.W * ASpd;
                if (fAArray[i] >= 3600)
                {
                    fAArray[i] = 0;
                    isBeginDrawBlt[i] = true;
                }

                ptcCtrl[i].Draw(APos[i]);

            }
            else
            {
                // Runs in the frame in which IsOver is set: the emitter's laser heads toward the
                // boss, and the dark shot is drawn at the laser's head until it arrives.
                if (!MoveBossTo240_90(i))
                {
                    DarkBlt(i, APtc2D[i].Pos[0]);
                }
            }

            if (!isACanDraw[i])
                if (fAArray[0] >= ARoPrm * i) isACanDraw[i] = true;
        }

        /// <summary>
        /// On the first call for an emitter, creates a laser at the emitter aimed by Math.Atan(dx /
        /// dy) toward Game1.BossPtc.PBoss. Each call then moves it by 18 * ItvPlus, using Move when
        /// the boss is above the emitter and Move2 otherwise. It returns true once the laser head's
        /// X is within 5 of FBossPosX.
        /// </summary>
        private bool MoveBossTo240_90(int _ANum)
        {
            if (APtc2D[_ANum] == null)
            {
                //Boss-A
                tempX = Game1.BossPtc.PBoss.X - APos[_ANum].X;
                tempY = Game1.BossPtc.PBoss.Y - APos[_ANum].Y;
                roTemp = (float)Math.Atan(tempX / tempY);

                APtc2D[_ANum] = new Ptc2D_Laser(APos[_ANum].X, APos[_ANum].Y, roTemp, 1);
            }
            if (APtc2D[_ANum].Pos[0].X + 5 < Game1.BossPtc.FBossPosX ||
                APtc2D[_ANum].Pos[0].X - 5 > Game1.BossPtc.FBossPosX)
            {

                if ((Game1.BossPtc.PBoss.Y - APos[_ANum].Y) < 0)
                    APtc2D[_ANum].Move(Cfg.ItvPlus * 18f);
                else
                    APtc2D[_ANum].Move2(Cfg.ItvPlus * 18f);
                return false;
            }
            else
            {
                return true;
            }

        }
        #endregion
        
        #region 子弹 B1
        private void DrawBlt1(int _ANum, int _BNum)
        {
            // The first draw fixes the launch direction from the stream's current spin angle and
            // sets the origin to the emitter's current position. Later frames only grow the
            // distance.
            if (BPos1[_ANum, _BNum].X == 9999)
            {
                BRo1[_ANum, _BNum] = (int)fABltRo1[_ANum];
                BPos1[_ANum, _BNum] = APos[_ANum];
            }
            // With origin (100,100), a direction entry of (1,0), fBR of 2 and Res.W of 1, the
            // bullet is drawn at (102,100).
            BPosTemp = BPos1[_ANum, _BNum] + Cir.c0360.cir[BRo1[_ANum, _BNum]] * fBR[_ANum, _BNum] * Res.W;

            RealPos1[_ANum, _BNum] = BPosTemp;
            绿色小圆(RealPos1[_ANum, _BNum]);
        }

        #endregion

        #region 子弹 B2
        /// <summary>
        /// Works like DrawBlt1, using stream 2's spin angle and arrays.
        /// </summary>
        private void DrawBlt2(int _ANum, int _BNum)
        {
            if (BPos2[_ANum, _BNum].X == 9999)
            {
                BRo2[_ANum, _BNum] = (int)fABltRo2[_ANum];
                BPos2[_ANum, _BNum] = APos[_ANum];
            }
            BPosTemp = BPos2[_ANum, _BNum] + Cir.c0360.cir[BRo2[_ANum, _BNum]] * fBR[_ANum, _BNum] * Res.W;

            RealPos2[_ANum, _BNum] = BPosTemp;
            红色大圆(RealPos2[_ANum, _BNum]);
        }
        #endregion

        #region 子弹-- 真菱形红 子弹 -- 绿色小圆 红色大圆
        /// <summary>
        /// Draws the emitter or laser head as a dark particle and passes the point to the collision
        /// helper.
        /// </summary>
        private void DarkBlt(int _grpNum, Vector2 _p)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, 1, Color.White);
            Game1.coll._04x04_ForBraver(_p);
        }
        private void 菱形红(Vector2 _p, float _ro)
        {
            Game1.Ctt.c.draw菱形红(_p, _ro, Game1.sbBltNM);
            Game1.coll._04x04_ForBraver(_p);
        }
        /// <summary>
        /// Outside edge mode, the shot is skipped, with no hit test, when IsOutScr.Chk010 reports
        /// the point. In edge mode it is always drawn.
        /// </summary>
        private void 绿色小圆(Vector2 _p)
        {
            if (!IsScreen屏幕边缘)
            {
                if (!IsOutScr.Chk010(_p))
                {
                    Game1.Ctt.Blt1.Draw_Sub3(_p, 1, Game1.sbBltNM);
                    Game1.coll._04x04_ForBraver(_p);
                }
            }
            else
            {
                Game1.Ctt.Blt1.Draw_Sub3(_p, 1, Game1.sbBltNM);
                Game1.coll._04x04_ForBraver(_p);
            }
        }
        /// <summary>
        /// Follows the same rule as the green shot but uses the _06x06 collision helper.
        /// </summary>
        private void 红色大圆(Vector2 _p)
        {
            if (!IsScreen屏幕边缘)
            {
                if (!IsOutScr.Chk010(_p))//同1这个范畴内不绘制
                {
                    Game1.Ctt.Blt2.DrawT2_Red(_p, 0, 0, Game1.sbBltNM);
                    Game1.coll._06x06_ForBraver(_p);
                }
            }
            else
            {
                Game1.Ctt.Blt2.DrawT2_Red(_p, 0, 0, Game1.sbBltNM);
                Game1.coll._06x06_ForBraver(_p);
            }
        }
        #endregion
    }
}
