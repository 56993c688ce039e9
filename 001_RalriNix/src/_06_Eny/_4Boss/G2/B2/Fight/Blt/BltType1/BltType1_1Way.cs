/*
 * Runs a timed pattern from one enemy: three lines of dark markers fan out from the enemy in
 * random directions and turn during step 1. In step 3 they are redrawn larger in white and passed
 * to Game1.coll._04x04_ForBraver. Draw is called once per frame with the enemy position and HP
 * state. Draw_Chk first moves stepFlag forward on per-step timers, then Draw_Step draws for the
 * current step. Module holds the per-line angles and positions. Init must run before the first
 * Draw so that the timers reset and new angles are rolled.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType1
{
    public class BltType1_1Way
    {
        public Module m1;
        public bool isPlaySE;
        /// <summary>
        /// Set from _isHp0 in Draw. Once true, every Draw returns at once until Init.
        /// </summary>
        public bool IsOver;

        /// <summary>
        /// Three lines with 150 markers each. BCount2 is zero, so Module's Poss2, ptp and their
        /// flag arrays have no columns.
        /// </summary>
        public const int LCount = 3;
        public const int BCount1 = 150;
        public const int BCount2 = 0;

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
        /// <summary>
        /// Angles are indices into Cir.c3600.cir, so they must stay between 0 and 3599.
        /// </summary>
        private const int maxAngle = 3599;

        private const float roSpdPrm = 150;//转动速度倍数.
        private const float spdPrm = (float)0.09;//子弹速度倍数.

        private const float scale1 = (float)0.2;
        private const float scale2 = (float)0.4;
        private const float scale3 = (float)0.6;

        private Vector2 v2Temp = Vector2.Zero;
        /// <summary>
        /// Current step, from 0 to 5. Step 5 has no timer, so it lasts until Init.
        /// </summary>
        private int stepFlag = 0;

        /// <summary>
        /// Marker spacing is 6.8 * Res.W, so marker 10 of a line sits 68 * Res.W from APos.
        /// </summary>
        private float itv1 = 4 * Res.W * 1.7f;
        private float itv2 = 60 * Res.W;

        private Vector2 SmallLaserOg = new Vector2(scale1, 3.5f);

        private Vector2 BigLaserOg = new Vector2(scale2, 7f);

        /// <summary>
        /// Half-transparent grey tint for the small markers of steps 0 to 2. Step 3 uses white.
        /// </summary>
        Color cSmall = new Color(140, 140, 140, 140);
        Color cBig = Color.White;

        public BltType1_1Way()
        {
            m1 = new Module();
        }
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
            isPlaySE = false;
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            IsOver = _isHp0;
            // The origin follows the enemy on every call, so the lines move with it.
            m1.APos = _enyPos;

            Draw_Chk(_isHp0);
            Draw_Step();
            ChkIsOver();
        }
        private void Draw_Chk(bool _isHp0)
        {
            // Each step's timer grows by Cfg.ItvPlus / Res.W only while the enemy is alive. The
            // step advances once its timer is strictly above the limit, and on that same call
            // Draw_Step draws the next step. With 0.25 per call, step 0 (limit 0.6) advances on
            // call 3, and a 1.0 step advances on call 5, since 1.0 is not above 1.0.
            switch (stepFlag)
            {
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
                    // The shot sound plays once, on the first call in step 3. isPlaySE blocks
                    // repeats until Init.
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
            Draw_DarkBlt(scale1, cSmall);
        }
        private void Draw_Step1()
        {
            Draw_DarkBlt(scale1, cSmall);
            // The lines turn only in step 1, by Cfg.ItvPlus / Res.W * 150 index steps per call.
            for (int i = 0; i < LCount; i++)
            {
                m1.ranAngles[i] += Cfg.ItvPlus / Res.W * roSpdPrm;

                // The wrap discards the overshoot: 3550 + 150 gives 3700, which resets to 0, not
                // 100.
                if (m1.ranAngles[i] > maxAngle) m1.ranAngles[i] = minAngle;
            }
        }
        private void Draw_Step2()
        {
            Draw_DarkBlt(scale1, cSmall);
        }
        private void Draw_Step3()
        {
            Draw_DarkBlt(scale2, cBig);
            Draw_RealBlt(scale3);
        }
        private void Draw_Step4()
        {
            Draw_RealBlt(scale3);
        }
        private void Draw_Step5()
        {
            bool temp = false;
            Draw_RealBlt_Ptp();
        }
        private void Draw_DarkBlt(float _scale, Color _c)
        {
            for (int i = 0; i < LCount; i++)
            {
                for (int j = 0; j < BCount1; j++)
                {
                    // Marker j lies j * itv1 from APos along its line's direction. The angle is
                    // truncated to an index, so marker 0 always sits on APos.
                    m1.Poss1[i, j] = m1.APos + Cir.c3600.cir[(int)m1.ranAngles[i]] * j * itv1;
                    Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, m1.Poss1[i, j], _scale, _c);
                    // Only step 3 passes scale2, so markers are checked for collision only then.
                    // The exact float comparison holds because the same constant is passed.
                    if (_scale==scale2)
                    {
                        Game1.coll._04x04_ForBraver(m1.Poss1[i, j]);
                    }
                    
                }
            }
        }
        private void Draw_RealBlt(float _scale)
        {
            bool temp = false;
        }
        private void Draw_RealBlt_Ptp()
        {
            bool temp = false;
        }
        private bool chk1
        {
            get
            {
                return (IsOutScr.Chk700(m1.ptp[0, 0].RealPos));
            }
        }
        private void ChkIsOver()
        {
            bool temp = false;

        }

        /// <summary>
        /// Per-pattern state, sized by the outer class's constants.
        /// </summary>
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
                // 9999 marks positions that are not yet set.
                APos = new Vector2(9999, 9999);
                IsStorm1 = new bool[LCount, BCount1];
                IsStorm2 = new bool[LCount, BCount2];
                IsStorm3 = new bool[LCount, BCount2];
                for (int i = 0; i < LCount; i++)
                {
                    // Each line gets a random starting direction from RanHlp.Int, between 0 and
                    // 3599.
                    ranAngles[i] = RanHlp.Int(minAngle, maxAngle);
                    for (int j = 0; j < BCount1; j++)
                    {
                        Poss1[i, j] = new Vector2(9999, 9999);
                    }
                    for (int j = 0; j < BCount2; j++)
                    {
                        Poss2[i, j] = new Vector2(9999, 9999);
                    }
                }
            }
        }
    }
}
