/*
 * Drives two bullet patterns built on circling emitters. Each class moves eight emitters round a
 * circle of radius 210 by stepping an index through a 3600-entry table, and emitters join one by
 * one as the first emitter's index passes multiples of 450. Once an emitter finishes its first
 * lap, it releases a stream of up to 1000 bullets. Each bullet starts at the emitter's position at
 * that moment and is pushed outward along a direction by a growing distance. Init must run after
 * construction and before Draw, since it allocates arrays Draw reads. Each Draw call both advances
 * positions by MovTimeHlp.TElps and renders them; the isOver flag switches emitters to flying at
 * the boss.
 */
using System;
using Microsoft.Xna.Framework;
using RalriNix._00_Hlp.Effect2D.Ptc;
using AldeRen;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    /// <summary>
    /// Pattern whose bullets each get a random direction rolled in Init, spaced finely so a dense
    /// spray leaves each emitter.
    /// </summary>
    public class Blt07
    {
        /// <summary>
        /// Scratch rotation shared by DrawA_MoveBossTo240_90 and DrawBlt; it holds no state between
        /// calls.
        /// </summary>
        float RoTemp = 0f;

        /// <summary>
        /// Per-emitter angle index into Cir.c3600, kept in [0, 3600) between calls because DrawA
        /// wraps it to 0 on reaching 3600. Emitter 0's value also decides when the other emitters
        /// activate.
        /// </summary>
        float[] AArray;

        Vector2[] APos;
        Vector2[] APosTemp;

        /// <summary>
        /// Spawn point of each bullet; an X of 9999 marks a bullet not yet spawned, and DrawBlt
        /// replaces it with the emitter position the first time it draws that bullet.
        /// </summary>
        Vector2[,] BPos;
        Vector2 BPosTemp;

        /// <summary>
        /// Emitter is active; set once in DrawA and cleared only by Init, so a later wrap of
        /// AArray[0] back to 0 does not deactivate anything.
        /// </summary>
        bool[] isCanDraw;

        /// <summary>
        /// Set when an emitter finishes its first full lap; only then does Draw release its
        /// bullets.
        /// </summary>
        bool[] isBeginDrawBlt;

        const int ACount = 8;

        /// <summary>
        /// Must stay static because the BSpdPrm field initializer reads it, and only static members
        /// can be used there.
        /// </summary>
        static int BCount = 1000;

        /// <summary>
        /// Per-bullet outward speed, rolled from RanHlp.Int(25, 50) in Init and multiplied by
        /// MovTimeHlp.TElps each step.
        /// </summary>
        int[,] BSpdPrm = new int[ACount, BCount];

        /// <summary>
        /// Index steps per unit of TElps: with TElps 0.016 an emitter moves 16 steps per call, so a
        /// 3600-step lap takes 225 calls.
        /// </summary>
        static int ASpdPrm = 1000;

        static int ARPrm = 210;

        /// <summary>
        /// Circle centre is half the screen size scaled by Res.W.
        /// </summary>
        private static float ABaseX = Res.ScrW / 2f * Res.W, ABaseY = Res.ScrH / 2f * Res.W;

        /// <summary>
        /// Distance each bullet has travelled from its spawn point; bullet 0's value of each
        /// emitter also paces when later bullets spawn.
        /// </summary>
        float[,] fBR;

        bool[,] isBNeedDraw;

        /// <summary>
        /// Per-bullet direction index into Cir.c0360, rolled once per Init so each run gives a new
        /// spray.
        /// </summary>
        int[,] RanBRo;

        Rectangle[] recAColl;
        Rectangle[,] recBColl;

        Vector2 v2End;

        float fTempX,fTempY;

        /// <summary>
        /// Bullet j appears once bullet 0 has travelled j * 2.6. With speed 40 and TElps 0.016,
        /// bullet 0 moves 0.64 per call, so a new bullet shows up about every 4 calls.
        /// </summary>
        static float BItv = 2.6f;

        /// <summary>
        /// Laser particles that carry emitters toward the boss in the isOver mode; each is created
        /// lazily the first time it is needed.
        /// </summary>
        Ptc2D_Laser[] APtc2D;

        bool isOver;

        /// <summary>
        /// Per emitter, the last bullet index Draw found spawned; in the isOver mode it caps which
        /// bullets are still drawn.
        /// </summary>
        int[] BCount_AfterBossDestoryed;

        /// <summary>
        /// Only sizes the fixed arrays; Init fills them and allocates the rest.
        /// </summary>
        public Blt07()
        {
            APos = new Vector2[ACount];
            APosTemp = new Vector2[ACount];
            BPosTemp = new Vector2();

            BCount_AfterBossDestoryed = new int[ACount];

            AArray = new float[ACount];

            fBR = new float[ACount, BCount];

            isCanDraw = new bool[ACount];

            isBeginDrawBlt = new bool[ACount];

            recAColl = new Rectangle[ACount];

            recBColl = new Rectangle[ACount, BCount];

            RanBRo = new int[ACount, BCount];
            
        }
        /// <summary>
        /// Resets the whole pattern to its start: every emitter at index 0, only emitter 0 active,
        /// no bullet spawned, and fresh random speeds and directions.
        /// </summary>
        public void Init()
        {

            for (int i = 0; i < BCount_AfterBossDestoryed.Length; i++)
                BCount_AfterBossDestoryed[i] = 0;

            for (int i = 0; i < AArray.Length; i++)
                AArray[i] = 0f;

            for (int i = 0; i < APos.Length; i++)
                APos[i] = Vector2.Zero;

            for (int i = 0; i < fBR.GetLength(0); i++)
            {
                for (int j = 0; j < fBR.GetLength(1); j++)
                    fBR[i, j] = 0f;
            }

            for (int i = 0; i < BSpdPrm.GetLength(0); i++)
            {
                for (int j = 0; j < BSpdPrm.GetLength(1); j++)
                    BSpdPrm[i, j] = RanHlp.Int(25, 50);
            }

            RoTemp = 0f;

            // Only emitter 0 starts active; DrawA brings the others in as emitter 0 advances.
            isCanDraw[0] = true;

            for (int i = 1; i < ACount; i++)
                isCanDraw[i] = false;

            

            for (int i = 0; i < ACount; i++)
                isBeginDrawBlt[i] = false;

            for (int i = 0; i < recAColl.Length; i++)
            {
                recAColl[i].X = 9999;
                recAColl[i].Y = 9999;
                recAColl[i].Width = 2;
                recAColl[i].Height = 2;
            }

            // Reallocated on every Init, then filled with the 9999 sentinel that DrawBlt treats as
            // "not yet spawned".
            BPos = new Vector2[ACount, BCount];

            for (int i = 0; i < BPos.GetLength(0); i++)
            {
                for (int j = 0; j < BPos.GetLength(1); j++)
                {
                    BPos[i, j].X = 9999f;
                    BPos[i, j].Y = 9999f;
                }
            }

            for (int i = 0; i < RanBRo.GetLength(0); i++)
            {
                for (int j = 0; j < RanBRo.GetLength(1); j++)
                    RanBRo[i, j] = RanHlp.Int(359); 
            }


            isBNeedDraw = new bool[ACount, BCount];

            for (int i = 0; i < isBNeedDraw.GetLength(0); i++)
            {
                for (int j = 0; j < isBNeedDraw.GetLength(1); j++)
                    isBNeedDraw[i, j] = true;
            }

            for (int i = 0; i < recBColl.GetLength(0); i++)
            {
                for (int j = 0; j < recBColl.GetLength(1); j++)
                {
                    recBColl[i, j].X = 9999;
                    recBColl[i, j].Y = 9999;
                    recBColl[i, j].Width = 2;
                    recBColl[i, j].Height = 2;
                }
            }

            // A new array drops any laser particles from an earlier run, so the next isOver phase
            // creates fresh ones from current emitter positions.
            APtc2D = new Ptc2D_Laser[ACount];
            isOver = false;

        }
        /// <summary>
        /// Per emitter, first moves and draws the emitter, then its bullets; the loop bound 8
        /// matches ACount.
        /// </summary>
        public void Draw()
        {
            for (int i = 0; i < 8; i++)
            {
                DrawA(i);

                //ArrowStartBullet
                if (isBeginDrawBlt[i])
                {
                    
                    if (!isOver)
                    {
                        for (int j = 0; j < BCount; j++)
                        {
                            // Spawn gate: bullet j is drawn once bullet 0 has reached j * BItv.
                            // Bullet 0 passes at distance 0, so it appears as soon as bullets are
                            // enabled.
                            if (isBNeedDraw[i, j]) if (fBR[i, 0] >= j * BItv)
                                {
                                    // The loop runs upward, so after it this holds the highest
                                    // index that passed the gate this call.
                                    BCount_AfterBossDestoryed[i] = j;
                                    if (isCanDraw[i])
                                    {
                                        DrawBlt(i, j);
                                    }
                                }
                            }
                    }
                    else
                    {

                        // In the isOver mode no new bullets are admitted; only indices below the
                        // recorded count are drawn.
                        for (int j = 0; j < BCount_AfterBossDestoryed[i]; j++)
                        {
                            if (isBNeedDraw[i,j]) if (fBR[i,0] >= j * BItv) if (isCanDraw[i])
                                    {
                                        DrawBlt(i, j);
                                    }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves, draws and registers emitter i, or activates it when its turn has come.
        /// </summary>
        private void DrawA(int i)
        {
            if (isCanDraw[i])
            {
                if (!isOver)
                {
                    // Position is the table's unit-circle point at the current index, scaled by
                    // ARPrm and offset to the centre.
                    APos[i].X = Cir.c3600.x[(int)AArray[i]] * ARPrm + ABaseX;
                    APos[i].Y = Cir.c3600.y[(int)AArray[i]] * ARPrm + ABaseY;

                    DrawA_Sub((int)AArray[i], APos[i]);

                    // Advance after drawing, so this call draws the position computed from the
                    // previous index.
                    AArray[i] += MovTimeHlp.TElps * ASpdPrm;
                    if (AArray[i] >= 3600f)
                    {
                        AArray[i] = 0f;
                        // A full lap turns on bullet release for this emitter; the flag stays on
                        // until Init.
                        isBeginDrawBlt[i] = true;

                    }
                }
                else
                {
                    // The helper returns false while the laser is still travelling, so the emitter
                    // is drawn at the laser's position only until it lines up with the boss.
                    if (!DrawA_MoveBossTo240_90(i))
                    {
                        // Here the emitter index i itself is passed as the rotation table index.
                        DrawA_Sub(i, APtc2D[i].Pos[0]);
                    }
                }
                // Registers the emitter position with the collision helper only while not over.
                if (!isOver) Game1.coll._04x04_ForBraver(APos[i]);
            }
            else
            {
                // Emitter i activates once emitter 0 has covered 450 * i of its 3600 steps; for
                // example, emitter 3 at 1350. Emitter 7 needs 3150, so all of them join within
                // emitter 0's first lap.
                if (AArray[0] >= 450f * i)
                {
                    isCanDraw[i] = true;
                }
            }
        }

        /// <summary>
        /// Flies emitter _intANum's laser toward the boss and returns true once its X is within 5
        /// of the boss's X.
        /// </summary>
        private bool DrawA_MoveBossTo240_90(int _intANum)
        {
            if (APtc2D[_intANum] == null)
            {
                // Boss position is sampled only once, when the laser is created; v2End is shared
                // by all emitters, so it holds the value from the most recent creation.
                v2End = Game1.BossPtc.PBoss;
                fTempX = v2End.X - APos[_intANum].X;
                fTempY = v2End.Y - APos[_intANum].Y;
                // Float division by zero gives infinity instead of throwing, so a zero vertical
                // gap yields an angle of ±π/2. Atan cannot tell above from below, so the sign of
                // the vertical gap picks Move or Move2 below.
                RoTemp = (float)Math.Atan(fTempX / fTempY);
                APtc2D[_intANum] = new Ptc2D_Laser(APos[_intANum].X, APos[_intANum].Y, RoTemp, 1);
            }

            

            // Keeps moving while the laser is more than 5 units left or right of the boss.
            if (
                     APtc2D[_intANum].Pos[0].X + 5f < Game1.BossPtc.PBoss.X ||
                     APtc2D[_intANum].Pos[0].X - 5f > Game1.BossPtc.PBoss.X
                     )
            {

                if (v2End.Y - APos[_intANum].Y < 0f)
                {
                    APtc2D[_intANum].Move(MovTimeHlp.TElps * 18f);
                }
                else
                {
                    APtc2D[_intANum].Move2(MovTimeHlp.TElps * 18f);
                }

                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Draws the emitter sprite plus a dark particle effect; the sprite rotation is offset by
        /// the table entry a quarter of the way through the 3600 steps.
        /// </summary>
        private void DrawA_Sub(int _GrpNum,Vector2 v2Pos)
        {
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, v2Pos , -Cir.c3600.ro[_GrpNum] + Cir.c3600.ro[900]);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, v2Pos,Cfg.ArrowPtcScalePrm,2);
        }

        /// <summary>
        /// Places bullet _BNum of emitter _ANum along its fixed direction at its travelled
        /// distance, then draws it, advances it and registers its collision.
        /// </summary>
        private void DrawBlt(int _ANum,int _BNum)
        {
            // On first draw the bullet takes the emitter's current position as its origin, so
            // bullets released at different moments start at different points on the circle.
            if (BPos[_ANum, _BNum].X == 9999f) BPos[_ANum, _BNum] = APos[_ANum];
            
                // X is computed and checked before Y, so a bullet off screen horizontally never
                // reads its Y.
                BPosTemp.X = BPos[_ANum, _BNum].X + Cir.c0360.x[RanBRo[_ANum, _BNum]] * fBR[_ANum, _BNum];

                if (IsOutScr.IsInScr_X50(BPosTemp))
                {
                    BPosTemp.Y = BPos[_ANum, _BNum].Y + Cir.c0360.y[RanBRo[_ANum, _BNum]] * fBR[_ANum, _BNum];

                    if (IsOutScr.IsInScr_Y50(BPosTemp))
                    {
                    RoTemp = -Cir.c0360.ro[RanBRo[_ANum,_BNum]] - Cir.c0360.ro[90];
                        DrawBlt_Sub(BPosTemp, RoTemp,_ANum);
                        // Distance grows only while the bullet is inside the screen band, so a
                        // bullet that has left it stays put and stops advancing.
                        fBR[_ANum, _BNum] += MovTimeHlp.TElps * BSpdPrm[_ANum,_BNum];

                    Game1.coll._04x04_ForBraver(BPosTemp);
                }
                }
        }

        /// <summary>
        /// Draws the bullet only when IsOutScr.Chk100 does not report the position.
        /// </summary>
        private void DrawBlt_Sub(Vector2 v2Pos,float _ro,int _c)
        {
            if(!IsOutScr.Chk100(v2Pos)) Game1.Ctt.c.draw菱形紫 (v2Pos, _ro, Game1.sbBltA);
        }

    }

    /// <summary>
    /// Pattern with a fixed centre at (240, 240), sparser and faster bullets, direction chosen by
    /// quadrant when each bullet spawns, two wing lines per bullet, and bullets retired once they
    /// leave bounds.
    /// </summary>
    public class Blt08
    {
        const int intACount = 8;

        float[] fAArray;

        Vector2[] v2APos;
        Vector2[] v2APosTemp;

        bool[] isArrowCanDraw;

        bool[] isBeginDrawBullet;

        int[] intBCount_AfterBossDestoryed;

        static int intBCount = 1000;

        static int intASpeedParam = 1000;
        static int intArrowRParam = 210;
        static int intArrowBaseX = 240 ;
        static int intArrowBaseY = 240 ;
        /// <summary>
        /// These properties read and write static fields, so setting one through any instance
        /// changes every Blt08, and Init does not reset them.
        /// </summary>
        public int IntArrowRParam
        {
            get { return Blt08.intArrowRParam; }
            set { Blt08.intArrowRParam = value; }
        }
        public int IntArrowBaseX
        {
            get { return Blt08.intArrowBaseX; }
            set { Blt08.intArrowBaseX = value; }
        }
        public int IntArrowBaseY
        {
            get { return Blt08.intArrowBaseY; }
            set { Blt08.intArrowBaseY = value; }
        }
        float fRotationTemp = 0f;

        Vector2[,] v2BPos;

        float[,] fBR;

        bool[,] isBNeedDraw;

        Vector2 v2BPosTemp;

        /// <summary>
        /// Per-bullet speed, rolled from RanHlp.Int(100, 120) in Init.
        /// </summary>
        int[,] intBSpeedParam = new int[intACount, intBCount];

        int[,] intRandomBRotation;

        /// <summary>
        /// Bullet j appears once bullet 0 has travelled j * 100. At speed 110 and TElps 0.016 that
        /// is 1.76 per call, so about one new bullet every 57 calls.
        /// </summary>
        static float fBInterval = 100f;

        Rectangle recTemp = new Rectangle(9999, 9999, 2, 2);
        Rectangle[] recACollision;
        Rectangle[,] recBCollision;
        Microsoft.Xna.Framework.Color[] cTemp;

        Vector2 v2End;

        float fTempX,fTempY;

        Ptc2D_Laser[] particle2D_Arrow;

        bool isOver;

        Vector2 v2TempPos;

        /// <summary>
        /// Scratch directions, in whole degrees, for the two wing lines drawn beside each bullet.
        /// </summary>
        int intRoLeft;
        int intRoRight;

        public Blt08()
        {
            intBCount_AfterBossDestoryed = new int[intACount];
            v2BPosTemp = new Vector2();

            fAArray = new float[intACount];

            v2APos = new Vector2[intACount];
            v2APosTemp = new Vector2[intACount];

            fBR = new float[intACount, intBCount];

            isArrowCanDraw = new bool[intACount];

            isBeginDrawBullet = new bool[intACount];

            recACollision = new Rectangle[intACount];

            recBCollision = new Rectangle[intACount, intBCount];

            intRandomBRotation = new int[intACount, intBCount];
        }

        /// <summary>
        /// Same reset as Blt07.Init, except directions start at 0 and are chosen at spawn time from
        /// the emitter's position.
        /// </summary>
        public void Init()
        {
            cTemp = new Microsoft.Xna.Framework.Color[20];
            for (int i = 0; i < cTemp.Length; i++) cTemp[i] = new Microsoft.Xna.Framework.Color(255,100,100,255);

            for (int i = 0; i < intBCount_AfterBossDestoryed.Length; i++)
                intBCount_AfterBossDestoryed[i] = 0;

            for (int i = 0; i < fAArray.Length; i++)
                fAArray[i] = 0f;

            for (int i = 0; i < v2APos.Length; i++)
                v2APos[i] = Vector2.Zero;

            for (int i = 0; i < fBR.GetLength(0); i++)
            {
                for (int j = 0; j < fBR.GetLength(1); j++)
                    fBR[i, j] = 0f;
            }

            for (int i = 0; i < intBSpeedParam.GetLength(0); i++)
            {
                for (int j = 0; j < intBSpeedParam.GetLength(1); j++)
                    intBSpeedParam[i, j] = RanHlp.Int(100,120);
            }

            fRotationTemp = 0f;

            isArrowCanDraw[0] = true;

            for (int i = 1; i < intACount; i++)
                isArrowCanDraw[i] = false;

            

            for (int i = 0; i < intACount; i++)
                isBeginDrawBullet[i] = false;

            for (int i = 0; i < recACollision.Length; i++)
            {
                recACollision[i].X = 9999;
                recACollision[i].Y = 9999;
                recACollision[i].Width = 2;
                recACollision[i].Height = 2;
            }

            v2BPos = new Vector2[intACount, intBCount];

            for (int i = 0; i < v2BPos.GetLength(0); i++)
            {
                for (int j = 0; j < v2BPos.GetLength(1); j++)
                {
                    v2BPos[i, j].X = 9999f;
                    v2BPos[i, j].Y = 9999f;
                }
            }

            for (int i = 0; i < intRandomBRotation.GetLength(0); i++)
            {
                // Zero is only a placeholder; DrawBulletsAndDetectCollision overwrites each entry
                // when its bullet spawns.
                for (int j = 0; j < intRandomBRotation.GetLength(1); j++)
                    intRandomBRotation[i, j] = 0;
            }


            isBNeedDraw = new bool[intACount, intBCount];

            for (int i = 0; i < isBNeedDraw.GetLength(0); i++)
            {
                for (int j = 0; j < isBNeedDraw.GetLength(1); j++)
                    isBNeedDraw[i, j] = true;
            }

            for (int i = 0; i < recBCollision.GetLength(0); i++)
            {
                for (int j = 0; j < recBCollision.GetLength(1); j++)
                {
                    recBCollision[i, j].X = 9999;
                    recBCollision[i, j].Y = 9999;
                    recBCollision[i, j].Width = 2;
                    recBCollision[i, j].Height = 2;
                }
            }

            particle2D_Arrow = new Ptc2D_Laser[intACount];
            isOver = false;

        }

        /// <summary>
        /// Per emitter: draw and advance it if active, else test whether emitter 0 has gone far
        /// enough for it to join; then draw its bullets.
        /// </summary>
        public void Draw()
        {
            for (int i = 0; i < intACount; i++)
            {
                if (isArrowCanDraw[i])
                {
                    DrawArrowsAndDetectCollision(i);
                }
                else if (!isArrowCanDraw[i])
                {
                    // Activation here takes effect on the next call, since this branch does not
                    // draw.
                    if (fAArray[0] >= 450 * i)
                    {
                        isArrowCanDraw[i] = true;
                    }
                }

                if (isBeginDrawBullet[i])
                {
                    if (!isOver)
                    {
                        for (int j = 0; j < intBCount; j++)
                        {
                            // Bullets marked here as having left bounds are skipped for good until
                            // Init.
                            if (!isBNeedDraw[i, j])
                                continue;

                            if (fBR[i, 0] >= j * fBInterval)
                            {
                                intBCount_AfterBossDestoryed[i] = j;
                                DrawBulletsAndDetectCollision(i, j);
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < intBCount_AfterBossDestoryed[i]; j++)
                        {
                            if (!isBNeedDraw[i, j])
                                continue;
                            if (fBR[i, 0] >= j * fBInterval) DrawBulletsAndDetectCollision(i, j);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves and draws emitter i on the circle, or, in the isOver mode, along its laser toward
        /// the boss.
        /// </summary>
        private void DrawArrowsAndDetectCollision(int i)
        {
            if (!isOver)
            {
                v2APos[i].X = Cir.c3600.x[(int)fAArray[i]] * intArrowRParam + intArrowBaseX;
                v2APos[i].Y = Cir.c3600.y[(int)fAArray[i]] * intArrowRParam + intArrowBaseY;


                // Same rotation as Blt07's DrawA_Sub: -(a - b) equals -a + b.
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, v2APos[i], -(Cir.c3600.ro[(int)fAArray[i]] - Cir.c3600.ro[900]));

                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, v2APos[i], Cfg.ArrowPtcScalePrm, 2);


                fAArray[i] += MovTimeHlp.TElps * intASpeedParam;

                if (fAArray[i] >= 3600)
                {
                    fAArray[i] = 0;
                    isBeginDrawBullet[i] = true;
                }
            }
            else
            {
                // Until the laser lines up with the boss, the emitter is drawn at the laser's
                // position using index i as the rotation index.
                if (!MoveBossTo240_90(i))
                {
                    Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, particle2D_Arrow[i].Pos[0], -(Cir.c3600.ro[i] - Cir.c3600.ro[900]));

                    Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, particle2D_Arrow[i].Pos[0], Cfg.ArrowPtcScalePrm, 2);
                }
            }
            if (!isArrowCanDraw[i])
                if (fAArray[0] >= 450 * i)
                    isArrowCanDraw[i] = true;


        }

        /// <summary>
        /// Same as Blt07's DrawA_MoveBossTo240_90, except the alignment test reads the boss X from
        /// FBossPosX.
        /// </summary>
        private bool MoveBossTo240_90(int _intANum)
        {

          
                if(particle2D_Arrow[_intANum] == null)
            {
                v2End = Game1.BossPtc.PBoss;
                fTempX = v2End.X - v2APos[_intANum].X;
                fTempY = v2End.Y - v2APos[_intANum].Y;
                fRotationTemp = (float)Math.Atan(fTempX / fTempY);
                particle2D_Arrow[_intANum] = new Ptc2D_Laser(v2APos[_intANum].X, v2APos[_intANum].Y, fRotationTemp, 1);
            }
            


                if (
                    particle2D_Arrow[_intANum].Pos[0].X + 5f < Game1.BossPtc.FBossPosX ||
                    particle2D_Arrow[_intANum].Pos[0].X - 5f > Game1.BossPtc.FBossPosX
                    )
                {
                    {
                        if (v2End.Y - v2APos[_intANum].Y < 0)
                        {
                            particle2D_Arrow[_intANum].Move(MovTimeHlp.TElps * 18);
                        }
                        else
                        {
                            particle2D_Arrow[_intANum].Move2(MovTimeHlp.TElps * 18);
                        }
                    }
                    return false;
                }
                else
                {
                    return true;
                }
            
        }

        /// <summary>
        /// Spawns, places and draws one bullet with its wing lines, or retires it once it leaves
        /// the -10..490 box.
        /// </summary>
        private void DrawBulletsAndDetectCollision(int intANum, int intBNum)
        {
            if (isArrowCanDraw[intANum])
            {
                if (v2BPos[intANum, intBNum].X == 9999f)
                {
                    // Between calls fAArray stays in [0, 3600), so exactly one of these quarter
                    // ranges applies and picks the direction range. For example, an emitter at
                    // index 1000 gives a direction from RanHlp.Int(270, 359).
                    if (fAArray[intANum] >= 0 && fAArray[intANum] < 900)
                    {
                        intRandomBRotation[intANum, intBNum] = RanHlp.Int(90, 180);
                    }
                    if (fAArray[intANum] >= 900 && fAArray[intANum] < 1800)
                    {
                        intRandomBRotation[intANum, intBNum] = RanHlp.Int(270, 359);
                    }
                    if (fAArray[intANum] >= 1800 && fAArray[intANum] < 2700)
                    {
                        intRandomBRotation[intANum, intBNum] = RanHlp.Int(0, 89);
                    }
                    if (fAArray[intANum] >= 2700 && fAArray[intANum] < 3600)
                    {
                        intRandomBRotation[intANum, intBNum] = RanHlp.Int(90, 179);
                    }

                    // Origin is the emitter position at spawn, set after the direction so both
                    // describe the same moment.
                    v2BPos[intANum, intBNum] = v2APos[intANum];
                }
                v2BPosTemp.X = v2BPos[intANum, intBNum].X + Cir.c0360.x[intRandomBRotation[intANum, intBNum]] * fBR[intANum, intBNum];

                // Hard-coded bounds: a 10-unit margin around 0..480 on each axis.
                if (
                    v2BPosTemp.X > -10 && v2BPosTemp.X < 490
                    )
                {
                    v2BPosTemp.Y = v2BPos[intANum, intBNum].Y + Cir.c0360.y[intRandomBRotation[intANum, intBNum]] * fBR[intANum, intBNum];

                    if (
                        v2BPosTemp.Y > -10 && v2BPosTemp.Y < 490
                        )
                    {
                        fRotationTemp = -Cir.c0360.ro[intRandomBRotation[intANum, intBNum]] - Cir.c0360.ro[90];
                        DrawBullet(v2BPosTemp, fRotationTemp, 0);

                        // Both wing angles are the direction ±135 degrees, wrapped into 0..359. C#
                        // integer division truncates toward zero, so a negative result stays
                        // negative and is corrected below. For direction 300: left is 435 - 360 =
                        // 75 and right is 165. For direction 90, right is -45, which becomes 315.
                        intRoLeft = intRandomBRotation[intANum, intBNum] + 90 + 45 -
                                  (intRandomBRotation[intANum, intBNum] + 90 + 45) / 360 * 360;

                        intRoRight = intRandomBRotation[intANum, intBNum] - 90 - 45 -
                            (intRandomBRotation[intANum, intBNum] - 90 - 45) / 360 * 360;

                        if (intRoRight < 0) intRoRight = 360 + intRoRight;

                        // Eight points on each wing, at distances 7, 14, … 56 from the bullet, so
                        // each bullet draws 17 sprites in all.
                        for (int i = 7; i <= 56; i += 7)
                        {
                            v2TempPos.X = v2BPosTemp.X + Cir.c0360.x[intRoLeft] * i;
                            v2TempPos.Y = v2BPosTemp.Y + Cir.c0360.y[intRoLeft] * i;

                            DrawBullet(v2TempPos, fRotationTemp, 4);
                            DetectBCollision_(v2TempPos);

                            v2TempPos.X = v2BPosTemp.X + Cir.c0360.x[intRoRight] * i;
                            v2TempPos.Y = v2BPosTemp.Y + Cir.c0360.y[intRoRight] * i;
                            DrawBullet(v2TempPos, fRotationTemp, 4);
                            DetectBCollision_(v2TempPos);
                            
                        }




                        
                        // Distance grows only while the bullet is inside the box; once it leaves,
                        // the else branches retire it.
                        fBR[intANum, intBNum] += MovTimeHlp.TElps * intBSpeedParam[intANum, intBNum];

                        if (!isOver) DetectBCollision_(intANum, intBNum);
                    }
                    else
                    {
                        isBNeedDraw[intANum, intBNum] = false;
                    }
                }
                else
                {
                    isBNeedDraw[intANum, intBNum] = false;
                }




            }
        }

        private void DetectBCollision_(int intACount, int intBCount)
        {

        }
        private void DetectBCollision_(Vector2 v2Pos)
        {
        }


        /// <summary>
        /// Draws one bullet sprite at v2Pos with rotation _ro into Game1.sbBltA.
        /// </summary>
        private void DrawBullet(Vector2 v2Pos, float _ro, int intColor)
        { 
            Game1.Ctt.c.draw菱形紫(v2Pos, _ro, Game1.sbBltA);
        }

    }
}
