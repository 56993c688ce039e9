/*
 * Runs a four-emitter orbit-and-spray bullet pattern whose slot count, bullet speed and release
 * spacing come from the constructor. Each frame, Draw updates the end flags, moves enabled
 * emitters through DrawA, and advances released slots. Each slot holds a green and a red bullet
 * that fire from the emitter's position along its current spin angle. Per-bullet isOver1/isOver2
 * flags retire bullets one by one so they stop being drawn. IsScreen屏幕边缘 picks between two sets of
 * checks: the 竖屏 set tests bullets' firing origins and hides bullets outside Chk010, while the 全屏
 * set tests their drawn positions.
 */
using RalriNix._00_Hlp.Effect2D.Ptc;
using RalriNix._043_FA.Ptc._2;
using Microsoft.Xna.Framework;
using System;
using RalriNix._06_Eny;
using RalriNix;

namespace RalriNix._06_Eny._4Boss.G3.B1.P1.Blt
{ // class

public class _07_4way
{
    /// <summary>
    /// True selects the 全屏 checks and false selects the 竖屏 checks; Draw reads it on every call, so
    /// it can change between frames.
    /// </summary>
    public bool IsScreen屏幕边缘 = false;
    static Vector2 ARPrm = 85 * AldeRen.Res.V2;

    const int ACount = 4;
    /// <summary>
    /// Emitter stagger: emitter i is enabled when emitter 0's fAArray reaches 900*i, so the four
    /// start a quarter lap apart (0, 900, 1800, 2700 of 3600).
    /// </summary>
    const int ARoPrm = 900;
    const int ASpd = 1000;

    /// <summary>
    /// Defaults; the constructor replaces them before any array is sized.
    /// </summary>
    int BCount = 280;
    float BSpd = 200;
    float BItv = 10.6f;

    FACtrlPtcType2[]
        ptcCtrl; // 很有用的函数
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
    /// Highest released slot per emitter; in the frame where IsOver turns true, only slots below it
    /// are processed.
    /// </summary>
    int[]
        BCount_AfterBossOver;
            
    /// <summary>
    /// Firing origin per slot; X == 9999 means the slot has not yet fired.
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

    float[,]
        fBR;
    Vector2
        BPosTemp;
    int[,]
        BRo1,
        BRo2;

    float
        tempX,
        tempY;

    Ptc2D_Laser[]
        APtc2D;

    float 
        roTemp = 0;
    Rectangle
        recTemp = new Rectangle(9999, 9999, 2, 2);

    public bool
        IsLast,
        IsOver;

    float[]
        fABltRo1,
        fABltRo2,
        fABltRoSpdPrm1,
        fABltRoSpdPrm2;

    
    /// <summary>
    /// Per-bullet retirement flags: once set, that green or red bullet is skipped for the rest of
    /// the run, though the radius it shares with its partner keeps growing.
    /// </summary>
    bool[,]
        isOver1,
        isOver2;
    /// <summary>
    /// _bltNum sizes every per-slot array and must be at least 20, since the end checks read slots
    /// _bltNum-20 and _bltNum-1. Slot x is released at radius x*_bItv, and _bSpd scales radius
    /// growth.
    /// </summary>
    public _07_4way(int _bltNum, float _bSpd, float _bItv)
    {
        BCount = _bltNum;
        BSpd = _bSpd;
        BItv = _bItv;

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

        isOver1 = new bool[ACount, BCount];
        isOver2 = new bool[ACount, BCount];
    }
    
