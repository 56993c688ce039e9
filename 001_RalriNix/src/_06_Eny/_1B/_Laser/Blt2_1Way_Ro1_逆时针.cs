/*
 * Runs a two-laser attack around the point passed to Draw. Both lasers start 10 and 20 steps below
 * angle 0 in a 3600-step table, turn together, and reach out on both sides of the centre. Draw
 * waits for a buffer counted in calls. Draw_Sub then picks the rotate, freeze or break phase from
 * three timers. RoTime places and draws the lasers while they turn or hold, and FrzTime draws the
 * opening animation, the fading big laser and the collision points. Only Draw advances the timers,
 * and Init resets them.
 */
using System;
using System.Linq;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._1B._Laser
{
    public class Blt2_1Way_Ro1_逆时针
    {
        const int GrpCount = 1;
        const int ANum = 2;

        /// <summary>
        /// Start angles as indices into the AldeRen.Cir.c3600 tables. The shared rotation is added
        /// to both, so the lasers keep their 10-step gap.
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
        /// The rotate phase ends at 1.3. fRoTime grows by 4.6 × TElps, so it lasts about 0.28 of
        /// summed TElps and turns the lasers about 113 steps.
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
        /// <summary>
        /// Freeze and break each last until their timer, grown by TElps, reaches 0.5.
        /// </summary>
        const float fFzTimeLmt = 0.5f;
        const float fBrkTimeLmt = 0.5f;
        float fLaserCTime = 0;
        /// <summary>
        /// Advanced once per laser per frame in FrzTime. Over the 0.5 break phase it reaches about
        /// 0.5 × 40 × 2 = 40. The big laser therefore ends near alpha 215 rather than fading out
        /// fully.
        /// </summary>
        const float fLaserCTimeLmt = 255;
        Color[] cBLaser = new Color[256];
        /// <summary>
        /// This initializer reads frame 7 of animation entry 0 from Game1.Ctt, which must exist
        /// before construction.
        /// </summary>
        Rectangle recBigLaser = new Rectangle(
         Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosX[7]
         , Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosY[7]
         , Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].W
         , Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].H);

        //碰撞
        const int CollCount = 360;
        const float CollPrm = 2.5f;
        Vector2[] BltPos = new Vector2[10];

        float fBufferTime = 0, fBufferTimeLmt = 5;
        float[] fRoTime = new float[GrpCount];
        float[] fFzTime = new float[GrpCount];
        float[] fBrkTime = new float[GrpCount];
        bool[] isOver = new bool[GrpCount];

        public Blt2_1Way_Ro1_逆时针()
        {

            isPlaySE = new bool[GrpCount];

            int prm = 10;
            // 3590 and 3580. After about 113 steps of rotation they wrap to about 103 and 93.
            intAStartRadius[0] = 3600 - prm;
            intAStartRadius[1] = 3600 - prm * 2;

            // Alpha is 255 minus the index, so a higher fLaserCTime picks a fainter colour.
            for (int i = 0; i < 256; i++) cBLaser[i] = new Color(255, 255, 255, (int)(byte)(255 - i));
        }
        /// <summary>
        /// Restarts the buffer, the phases, the sound flag and animation entries 0 and 1, which
        /// live on Game1.Ctt.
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
        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (_isHp0) return;


            // Counted per call: the counter reaches 5.6 on the seventh call, and Draw_Sub runs
            // from the eighth.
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
        /// <summary>
        /// Phases run in order rotate, freeze, break. Once every timer has passed its limit, isOver
        /// ends the pattern until Init.
        /// </summary>
        void Draw_Sub(int _grpNum, Vector2 _p)
        {
            if (isOver[_grpNum]) return;
            if (fRoTime[_grpNum] < fRoTimeLmt)
            {
                fRoTime[_grpNum] += MovTimeHlp.TElps * fMovLengthPrm;
                fRanRoSpd += MovTimeHlp.TElps * spd;



                RoTime(_grpNum, _p);


                // Keeps the opening-animation flags clear during rotation, so FrzTime draws the
                // animation for both lasers when the break phase starts.
                for (int i = 0; i < ANum; i++) isBeginDrawLaserFA[i] = false;
            }
            else if (fFzTime[_grpNum] < fFzTimeLmt)
            {
                // fRanRoSpd does not change here, so the lasers are redrawn at the angles they
                // reached.
                fFzTime[_grpNum] += MovTimeHlp.TElps;
                RoTime(_grpNum, _p);

            }
            else if (fBrkTime[_grpNum] < fBrkTimeLmt)
            {
                fBrkTime[_grpNum] += MovTimeHlp.TElps;
                FrzTime(_grpNum, _p);
                // isPlaySE lets the sound play only on the first break-phase frame.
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
                // Wraps into 0..3599. Example: 3580 + 30 = 3610, and 3610 - 3610/3600 × 3600 = 10.
                if ((int)fRanRoSpd + intAStartRadius[i] < 3600)
                    tmpRo[i] = (int)fRanRoSpd + intAStartRadius[i];
                else
                    tmpRo[i] = (int)fRanRoSpd + intAStartRadius[i] - ((int)fRanRoSpd + intAStartRadius[i]) / 3600 * 3600;



                tempRo[i].X = AldeRen.Cir.c3600.x[tmpRo[i]] * fARadius;
                tempRo[i].Y = AldeRen.Cir.c3600.y[tmpRo[i]] * fARadius;
                //画3个白点和子弹
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, tmpRo[i]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm,2);
                Game1.Ctt.c.DrawSLaser(Game1.sbBltA, _p, -AldeRen.Cir.c3600.ro[tmpRo[i]], cSmallLaser, v2SmallOg, Game1.Ctt.cPrm.recLaser, Game1.Ctt.cPrm.pLaserCenter);


            }
        }

        /// <summary>
        /// For each laser: the opening animation with collision until its last frame, then the body
        /// sprites, then the big laser while fLaserCTime is below 255.
        /// </summary>
        void FrzTime(int _grpNum, Vector2 _p)
        {

            for (int i = 0; i < ANum; i++)
            {

                //画激光
                if (!isBeginDrawLaserFA[i])
                {
                    Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].Update(MovTimeHlp.TElps * 1500);

                    if (Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm == Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].FrmCount - 1) isBeginDrawLaserFA[i] = true;
                    Game1.Ctt.c.DrawBLaserFA(Game1.sbBltA, _p, -AldeRen.Cir.c3600.ro[tmpRo[i]], v2BLaserOg, i);
                    // Collision is skipped while IsBeginDefenseField returns true for the bomb
                    // state.
                    if (!MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                    {
                        // 360 samples 2.5 apart on each side, reaching 897.5 from the centre. The
                        // centre point is tested twice when j is 0.
                        for (int j = 0; j < CollCount; j++)
                        {
                            Game1.coll._04x04_ForBraver(_p - AldeRen.Cir.c3600.cir[tmpRo[i]] * j * CollPrm);
                            Game1.coll._04x04_ForBraver(_p + AldeRen.Cir.c3600.cir[tmpRo[i]] * j * CollPrm);
                        }
                    }
                }

                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, tmpRo[i]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm,2);

                //画大白激光    
                if (fLaserCTime < fLaserCTimeLmt)
                {
                    // This shared counter is advanced inside the loop, so the second laser in a
                    // frame uses a slightly fainter colour than the first.
                    fLaserCTime += MovTimeHlp.TElps * spd / 10;
                    DrawBLaser(_p, tmpRo[i], cBLaser[Math.Min((int)fLaserCTime, cBLaser.Length - 1)]);
                }

            }
        }

        void DrawBLaser(Vector2 _p, int _ro, Color c)
        {
            // In SpriteBatch.Draw order: rotation is the negated table value, and v2BLaserOg is
            // passed as the scale.
            Game1.sbBltA.Draw(Game1.Ctt.c.LaserA_xp, _p, recBigLaser, c, -AldeRen.Cir.c3600.ro[_ro], Game1.Ctt.c.anime1图所有帧.v2LaserA_xp_Origin, v2BLaserOg, SpriteEffects.None, 0);
            if (!MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
            {
                for (int j = 0; j < CollCount; j++)
                {
                    Game1.coll._04x04_ForBraver(_p - AldeRen.Cir.c3600.cir[_ro] * j * CollPrm);
                    Game1.coll._04x04_ForBraver(_p + AldeRen.Cir.c3600.cir[_ro] * j * CollPrm);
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
