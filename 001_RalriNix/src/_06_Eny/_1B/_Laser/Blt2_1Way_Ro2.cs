/*
 * Draws two rows of sprites through the point passed to Draw, one for each of two directions set
 * radiusPrm steps either side of angle 0. Each row extends on both sides of the centre. After a
 * buffer counted in calls, Draw_Sub runs rotate, freeze and break phases from per-group timers.
 * RoTime turns and draws the rows at weight 0.2. FrzTime redraws them at 0.4 until the opening
 * animation ends, and DrawBLaser draws them at 0.6. In the break phase the rows are hidden while
 * IsBeginDefenseField returns true.
 */
using System;
using System.Linq;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._1B._Laser
{
    public class Blt2_1Way_Ro2
    {
        const int GrpCount = 1;
        const int ANum = 2;

        /// <summary>
        /// Start angles in the 3600-step tables. The constructor sets them from radiusPrm.
        /// </summary>
        int[] intAStartRadius = new int[ANum];
        static Vector2 v2BLaserOg = new Vector2(0.7f, 7f) * Res.W;

        bool[] isPlaySE;

        //运行的主参数
        int[] intRanRoSpdPrm = new int[ANum];
        float fRanRoSpd = 0;
        float[] fRanRoSpdPrm = new float[ANum];

        //运行中的变量body
        const float fARadius = 90;

        public Vector2[] LaserPos = new Vector2[ANum];

        bool[] isTurnLOrR = new bool[ANum];

        //运行时
        int[] tmpRo = new int[ANum];
        Vector2[] tempRo = new Vector2[ANum];

        bool[] isBeginDrawLaserFA = new bool[ANum];

        const float fMovLengthPrm = 4.60f;//运动距离系数
        /// <summary>
        /// The rotate phase lasts until fRoTime reaches 1.3, about 0.28 of summed TElps, turning
        /// the rows about 113 steps.
        /// </summary>
        const float fRoTimeLmt = 1.3f;

        //绘制设置---子弹
        Rectangle recCycleBlt = new Rectangle(0, 352, 10, 10);
        Vector2 v2CycleBlt = new Vector2(12, 12);

        //旋转环状子弹
        Rectangle recCyclyBlt = new Rectangle(0, 352, 10, 10);
        Vector2 v2Cycle = new Vector2(12, 12);

        //绘制大激光
        const int spd = 400;
        const float fFzTimeLmt = 0.5f;
        const float fBrkTimeLmt = 0.5f;
        /// <summary>
        /// Here it only decides whether DrawBLaser runs. At about 0.5 × 40 × 2 = 40 over the break
        /// phase, it stays below 255.
        /// </summary>
        float fLaserCTime = 0;
        const float fLaserCTimeLmt = 255;
        Color[] cBLaser = new Color[256];
        Rectangle recBigLaser = new Rectangle(
         Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosX[7]
         , Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosY[7]
         , Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].W
         , Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].H);

        //碰撞
        const int CollCount = 200;
        Vector2[] BltPos = new Vector2[10];

        float fBufferTime = 0, fBufferTimeLmt = 5;
        float[] fRoTime = new float[GrpCount];
        float[] fFzTime = new float[GrpCount];
        float[] fBrkTime = new float[GrpCount];
        bool[] isOver = new bool[GrpCount];

        /// <summary>
        /// Spacing between sprites in a row, 4 × 1.7 = 6.8 times Res.W. With 200 sprites per side,
        /// a row reaches 199 × 6.8 = 1353.2 times Res.W from the centre.
        /// </summary>
        float itv1 = 4.0f * Res.W* 1.7f ;

        float itv2 = 60 * Res.W;

        int radiusPrm = 150;

        /// <summary>
        /// radiusPrm must lie within 0..3600 so both start values are non-negative table indices.
        /// For example, 150 gives 3450 and 150, which are 300 steps apart across angle 0.
        /// </summary>
        public Blt2_1Way_Ro2(int _radiusPrm)
        {
            radiusPrm = _radiusPrm;

            isPlaySE = new bool[GrpCount];

            intAStartRadius[0] = 3600 - radiusPrm;
            intAStartRadius[1] = radiusPrm;

            
            // Alpha falls from 255 at index 0 to 0 at index 255.
            for (int i = 0; i < 256; i++) cBLaser[i] = new Color(255, 255, 255,(int)(byte)(255 - i));
            
        }
        /// <summary>
        /// Also resets animation entries 0 and 1 on Game1.Ctt, whose frames decide when the 0.4
        /// rows stop.
        /// </summary>
        public void Init()
        {
            fBufferTime = 0;
            for (int i = 0; i < GrpCount; i++)
            {
                isPlaySE[i] = false;
                fRoTime[i] = 0;
                fFzTime[i] = 0;
                fBrkTime[i] = 0;
                isOver[i] = false;
            }
            fLaserCTime = 0;

            fRanRoSpd = 0;
            for (int i = 0; i < ANum; i++)
            {
                //激光
                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm = 0;

                intRanRoSpdPrm[i] = 0;
                isBeginDrawLaserFA[i] = false;
                if (AldeRen.RanHlp.Int(0, 100) < 50) isTurnLOrR[i] = true;
                else isTurnLOrR[i] = false;
            }


        }
        public void Draw(Vector2 _p,bool _isHp0)
        {
            if (_isHp0) return;

            // Per call, not per time: Draw_Sub first runs on the eighth call.
            if (fBufferTime < fBufferTimeLmt)
            {
                
                fBufferTime += 0.8f;
            }
            else
            {
                Draw_Sub(0, _p);
            }
            
        }

        Vector2 v2Tmp = Vector2.Zero;
        void Draw_Sub(int _grpNum, Vector2 _p)
        {
            if (isOver[_grpNum]) return;
            // Phases go rotate, then freeze, then break, then isOver. Each timer grows only during
            // its own phase.
            if (fRoTime[_grpNum] < fRoTimeLmt)
            {
                fRoTime[_grpNum] += MovTimeHlp.TElps * fMovLengthPrm;
                fRanRoSpd += MovTimeHlp.TElps * spd;
                

                RoTime(_grpNum, _p);


                // Clearing the flags during rotation means both rows are drawn at 0.4 when the
                // break phase starts.
                for (int i = 0; i < ANum; i++) isBeginDrawLaserFA[i] = false;
            }
            else if (fFzTime[_grpNum] < fFzTimeLmt)
            {
                // The rotation is not advanced, so the rows are redrawn at fixed angles.
                fFzTime[_grpNum] += MovTimeHlp.TElps;
                RoTime(_grpNum, _p);

            }
            else if (fBrkTime[_grpNum] < fBrkTimeLmt)
            {
                fBrkTime[_grpNum] += MovTimeHlp.TElps;
                FrzTime(_grpNum, _p);
                // The sound plays once, on the first break-phase frame.
                if (!isPlaySE[_grpNum])
                {
                    isPlaySE[_grpNum] = true;
                    Game1.SE.PlaySE_EnyShot1(0.2f);
                }

            }
            else isOver[_grpNum] = true;
        }

        void RoTime(int _grpNum, Vector2 _p)
        {

            for (int i = 0; i < ANum; i++)
            {
                // For a non-negative sum below 3600, sum/3600 is 0, so both branches give the same
                // value. Example: 3450 + 200 = 3650 becomes 50.
                if ((int)fRanRoSpd + intAStartRadius[i] < 10)
                    tmpRo[i] = (int)fRanRoSpd + intAStartRadius[i];
                else
                    tmpRo[i] = (int)fRanRoSpd + intAStartRadius[i] - ((int)fRanRoSpd + intAStartRadius[i]) / 3600 * 3600;

                // Point at radius 90 along this row's angle.
                tempRo[i].X = AldeRen.Cir.c3600.x[tmpRo[i]] * fARadius;
                tempRo[i].Y = AldeRen.Cir.c3600.y[tmpRo[i]] * fARadius;
                //画3个白点和子弹
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, tmpRo[i]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm,2);

                //画子弹线
                for (int j = 0; j < CollCount; j++)
                {
                    // Draws the row on both sides of the centre, 6.8 × Res.W apart, with 0.2 as
                    // the last argument.
                    Game1.Ctt.c.drawpicModel2(Game1.sbBltA, _p - AldeRen.Cir.c3600.cir[tmpRo[i]] * j * itv1, Game1.Ctt.cShot.Pic_BltBigPurple, 0.2f);
                    Game1.Ctt.c.drawpicModel2(Game1.sbBltA, _p + AldeRen.Cir.c3600.cir[tmpRo[i]] * j * itv1, Game1.Ctt.cShot.Pic_BltBigPurple, 0.2f);
                }

            }
        }

        void FrzTime(int _grpNum, Vector2 _p)
        {

            for (int i = 0; i < ANum; i++)
            {

                //画激光
                if (!isBeginDrawLaserFA[i])
                {
                    Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].Update(MovTimeHlp.TElps * 1500);

                    // After the last frame this row no longer gets the 0.4 pass.
                    if (Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm == Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].FrmCount - 1) isBeginDrawLaserFA[i] = true;
                    // While IsBeginDefenseField is true, the 0.4 rows are not drawn, but the
                    // animation still advances.
                    if (!MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                    {
                        for (int j = 0; j < CollCount; j++)
                        {
                            Game1.Ctt.c.drawpicModel2(Game1.sbBltA, _p - AldeRen.Cir.c3600.cir[tmpRo[i]] * j * itv1, Game1.Ctt.cShot.Pic_BltBigPurple,0.4f);

                            Game1.Ctt.c.drawpicModel2(Game1.sbBltA, _p + AldeRen.Cir.c3600.cir[tmpRo[i]] * j * itv1, Game1.Ctt.cShot.Pic_BltBigPurple,0.4f);

                        }
                    }
                }

                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, tmpRo[i]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm,2);

                //画大白激光    

                if (fLaserCTime < fLaserCTimeLmt)
                {
                    // Shared by both rows and advanced per row, so it grows about 80 × TElps per
                    // frame.
                    fLaserCTime += MovTimeHlp.TElps * spd / 10;
                    DrawBLaser(_p, tmpRo[i], cBLaser[Math.Min((int)fLaserCTime, cBLaser.Length - 1)]);
                }
            }
        }

        void DrawBLaser(Vector2 _p, int _ro, Color c)
        {
            // Draws the row again with 0.6, hidden under the same bomb check.
            if (!MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
            {
                for (int j = 0; j < CollCount; j++)
                {
                    Game1.Ctt.c.drawpicModel2(Game1.sbBltA, _p - AldeRen.Cir.c3600.cir[_ro] * j * itv1, Game1.Ctt.cShot.Pic_BltBigPurple, 0.6f);
                    Game1.Ctt.c.drawpicModel2(Game1.sbBltA, _p + AldeRen.Cir.c3600.cir[_ro] * j * itv1, Game1.Ctt.cShot.Pic_BltBigPurple, 0.6f);
                }
            }
        }

        /// <summary>
        /// Read from Game1.Ctt.cPrm when the class is first used.
        /// </summary>
        static Vector2 v2SmallOg = new Vector2(Game1.Ctt.cPrm.pLaserOg.X / 4, Game1.Ctt.cPrm.pLaserOg.Y);
        static Color cSmallLaser = new Color(255, 255, 0, 150);
    }
}
