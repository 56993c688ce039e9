/*
 * Eight turrets orbit the screen center, and once a turret finishes its first lap it releases
 * pairs of purple bullets from its current position. One bullet of each pair flies at the turret's
 * angle/10 + 60 (in c0360 units). The other flies at angle/10 + B2Param, and Draw swings B2Param
 * between 70 and 175, pausing at 175. Init must run before Draw, because it allocates the public
 * IsStorm1/2/3 arrays. Draw then runs each frame: it updates B2Param, enables turrets, and drives
 * DrawA, DrawBlt1 and DrawBlt2. The isOver branch instead moves each turret along a Ptc2D_Laser
 * toward the boss and limits bullets to those already released.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt
{
    /// <summary>
    /// A plain holder for one bullet's storm flag, position, speed and delay limit.
    /// </summary>
    public class BltMov024_Hlp//弹幕发射使用的helper类
    {
        public bool IsStorm;
        public Vector2 Pos;
        public float Spd;
        public float TimeDelayLmt;
    }

    public class _07_360两束
    {
        _043_FA.Ptc._2.FACtrlPtcType2[] ptcCtrl;

        const int ACount = 8;
        float[] fAArray;//浮游炮的角度
        /// <summary>
        /// With 8 turrets this gives 192000 entries in each of the per-bullet arrays below.
        /// </summary>
        static int BCount = 24000;
        public Vector2[] pA;//浮游炮的位置
        /// <summary>
        /// A true value for a turret stops DrawA from registering a collision at that turret's
        /// position.
        /// </summary>
        public bool[] IsStorm3;
        Vector2[] APosTemp;//记录A
        bool[] isDrawA;
        bool[] isDrawB;

        //记录boss死的时候，每个A已经发出了多少个B
        int[] BCount_AfterBossOver;

        /// <summary>
        /// pB1/pB2 keep each bullet's launch point, with an X of 9999 meaning not launched, while
        /// pReal1/pReal2 hold the moving position.
        /// </summary>
        Vector2[,] pB1, pB2;//子弹的位置，暂时的
        public Vector2[,] pReal1, pReal2;//子弹的位置
        public bool[,] IsStorm1, IsStorm2;//记录子弹是不是storm了

        /// <summary>
        /// fBR[i,0] is the release clock for turret i, and bullet j is released once it reaches
        /// j·BItv. For example, if ItvPlus were 0.05, each frame would add 10, which is one new
        /// pair per frame.
        /// </summary>
        float[,] fBR;

        int[,] BRo1, BRo2;//子弹的角度
        const int ASpd = 1000;//A的移动角速度 (大圆上A的移动速度)
        /// <summary>
        /// BSpd drives the release clock; BSpd2 is the bullets' flight speed.
        /// </summary>
        const int BSpd = 200;
        const int BSpd2 = 120;
        const int BItv = 10;

        Color[] cTemp;

        float tempX;
        float tempY;

int ABaseX = Convert.ToInt32(AldeRen.Res.ScrCenter.X);
        int ABaseY = Convert.ToInt32(AldeRen.Res.ScrCenter.Y);
        static float ARPrm = AldeRen.Res.ScrW / 3.5f;
        float roTemp = 0f;
        Rectangle recTemp = new Rectangle(9999, 9999, 2, 2);

        RalriNix._00_Hlp.Effect2D.Ptc.Ptc2D_Laser[] APtc2D;
        private bool isOver = false;

        /// <summary>
        /// 第2种弹幕的角度偏移要不断的变化，这里控制变化，在Max的时候则说明变动结束
        /// </summary>
        private float B2Param;//弹幕变速
        private bool isB2Max = false;
        const float B2Min = 70f;
        const float B2Max = 175f;
        /// <summary>
        /// Time spent held at B2Max before B2Param starts falling.
        /// </summary>
        private float B2Delay = 0f;

        /// <summary>
        /// The constructor only allocates arrays; Init fills them in and must run before the first
        /// Draw.
        /// </summary>
        public _07_360两束()
        {
            BCount_AfterBossOver = new int[ACount];
            fAArray = new float[ACount];
            pA = new Vector2[ACount];
            APosTemp = new Vector2[ACount];

            ptcCtrl = new _043_FA.Ptc._2.FACtrlPtcType2[ACount];
            for (int i = 0; i < ACount; i++) ptcCtrl[i] = new _043_FA.Ptc._2.FACtrlPtcType2();

            isDrawA = new bool[ACount];
            isDrawB = new bool[ACount];
            fBR = new float[ACount, BCount];
            BRo1 = new int[ACount, BCount];
            BRo2 = new int[ACount, BCount];
            pB1 = new Vector2[ACount, BCount];
            pReal1 = new Vector2[ACount, BCount];
            pB2 = new Vector2[ACount, BCount];
            pReal2 = new Vector2[ACount, BCount];
        }

        public void Init()
        {
            B2Param = B2Min;
            isB2Max = false;
            B2Delay = 0f;

            cTemp = new Color[20];
            for (int i = 0; i < cTemp.Length; i++) cTemp[i] = new Color(255, 100, 100, 255);

            for (int i = 0; i < ACount; i++)
            {
                BCount_AfterBossOver[i] = 0;
                fAArray[i] = 0f;
                pA[i] = Vector2.Zero;
                ptcCtrl[i].Init();
                isDrawA[i] = false;
                isDrawB[i] = false;
                for (int j = 0; j < BCount; j++)
                {
                    fBR[i, j]   = 0f;
                    BRo1[i, j]  = 0;
                    BRo2[i, j]  = 0;
                    // An X of 9999 is the not-launched marker tested in DrawBlt1 and DrawBlt2.
                    pB1[i, j].X  = 9999f;
                    pReal1[i, j].X = 9999f;
                    pB2[i, j].X  = 9999f;
                    pReal2[i, j].X = 9999f;
                }
            }
            // Only turret 0 starts active; Draw enables turret i once turret 0's counter reaches
            // 450·i.
            isDrawA[0] = true;
            roTemp = 0f;

            APtc2D = new RalriNix._00_Hlp.Effect2D.Ptc.Ptc2D_Laser[ACount];
            isOver = false;

            IsStorm1 = new bool[ACount, BCount];
            IsStorm2 = new bool[ACount, BCount];
            IsStorm3 = new bool[ACount];
        }

        public void Draw(Vector2 _pEny, bool _isHp0)
        {
            // When hp is 0 nothing is drawn or advanced, so turrets and bullets vanish for that
            // frame.
            if (_isHp0) return;

            //B2使用到的检测
            if (B2Param >= B2Max)
            {
                if (B2Delay < 4f)
                {
                    B2Delay += Cfg.ItvPlus / AldeRen.Res.W;
                }
                else
                {
                    B2Delay = 0f;
                    if (!isB2Max) B2Param += (Cfg.ItvPlus / AldeRen.Res.W) * 7f;
                    else B2Param -= (Cfg.ItvPlus / AldeRen.Res.W) * 7f;

                    if (B2Param < B2Min)
                    {
                        B2Param = B2Min;
                        isB2Max = false;
                    }
                    else if (B2Param >= B2Max)
                    {
                        B2Param = B2Max;
                        isB2Max = true;
                    }
                }
            }
            else
            {
                if (!isB2Max) B2Param += (Cfg.ItvPlus / AldeRen.Res.W) * 7f;
                else B2Param -= (Cfg.ItvPlus / AldeRen.Res.W) * 7f;

                if (B2Param < B2Min)
                {
                    B2Param = B2Min;
                    isB2Max = false;
                }
                else if (B2Param >= B2Max)
                {
                    B2Param = B2Max;
                    isB2Max = true;
                }
            }
            //数据计算检测完成

            for (int i = 0; i < ACount; i++)
            {
                if (isDrawA[i])
                    DrawA(i);
                else if (!isDrawA[i])
                {
                    if (fAArray[0] >= 450f * i) isDrawA[i] = true;
                }

                // isDrawB is set by DrawA only when the turret completes its first full lap.
                if (isDrawB[i])
                {
                    if (!isOver)
                    {
                        for (int j = 0; j < BCount; j++)
                            if (fBR[i, 0] >= j * BItv)
                            {
                                BCount_AfterBossOver[i] = j;

                                // Every released bullet's counter grows, but only fBR[i,0] is
                                // read, as the release clock.
                                fBR[i, j] += Cfg.ItvPlus * BSpd;
                                DrawBlt1(i, j);
                                DrawBlt2(i, j);
                            }
                    }
                    else
                    {
                        //一些已经被移除的物体，不继续添加
                        for (int j = 0; j < BCount_AfterBossOver[i]; j++)
                            if (fBR[i, 0] >= j * BItv)
                            {
                                fBR[i, j] += Cfg.ItvPlus * BSpd;
                                DrawBlt1(i, j);
                                DrawBlt2(i, j);
                            }
                    }
                }
            }
        }

        private void DrawA(int i)
        {
            if (!isOver)
            {
                // The unit-circle entry for the orbit index is scaled by the radius and offset to
                // the screen center.
                pA[i].X = AldeRen.Cir.c3600.x[(int)fAArray[i]] * ARPrm + ABaseX;
                pA[i].Y = AldeRen.Cir.c3600.y[(int)fAArray[i]] * ARPrm + ABaseY;
                DrawA_Sub((int)fAArray[i], pA[i]);
                fAArray[i] += Cfg.ItvPlus / AldeRen.Res.W * ASpd;
                // Completing a lap both wraps the counter and enables firing for this turret.
                if (fAArray[i] >= 3600f)
                {
                    fAArray[i] = 0f;
                    isDrawB[i] = true;
                }
                ptcCtrl[i].Draw(pA[i]);
            }
            else
            {
                // Until the laser head is near the boss, the turret is drawn at the head of the
                // laser path.
                if (!MoveBossTo240_90(i))
                {
                    DrawA_Sub(i, APtc2D[i].Pos[0]);
                }
            }

            if (!IsStorm3[i])
                Game1.coll._04x04_ForBraver(pA[i]);
            if (!isDrawA[i]) if (fAArray[0] >= 450f * i) isDrawA[i] = true;
        }

        private void DrawA_Sub(int _grpNum, Vector2 _p)
        {
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, -(AldeRen.Cir.c3600.ro[_grpNum] - AldeRen.Cir.c3600.ro[900]));//ro[900] 900的时候圆心是朝下的
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm, 2);
        }

        private bool MoveBossTo240_90(int _A)
        {
            if (APtc2D[_A] == null)
            {
                tempX = Game1.BossPtc.PBoss.X - pA[_A].X;
                tempY = Game1.BossPtc.PBoss.Y - pA[_A].Y;
                // Atan of the x/y ratio gives an angle in -π/2..π/2; a zero vertical offset makes
                // the float division infinite, which Atan maps to ±π/2.
                roTemp = (float)Math.Atan(tempX / tempY);
                APtc2D[_A] = new RalriNix._00_Hlp.Effect2D.Ptc.Ptc2D_Laser(pA[_A].X, pA[_A].Y, roTemp, 1);
            }
            // 500 / 100 is integer division, equal to 5, so movement stops once the laser head's X
            // is within ±5 of the boss X.
            if (APtc2D[_A].Pos[0].X + 500 / 100 < Game1.BossPtc.FBossPosX || APtc2D[_A].Pos[0].X - 500 / 100 > Game1.BossPtc.FBossPosX)
            {
                // The sign of the vertical offset from the turret to the boss picks Move or Move2.
                if (Game1.BossPtc.PBoss.Y - pA[_A].Y < 0f)
                {
                    APtc2D[_A].Move((Cfg.ItvPlus / AldeRen.Res.W) * 18);
                }
                else
                {
                    APtc2D[_A].Move2((Cfg.ItvPlus / AldeRen.Res.W) * 18);
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        private void DrawBlt1(int _A, int _B)
        {
            if (pB1[_A, _B].X == 9999)
            {
                // The direction is fixed at launch from the turret's current orbit position. For
                // example, an orbit counter of 3200 gives 320 + 60 = 380, which wraps to 20.
                BRo1[_A, _B] = (int)fAArray[_A] / BItv + 60;
                if (BRo1[_A, _B] >= 360) BRo1[_A, _B] = BRo1[_A, _B] - (BRo1[_A, _B] / 360) * 360;
                pB1[_A, _B] = pA[_A];
                pReal1[_A, _B] = pB1[_A, _B];
            }

            // Position still advances while the bullet is storm-flagged; the flag only suppresses
            // drawing and collision.
            pReal1[_A, _B] += AldeRen.Cir.c0360.cir[BRo1[_A, _B]] * 1 * Cfg.ItvPlus * BSpd2;
            roTemp = -(AldeRen.Cir.c0360.ro[BRo1[_A, _B]] + AldeRen.Cir.c0360.ro[90]);

            if (!IsStorm1[_A, _B])
            {
                Game1.Ctt.c.draw菱形紫(pReal1[_A, _B], roTemp, Game1.sbBltA);
                Game1.coll._04x04_ForBraver(pReal1[_A, _B]);
            }
        }

        private void DrawBlt2(int _A, int _B)
        {
            if (pB2[_A, _B].X == 9999)
            {
                // B2Param is truncated and sampled once, at launch. For example, an orbit counter
                // of 1000 with B2Param at 70.9 gives 100 + 70 = 170.
                BRo2[_A, _B] = (int)fAArray[_A] / BItv + (int)B2Param;
                if (BRo2[_A, _B] >= 360) BRo2[_A, _B] = BRo2[_A, _B] - (BRo2[_A, _B] / 360) * 360;
                pB2[_A, _B] = pA[_A];
                pReal2[_A, _B] = pB2[_A, _B];
            }

            pReal2[_A, _B] += AldeRen.Cir.c0360.cir[BRo2[_A, _B]] * 1 * Cfg.ItvPlus * BSpd2;
            roTemp = -(AldeRen.Cir.c0360.ro[BRo2[_A, _B]] + AldeRen.Cir.c0360.ro[90]);

            if (!IsStorm2[_A, _B])
            {
                Game1.Ctt.c.draw菱形紫(pReal2[_A, _B], roTemp, Game1.sbBltA);
                Game1.coll._04x04_ForBraver(pReal2[_A, _B]);
            }
        }
    }
}
