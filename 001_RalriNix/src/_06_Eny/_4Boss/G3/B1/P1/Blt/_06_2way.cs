/*
 * Drives a boss bullet pattern in which two emitters circle an enemy position and then spray
 * bullets along two spinning directions. Draw is called each frame after Init. It updates the end
 * flags, moves each enabled emitter through DrawA, and advances and draws every released bullet
 * slot through DrawBlt1 and DrawBlt2. Each emitter's lap position fAArray[i] indexes a 3600-step
 * circle table, and its first full lap turns on its bullets. Each slot holds a green bullet and a
 * red bullet that share one radius fBR but keep their own origin and angle, captured on first
 * draw.
 */
using RalriNix._00_Hlp.Effect2D.Ptc;
using RalriNix._043_FA.Ptc._2;
using Microsoft.Xna.Framework;
using System;
using RalriNix._06_Eny;
using RalriNix;

namespace RalriNix._06_Eny._4Boss.G3.B1.P1.Blt
{ // class

public class _06_2way
{
    /// <summary>
    /// Orbit radius of the emitters in x and y; DrawA multiplies it by the table's unit-circle
    /// coordinates.
    /// </summary>
    static Vector2 ARPrm = 85 * AldeRen.Res.V2;

    const int ACount = 2;
    /// <summary>
    /// Stagger between emitters in lap steps: emitter i is enabled once emitter 0's fAArray reaches
    /// 1800*i, so emitter 1 starts half a lap (1800 of 3600) behind emitter 0.
    /// </summary>
    const int ARoPrm = 1800;
    const int ASpd = 1000;
    const int BSpd = 200;

    static int BCount = 400;
    /// <summary>
    /// Release spacing: slot x starts moving once slot 0's radius fBR[i,0] reaches 15*x, so slot 4
    /// starts at radius 60.
    /// </summary>
    const int BItv = 15;
    
    FACtrlPtcType2[]
        ptcCtrl; // 很有用的函数
    /// <summary>
    /// Lap position of each emitter, from 0 up to under 3600, used as an index into
    /// AldeRen.Cir.c3600.
    /// </summary>
    float[]
        fAArray;
    public Vector2[]
        APos;
    public bool[]
        IsStorm3;
    Vector2[]
        APosTemp;
    bool[]
        isACanDraw;
    bool[]
        isBeginDrawBlt;
    /// <summary>
    /// Highest released slot index seen for each emitter; in the frame where IsOver turns true,
    /// only slots below it are still processed.
    /// </summary>
    int[]
        BCount_AfterBossOver;
            
    /// <summary>
    /// Firing origin per emitter and slot; X == 9999 marks a slot not yet fired, and DrawBlt1 fills
    /// it from APos on first draw.
    /// </summary>
    Vector2[,]
        BPos1;
    public Vector2[,]
        RealPos1;
    public bool[,]
        IsStorm1;
    Vector2[,]
        BPos2;
    public Vector2[,]
        RealPos2;
    public bool[,]
        IsStorm2;

    /// <summary>
    /// Travel radius shared by the green and red bullet of each slot.
    /// </summary>
    float[,]
        fBR;
    Vector2
        BPosTemp;
    /// <summary>
    /// Angle of each bullet, 0 to 359, frozen from fABltRo1/fABltRo2 when the bullet fires and used
    /// as an index into AldeRen.Cir.c0360.cir.
    /// </summary>
    int[,]
        BRo1,
        BRo2;

    float
        tempX,
        tempY;

    Ptc2D_Laser[]
        APtc2D;

    float roTemp = 0;
    Rectangle recTemp = new Rectangle(9999, 9999, 2, 2);

    public bool
        IsLast,
        IsOver;

    /// <summary>
    /// Spin angles in degrees that each emitter hands to newly fired bullets; they grow by 140 and
    /// 240 per unit of Cfg.ItvPlus and wrap to 0 at 360, so the two bullet streams turn at
    /// different rates.
    /// </summary>
    float[]
        fABltRo1,
        fABltRo2,
        fABltRoSpdPrm1,
        fABltRoSpdPrm2;

    
    /// <summary>
    /// Allocates all per-emitter and per-slot arrays. Init must run before Draw, because the
    /// IsStorm arrays and APtc2D are only created there.
    /// </summary>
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

