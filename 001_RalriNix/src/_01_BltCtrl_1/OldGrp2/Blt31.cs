/*
 * Drives four emitters, each firing a fan of thirty lasers around a caller-given point. After a
 * 0.7 second opening pose, each emitter shows thin lasers for half a second and then wider ones
 * that sweep a little around random headings. Init must run before Draw, because it builds the
 * particle objects, headings, turn directions, speeds and hit boxes that Draw reads. Draw is
 * called every frame, and the startFzTime, FzCycleTime_SmallLasers and roDelay timers, all
 * advanced by MovTimeHlp.TElps, choose what each frame shows. Laser angles are indexes into the
 * c3600 table.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt31
    {
        const int ANum = 4;
        const int LNum = 30;
        /// <summary>
        /// Per emitter and laser, the sweep speed multiplier, set in Init from RanHlp.Int(40, 120).
        /// </summary>
        float[,] ranSpd = new float[ANum, LNum];
        _00_Hlp.Boss.Boss_PtcStct[] APtc = new _00_Hlp.Boss.Boss_PtcStct[ANum];
        _00_Hlp.Effect2D.Ptc.Ptc2D[] ptcA = new _00_Hlp.Effect2D.Ptc.Ptc2D[ANum];

        /// <summary>
        /// Seconds each emitter has spent in its thin-laser phase; once a value reaches
        /// FzTime_SmallLaserLmt that emitter switches to the wide lasers and the value stops
        /// growing.
        /// </summary>
        float[] FzCycleTime_SmallLasers = new float[ANum];
        const float FzTime_SmallLaserLmt = 0.5f;
        /// <summary>
        /// Seconds spent in the opening pose; Draw moves to the laser phases only once this reaches
        /// startFzTimeLmt.
        /// </summary>
        float startFzTime = 0f;
        const float startFzTimeLmt = 0.7f;

        /// <summary>
        /// Offsets of the four emitters from the point passed to Draw; Init parks them at 9999.
        /// </summary>
        public Vector2[] APos = new Vector2[ANum];
        /// <summary>
        /// Equals 180/π, so dividing a degree value by it gives radians: 180f / radianToAngle is π.
        /// </summary>
        float radianToAngle = 360f / 2 / (float)Math.PI;
        /// <summary>
        /// Fixed rotation handed to DrawA for every emitter once the opening pose is over.
        /// </summary>
        float ro = 10000f;

        Vector2 SmallOg = new Vector2(Game1.Ctt.cPrm.pLaserOg.X / Game1.Ctt.cPrm.pLaserOg.Y);
        Vector2 BigOg = new Vector2(
            Game1.Ctt.cPrm.pLaserOg.X / Game1.Ctt.cPrm.pLaserOg.Y * 1.5f);
        /// <summary>
        /// LaserRanAngle keeps each laser's starting index into c3600; fLaserRanAngle is the moving
        /// copy that sweeps away from it.
        /// </summary>
        int[,] LaserRanAngle = new int[ANum, LNum];
        float[,] fLaserRanAngle = new float[ANum, LNum];
        /// <summary>
        /// true makes a laser sweep to higher indexes from its start, false to lower ones.
        /// </summary>
        bool[,] isTrunLOrR = new bool[ANum, LNum];
        /// <summary>
        /// A laser moves only while its index is strictly between 100 and 3500, and it stops once
        /// it is 100 steps from its start.
        /// </summary>
        const int minAngle = 100;
        const int maxAngle = 3600 - minAngle;
        /// <summary>
        /// 2x2 hit boxes, 260 per laser, laid along each laser's starting heading; an X of 9999
        /// marks an emitter whose boxes are not yet placed.
        /// </summary>
        Rectangle[, ,] recLaserColl = new Rectangle[ANum, LNum, 260];
        Color cSmallLaser = new Color(255, 255, 255, 100);
        Color cBigLaser = new Color(255, 255, 255, 200);
        /// <summary>
        /// This field is static, so frame 7 of the first stctFALaserA_xp entry is read once for the
        /// class rather than on each Init. Both laser sizes draw this same source rectangle.
        /// </summary>
        static Rectangle recBigLaser = new Rectangle(
            Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosX[7],
            Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosY[7],
            Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].W,
            Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].H);

        bool[] isBeginDrawLaserFA = new bool[ANum];
        Vector2 SmallLaserOg = new Vector2(0.2f, 3.5f);
        Vector2 BigLaserOg = new Vector2(0.4f, 7f);

        /// <summary>
        /// One delay shared by all four emitters before any sweep starts. Each emitter that is past
        /// its thin-laser phase adds TElps to it, so it can gain up to four times TElps in one
        /// frame.
        /// </summary>
        float roDelay = 0f;
        float roDelayLmt = 1f;

        Color[] cTemp;

        public void Init()
        {
            this.APos[0] = new Vector2(9999);
            this.APos[1] = new Vector2(9999);
            this.APos[2] = new Vector2(9999);
            this.APos[3] = new Vector2(9999);

            startFzTime = 0;

            // All four particle structs are given this same cTemp array.
            cTemp = new Color[20];
            for (int i = 0; i < cTemp.Length; i++)
                cTemp[i] = new Color(255, minAngle, minAngle, 255);

            for (int i = 0; i < APtc.Length; i++)
                APtc[i] = new _00_Hlp.Boss.Boss_PtcStct(cTemp, 0.8f, 1.2f, 20f, 0, 5, 5);

            for (int i = 0; i < ANum; i++)
            {
                this.FzCycleTime_SmallLasers[i] = 0;
                this.isBeginDrawLaserFA[i] = false;
                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm = 0;

                // Each emitter's particle object starts parked at 9999 with a random heading of 0
                // to 359 degrees, converted to radians.
                this.ptcA[i] = new _00_Hlp.Effect2D.Ptc.Ptc2D(
                    new Vector2(9999),
                    AldeRen.RanHlp.Int(360) / radianToAngle);

                for (int j = 0; j < LNum; j++)
                {
                    // Parks every hit box at 9999 with size 2x2; BgMov_FzTime_A_Laser checks that
                    // 9999 before placing the boxes.
                    for (int k = 0; k < this.recLaserColl.GetLength(2); k++)
                    {
                        this.recLaserColl[i, j, k].X = 9999;
                        this.recLaserColl[i, j, k].Y = 9999;
                        this.recLaserColl[i, j, k].Width = 2;
                        this.recLaserColl[i, j, k].Height = 2;
                    }

                    this.ranSpd[i, j] = AldeRen.RanHlp.Int(40, 120);
                }
            }
            // The same setup runs for emitters 0 to 3 in turn. Each laser gets a random start
            // index between minAngle and maxAngle, a float copy that will move, and a random draw
            // below 5 that makes it sweep to lower indexes.
            for (int i = 0; i < LNum; i++)
            {
                this.LaserRanAngle[0, i] = AldeRen.RanHlp.Int(minAngle, maxAngle);
                this.fLaserRanAngle[0, i] = LaserRanAngle[0, i];
                if (AldeRen.RanHlp.Int(0, 10) < 5)
                    this.isTrunLOrR[0, i] = false;
                else
                    this.isTrunLOrR[0, i] = true;
            }

            for (int i = 0; i < LNum; i++)
            {
                this.LaserRanAngle[1, i] = AldeRen.RanHlp.Int(minAngle, maxAngle);
                this.fLaserRanAngle[1, i] = LaserRanAngle[1, i];
                if (AldeRen.RanHlp.Int(0, 10) < 5)
                    this.isTrunLOrR[1, i] = false;
                else
                    this.isTrunLOrR[1, i] = true;
            }

            for (int i = 0; i < LNum; i++)
            {
                this.LaserRanAngle[2, i] = AldeRen.RanHlp.Int(minAngle, maxAngle);
                this.fLaserRanAngle[2, i] = LaserRanAngle[2, i];
                if (AldeRen.RanHlp.Int(0, 10) < 5)
                    this.isTrunLOrR[2, i] = false;
                else
                    this.isTrunLOrR[2, i] = true;
            }

            for (int i = 0; i < LNum; i++)
            {
                this.LaserRanAngle[3, i] = AldeRen.RanHlp.Int(minAngle, maxAngle);
                this.fLaserRanAngle[3, i] = LaserRanAngle[3, i];
                if (AldeRen.RanHlp.Int(0, 10) < 5)
                    this.isTrunLOrR[3, i] = false;
                else
                    this.isTrunLOrR[3, i] = true;
            }
        }

        /// <summary>
        /// Emitter positions are refreshed from _p first, so all drawing that follows in this frame
        /// uses the caller's current point.
        /// </summary>
        public void Draw(Vector2 _p)
        {
            for (int i = 0; i < this.ptcA.Length; i++)
            {
                this.ptcA[i].Pos.X = _p.X + this.APos[i].X;
                this.ptcA[i].Pos.Y = _p.Y + this.APos[i].Y;
            }

            // Only the emitters are drawn until startFzTime reaches the limit; the laser phases
            // begin on the frame after that.
            if (startFzTime < startFzTimeLmt)
            {
                OnStart();
                startFzTime += AldeRen.MovTimeHlp.TElps;
            }
            else
            {
                BgMov_FzTime_A();
            }
        }

        void OnStart()
        {
            for (int i = 0; i < this.APos.Length; i++)
            {
                // The opening pose uses a fixed rotation of π.
                DrawA(this.ptcA[i].Pos, 180f / radianToAngle);
                this.APtc[i].Draw(this.ptcA[i].Pos, Game1.sbBltA);
            }
        }

        void BgMov_FzTime_A()
        {
            for (int i = 0; i < this.ptcA.Length; i++)
            {
                DrawA(this.ptcA[i].Pos, ro);
                this.APtc[i].Draw(this.ptcA[i].Pos, Game1.sbBltA);
            }

            // Lasers are drawn before the timers below advance, so the frame that pushes a timer
            // past 0.5 seconds still shows thin lasers and the switch appears on the next frame.
            BgMov_FzTime_A_Laser(0);
            BgMov_FzTime_A_Laser(1);
            BgMov_FzTime_A_Laser(2);
            BgMov_FzTime_A_Laser(3);

            if (this.FzCycleTime_SmallLasers[0] < FzTime_SmallLaserLmt)
                this.FzCycleTime_SmallLasers[0] += AldeRen.MovTimeHlp.TElps;
            if (this.FzCycleTime_SmallLasers[1] < FzTime_SmallLaserLmt)
                this.FzCycleTime_SmallLasers[1] += AldeRen.MovTimeHlp.TElps;
            if (this.FzCycleTime_SmallLasers[2] < FzTime_SmallLaserLmt)
                this.FzCycleTime_SmallLasers[2] += AldeRen.MovTimeHlp.TElps;
            if (this.FzCycleTime_SmallLasers[3] < FzTime_SmallLaserLmt)
                this.FzCycleTime_SmallLasers[3] += AldeRen.MovTimeHlp.TElps;
        }

        /// <summary>
        /// Draws one emitter's thirty lasers: thin ones at their fixed start headings while its
        /// timer is under 0.5 seconds, then wide ones that sweep once roDelay has passed. The float
        /// index is cast to int for the table lookup, so the drawn angle changes only when a sweep
        /// crosses a whole step.
        /// </summary>
        void BgMov_FzTime_A_Laser(int _ANum)
        {
            if (this.FzCycleTime_SmallLasers[_ANum] < FzTime_SmallLaserLmt)
            {
                for (int i = 0; i < this.LaserRanAngle.GetLength(1); i++)
                {
                    DrawSmallLaser(this.ptcA[_ANum].Pos, AldeRen.Cir.c3600.ro[(int)this.fLaserRanAngle[_ANum, i]]);
                }
            }
            else
            {
                if (this.roDelay < this.roDelayLmt)
                {
                    this.roDelay += AldeRen.MovTimeHlp.TElps;
                }
                else
                {
                    // Example: a laser starting at 500 that turns up with ranSpd 80 gains the
                    // frame's rotation factor times 80 on each frame until it is no longer below
                    // 600. One turning down stops once it is no longer above 400. A laser whose
                    // index is exactly 100 fails the outer test and never moves.
                    for (int i = 0; i < LNum; i++)
                        if (fLaserRanAngle[_ANum, i] > minAngle
                            && fLaserRanAngle[_ANum, i] < maxAngle)
                        {
                            if (this.isTrunLOrR[_ANum, i])
                            {
                                if (this.fLaserRanAngle[_ANum, i] < this.LaserRanAngle[_ANum, i] + minAngle)
                                    this.fLaserRanAngle[_ANum, i] +=
                                        AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)
                                        * this.ranSpd[_ANum, i];
                            }
                            else
                            {
                                if (this.fLaserRanAngle[_ANum, i] > this.LaserRanAngle[_ANum, i] - minAngle)
                                    this.fLaserRanAngle[_ANum, i] -=
                                        AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)
                                        * this.ranSpd[_ANum, i];
                            }
                        }
                }
                for (int i = 0; i < LNum; i++)
                {
                    DrawBigLaser(this.ptcA[_ANum].Pos, AldeRen.Cir.c3600.ro[(int)this.fLaserRanAngle[_ANum, i]]);
                }

                // Runs on this emitter's first wide-laser frame, while its first box still holds
                // 9999. The boxes follow the starting heading and the emitter position of that
                // frame, not the later sweep. Example: if c3600.x at the heading is 0.5 and j is
                // 10, X is 10 plus the rounded emitter X minus 1, which centres the 2-pixel box on
                // the line.
                if (this.recLaserColl[_ANum, 0, 0].X == 9999)
                    for (int i = 0; i < this.recLaserColl.GetLength(1); i++)
                    {
                        for (int j = 0; j < this.recLaserColl.GetLength(2); j++)
                        {
                            this.recLaserColl[_ANum, i, j].X
                                = Convert.ToInt32(
                                AldeRen.Cir.c3600.x[this.LaserRanAngle[_ANum, i]] * 2 * j)
                                + Convert.ToInt32(this.ptcA[_ANum].Pos.X) - 1;
                            this.recLaserColl[_ANum, i, j].Y
                                = Convert.ToInt32(
                                AldeRen.Cir.c3600.y[this.LaserRanAngle[_ANum, i]] * 2 * j)
                                + Convert.ToInt32(this.ptcA[_ANum].Pos.Y) - 1;
                        }
                    }

                CollDetect();
            }
        }

        void DrawA(Vector2 _p, float _ro)
        {
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, _ro);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm, 2);
        }

        /// <summary>
        /// Uses SpriteBatch.Draw with a negated rotation around pLaserCenter. The thin laser has
        /// scale (0.2, 3.5) and alpha 100, half the scale and alpha of the wide laser below.
        /// </summary>
        void DrawSmallLaser(Vector2 _APos, float _ro)
        {
            Game1.sbBltA.Draw(
                Game1.Ctt.c.LaserA_xp,
                _APos,
                recBigLaser,
                cSmallLaser,

                -_ro,
                Game1.Ctt.cPrm.pLaserCenter,
                SmallLaserOg,
                SpriteEffects.None,
                0);
        }

        void DrawBigLaser(Vector2 _APos, float _ro)
        {
            Game1.sbBltA.Draw(
                Game1.Ctt.c.LaserA_xp,
                _APos,
                recBigLaser,
                cBigLaser,

                -_ro,
                Game1.Ctt.cPrm.pLaserCenter,
                BigLaserOg,
                SpriteEffects.None,
                0);
        }

        private void CollDetect()
        {
        }
    }
}
