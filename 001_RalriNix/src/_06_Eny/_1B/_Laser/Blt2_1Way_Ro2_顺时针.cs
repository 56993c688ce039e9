/*
 * Drives a two-arm laser attack anchored at _p through timed phases, advanced once per frame by
 * Draw. While aiming, a shared sweep counter moves both arms from start indices 10 and 20. Every
 * drawing and collision call reads the Cir.c3600 table at 3600 minus the wrapped index, so the
 * arms move toward decreasing table indices. A freeze phase redraws them at the last angle. The
 * fire phase plays a wind-up animation and a fading big beam, testing player collision and drawing
 * a bullet sprite at every sample point along the line through _p.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using AldeRen;

namespace RalriNix._06_Eny._1B._Laser
{
    public class Blt2_1Way_Ro2_顺时针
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
        Color[] cBLaser = new Color[255 + 1];
        float fLaserCTime = 0;
        /// <summary>
        /// Limit for the fade counter. The counter indexes cBLaser, whose 256 entries fade from
        /// alpha 255 to 0.
        /// </summary>
        private const float fLaserCTimeLmt = 255;
        //--颜色变色
        //--大激光
        bool[] isBeginDrawLaserFA = new bool[ANum];
        /// <summary>
        /// Read at field initialisation from frame 7 of the first wind-up animation, so that data
        /// must already exist when the instance is built.
        /// </summary>
        Rectangle recBigLaser = new Rectangle(Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosX[7],
                                          Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosY[7],
                                          Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].W,
                                          Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].H);

        private const float fRoTimeLmt = 1.3f;//索敌时间限制
        //--大激光
        Rectangle recCycleBlt = new Rectangle(0, 352, 10, 10);
        Vector2 v2CycleBlt = new Vector2(0 + 10 + 2, 0 + 10 + 2);
        Rectangle recCyclyBlt = new Rectangle(0, 352, 10, 10);
        Vector2 v2Cycle = new Vector2(0 + 10 + 2, 0 + 10 + 2);

        Vector2[] BltPos = new Vector2[10];
        float fBufferTime = 0;
        /// <summary>
        /// Measured in Draw calls at 0.8 per call, so seven calls are spent waiting.
        /// </summary>
        float fBufferTimeLmt = 5;

        float[] fRoTime = new float[GrpCount];
        private const float fFzTimeLmt = 0.5f;
        float[] fFzTime = new float[GrpCount];
        private const float fBrkTimeLmt = 0.5f;
        float[] fBrkTime = new float[GrpCount];

        /// <summary>
        /// 360 samples 2.5 units apart reach 897.5 units each way from _p.
        /// </summary>
        private const int CollCount = 360;
        private const float CollPrm = 2.5f;

        bool[] isOver = new bool[GrpCount];

        Vector2 v2Tmp = Vector2.Zero;
        public Blt2_1Way_Ro2_顺时针()
        {
            isPlaySE = new bool[GrpCount];

            // These are start indices before the 3600 − index reversal, so arm 0 effectively sits
            // at 3590 and arm 1 at 3580.
            intAStartRadius[0] = 10;
            intAStartRadius[1] = 20;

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

                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[j].CrtFrm = 0;
                intRanRoSpdPrm[j] = 0;
                isBeginDrawLaserFA[j] = false;

                if (AldeRen.RanHlp.Int(0, 100) < 50) isTurnLOrR[j] = true;
                else isTurnLOrR[j] = false;
            }
        }
        public void Draw(Vector2 _p, bool _isHp0)
        {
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
                // Only aiming advances the sweep. The freeze phase redraws the arms with the sweep
                // unchanged.
                fRanRoSpd += AldeRen.MovTimeHlp.TElps * 400;
                RoTime(_grpNum, _p);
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
                // isPlaySE limits the shot sound to the first frame of the fire phase.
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
                // Wraps start + sweep into 0..3599 once the sum reaches 3600. Sums stay well below
                // that here; for example, a 113-step sweep gives 123 and 133.
                if (!((int)fRanRoSpd + intAStartRadius[j] < 3600)) tmpRo[j] = (int)fRanRoSpd + intAStartRadius[j] - ((int)fRanRoSpd + intAStartRadius[j]) / 3600 * 3600;
                else tmpRo[j] = (int)fRanRoSpd + intAStartRadius[j];

                // Reading entry 3600 − tmpRo reverses the direction of travel: 123 becomes 3477,
                // and the index falls as the sweep grows.
                tempRo[j].X = AldeRen.Cir.c3600.x[3600 - tmpRo[j]] * fARadius;
                tempRo[j].Y = AldeRen.Cir.c3600.y[3600 - tmpRo[j]] * fARadius;
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, 3600 - tmpRo[j]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm, 2);
                Game1.Ctt.c.DrawSLaser(Game1.sbBltA, _p, -AldeRen.Cir.c3600.ro[3600 - tmpRo[j]], cSmallLaser, v2SmallOg, Game1.Ctt.cPrm.recLaser, Game1.Ctt.cPrm.pLaserCenter);
            }
        }
        private static Vector2 v2BLaserOg = new Vector2(0.700f, 7) * Res.W;
        private static Color cSmallLaser = new Color(255, 255, 0, 150);
        private static Vector2 v2SmallOg = new Vector2(Game1.Ctt.cPrm.pLaserOg.X / 4, Game1.Ctt.cPrm.pLaserOg.Y);
        /// <summary>
        /// Fire phase for each arm: the wind-up animation with line collision until its last frame,
        /// then the turret, particles and the fading big beam.
        /// </summary>
        private void FrzTime(int  _grpNum, Vector2 _p)
        {
            for (int j = 0; j < ANum; j++)
            {
                if (!isBeginDrawLaserFA[j])
                {
                    // The animation advances by elapsed time × 1500. Reaching FrmCount − 1 sets
                    // the flag, so the wind-up block stops for that arm.
                    Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[j].Update(AldeRen.MovTimeHlp.TElps * 1500);
                    if (Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[j].CrtFrm == Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[j].FrmCount - 1) isBeginDrawLaserFA[j] = true;   //判断是否播放完毕
                    Game1.Ctt.c.DrawBLaserFA(Game1.sbBltA, _p, -AldeRen.Cir.c3600.ro[3600 - tmpRo[j]], v2BLaserOg, j);
                    // No collision or bullet sprites while the bomb defence field is active for
                    // Cfg.eBombType.
                    if (!AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                        for (int k = 0; k < CollCount; k++)
                        {
                            Game1.coll._04x04_ForBraver(_p - Cir.c3600.cir[3600 - tmpRo[j]] * k * CollPrm);
                            Game1.coll._04x04_ForBraver(_p + Cir.c3600.cir[3600 - tmpRo[j]] * k * CollPrm);
                            // Besides the hit test, a Blt1 sprite is drawn at each sample point,
                            // so 720 sprites per arm are drawn along the line each frame.
                            Game1.Ctt.Blt1.Draw_Sub1(Game1.sbBltA, _p - Cir.c3600.cir[3600 - tmpRo[j]] * k * CollPrm);
                            Game1.Ctt.Blt1.Draw_Sub1(Game1.sbBltA, _p + Cir.c3600.cir[3600 - tmpRo[j]] * k * CollPrm);
                        }
                }
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, 3600 - tmpRo[j]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm, 2);
                if (fLaserCTime < fLaserCTimeLmt)
                {
                    // The two arms share the counter, so it gains about 40 over the 0.5 fire phase
                    // and leaves the alpha near 215.
                    fLaserCTime += AldeRen.MovTimeHlp.TElps * 40;
                    // Passes the already reversed index, so DrawBLaser uses it directly.
                    DrawBLaser(_p, 3600 - tmpRo[j], cBLaser[(int)fLaserCTime]);
                }
            }
        }
        
        //--大激光
        void DrawBLaser(Vector2 _p, int _ro, Color c)
        {
            // v2BLaserOg is the scale argument of this SpriteBatch.Draw overload, stretching the
            // frame-7 source into the beam.
            Game1.sbBltA.Draw(Game1.Ctt.c.LaserA_xp,
            _p,
            recBigLaser,
            c,
            -AldeRen.Cir.c3600.ro[_ro],
            Game1.Ctt.c.anime1图所有帧.v2LaserA_xp_Origin,
            v2BLaserOg,
            SpriteEffects.None, 0);

            // Repeats the line test and the sprite drawing. During wind-up frames, this runs after
            // FrzTime's own pass over the same line.
            if (!AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                for (int k = 0; k < CollCount; k++)
                {
                    Game1.coll._04x04_ForBraver(_p - Cir.c3600.cir[_ro] * k * CollPrm);
                    Game1.coll._04x04_ForBraver(_p + Cir.c3600.cir[_ro] * k * CollPrm);
                    Game1.Ctt.Blt1.Draw_Sub1(Game1.sbBltA, _p - Cir.c3600.cir[_ro] * k * CollPrm);
                    Game1.Ctt.Blt1.Draw_Sub1(Game1.sbBltA, _p + Cir.c3600.cir[_ro] * k * CollPrm);
                }
        }
        //--大激光
    }
}