        ptcCtrl = new FACtrlPtcType2[ACount];
        for (int i = 0; i < ACount; i++) {
            ptcCtrl[i] = new FACtrlPtcType2();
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
    /// Resets both emitters and all slots for a new run. Only emitter 0 starts enabled, and each
    /// position X is set to the 9999 sentinel so slots fire afresh.
    /// </summary>
    public void Init()
    {
        IsLast = false;
        IsOver = false;

        for (int i = 0; i < ACount; i++) {
            
            fABltRo1[i] = 0;
            fABltRo2[i] = 0;
            BCount_AfterBossOver[i] = 0;

            fAArray[i] = 0;
            APos[i] = Vector2.Zero;
            ptcCtrl[i].Init();
            isACanDraw[i] = false;
            isBeginDrawBlt[i] = false;
            
            for (int j = 0; j < BCount; j++) {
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

        // One laser particle per emitter, created on demand in MoveBossTo240_90.
        APtc2D = new Ptc2D_Laser[ACount]; // 引用

        IsStorm1 = new bool[ACount, BCount];
        IsStorm2 = new bool[ACount, BCount];
        IsStorm3 = new bool[ACount];
    }

    /// <summary>
    /// Runs one frame of the pattern. While _isHp0 is true, emitters are not drawn and radii stop
    /// growing, but bullets already out are still drawn and still register collision.
    /// </summary>
    public void Draw(Vector2 _enyPos, bool _isHp0)
    {
        if (IsOver) return;

        // The end flags are updated first, so IsOver can become true inside this call; the loops
        // below then take their IsOver branches for this frame, and the next call returns at once.
        chkIsLast();
        chkIsOver();

        for (int i = 0; i < ACount; i++) {

            if (isACanDraw[i]) {
                if (!IsStorm3[i]) if (!_isHp0) DrawA(_enyPos, i);
            }
            else if (!isACanDraw[i]) {
                if (fAArray[0] >= ARoPrm * i) isACanDraw[i] = true;
            }

            if (isBeginDrawBlt[i]) {
                if (!IsOver) {
                    for (int x = 0; x < BCount; x++) {
                        // Slot x is released once slot 0 has traveled x*BItv. The per-frame growth
                        // is a MovTimeHlp factor, computed from Game1.Braver.Bomb.IsBegin and
                        // Cfg.eBombType, times BSpd.
                        if (fBR[i, 0] >= x * (BItv)) {
                            BCount_AfterBossOver[i] = x;
                            if (!_isHp0) fBR[i, x] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * BSpd;

                            if (!IsStorm1[i, x])
                                DrawBlt1(i, x);
                            if (!IsStorm2[i, x])
                                DrawBlt2(i, x);
                        }
                    }
                }
                else {
                    // Only slots released before IsOver was set are still moved and drawn.
                    for (int x = 0; x < BCount_AfterBossOver[i]; x++) {
                        if (fBR[i, 0] >= x * (BItv)) {
                            if (!_isHp0) fBR[i, x] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * BSpd;

                            if (!IsStorm1[i, x])
                                DrawBlt1(i, x);
                            if (!IsStorm2[i, x])
                                DrawBlt2(i, x);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves emitter i one step around _enyPos and draws it with a collision box. After its first
    /// full lap of 3600 steps, fAArray wraps to 0 and its bullets start. The index is read before
    /// the step is added and is reset once it reaches 3600, so it stays inside the table.
    /// </summary>
    void DrawA(Vector2 _enyPos, int i)
    {
        if (!IsOver) {
            fABltRo1[i] += fABltRoSpdPrm1[i] * Cfg.ItvPlus;
            if (fABltRo1[i] >= 360) fABltRo1[i] = 0;

            fABltRo2[i] += fABltRoSpdPrm2[i] * Cfg.ItvPlus;
            if (fABltRo2[i] >= 360) fABltRo2[i] = 0;

            APos[i].X = AldeRen.Cir.c3600.x[(int)fAArray[i]] * ARPrm.X + 0 + _enyPos.X;
            APos[i].Y = AldeRen.Cir.c3600.y[(int)fAArray[i]] * ARPrm.Y + 0 + _enyPos.Y;

            DarkBlt((int)fAArray[i], APos[i]);

            fAArray[i] += AldeRen.MovTimeHlp.TElps * ASpd;

            if (fAArray[i] >= 3600) {
                fAArray[i] = 0;
                isBeginDrawBlt[i] = true;
            }

            ptcCtrl[i].Draw(APos[i]);
        }
        else {
            // Once IsOver holds, the emitter instead follows its laser particle toward the boss
            // and is drawn until MoveBossTo240_90 reports arrival.
            if (!MoveBossTo240_90(i))
                DarkBlt(i, APtc2D[i].Pos[0]);
        }

        if (!isACanDraw[i]) if (fAArray[0] >= ARoPrm * i) isACanDraw[i] = true;

    }


    /// <summary>
    /// On the first call, creates the laser particle at the emitter, aimed with atan(dx/dy) toward
    /// Game1.BossPtc.PBoss. Each call then moves it by TElps*18, using Move when the boss Y is
    /// smaller than the emitter Y and Move2 otherwise. Arrival means the particle X is within 5 of
    /// FBossPosX, so X = 238 with FBossPosX = 240 counts as arrived.
    /// </summary>
    bool MoveBossTo240_90(int _ANum) // 返回是否移动完成
    {
        if (APtc2D[_ANum] == null) {
            tempX = Game1.BossPtc.PBoss.X - APos[_ANum].X;
            tempY = Game1.BossPtc.PBoss.Y - APos[_ANum].Y;
            roTemp = (float)Math.Atan(tempX / tempY);
            APtc2D[_ANum] = new Ptc2D_Laser(APos[_ANum].X, APos[_ANum].Y, roTemp, 1);
        }

        if (APtc2D[_ANum].Pos[0].X + 5 < Game1.BossPtc.FBossPosX || APtc2D[_ANum].Pos[0].X - 5 > Game1.BossPtc.FBossPosX)
        {
            if (Game1.BossPtc.PBoss.Y - APos[_ANum].Y < 0)
                APtc2D[_ANum].Move(AldeRen.MovTimeHlp.TElps * 18);
            else
                APtc2D[_ANum].Move2(AldeRen.MovTimeHlp.TElps * 18);
            return false;
        }
        else return true;
    }

    /// <summary>
    /// On its first draw the bullet captures the emitter's current position and spin angle; after
    /// that it sits at that origin plus the fixed-angle unit vector times fBR*Cfg.ItvPlus*100.
    /// </summary>
    void DrawBlt1(int _ANum, int _BNum)
    {
        if (BPos1[_ANum, _BNum].X == 9999) {
            BRo1[_ANum, _BNum] = (int)fABltRo1[_ANum];
            BPos1[_ANum, _BNum] = APos[_ANum];
        }

        BPosTemp = BPos1[_ANum, _BNum] + AldeRen.Cir.c0360.cir[BRo1[_ANum, _BNum]] * fBR[_ANum, _BNum] * Cfg.ItvPlus * 100;
        RealPos1[_ANum, _BNum] = BPosTemp;

        绿色小圆(RealPos1[_ANum, _BNum]);
    }
    /// <summary>
    /// Red bullet counterpart of DrawBlt1, using the second spin angle.
    /// </summary>
    void DrawBlt2(int _ANum, int _BNum)
    {

        if (BPos2[_ANum, _BNum].X == 9999) {
            BRo2[_ANum, _BNum] = (int)fABltRo2[_ANum];
            BPos2[_ANum, _BNum] = APos[_ANum];
        }

        BPosTemp = BPos2[_ANum, _BNum] + AldeRen.Cir.c0360.cir[BRo2[_ANum, _BNum]] * fBR[_ANum, _BNum] * Cfg.ItvPlus * 100;
        RealPos2[_ANum, _BNum] = BPosTemp;

        红色大圆(RealPos2[_ANum, _BNum]);
    }

    /// <summary>
    /// Draws the emitter's dark sprite and registers a 4x4 collision box at _p via Game1.coll.
    /// </summary>
    void DarkBlt(int _grpNum, Vector2 _p)
    {
        Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, 1.0F, Color.White); // *** _p 并不是对象中心 ****
        Game1.coll._04x04_ForBraver(_p);
    }
    void 菱形红(Vector2 _p, float _ro) // *** _p 并不是对象中心 ****
    {
        Game1.Ctt.c.draw菱形红(_p, _ro, Game1.sbBltNM);
        Game1.coll._04x04_ForBraver(_p);
    }
    void 绿色小圆(Vector2 _p) // *** _p 并不是对象中心 ****
    {
        Game1.Ctt.Blt1.Draw_Sub3(_p, 1.0F, Game1.sbBltNM); // *** _p 并不是对象中心 ****
        Game1.coll._04x04_ForBraver(_p);
    }
    void 红色大圆(Vector2 _p) // *** _p 并不是对象中心 ****
    {
        Game1.Ctt.Blt2.DrawT2_Red(_p, 0, 0, Game1.sbBltNM); // *** _p 并不是对象中心 ****
        Game1.coll._06x06_ForBraver(_p);
    }

    /// <summary>
    /// Sets IsLast once emitter 1 has fired slot BCount-20, which is slot 380 of 400.
    /// </summary>
    void chkIsLast()
    {
        if (!IsLast) {
            if (BPos1[1, BCount - 20].X == 9999) ;
            else IsLast = true;
        }
    }

    void chkIsOver()
    {
        if (!IsOver) {
            // The last bullet of the last emitter is the final one fired. The pattern ends once
            // its current position is judged off screen.
            if (BPos1[1, BCount - 1].X == 9999) ;
            else if (AldeRen.IsOutScr.Chk300(RealPos1[1, BCount - 1])) IsOver = true; // 以最后一个子弹的位置为参考
        }
    }


} // class

} // namespace
