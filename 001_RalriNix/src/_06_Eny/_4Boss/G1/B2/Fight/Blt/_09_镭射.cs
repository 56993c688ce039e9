/*
 * Runs up to a hundred laser cycles from sixteen turrets set in a ring around the screen centre.
 * Each cycle rotates the ring, holds its aim, and then fires a fading big laser along each
 * turret's heading, backed by a line of collision points. A cycle starts only after the previous
 * one has finished firing. The ring's angle fRanRoSpd is shared across cycles, so each rotation
 * resumes where the last one stopped. Init resets the timers and animation frames before drawing
 * starts, and GetDftAPos reads a turret's current position without drawing.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt
{
    /// <summary> 对象：虚弹22（第二战，镭射） </summary>
    public class _09_镭射
    {
        const int   GrpCount      = 100;
        bool[]      isPlaySE;
        const int   ANum          = 16;
        /// <summary>
        /// Starting indices on a 3600-step circle, set in the constructor as pairs 10 steps either
        /// side of each multiple of 450.
        /// </summary>
        int[] intAStartRadius = new int[ANum];//浮游炮初始角度
        const float fARadius      = 90;
        float       fRanRoSpd     = 0;//机会飞弹轨道转速
        const float fMovLengthPrm = 4.6f;//浮游炮向中心移动距离修正参数
        const int   spd           = 400;//激光飞行速度
        int[]       intRanRoSpdPrm  = new int[ANum];
        float[]     fRanRoSpdPrm    = new float[ANum];
        float       fLaserCTime     = 0;
        const float fLaserCTimeLmt  = 255;
        public Vector2[] ArrowPos = new Vector2[ANum];//浮游炮位置
        public Vector2[] LaserPos = new Vector2[ANum];//激光位置
        bool[]      isTurnLOrR      = new bool[ANum];
        int[]       tmpRo           = new int[ANum];
        Vector2[]   tempRo          = new Vector2[ANum];
        bool[] isBeginDrawLaserFA = new bool[ANum];
        const float  fRoTimeLmt = 1.3f;
        const float fFzTimeLmt = 0.5F;
        const float fBrkTimeLmt = 0.5f;
        const int   CollCount = 360;
        const float CollPrm = 2.5f;
        //CycleBlt
        Rectangle recCycleBlt   = new Rectangle(0, 352, 10, 10);
        Vector2   v2CycleBlt    = new Vector2(12, 12);//中心位置修正（黄）
        //Cycly
        Rectangle recCyclyBlt   = new Rectangle(0, 352, 10, 10);
        Vector2   v2Cycle       = new Vector2(12, 12);//中心位置修正（红）

        //BigLaser
        Color[]   cBLaser       = new Color[256];
        Rectangle recBigLaser   = new Rectangle(
            Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosX[7],
            Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosY[7],
            Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].W,
            Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].H);
        /// <summary>
        /// Passed as SpriteBatch.Draw's scale in DrawBLaser: 0.7 across and 7 along.
        /// </summary>
        static Vector2 v2BLaserOg = new Vector2(0.7f, 7);
        //SmallLaser
        private static Color     cSmallLaser = new Color(255, 255, 0, 150);
        private static Vector2   v2SmallOg   = new Vector2(Game1.Ctt.cPrm.pLaserOg.X / 4, Game1.Ctt.cPrm.pLaserOg.Y);
        Vector2[] BltPos = new Vector2[10];//调整子弹轨道的位置与箭头的位置相同
        //缓冲
        float fBufferTime    = 0;
        /// <summary>
        /// Counted in fixed steps of 0.8 per call rather than in elapsed time: 0.8 × 7 = 5.6, so
        /// seven calls pass before the first cycle is drawn.
        /// </summary>
        float fBufferTimeLmt = 5;
        //延时
        float[] fRoTime  = new float[GrpCount];
        float[] fFzTime  = new float[GrpCount];
        float[] fBrkTime = new float[GrpCount];
        bool[] isOver    = new bool[GrpCount];

        Vector2 v2Tmp = Vector2.Zero;
        public _09_镭射()
        {
            isPlaySE = new bool[GrpCount];
            int add = 10;
            // 3590 and 10 straddle index 0 and form the first pair.
            intAStartRadius[0] = 3600 - add;
            intAStartRadius[1] = add;
            intAStartRadius[2] = 450 - add;
            intAStartRadius[3] = 450 + add;
            intAStartRadius[4] = 900 - add;
            intAStartRadius[5] = 900 + add;
            intAStartRadius[6] = 1350 - add;
            intAStartRadius[7] = 1350 + add;
            intAStartRadius[8] = 1800 - add;
            intAStartRadius[9] = 1800 + add;
            intAStartRadius[10] = 2250 - add;
            intAStartRadius[11] = 2250 + add;
            intAStartRadius[12] = 2700 - add;
            intAStartRadius[13] = 2700 + add;
            intAStartRadius[14] = 3150 - add;
            intAStartRadius[15] = 3150 + add;
            for (int i = 0; i < 256; i++)
                cBLaser[i] = new Color(255, 255, 255, (int)(byte)(255 - i));
        }
        public void Init()
        {
            fBufferTime = 0;
            for (int i = 0; i < GrpCount; i++)
            {
                isPlaySE[i] = false;
                fRoTime[i]  = 0;
                fFzTime[i]  = 0;
                fBrkTime[i] = 0;
                isOver[i]   = false;
            }

            fLaserCTime   = 0;
            fRanRoSpd = 0;
            for (int i = 0; i < ANum; i++)
            {
                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm = 0;
                intRanRoSpdPrm[i] = 0;

                isBeginDrawLaserFA[i] = false;
                if (RanHlp.Int(0, GrpCount) < 50) isTurnLOrR[i] = true;
                else                              isTurnLOrR[i] = false;
            }
        }
        public void Draw(Vector2 _p, bool _isHp0)
        {
            // While _isHp0 is true, nothing is drawn or advanced.
            if (_isHp0) return;
            if (fBufferTime < fBufferTimeLmt)
            {
                fBufferTime += 0.8f;
            }
            else
            {
                Draw_Sub(0);
                // fBrkTime reaching 0.5, the firing limit, means cycle i has finished, so cycle
                // i+1 starts that same frame, while finished cycles return at once. Once all 100
                // cycles are over, nothing is drawn until Init runs.
                for (int i = 0; i < GrpCount-1; i++) 
                    if (fBrkTime[i] >= 0.5f) Draw_Sub(i + 1); 
            }
        }
        private void Draw_Sub(int _grpNum)
        {
            if (isOver[_grpNum])
            {
                return;
            }
            //Draw_Rotate;
            if (fRoTime[_grpNum] < fRoTimeLmt)
            {
                // Rotation lasts until fRoTime reaches 1.3, about 1.3/4.6 ≈ 0.28 of elapsed time,
                // while the ring turns 400 steps per unit of elapsed time.
                fRoTime[_grpNum] += MovTimeHlp.TElps * fMovLengthPrm;
                fRanRoSpd += MovTimeHlp.TElps * spd;
                RoTime(_grpNum);
                fLaserCTime = 0;
                for (int i = 0; i < ANum; i++)
                {
                    isBeginDrawLaserFA[i] = false;
                    // Clearing these flags and frames on every rotating frame makes the firing
                    // animation replay from frame 0 in each cycle.
                    Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm = 0;
                }
            }
            //Draw_压枪; 
            else if (fFzTime[_grpNum] < fFzTimeLmt)
            {
                // fRanRoSpd does not advance in this phase, so RoTime redraws the turrets at a
                // fixed angle.
                fFzTime[_grpNum] += MovTimeHlp.TElps;
                RoTime(_grpNum);
            }
            //最后打击
            else if (fBrkTime[_grpNum] < fBrkTimeLmt)
            {
                fBrkTime[_grpNum] += MovTimeHlp.TElps;
                FrzTime(_grpNum);
                // The sound plays once per cycle, on the first firing frame.
                if (!isPlaySE[_grpNum])
                {
                    isPlaySE[_grpNum] = true;
                    Game1.SE.PlaySE_EnyShot1();
                }
            }
            else isOver[_grpNum] = true;
        }
        private void RoTime(int _grpNum)
        {
            for (int i = 0; i < ANum; i++)
            {
                // Wraps the index into 0–3599; for example, fRanRoSpd 3700 with start 3590 gives
                // 7290 - 2×3600 = 90.
                if ((int)fRanRoSpd + intAStartRadius[i] >= 3600)
                    tmpRo[i] = (int)fRanRoSpd + intAStartRadius[i] - ((int)fRanRoSpd + intAStartRadius[i]) / 3600 * 3600;
                else tmpRo[i] = (int)fRanRoSpd + intAStartRadius[i];

                tempRo[i].X = Cir.c3600.x[tmpRo[i]] * fARadius;
                tempRo[i].Y = Cir.c3600.y[tmpRo[i]] * fARadius;

                ArrowPos[i].X = Res.ScrCenter.X + tempRo[i].X;
                ArrowPos[i].Y = Res.ScrCenter.Y + tempRo[i].Y;

                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, ArrowPos[i], tmpRo[i]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, ArrowPos[i], Cfg.ArrowPtcScalePrm, 2);
                // A small translucent yellow laser is drawn along each turret's heading during the
                // rotation and aiming phases.
                Game1.Ctt.c.DrawSLaser(Game1.sbBltA, ArrowPos[i], -Cir.c3600.ro[tmpRo[i]],
                    cSmallLaser, v2SmallOg, Game1.Ctt.cPrm.recLaser, Game1.Ctt.cPrm.pLaserCenter);
            }
        }
        private void FrzTime(int _grpNum)
        {
            //播放动画;
            for (int i = 0; i < ANum; i++)
            {
                // The firing animation advances until it reaches its last frame; after that, the
                // animation sprite and its collision line are no longer drawn for that turret in
                // this cycle.
                if (!isBeginDrawLaserFA[i])
                {
                    Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].Update(MovTimeHlp.TElps * 1500f);
                    if (Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm 
                        == Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].FrmCount - 1)
                        isBeginDrawLaserFA[i] = true;
                    Game1.Ctt.c.DrawBLaserFA(Game1.sbBltA, ArrowPos[i], -Cir.c3600.ro[tmpRo[i]], v2BLaserOg, i);
                    if (!MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                        for (int j = 0; j < CollCount; j++)
                        {
                            Game1.coll._04x04_ForBraver(ArrowPos[i] - Cir.c3600.cir[tmpRo[i]] * (float)j * CollPrm);
                        }
                }
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, ArrowPos[i], tmpRo[i]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, ArrowPos[i], Cfg.ArrowPtcScalePrm, 2);

                // fLaserCTime is shared by all turrets and is reset during each cycle's rotation
                // phase. Once it reaches 255, the big laser is no longer drawn for the rest of that cycle.
                if (fLaserCTime < fLaserCTimeLmt)
                {
                    // This is advanced once per turret, so all sixteen turrets add to it on each
                    // frame.
                    fLaserCTime += MovTimeHlp.TElps * 40;
                    // For example, at fLaserCTime 100 the colour index is 100, which gives alpha
                    // 155.
                    DrawBLaser(ArrowPos[i], tmpRo[i], cBLaser[(int)MathHelper.Min(fLaserCTime, fLaserCTimeLmt)]);
                }
            }
        }
        private void DrawBLaser(Vector2 _p, int _ro, Color c)
        {
            // recBigLaser is frame 7 of the first laser animation entry, read when the object is
            // built.
            Game1.sbBltA.Draw(Game1.Ctt.c.LaserA_xp, _p,
                new Rectangle?(recBigLaser), c,
                -Cir.c3600.ro[_ro],
                Game1.Ctt.c.anime1图所有帧.v2LaserA_xp_Origin, v2BLaserOg,
                SpriteEffects.None, 0.0f);
            if (!MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                for (int i = 0; i < CollCount; i++)
                {
                    Game1.coll._04x04_ForBraver(_p - Cir.c3600.cir[_ro] * (float)i * CollPrm);
                }
        }
        public Vector2 GetDftAPos(int i)
        {
            // Repeats RoTime's wrap and radius-90 placement around the screen centre but draws and
            // stores nothing, so the result equals ArrowPos[i] only while fRanRoSpd is unchanged
            // since RoTime last ran.
            Vector2 v2Fin = Vector2.Zero;
            int     j;
            Vector2 v2Temp = Vector2.Zero;
            if ((int)fRanRoSpd + intAStartRadius[i] >= 3600)
                j = (int)fRanRoSpd + intAStartRadius[i] - ((int)fRanRoSpd + intAStartRadius[i]) / 3600 * 3600;
            else j = (int)fRanRoSpd + intAStartRadius[i];
            v2Temp.X = Cir.c3600.x[j] * fARadius;
            v2Temp.Y = Cir.c3600.y[j] * fARadius;

            v2Fin.X = Res.ScrCenter.X + v2Temp.X;
            v2Fin.Y = Res.ScrCenter.Y + v2Temp.Y;
            return v2Fin;
        }
    }
}