    /// <summary>
    /// Resets the four emitters and all slots and clears the retirement flags; only emitter 0
    /// starts enabled. Draw needs this first, because the IsStorm arrays and APtc2D are created
    /// here.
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
                    isOver1[i, j] = false;
                    isOver2[i, j] = false;
            }
            
        }
        isACanDraw[0] = true;
        roTemp = 0;

        APtc2D = new Ptc2D_Laser[ACount]; // 引用

        IsStorm1 = new bool[ACount, BCount];
        IsStorm2 = new bool[ACount, BCount];
        IsStorm3 = new bool[ACount];
    }

    /// <summary>
    /// Returns at once when IsOver or _isHp0 holds, so no emitter or bullet is moved or drawn in
    /// those frames.
    /// </summary>
    public void Draw(Vector2 _p, bool _isHp0)
    {
        if (IsOver) return;
        if (_isHp0) return;

        // The end flags are updated before the loops, so IsOver can turn true within this call and
        // send the bullet loops to their IsOver branch for this frame.
        if (!IsScreen屏幕边缘) {
            chkIsLast_竖屏();
            chkIsOver_竖屏();
        }
        else {
            chkIsLast_全屏();
            chkIsOver_全屏();
        }


        for (int i = 0; i < ACount; i++) {

            if (isACanDraw[i]) {
                if (!IsStorm3[i]) if (!_isHp0) DrawA(_p, i);
            }
            else if(!isACanDraw[i]) {
                if (fAArray[0] >= ARoPrm * i) isACanDraw[i] = true;
            }

            if (isBeginDrawBlt[i]) {
                if (!IsOver) {
                    for (int x = 0; x < BCount; x++) {
                        // Thresholds x*BItv grow with x, so the first unreleased slot ends the
                        // scan. With BItv 10.6 and fBR[i,0] = 25, slots 0 to 2 run and the scan
                        // stops at slot 3, whose threshold is 31.8.
                        if (fBR[i, 0] >= x * (BItv)) { 
                            BCount_AfterBossOver[i] = x;
                            // The radius step is Cfg.ItvPlus*BSpd divided by Res.W; DrawBlt1 and
                            // DrawBlt2 multiply it back by Res.W.
                            if (!_isHp0) fBR[i, x] += Cfg.ItvPlus * BSpd / AldeRen.Res.W;

                            if (!IsStorm1[i, x])
                                if (!isOver1[i, x]) {
                                    // The retirement check runs before the draw, so it tests what
                                    // the previous draw stored; on a bullet's first frame the
                                    // stored X is still the 9999 sentinel and the check is
                                    // skipped.
                                    if (!IsScreen屏幕边缘) chkIsOver1_竖屏(i, x);
                                    else chkIsOver1_全屏(i, x);
                                    DrawBlt1(i, x);
                                }
                            if (!IsStorm2[i, x])
                                if (!isOver2[i, x]) {
                                    if (!IsScreen屏幕边缘) chkIsOver2_竖屏(i, x);
                                    else chkIsOver2_全屏(i, x);
                                    DrawBlt2(i, x);
                                }
                        }
                        else break; 
                    }
                }
                else
                {
                    for (int x = 0; x < BCount_AfterBossOver[i]; x++) {
                        if (fBR[i, 0] >= x * (BItv)) {
                            if (!_isHp0) fBR[i, x] += Cfg.ItvPlus * BSpd / AldeRen.Res.W;

                            if (!IsStorm1[i, x])
                                if (!isOver1[i, x]) {
                                    if (!IsScreen屏幕边缘) chkIsOver1_竖屏(i, x);
                                    else chkIsOver1_全屏(i, x);
                                    DrawBlt1(i, x);
                                }
                            if (!IsStorm2[i, x])
                                if (!isOver2[i, x]) {
                                    if (!IsScreen屏幕边缘) chkIsOver2_竖屏(i, x);
                                    else chkIsOver2_全屏(i, x);
                                    DrawBlt2(i, x);
                                }
                        }
                        else break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves emitter i one lap step around _enyPos and advances its two spin angles, all scaled by
    /// Cfg.ItvPlus / Res.W. The table index is taken before the step and reset on reaching 3600, so
    /// it stays within c3600; the first full lap turns on the emitter's bullets.
    /// </summary>
    void DrawA(Vector2 _enyPos, int i)
    {
        if (!IsOver) {
            fABltRo1[i] += fABltRoSpdPrm1[i] * Cfg.ItvPlus/ AldeRen.Res.W;
            if (fABltRo1[i] >= 360) fABltRo1[i] = 0;

            fABltRo2[i] += fABltRoSpdPrm2[i] * Cfg.ItvPlus / AldeRen.Res.W;
            if (fABltRo2[i] >= 360) fABltRo2[i] = 0;

            APos[i].X = AldeRen.Cir.c3600.x[(int)fAArray[i]] * ARPrm.X + 0 + _enyPos.X;
            APos[i].Y = AldeRen.Cir.c3600.y[(int)fAArray[i]] * ARPrm.Y + 0 + _enyPos.Y;

            DarkBlt((int)fAArray[i], APos[i]);

            fAArray[i] += Cfg.ItvPlus / AldeRen.Res.W * ASpd;

            if (fAArray[i] >= 3600) {
                fAArray[i] = 0;
                isBeginDrawBlt[i] = true;
            }

            ptcCtrl[i].Draw(APos[i]);
        }
        else {
            // After IsOver, the emitter instead rides its laser particle toward the boss and is
            // drawn until it arrives.
            if(!MoveBossTo240_90(i))
            DarkBlt(i, APtc2D[i].Pos[0]);
        }

        if(!isACanDraw[i]) if (fAArray[0] >= ARoPrm * i) isACanDraw[i] = true;

    }


    /// <summary>
    /// On first call, creates the laser particle at the emitter, aimed by atan(dx/dy) at
    /// Game1.BossPtc.PBoss. Each call moves it by Cfg.ItvPlus*18, using Move when the boss Y is
    /// smaller than the emitter Y and Move2 otherwise. Returns true once the particle X is within 5
    /// of FBossPosX.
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
                APtc2D[_ANum].Move(Cfg.ItvPlus * 18);
            else
                APtc2D[_ANum].Move2(Cfg.ItvPlus * 18);
            return false;
        }
        else return true;
    }

    /// <summary>
    /// A bullet captures the emitter's position and spin angle on first draw, then sits at that
    /// origin plus the fixed-angle unit vector times fBR*Res.W.
    /// </summary>
    void DrawBlt1(int _ANum, int _BNum)
    {
        if (BPos1[_ANum, _BNum].X == 9999) {
            BRo1[_ANum, _BNum] = (int)fABltRo1[_ANum];
            BPos1[_ANum, _BNum] = APos[_ANum];
        }

        BPosTemp = BPos1[_ANum, _BNum] + AldeRen.Cir.c0360.cir[BRo1[_ANum, _BNum]] * fBR[_ANum, _BNum] * AldeRen.Res.W;
        RealPos1[_ANum, _BNum] = BPosTemp;

        绿色小圆(RealPos1[_ANum, _BNum]);
    }
    void DrawBlt2(int _ANum, int _BNum)
    {

        if (BPos2[_ANum, _BNum].X == 9999) {
            BRo2[_ANum, _BNum] = (int)fABltRo2[_ANum];
            BPos2[_ANum, _BNum] = APos[_ANum];
        }

        BPosTemp = BPos2[_ANum, _BNum] + AldeRen.Cir.c0360.cir[BRo2[_ANum, _BNum]] * fBR[_ANum, _BNum] * AldeRen.Res.W;
        RealPos2[_ANum, _BNum] = BPosTemp;

        红色大圆(RealPos2[_ANum, _BNum]);
    }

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
    /// <summary>
    /// In 竖屏 mode the green bullet is drawn and given its 4x4 collision box only while Chk010
    /// reports it on screen; in 全屏 mode it always is.
    /// </summary>
    void 绿色小圆(Vector2 _p) // *** _p 并不是对象中心 ****
    {
        if (!IsScreen屏幕边缘) {
            if (!AldeRen.IsOutScr.Chk010(_p)) {
                Game1.Ctt.Blt1.Draw_Sub3(_p, 1.0F, Game1.sbBltNM); // *** _p 并不是对象中心 ****
                Game1.coll._04x04_ForBraver(_p);
            }
        }
        else{
            Game1.Ctt.Blt1.Draw_Sub3(_p, 1.0F, Game1.sbBltNM); // *** _p 并不是对象中心 ****
            Game1.coll._04x04_ForBraver(_p);
        }

    }
    /// <summary>
    /// Red counterpart of 绿色小圆, with a 6x6 collision box.
    /// </summary>
    void 红色大圆(Vector2 _p) // *** _p 并不是对象中心 ****
    {
        if (!IsScreen屏幕边缘) {
            if (!AldeRen.IsOutScr.Chk010(_p)) {

                Game1.Ctt.Blt2.DrawT2_Red(_p, 0, 0, Game1.sbBltNM); // *** _p 并不是对象中心 ****
                Game1.coll._06x06_ForBraver(_p);
            }
        }
        else {

            Game1.Ctt.Blt2.DrawT2_Red(_p, 0, 0, Game1.sbBltNM); // *** _p 并不是对象中心 ****
            Game1.coll._06x06_ForBraver(_p);
        }

    }

    /// <summary>
    /// Sets IsLast once emitter 3, the last to start, has fired slot BCount-20.
    /// </summary>
    void chkIsLast_竖屏()
    {
        if (!IsLast) {
            if (BPos1[3, BCount-20].X == 9999) ;
            else IsLast = true;
        }
    }

    /// <summary>
    /// In 竖屏 mode the pattern ends once the last slot of emitter 3 has fired from an origin that
    /// Chk3000 reports off screen; this tests the firing origin, not the current position.
    /// </summary>
    void chkIsOver_竖屏()
    {
        if (!IsOver) {
            if (BPos1[3, BCount - 1].X == 9999) ;
            else if (AldeRen.IsOutScr.Chk3000(BPos1[3, BCount - 1])) IsOver = true; // 以最后一个子弹的位置为参考
        }
    }
    /// <summary>
    /// Retires a green bullet when its firing origin fails Chk300; the 竖屏 checks never look at
    /// RealPos.
    /// </summary>
    void chkIsOver1_竖屏(int _aCount, int _bCount)
    {
        if (!isOver1[_aCount, _bCount]) {
            if (BPos1[_aCount, _bCount].X == 9999) ;
            else if (AldeRen.IsOutScr.Chk300(BPos1[_aCount, _bCount])) isOver1[_aCount, _bCount] = true;
        }
    }
    /// <summary>
    /// Red counterpart of chkIsOver1_竖屏.
    /// </summary>
    void chkIsOver2_竖屏(int _aCount, int _bCount)
    {
        if (!isOver2[_aCount, _bCount]) {
            if (BPos2[_aCount, _bCount].X == 9999) ;
            else if (AldeRen.IsOutScr.Chk300(BPos2[_aCount, _bCount])) isOver2[_aCount, _bCount] = true;
        }
    }


    /// <summary>
    /// Same as chkIsLast_竖屏, but tests the drawn position of slot BCount-20.
    /// </summary>
    void chkIsLast_全屏()
    {
        if (!IsLast) {
            if (RealPos1[3, BCount - 20].X == 9999) ;
            else IsLast = true;
        }
    }

    void chkIsOver_全屏()
    {
        if (!IsOver) {
            // In 全屏 mode the pattern ends when the final bullet has retired or its current
            // position passes the Chk500 bounds.
            if (RealPos1[3, BCount - 1].X == 9999);
            else if (isOver1[3, BCount - 1] || AldeRen.IsOutScr.Chk500(RealPos1[3, BCount - 1])) IsOver = true; // 以最后一个子弹的位置为参考
        }
    }
    /// <summary>
    /// Retires a green bullet once its last drawn position fails Chk300.
    /// </summary>
    void chkIsOver1_全屏(int _aCount, int _bCount)
    {
        if (!isOver1[_aCount, _bCount]) {
            if (RealPos1[_aCount, _bCount].X == 9999) ;
            else if (AldeRen.IsOutScr.Chk300(RealPos1[_aCount, _bCount])) isOver1[_aCount, _bCount] = true;
        }
    }
    /// <summary>
    /// Red counterpart of chkIsOver1_全屏.
    /// </summary>
    void chkIsOver2_全屏(int _aCount, int _bCount)
    {
        if (!isOver2[_aCount, _bCount]) {
            if (RealPos2[_aCount, _bCount].X == 9999) ;
            else if (AldeRen.IsOutScr.Chk300(RealPos2[_aCount, _bCount])) isOver2[_aCount, _bCount] = true;
        }
    }

} // class

} // namespace
