/*
 * Moves four arrows outward from the screen centre, each along its own random heading with its own
 * random rotation index. Init must run before Draw, because it creates the Ptc2D objects, resets
 * the four shared opening animations and picks headings and rotations. The constructor fills a
 * fading colour table and the fixed rotation offsets. Draw skips its first seven calls, then each
 * frame moves every arrow and draws its sprite, dark particles and a thin laser at its rotation.
 * RoTime, FreezeTime and drawBlt are further per-arrow stages that use the same shared state.
 */
using System;
using Microsoft.Xna.Framework;
using RalriNix._00_Hlp.Effect2D.Ptc;

namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp04
{
    public class BltMov048_Old_1
    {
        /// <summary>
        /// Loops below use the literal 4, so they must match aNum.
        /// </summary>
        private const int aNum = 4;
        /// <summary>
        /// Offsets used by RoTime. With c = 10 they are 3590, 10, 440 and 460, which places two
        /// near index 0 and two near 450.
        /// </summary>
        private int[] intASttRadius = new int[aNum];
        private float fRanRoSpd;
        private float fRadianToAngle = (float)(180 / Math.PI);

        private Ptc2D[] ptcA = new Ptc2D[aNum];

        private float intInitPos = 120f * AldeRen.Res.W;
        private float fAMovSpdPrm = 5000f;
        private bool[] isTurnLOrR = new bool[aNum];

        private int[] intTempRo = new int[aNum];

        /// <summary>
        /// Indexes cBLaser; FreezeTime advances it by TElps * 40 once per arrow, so four times per
        /// frame.
        /// </summary>
        private float fLaserCTime;
        private const float fLaserCTimeLmt = 255f;
        private const float fBreakTimeLmt = 0.5f;
        private bool[] isBeginDrawLaserFA = new bool[aNum];

        private static Vector2 v2BLaserOg = new Vector2(0.7f, 7f);
        private static Color cSmallLaser = new Color(255, 255, 0, 150);
        private static Vector2 v2SmallOg = new Vector2(Game1.Ctt.cPrm.pLaserOg.X / 4f, Game1.Ctt.cPrm.pLaserOg.Y);
        /// <summary>
        /// Entry i has alpha 255 - i: index 0 is opaque and 255 fully transparent.
        /// </summary>
        Color[] cBLaser = new Color[256];
        Rectangle recBigLaser = new Rectangle(Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosX[7], Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosY[7], Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].W, Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].H);

        /// <summary>
        /// Ten slots indexed by the group number passed to drawBlt.
        /// </summary>
        Vector2[] BltPos = new Vector2[10];

        float fBufferTime = 0f;
        float fBufferTimeLmt = 5f;
        public BltMov048_Old_1()
        {
            int c = 10;
            intASttRadius[0] = 3600 - c;
            intASttRadius[1] = c;
            intASttRadius[2] = 450 - c;
            intASttRadius[3] = 450 + c;

            for (int i = 0; i < 256; i++)
                cBLaser[i] = new Color(255, 255, 255, 255 - i);
        }

        public void Init()
        {
            fBufferTime = 0f;
            fLaserCTime = 0f;
            fRanRoSpd = 0f;
            for (int i = 0; i < 4; i++)
            {
                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm = 0;
                isBeginDrawLaserFA[i] = false;

                // Roughly an even chance of either turn direction.
                if (AldeRen.RanHlp.Int(0, 100) < 50)
                    isTurnLOrR[i] = true;
                else
                    isTurnLOrR[i] = false;

                // Heading is a random whole number of degrees converted to radians; every arrow
                // starts at the screen centre.
                ptcA[i] = new Ptc2D(AldeRen.Res.ScrCenter, AldeRen.RanHlp.Int(360) / fRadianToAngle);

                intTempRo[i] = AldeRen.RanHlp.Int(3600);
            }
        }

        public void Draw()
        {
            // Counts calls, not time. At 0.8 per call, seven calls return early and drawing starts
            // on the eighth.
            if (fBufferTime < fBufferTimeLmt)
            {
                fBufferTime += 0.8f;
                return;
            }

            Rectangle recTemp = new Rectangle();

            for (int i = 0; i < 4; i++)
            {
                // Each frame moves the arrow along its heading by TElps * 5000.
                ptcA[i].Move(AldeRen.MovTimeHlp.TElps * fAMovSpdPrm);

                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, ptcA[i].Pos, intTempRo[i]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, ptcA[i].Pos, Cfg.ArrowPtcScalePrm, 2);
                Game1.Ctt.c.DrawSLaser(Game1.sbBltA, ptcA[i].Pos, -AldeRen.Cir.c3600.ro[intTempRo[i]], cSmallLaser, v2SmallOg, Game1.Ctt.cPrm.recLaser, Game1.Ctt.cPrm.pLaserCenter);
            }
        }

        private void RoTime(int _grpNum)
        {
            for (int i = 0; i < 4; i++)
            {
                // fRanRoSpd is reset to 0 in Init and not changed here, so each rotation is just
                // its offset. Wrapping works like a modulo, for example 3610 becomes 10.
                if ((int)fRanRoSpd + intASttRadius[i] < 3600)
                {
                    intTempRo[i] = Convert.ToInt32((int)fRanRoSpd + intASttRadius[i]);
                }
                else
                {
                    intTempRo[i] = Convert.ToInt32((int)fRanRoSpd + intASttRadius[i]) - Convert.ToInt32((int)fRanRoSpd + intASttRadius[i]) / 3600 * 3600;
                }
                // Each call replaces the arrow with a new random heading at its current position.
                ptcA[i] = new Ptc2D(ptcA[i].Pos, AldeRen.RanHlp.Int(360) / fRadianToAngle);

                ptcA[i].Move(AldeRen.MovTimeHlp.TElps * fAMovSpdPrm);

                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, ptcA[i].Pos, intTempRo[i]);

                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, ptcA[i].Pos, Cfg.ArrowPtcScalePrm, 2);
                Game1.Ctt.c.DrawSLaser(Game1.sbBltA, ptcA[i].Pos, -AldeRen.Cir.c3600.ro[intTempRo[i]], cSmallLaser, v2SmallOg, Game1.Ctt.cPrm.recLaser, Game1.Ctt.cPrm.pLaserCenter);
            }

        }
        private void FreezeTime(int _grpNum)
        {
            for (int i = 0; i < 4; i++)
            {
                // Until its opening animation reaches the last frame, each arrow draws it through
                // DrawBLaserFA with its own animation index.
                if (!isBeginDrawLaserFA[i])
                {
                    Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].Update(AldeRen.MovTimeHlp.TElps * 1500f);

                    if (Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm == Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].FrmCount - 1)
                        isBeginDrawLaserFA[i] = true;

                    Game1.Ctt.c.DrawBLaserFA(Game1.sbBltA, ptcA[i].Pos, -AldeRen.Cir.c3600.ro[intTempRo[i]], v2BLaserOg,i);
                }

                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, ptcA[i].Pos, intTempRo[i]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, ptcA[i].Pos, Cfg.ArrowPtcScalePrm, 2);

                // Shared over all four arrows. At a TElps of 1/60, each arrow adds about 0.67, so
                // 255 is reached in about 96 frames. The value is under 255 before adding, so the
                // index is at most 255 and stays inside cBLaser.
                if (fLaserCTime < fLaserCTimeLmt)
                {
                    fLaserCTime += AldeRen.MovTimeHlp.TElps * 40f;

                    drawBLaser(ptcA[i].Pos, intTempRo[i], cBLaser[(int)fLaserCTime]);
                }
            }
        }

        private void drawBlt(int _grpNum)
        {
            for (int i = 0; i < 4; i++)
            {
                // Walks up to 60 points 13 units apart along the arrow's direction and stops at
                // the first one outside the bounds scaled by Res.W.
                for (int j = 0; j < 60; j++)
                {
                    BltPos[_grpNum].X = Convert.ToInt32(AldeRen.Cir.c3600.x[intTempRo[i]] * j * 13f) + Convert.ToInt32(ptcA[i].Pos.X);
                    BltPos[_grpNum].Y = Convert.ToInt32(AldeRen.Cir.c3600.y[intTempRo[i]] * j * 13f) + Convert.ToInt32(ptcA[i].Pos.Y);

                    if (BltPos[_grpNum].X >= -5f * AldeRen.Res.W && BltPos[_grpNum].X <= 485f * AldeRen.Res.W && BltPos[_grpNum].Y >= -5f * AldeRen.Res.W && BltPos[_grpNum].Y <= 485f * AldeRen.Res.W)
                        drawCycleBlt(BltPos[_grpNum]);
                    else
                        break;
                }
            }
        }
        /// <summary>
        /// Always draws the frame-7 rectangle; only the colour changes, giving the fade driven by
        /// fLaserCTime.
        /// </summary>
        private void drawBLaser(Vector2 _pos, int _ro,Color c)
        {
            Game1.sbBltA.Draw(Game1.Ctt.c.LaserA_xp,
                _pos,
                recBigLaser,
                c, 
                -AldeRen.Cir.c3600.ro[_ro],
                Game1.Ctt.c.anime1图所有帧.v2LaserA_xp_Origin,
                v2BLaserOg, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);
        }
        private void drawCycleBlt(Vector2 _pos)
        {
        }
    }

}
