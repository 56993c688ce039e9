/*
 * Fires a four-module pattern from one enemy. Each Module rolls 17 random directions, so 68 lines
 * fan out from where the enemy was on the first Draw after Init. Draw_Chk moves stepFlag from 0 to
 * 5 on per-step timers, and Draw_Step draws the current step. Steps 0 to 2 show dark markers, and
 * the markers rotate in step 1. Step 3 adds bigger markers plus seven purple bullets per line, and
 * step 4 shows the bullets alone. In step 5 each bullet is handed to a PtpOneTime that starts from
 * its last position. All drawn bullets and the step 3 markers go to Game1.coll._04x04_ForBraver.
 * IsOver is set when HP hits zero, or when each module's first bullet has left the area checked by
 * IsOutScr.Chk700.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType1
{
    public class BltType1_4Way
    {
        /// <summary>
        /// Four copies of the pattern state. Each module gets its own random angles in Init, but
        /// all four share the timers and stepFlag.
        /// </summary>
        public Module m1,m2,m3,m4;
        public bool isPlaySE;
        public bool IsOver;

        /// <summary>
        /// 17 lines per module, with 90 dark markers and 7 bullets per line.
        /// </summary>
        public const int LCount = 17;
        public const int BCount1 = 90;
        public const int BCount2 = 7;

        private float fTime0;
        private const float fTime0_Lmt = 0.6f;
        private float fTime1;
        private const float fTime1_Lmt = 1.0f;
        private float fTime2;
        private const float fTime2_Lmt = 1.0f;
        private float fTime3;
        private const float fTime3_Lmt = 1.0f;
        private float fTime4;
        private const float fTime4_Lmt = 1.0f;

        private const int minAngle = 0;
        private const int maxAngle = 3599;

        private const float roSpdPrm = 150;//转动速度倍数.
        private const float spdPrm = (float)0.09;//子弹速度倍数.

        private const float scale1 = (float)0.2;
        private const float scale2 = (float)0.4;
        private const float scale3 = (float)0.6;

        /// <summary>
        /// Scratch vector for the random offsets in step 5, overwritten before each use.
        /// </summary>
        private Vector2 v2Temp = Vector2.Zero;
        /// <summary>
        /// Ranges from 0 to 5. Step 5 has no timer, so it lasts until IsOver or Init.
        /// </summary>
        private int stepFlag = 0;

        /// <summary>
        /// Marker spacing is 6.8 * Res.W and bullet spacing is 60 * Res.W. Bullet 6 therefore sits
        /// 360 * Res.W from APos, next to marker 53 at 360.4 * Res.W.
        /// </summary>
        private float itv1 = 4 * Res.W * 1.7f;
        private float itv2 = 60 * Res.W;

        private Vector2 SmallLaserOg = new Vector2(scale1, 3.5f);

        private Vector2 BigLaserOg = new Vector2(scale2, 7f);

        public BltType1_4Way()
        {
            m1 = new Module();
            m2 = new Module();
            m3 = new Module();
            m4 = new Module();
        }
        /// <summary>
        /// Must run before the first Draw and again before reuse. It clears IsOver, the step and
        /// the timers, rolls new angles, resets positions to 9999 and drops old ptp bullets.
        /// </summary>
        public void Init()
        {
            IsOver = false;
            stepFlag = 0;
            fTime0 = 0;
            fTime1 = 0;
            fTime2 = 0;
            fTime3 = 0;
            fTime4 = 0;
            m1.Init();
            m2.Init();
            m3.Init();
            m4.Init();
            isPlaySE = false;
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            // The call on which HP reaches zero still draws. Later calls return at once.
            IsOver = _isHp0;
            // 9999 is the mark Module.Init leaves behind, so the origin is taken from the enemy
            // only on the first call and then stays fixed. Checking m1 alone is enough because all
            // four modules are set together.
            if (m1.APos.X == 9999)
            {
                m1.APos = _enyPos;
                m2.APos = _enyPos;
                m3.APos = _enyPos;
                m4.APos = _enyPos;
            }
            Draw_Chk(_isHp0);
            Draw_Step();
            ChkIsOver();
        }
        private void Draw_Chk(bool _isHp0)
        {
            switch (stepFlag)
            {
                // Timers grow by Cfg.ItvPlus / Res.W only while the enemy is alive. A step ends
                // when its timer is strictly above its limit, and Draw_Step then draws the next
                // step on the same call. With 0.25 per call, a 1.0 step ends on call 5.
                case 0:
                    if (!_isHp0) fTime0 += Cfg.ItvPlus / Res.W;
                    if (fTime0 > fTime0_Lmt) stepFlag++;
                    break;
                case 1:
                    if (!_isHp0) fTime1 += Cfg.ItvPlus / Res.W;
                    if (fTime1 > fTime1_Lmt) stepFlag++;
                    break;
                case 2:
                    if (!_isHp0) fTime2 += Cfg.ItvPlus / Res.W;
                    if (fTime2 > fTime2_Lmt) stepFlag++;
                    break;
                case 3:
                    if (!_isHp0) fTime3 += Cfg.ItvPlus / Res.W;
                    if (fTime3 > fTime3_Lmt) stepFlag++;
                    // The shot sound plays once, on the first call in step 3, and not again until
                    // Init.
                    if (!isPlaySE)
                    {
                        isPlaySE = true;
                        Game1.SE.PlaySE_EnyShot1(0.5f);
                    }
                    break;
                case 4:
                    if (!_isHp0) fTime4 += Cfg.ItvPlus / Res.W;
                    if (fTime4 > fTime4_Lmt) stepFlag++;
                    break;
            }
        }
        private void Draw_Step()
        {
            switch (stepFlag)
            {
                case 0: Draw_Step0(); break;
                case 1: Draw_Step1(); break;
                case 2: Draw_Step2(); break;
                case 3: Draw_Step3(); break;
                case 4: Draw_Step4(); break;
                case 5: Draw_Step5(); break;
            }
        }
        private void Draw_Step0()
        {
            Draw_DarkBlt(scale1);
        }
        /// <summary>
        /// Rotation happens only in step 1. Every line of every module turns by the same
        /// Cfg.ItvPlus / Res.W * 150 index steps per call.
        /// </summary>
        private void Draw_Step1()
        {
            Draw_DarkBlt(scale1);
            for (int i = 0; i < LCount; i++)
            {
                m1.ranAngles[i] += Cfg.ItvPlus / Res.W * roSpdPrm;
                m2.ranAngles[i] += Cfg.ItvPlus / Res.W * roSpdPrm;
                m3.ranAngles[i] += Cfg.ItvPlus / Res.W * roSpdPrm;
                m4.ranAngles[i] += Cfg.ItvPlus / Res.W * roSpdPrm;

                // The wrap drops any overshoot: 3550 + 150 = 3700 resets to 0, not 100, which
                // keeps the index inside the table.
                if (m1.ranAngles[i] > maxAngle) m1.ranAngles[i] = minAngle;
                if (m2.ranAngles[i] > maxAngle) m2.ranAngles[i] = minAngle;
                if (m3.ranAngles[i] > maxAngle) m3.ranAngles[i] = minAngle;
                if (m4.ranAngles[i] > maxAngle) m4.ranAngles[i] = minAngle;
            }
        }
        private void Draw_Step2()
        {
            Draw_DarkBlt(scale1);
        }
        /// <summary>
        /// Step 3 is the only step whose markers collide, and it is the first step that draws
        /// bullets.
        /// </summary>
        private void Draw_Step3()
        {
            Draw_DarkBlt(scale2);
            Draw_RealBlt(scale3);
        }
        private void Draw_Step4()
        {
            Draw_RealBlt(scale3);
        }
        private void Draw_Step5()
        {
            // Bullets are built once, on the first step 5 call after Init, since Init nulls ptp.
            // One check on m1 suffices because all four modules are filled in the same loop.
            if (m1.ptp[0, 0] == null)
            {
                for (int i = 0; i < LCount; i++)
                {
                    for (int j = 0; j < BCount2; j++)
                    {
                        // Each PtpOneTime starts at the bullet's last position stored in Poss2.
                        // Its second point is that position offset by a random value from -10 to
                        // 10 on each axis.
                        v2Temp.X = RanHlp.Flt(-10, 10);
                        v2Temp.Y = RanHlp.Flt(-10, 10);
                        m1.ptp[i, j] = new Ptp.PtpOneTime(m1.Poss2[i, j], m1.Poss2[i, j] + v2Temp);

                        v2Temp.X = RanHlp.Flt(-10, 10);
                        v2Temp.Y = RanHlp.Flt(-10, 10);
                        m2.ptp[i, j] = new Ptp.PtpOneTime(m2.Poss2[i, j], m2.Poss2[i, j] + v2Temp);

                        v2Temp.X = RanHlp.Flt(-10, 10);
                        v2Temp.Y = RanHlp.Flt(-10, 10);
                        m3.ptp[i, j] = new Ptp.PtpOneTime(m3.Poss2[i, j], m3.Poss2[i, j] + v2Temp);

                        v2Temp.X = RanHlp.Flt(-10, 10);
                        v2Temp.Y = RanHlp.Flt(-10, 10);
                        m4.ptp[i, j] = new Ptp.PtpOneTime(m4.Poss2[i, j], m4.Poss2[i, j] + v2Temp);
                    }
                }
            }
            Draw_RealBlt_Ptp();
        }
        /// <summary>
        /// Recomputes every marker from APos and the current angle on each call, so step 1's
        /// rotation shows at once.
        /// </summary>
        private void Draw_DarkBlt(float _scale)
        {
            for (int i = 0; i < LCount; i++)
            {
                for (int j = 0; j < BCount1; j++)
                {
                    // Marker j sits j * itv1 along the line's direction, and the angle is
                    // truncated to an index.
                    m1.Poss1[i, j] = m1.APos + Cir.c3600.cir[(int)m1.ranAngles[i]] * j * itv1;
                    m2.Poss1[i, j] = m2.APos + Cir.c3600.cir[(int)m2.ranAngles[i]] * j * itv1;
                    m3.Poss1[i, j] = m3.APos + Cir.c3600.cir[(int)m3.ranAngles[i]] * j * itv1;
                    m4.Poss1[i, j] = m4.APos + Cir.c3600.cir[(int)m4.ranAngles[i]] * j * itv1;
                    Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, m1.Poss1[i, j], _scale);
                    Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, m2.Poss1[i, j], _scale);
                    Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, m3.Poss1[i, j], _scale);
                    Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, m4.Poss1[i, j], _scale);
                    // The exact float compare works because only step 3 passes scale2, and it
                    // passes that same constant.
                    if (_scale == scale2)
                    {
                        Game1.coll._04x04_ForBraver(m1.Poss1[i, j]);
                        Game1.coll._04x04_ForBraver(m2.Poss1[i, j]);
                        Game1.coll._04x04_ForBraver(m3.Poss1[i, j]);
                        Game1.coll._04x04_ForBraver(m4.Poss1[i, j]);
                    }
                }
            }
        }
        /// <summary>
        /// Bullets share the markers' direction but use the wider itv2 spacing. Poss2 keeps their
        /// positions for the step 5 hand-off, and bullet 0 of every line sits on APos.
        /// </summary>
        private void Draw_RealBlt(float _scale)
        {
            for (int i = 0; i < LCount; i++)
            {
                for (int j = 0; j < BCount2; j++)
                {
                    m1.Poss2[i, j] = m1.APos + Cir.c3600.cir[(int)m1.ranAngles[i]] * j * itv2;
                    Game1.Ctt.c.drawpicModel2(Game1.sbBltA, m1.Poss2[i, j], Game1.Ctt.cShot.Pic_BltBigPurple, _scale);

                    m2.Poss2[i, j] = m2.APos + Cir.c3600.cir[(int)m2.ranAngles[i]] * j * itv2;
                    Game1.Ctt.c.drawpicModel2(Game1.sbBltA, m2.Poss2[i, j], Game1.Ctt.cShot.Pic_BltBigPurple, _scale);

                    m3.Poss2[i, j] = m3.APos + Cir.c3600.cir[(int)m3.ranAngles[i]] * j * itv2;
                    Game1.Ctt.c.drawpicModel2(Game1.sbBltA, m3.Poss2[i, j], Game1.Ctt.cShot.Pic_BltBigPurple, _scale);

                    m4.Poss2[i, j] = m4.APos + Cir.c3600.cir[(int)m4.ranAngles[i]] * j * itv2;
                    Game1.Ctt.c.drawpicModel2(Game1.sbBltA, m4.Poss2[i, j], Game1.Ctt.cShot.Pic_BltBigPurple, _scale);

                    Game1.coll._04x04_ForBraver(m1.Poss2[i, j]);
                    Game1.coll._04x04_ForBraver(m2.Poss2[i, j]);
                    Game1.coll._04x04_ForBraver(m3.Poss2[i, j]);
                    Game1.coll._04x04_ForBraver(m4.Poss2[i, j]);
                }
            }
        }
        /// <summary>
        /// Runs only after Draw_Step5 has filled ptp. Each call advances every bullet by Spd.B300 *
        /// 0.09 with Cfg.ItvPlus, then draws it at scale3 and checks it for collision.
        /// </summary>
        private void Draw_RealBlt_Ptp()
        {
            for (int i = 0; i < LCount; i++)
            {
                for (int j = 0; j < BCount2; j++)
                {
                    m1.ptp[i, j].Update_always(Spd.B300 * spdPrm, Cfg.ItvPlus);
                    Game1.Ctt.c.drawpicModel2(Game1.sbBltA, m1.ptp[i, j].RealPos, Game1.Ctt.cShot.Pic_BltBigPurple, scale3);

                    m2.ptp[i, j].Update_always(Spd.B300 * spdPrm, Cfg.ItvPlus);
                    Game1.Ctt.c.drawpicModel2(Game1.sbBltA, m2.ptp[i, j].RealPos, Game1.Ctt.cShot.Pic_BltBigPurple, scale3);

                    m3.ptp[i, j].Update_always(Spd.B300 * spdPrm, Cfg.ItvPlus);
                    Game1.Ctt.c.drawpicModel2(Game1.sbBltA, m3.ptp[i, j].RealPos, Game1.Ctt.cShot.Pic_BltBigPurple, scale3);

                    m4.ptp[i, j].Update_always(Spd.B300 * spdPrm, Cfg.ItvPlus);
                    Game1.Ctt.c.drawpicModel2(Game1.sbBltA, m4.ptp[i, j].RealPos, Game1.Ctt.cShot.Pic_BltBigPurple, scale3);

                    Game1.coll._04x04_ForBraver(m1.ptp[i, j].RealPos);
                    Game1.coll._04x04_ForBraver(m2.ptp[i, j].RealPos);
                    Game1.coll._04x04_ForBraver(m3.ptp[i, j].RealPos);
                    Game1.coll._04x04_ForBraver(m4.ptp[i, j].RealPos);
                }
            }
        }
        /// <summary>
        /// True once the module's first bullet is outside the area checked by IsOutScr.Chk700.
        /// </summary>
        private bool chk1
        {
            get
            {
                return (IsOutScr.Chk700(m1.ptp[0, 0].RealPos));
            }
        }
        private bool chk2
        {
            get
            {
                return (IsOutScr.Chk700(m2.ptp[0, 0].RealPos));
            }
        }
        private bool chk3
        {
            get
            {
                return (IsOutScr.Chk700(m3.ptp[0, 0].RealPos));
            }
        }
        private bool chk4
        {
            get
            {
                return (IsOutScr.Chk700(m4.ptp[0, 0].RealPos));
            }
        }
        /// <summary>
        /// The null checks come first, so in steps 0 to 4, where ptp is still null, the chk
        /// properties are never read. Only bullet [0,0] of each module is tested, and all four must
        /// be out.
        /// </summary>
        private void ChkIsOver()
        {
            if (m1.ptp[0, 0] != null && m2.ptp[0, 0] != null && m3.ptp[0, 0] != null && m4.ptp[0, 0] != null)
                if (chk1 && chk2 && chk3 && chk4)
                    IsOver = true;
        }

        public class Module
        {
            public Vector2 APos;

            public float[] ranAngles = new float[LCount];
            public Vector2[,] Poss1 = new Vector2[LCount, BCount1];
            public bool[,] IsStorm1 = new bool[LCount, BCount1];

            public Vector2[,] Poss2 = new Vector2[LCount, BCount2];
            public bool[,] IsStorm2 = new bool[LCount, BCount2];

            public Ptp.PtpOneTime[,] ptp = new Ptp.PtpOneTime[LCount, BCount2];
            public bool[,] IsStorm3 = new bool[LCount, BCount2];

            public void Init()
            {
                APos = new Vector2(9999, 9999);
                IsStorm1 = new bool[LCount, BCount1];
                IsStorm2 = new bool[LCount, BCount2];
                IsStorm3 = new bool[LCount, BCount2];
                for (int i = 0; i < LCount; i++)
                {
                    // A fresh random direction between 0 and 3599 for each line, drawn separately
                    // for each module.
                    ranAngles[i] = RanHlp.Int(minAngle, maxAngle);
                    for (int j = 0; j < BCount1; j++)
                    {
                        Poss1[i, j] = new Vector2(9999, 9999);
                    }
                    for (int j = 0; j < BCount2; j++)
                    {
                        Poss2[i, j] = new Vector2(9999, 9999);
                        // Clearing ptp makes step 5 build new bullets on the next run.
                        ptp[i, j] = null;
                    }
                }
            }
        }
    }
}
