/*
 * Sweeps four turrets side to side around _enyPos, and each turret leaves a stream of bullet
 * groups flying outward in fanned directions. Draw runs every frame after Init. It unlocks turrets
 * in turn from the first turret's angle, moves and draws the active ones, and advances their group
 * timers in DrawTime. DrawBlt then spawns and moves every bullet of every turret. Bullets spawn at
 * the turret's current position, so each stream traces its sweep, and an X of 9999 marks a bullet
 * not yet spawned.
 */
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using System;
using RalriNix._043_FA.Ptc._2;
using RalriNix;
namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt
{
    public class Blt9
    {
        FACtrlPtcType2[] ptcCtrl;//浮游炮进入模式

        const int    ACount = 4;
        /// <summary>
        /// Index into the 3600-step circle table, advanced by ASpdPrm per unit of elapsed time and
        /// wrapped to 0 at 3600.
        /// </summary>
        float[]      fAArray;//浮游炮上转角度
        public Vector2[]    APos;//浮游炮位置
        private Vector2[]   APosTemp;//浮游炮位置(不修正位置，用于修正实际位置)
        private bool[]      isACanDraw;
        private bool[]      isBeginDrawBlt;//是否进入子弹绘制阶段
        private const int   ASpdPrm = 2000;//浮游炮速度
        /// <summary>
        /// A true entry stops that turret from moving, drawing and advancing its group timers;
        /// bullets it already fired keep flying.
        /// </summary>
        public bool[]       IsStormA;
        private int         ABaseX  = Convert.ToInt32(Res.ScrCenter.X);
        private int         ABaseY  = Convert.ToInt32(Res.ScrCenter.Y);

        const int BGrp = 300;//子弹飞行组数
        const int BNum = 55;//子弹飞行数量
        float[] fTime0;//子弹飞行时间
        public bool[,] IsStorm0;
        public Vector2[,] listBPos0 = new Vector2[BGrp, BNum];//子弹实际射击位置
            
        float[] fTime1;
        public bool[,] IsStorm1;
        public Vector2[,] listBPos1 = new Vector2[BGrp, BNum];
            
        float[] fTime2;
        public bool[,] IsStorm2;
        public Vector2[,] listBPos2 = new Vector2[BGrp, BNum];
            
        float[] fTime3;
        public bool[,] IsStorm3;
        public Vector2[,] listBPos3 = new Vector2[BGrp, BNum];
            
        const float bltSpd = 120;//子弹速度
        const float itv = 1.017f;
        const float itv2 = 0.017f;
        /// <summary>
        /// The table's x value is scaled by this to give the turret's horizontal offset from
        /// _enyPos.
        /// </summary>
        private static float    ARPrm = Res.ScrW / 5.5f;//浮游炮与屏幕中心距离 / 屏幕宽度占屏幕中心的比例
        public Blt9()
        {
            fAArray = new float[ACount];
            APos    = new Vector2[ACount];
            APosTemp= new Vector2[ACount];
            ptcCtrl = new FACtrlPtcType2[ACount];
            for (int i = 0; i < ACount; i++) 
                ptcCtrl[i] = new FACtrlPtcType2();
            isACanDraw = new bool[ACount];
            isBeginDrawBlt = new bool[ACount];
        }
        public      void Init()
        {
            for (int i = 0; i < ACount; i++) 
            { 
                fAArray[i] = 0;
                APos[i] = Vector2.Zero;
                ptcCtrl[i].Init();
                isACanDraw[i] = false;
                isBeginDrawBlt[i] = false;
            }
            // Only the first turret starts active; the others are unlocked later in Draw.
            isACanDraw[0] = true;

            IsStormA = new bool[ACount];

            fTime0 = new float[BGrp];
            fTime1 = new float[BGrp];
            fTime2 = new float[BGrp];
            fTime3 = new float[BGrp];
            IsStorm0 = new bool[BGrp, BNum];
            IsStorm1 = new bool[BGrp, BNum];
            IsStorm2 = new bool[BGrp, BNum];
            IsStorm3 = new bool[BGrp, BNum];
            for (int i = 0; i < BGrp; i++) 
                for (int j = 0; j < BNum; j++) 
                {
                    listBPos0[i, j] = new Vector2(9999f, 9999f);
                    listBPos1[i, j] = new Vector2(9999f, 9999f);
                    listBPos2[i, j] = new Vector2(9999f, 9999f);
                    listBPos3[i, j] = new Vector2(9999f, 9999f);
                }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            for (int i = 0; i < ACount; i++) 
            {
                if (isACanDraw[i])
                {
                    if (! IsStormA[i])
                    {
                        DrawA(i, _enyPos);
                        switch (i)
                        {
                            case 0: DrawTime(fTime0); break;
                            case 1: DrawTime(fTime1); break;
                            case 2: DrawTime(fTime2); break;
                            case 3: DrawTime(fTime3); break;
                        }
                    }
                }
                else if(! isACanDraw[i])
                {
                    // Turret i unlocks once the first turret's index reaches 900*i, a quarter of
                    // the 3600-step turn per turret, and stays unlocked until Init.
                    if (fAArray[0] >= 900f * i)
                            isACanDraw[i] = true;
                }
            }
            DrawBlt();
        }
        private void DrawTime(float[] _time)
        {
            // Group 0 always advances, and group k+1 starts only after group k passes 1. Each
            // group releases its 55 bullets at steps of 0.017, the last at 54*0.017 = 0.918, so a
            // group is fully released before the next one begins.
            _time[0] += MovTimeHlp.TElps;
            for (int i = 0; i < BGrp-1; i++)
                if (_time[i] > 1) _time[i + 1] += MovTimeHlp.TElps;
        }
        private void DrawA(int i, Vector2 _enyPos)
        {
            // Only X follows the circle table and Y stays at _enyPos.Y, so the turret sweeps
            // horizontally.
            APos[i].X = Cir.c3600.x[(int)fAArray[i]] * ARPrm + _enyPos.X;
            APos[i].Y = _enyPos.Y;
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, APos[i], -(Cir.c3600.ro[(int)fAArray[i]] - Cir.c3600.ro[900]));
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, APos[i], Cfg.ArrowPtcScalePrm, 2);
            fAArray[i] += MovTimeHlp.TElps * ASpdPrm;
            // The index is read before it is advanced and is reset once it reaches 3600, so table
            // lookups stay within 0 to 3599.
            if (fAArray[i] >= 3600)
            {
                fAArray[i] = 0;
                isBeginDrawBlt[i] = true;
            }
            ptcCtrl[i].Draw(APos[i]);
            Game1.coll._04x04_ForBraver(APos[i]);
            if (! isACanDraw[i])            
                if (fAArray[0] >= 450f * i)
                    isACanDraw[i] = true;
        }
        private void DrawBlt()
        {
            // 300 groups × 55 bullets × 4 turrets gives 66,000 DrawBlt_Sub calls per frame. A
            // turret that was never unlocked keeps a zero timer, and no bullet is due at zero, so
            // it adds no bullets.
            for (int i = 0; i < BGrp; i++)
                for (int j = 0; j < BNum; j++) 
                {
                    DrawBlt_Sub(fTime0, listBPos0, IsStorm0, APos[0],i,j);
                    DrawBlt_Sub(fTime1, listBPos1, IsStorm1, APos[1],i,j);
                    DrawBlt_Sub(fTime2, listBPos2, IsStorm2, APos[2],i,j);
                    DrawBlt_Sub(fTime3, listBPos3, IsStorm3, APos[3],i,j);
                }
        }
        private void DrawBlt_Sub(float[] _fTime, Vector2[,] listPos, bool[,] _isStorm, Vector2 _APos, int _i, int _j)
        {
            // The strict > means bullet 0 appears on the first frame its group timer is above
            // zero.
            if (_fTime[_i] > itv2 * _j)
            {
                if (listPos[_i, _j].X == 9999)
                { 
                    // The spawn frame only places the bullet; it moves and is drawn from the next
                    // frame on.
                    listPos[_i, _j] = _APos;
                }
                else if (!_isStorm[_i, _j])
                {
                    // Every bullet in group _i uses direction _i of the 360-entry table, so
                    // successive groups fan around while the bullets within one group share a
                    // heading.
                    listPos[_i, _j].X += Cir.c0360.x[_i] * Cfg.ItvPlus * bltSpd;
                    listPos[_i, _j].Y += Cir.c0360.y[_i] * Cfg.ItvPlus * bltSpd;
                    Game1.Ctt.cShot.DrawBig紫(listPos[_i, _j], Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(listPos[_i, _j]);
                }
            }
        }
    }
}
