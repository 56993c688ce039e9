/*
 * Drives a two-arm laser attack anchored at _p through timed phases, advanced once per frame by
 * Draw. RoTime never writes tmpRo, so both arms keep the index 0 they got when the array was
 * created and point along the same table angle throughout. After a start-up delay, the aiming and
 * freeze phases draw the turrets and a thin yellow guide laser. The fire phase then plays a
 * wind-up animation and a fading big beam while testing player collision along the line through
 * _p, unless a defence field is active. Timers, the fade counter and the shared wind-up animations
 * keep their state across calls until Init resets them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using AldeRen;

namespace RalriNix._06_Eny._1B._Laser
{
    public class Blt2_1Way_Ro2_竖直向下
    {
        private const int GrpCount = 1;
        private const int ANum = 2;
        int[] intAStartRadius = new int[ANum];

        bool[] isPlaySE;

        int[] intRanRoSpdPrm = new int[ANum];
        float fRanRoSpd = 0;
        float[] fRanRoSpdPrm = new float[ANum];
        private const float fARadius = 90;

        bool[] isTurnLOrR = new bool[ANum];
        //--小激光
        int[] tmpRo = new int[ANum];
        public Vector2[] LaserPos = new Vector2[ANum];
        private const float fMovLengthPrm = 4.6f;
        private const int spd = 400;
        Vector2[] tempRo = new Vector2[ANum];
        //--小激光

        //--颜色变色
        Color[] cBLaser = new Color[255+1];
        float fLaserCTime = 0;
        private const float fLaserCTimeLmt = 255;
        //--颜色变色
        //--大激光
        bool[] isBeginDrawLaserFA = new bool[ANum];
        Rectangle recBigLaser = new Rectangle(Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosX[7],
                                          Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosY[7],
                                          Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].W,
                                          Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].H);

        /// <summary>
        /// fRoTime grows at 4.6 × elapsed time, so aiming lasts about 1.3 / 4.6 ≈ 0.28 of elapsed
        /// time.
        /// </summary>
        private const float fRoTimeLmt = 1.3f;//索敌时间限制
        //--大激光
        Rectangle recCycleBlt = new Rectangle(0, 352, 10, 10);
        Vector2 v2CycleBlt = new Vector2(0 + 10 + 2, 0 + 10 + 2);
        Rectangle recCyclyBlt = new Rectangle(0, 352, 10, 10);
        Vector2 v2Cycle = new Vector2(0 + 10 + 2, 0 + 10 + 2);

        Vector2[] BltPos = new Vector2[10];
        float fBufferTime = 0;
        /// <summary>
        /// Counted per Draw call at 0.8 each, so seven calls are spent waiting before the eighth
        /// enters the phases.
        /// </summary>
        float fBufferTimeLmt = 5;

        /// <summary>
        /// Aim, freeze and fire timers. The freeze and fire phases each last 0.5 of elapsed time.
        /// </summary>
        float[] fRoTime = new float[GrpCount];
        private const float fFzTimeLmt = 0.5f;
        float[] fFzTime = new float[GrpCount];
        private const float fBrkTimeLmt = 0.5f;
        float[] fBrkTime = new float[GrpCount];

        private const int CollCount = 360;
        /// <summary>
        /// Sample spacing. With 360 samples, the tested line extends 897.5 units each way from _p.
        /// </summary>
        private const float CollPrm = 2.5f;

        /// <summary>
        /// Once this is set, Draw_Sub returns immediately until Init clears it.
        /// </summary>
        bool[] isOver = new bool[GrpCount];

        Vector2 v2Tmp = Vector2.Zero;
        public Blt2_1Way_Ro2_竖直向下()
        {
            isPlaySE = new bool[GrpCount];

            intAStartRadius[0] = 10 * 360 - 10;
            intAStartRadius[1] = 10;

            // Alpha runs from 255 at index 0 down to 0 at index 255.
            for (int i = 0; i < 255+1; i++){ cBLaser[i] = new Color(255, 255, 255, (int)(byte)((255) - i)); } 
        }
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
            for (int j = 0; j < ANum; j++)
            {

                // The wind-up animation state is held in Game1.Ctt rather than in this instance,
                // so it is rewound here for both arm slots.
                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[j].CrtFrm = 0;
                intRanRoSpdPrm[j] = 0;
                isBeginDrawLaserFA[j] = false;

                if (AldeRen.RanHlp.Int(0, 100) < 50) isTurnLOrR[j] = true;
                else isTurnLOrR[j] = false;
            }
        }
        public void Draw(Vector2 _p, bool _isHp0)
        {
            // _isHp0 suspends everything, including the start-up delay.
            if (_isHp0) return;
            if (fBufferTime < fBufferTimeLmt)
            {
                fBufferTime += 0.8f;
            }
            else Draw_Sub(0, _p);
        }
        void Draw_Sub(int  _grpNum, Vector2 _p)
        {
            if (isOver[_grpNum]) return;
            if (fRoTime[_grpNum] < fRoTimeLmt)
            {
                fRoTime[_grpNum] += AldeRen.MovTimeHlp.TElps * fMovLengthPrm;
                fRanRoSpd += AldeRen.MovTimeHlp.TElps * 400;
                RoTime(_grpNum, _p);
                // Keeps the finished flags false during aiming so the fire phase always begins
                // with the wind-up animation.
                for (int j = 0; j < ANum; j++) isBeginDrawLaserFA[j] = false;
            }
            else if (fFzTime[_grpNum] < fFzTimeLmt)
            {
                fFzTime[_grpNum] += AldeRen.MovTimeHlp.TElps;
                RoTime(_grpNum, _p);
            }
            else if (fBrkTime[_grpNum] < fBrkTimeLmt)
            {
                fBrkTime[_grpNum] += AldeRen.MovTimeHlp.TElps;
                FrzTime(_grpNum, _p);
                // The shot sound plays only on the first frame of the fire phase.
                if (!isPlaySE[_grpNum])
                {
                    isPlaySE[_grpNum] = true;
                    Game1.SE.PlaySE_EnyShot1(0.2f);
                }
            }
           else isOver[_grpNum] = true;
        }

        private void RoTime(int  _grpNum, Vector2 _p)
        {
            for (int j = 0; j < ANum; j++)
            {
                // tmpRo[j] is 0 for both arms here, so the turret, the guide laser and the later
                // beam all use table entry 0.
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, tmpRo[j]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm, 2);
                Game1.Ctt.c.DrawSLaser(Game1.sbBltA, _p , -AldeRen.Cir.c3600.ro[tmpRo[j]], cSmallLaser, v2SmallOg, Game1.Ctt.cPrm.recLaser, Game1.Ctt.cPrm.pLaserCenter);
            }
        }
        /// <summary>
        /// Used as the scale argument of SpriteBatch.Draw: 0.7 by 7, each multiplied by Res.W.
        /// </summary>
        private static Vector2 v2BLaserOg = new Vector2(0.700f, 7) * Res.W;
        private static Color cSmallLaser = new Color(255, 255, 0, 150);
        private static Vector2 v2SmallOg = new Vector2(Game1.Ctt.cPrm.pLaserOg.X / 4, Game1.Ctt.cPrm.pLaserOg.Y);
        private void FrzTime(int  _grpNum, Vector2 _p)
        {
            for (int j = 0; j < ANum; j++)
            {
                if (!isBeginDrawLaserFA[j])
                {
                    // Wind-up speed is elapsed time × 1500. Reaching the last frame sets the flag,
                    // which stops further wind-up drawing and collision for that arm.
                    Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[j].Update(AldeRen.MovTimeHlp.TElps * 1500);
                    if (Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[j].CrtFrm == Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[j].FrmCount - 1) isBeginDrawLaserFA[j] = true;   //判断是否播放完毕
                    Game1.Ctt.c.DrawBLaserFA(Game1.sbBltA, _p, -AldeRen.Cir.c3600.ro[tmpRo[j]], v2BLaserOg, j);
                    // Collision is skipped while the bomb's defence field is reported active for
                    // Cfg.eBombType.
                    if (!AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                        for (int k = 0; k < CollCount; k++)
                        {
                            // Stepping ±k × 2.5 along cir[tmpRo[j]] makes the hit area a full line
                            // through _p rather than a ray.
                            Game1.coll._04x04_ForBraver(_p - Cir.c3600.cir[tmpRo[j]] * k * CollPrm);
                            Game1.coll._04x04_ForBraver(_p + Cir.c3600.cir[tmpRo[j]] * k * CollPrm);
                        }
                }
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p , tmpRo[j]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm, 2);
                // Both arms add to the shared counter, so over the 0.5 fire phase it reaches about
                // 40 and the beam ends near alpha 215.
                if (fLaserCTime < fLaserCTimeLmt)
                {
                    fLaserCTime += AldeRen.MovTimeHlp.TElps * 40;
                    DrawBLaser(_p, tmpRo[j], cBLaser[(int)fLaserCTime]);
                }
            }
        }

        //--大激光
        void DrawBLaser(Vector2 _p, int _ro, Color c)
        {
            // v2BLaserOg occupies the scale parameter, stretching the frame-7 source rectangle
            // into the long beam.
            Game1.sbBltA.Draw(Game1.Ctt.c.LaserA_xp,
            _p,
            recBigLaser,
            c,
            -AldeRen.Cir.c3600.ro[_ro],
            Game1.Ctt.c.anime1图所有帧.v2LaserA_xp_Origin,
            v2BLaserOg,
            SpriteEffects.None, 0);

            if (!AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                for (int k = 0; k < CollCount; k++)
                {
                    Game1.coll._04x04_ForBraver(_p - Cir.c3600.cir[_ro] * k * CollPrm);
                    Game1.coll._04x04_ForBraver(_p + Cir.c3600.cir[_ro] * k * CollPrm);
                }
        }
        //--大激光
    }
}
