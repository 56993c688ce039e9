/*
 * Runs a six-stage timed pattern for four emitters, m1 to m4. Each Draw call first advances the
 * current stage's timer in Draw_Chk, moving stepFlag on when that timer passes its limit, and then
 * draws that stage in Draw_Step; IsOver is set when stepFlag reaches 6. Stages 0 to 3 draw LCount
 * lines of BCount1 dark dots from each emitter's APos. Stage 1 rotates those lines, and stage 3
 * also fixes BCount2 merge points along each line. Stages 4 and 5 draw two perpendicular rows of
 * BCount3 dots from every merge point, and only stage 5 draws them white with collision. Init
 * resets timers, random angles and positions before a run.
 */
namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType4
{
    using Microsoft.Xna.Framework;


    public class BltType4
    {
        public Module m1;
        public Module m2;
        public Module m3;
        public Module m4;
        
        /// <summary>
        /// Ensures the stage 5 shot sound plays once per run; Init clears it.
        /// </summary>
        public bool isPlaySE;
        public bool IsOver;

        public const int LCount = 20;              //垂直数量
        public const int BCount1 = 90;             //水平子弹数量
        public const int BCount2 = 4;              //合BLT小球数量
        /// <summary>
        /// For each module and each side, ptpL and ptpR hold 20 × 4 × 50 = 4000 points.
        /// </summary>
        public const int BCount3 = 50;             //合BLT水平数量

        float fTime0;                   //一开始的dark
        const float fTime0_Lmt = 0.6f;
        float fTime1;                   //Blt进入准备
        const float fTime1_Lmt = 0.6f;
        float fTime2;
        const float fTime2_Lmt = 0.6f;
        float fTime3;                   //合体
        const float fTime3_Lmt = 0.6f;
        float fTime4;                   //展开并停顿
        const float fTime4_Lmt = 0.61f;
        float fTime5;                   //爆炸
        const float fTime5_Lmt = 1f;

        const int minAngle = 0;
        /// <summary>
        /// Angles index the c3600 circle table, and the code keeps them within 0 to 3599 by
        /// wrapping at 3600.
        /// </summary>
        const int maxAngle = 3599;
        /// <summary>
        /// In stage 1, each line's angle index grows by this factor times the per-frame step.
        /// </summary>
        const float roSpdPrm = 150f;

        const float scale1 = 0.18f;     //dis_c的大小
        const float scale2 = 0.24f;     //dis_c*的大小
        const float scale3 = 0.54f;     //dis_b*的大小
        /// <summary>
        /// Runs from 0 to 6; 6 means finished.
        /// </summary>
        int stepFlag = 0;                //外部call的flag
        int tempRo;

        Vector2 v2Temp = Vector2.Zero;
        /// <summary>
        /// Spacing between the dots of a line and of the perpendicular rows is 6.8 × Res.W. Merge
        /// points use itv2, so merge points 0 to 3 lie at 0, 155, 310 and 465 × Res.W from APos.
        /// </summary>
        float itv1 = 4f * AldeRen.Res.W * 1.7f;   //dis_c的间距
        float itv2 = 155f * AldeRen.Res.W;  //dis_c*的间距
        Color c1 = new Color(200, 255, 255, 200);

        public BltType4()
        {
            m1 = new Module(); m2 = new Module(); m3 = new Module(); m4 = new Module();
        }
        public void Init()
        {
            IsOver = false;
            stepFlag = 0;
            fTime0 = 0; fTime1 = 0; fTime2 = 0; fTime3 = 0; fTime4 = 0; fTime5 = 0;

            m1.Init();
            m2.Init();
            m3.Init();
            m4.Init();
            isPlaySE = false;
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) { return; }
            // At zero HP the method returns without setting IsOver, so nothing is drawn or
            // advanced while the flag stays true.
            if (_isHp0) { return; }


            // The stage check runs before drawing, so on the frame a timer passes its limit, the
            // next stage already draws, with its own timer at 0.
            Draw_Chk(_isHp0);
            Draw_Step();

            IsOver = stepFlag == 6;
            
        }

        /// <summary>
        /// Only the current stage's timer grows, by Cfg.ItvPlus / Res.W per call. The limits add up
        /// to 0.6 × 4 + 0.61 + 1 = 4.01 time units over the whole pattern.
        /// </summary>
        private void Draw_Chk(bool _isHp0)
        {
            switch (stepFlag)
            {
                case 0:
                    if (!_isHp0) { fTime0 += Cfg.ItvPlus / AldeRen.Res.W; }
                    if (fTime0 > fTime0_Lmt) { stepFlag += 1; }
                    break;
                case 1:
                    if (!_isHp0) { fTime1 += Cfg.ItvPlus / AldeRen.Res.W; }
                    if (fTime1 > fTime1_Lmt) { stepFlag += 1; }
                    break;
                case 2:
                    if (!_isHp0) { fTime2 += Cfg.ItvPlus / AldeRen.Res.W; }
                    if (fTime2 > fTime2_Lmt) { stepFlag += 1; }
                    break;
                case 3:
                    if (!_isHp0) { fTime3 += Cfg.ItvPlus / AldeRen.Res.W; }
                    if (fTime3 > fTime3_Lmt) { stepFlag += 1; }
                    break;
                case 4:
                    if (!_isHp0) { fTime4 += Cfg.ItvPlus / AldeRen.Res.W; }
                    if (fTime4 > fTime4_Lmt) { stepFlag += 1; }
                    break;
                case 5:
                    if (!_isHp0) { fTime5 += Cfg.ItvPlus / AldeRen.Res.W; }
                    if (fTime5 > fTime5_Lmt) { stepFlag += 1; }

                    // The sound fires on the first Draw_Chk call made in stage 5.
                    if (!isPlaySE)
                    {
                        isPlaySE = true;
                        Game1.SE.PlaySE_EnyShot1(0.5f);
                    }

                    break;
                default:
                    break;
            }
        }
        private void Draw_Step()
        {
            switch (stepFlag)
            {
                case 0:
                    Draw_Step0();
                    break;
                case 1:
                    Draw_Step1();
                    break;
                case 2:
                    Draw_Step2();
                    break;
                case 3:
                    Draw_Step3();
                    break;
                case 4:
                    Draw_Step4();
                    break;
                case 5:
                    Draw_Step5();
                    break;
                case 6:
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Stage 0 shows the lines at their random starting angles without rotating them.
        /// </summary>
        private void Draw_Step0()
        {
            Draw_DarkBlt(scale1);
        }
        private void Draw_Step1()
        {
            //计算Pos + Draw
            for (int i = 0; i < LCount; i++)
            {
                for (int j = 0; j < BCount1; j++)
                {
                    if (m1.IsStorm1[i, j] == false)
                    {
                        // Dot j of line i sits at APos plus the table direction for that line's
                        // angle scaled by j × itv1. For example, j = 10 lies 68 × Res.W along the
                        // line.
                        m1.Poss1[i, j] = m1.APos + AldeRen.Cir.c3600.cir[(int)m1.ranAngles[i]] * j * itv1;
                        // Every dot's position is stored, but a dot is drawn only when Chk030
                        // returns false for it.
                        if (!AldeRen.IsOutScr.Chk030(m1.Poss1[i, j]))
                        {
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, m1.Poss1[i, j], scale1, c1);
                        }
                    }
                    if (m2.IsStorm1[i, j] == false)
                    {
                        m2.Poss1[i, j] = m2.APos + AldeRen.Cir.c3600.cir[(int)m2.ranAngles[i]] * j * itv1;
                        if (!AldeRen.IsOutScr.Chk030(m2.Poss1[i, j]))
                        {
                            Game1.Ctt.c.DrawDarkPtc( Game1.sbBltA, m2.Poss1[i, j], scale1, c1);
                        }
                    }
                    if (m3.IsStorm1[i, j] == false)
                    {
                        m3.Poss1[i, j] = m3.APos + AldeRen.Cir.c3600.cir[(int)m3.ranAngles[i]] * j * itv1;
                        if (!AldeRen.IsOutScr.Chk030(m3.Poss1[i, j]))
                        {
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, m3.Poss1[i, j], scale1, c1);
                        }
                    }
                    if (m4.IsStorm1[i, j] == false)
                    {
                        m4.Poss1[i, j] = m4.APos + AldeRen.Cir.c3600.cir[(int)m4.ranAngles[i]] * j * itv1;
                        if (!AldeRen.IsOutScr.Chk030(m4.Poss1[i, j]))
                        {
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, m4.Poss1[i, j], scale1, c1);
                        }
                    }
                }

                // Once the angle goes past 3599 it resets to 0 and the fraction is dropped. For
                // example, 3599.5 becomes 0, so the (int) index on the next frame stays inside the
                // table.
                m1.ranAngles[i] = m1.ranAngles[i] + Cfg.ItvPlus / AldeRen.Res.W * roSpdPrm; if (m1.ranAngles[i] > 3599) { m1.ranAngles[i] = 0; }
                m2.ranAngles[i] = m2.ranAngles[i] + Cfg.ItvPlus / AldeRen.Res.W * roSpdPrm; if (m2.ranAngles[i] > 3599) { m2.ranAngles[i] = 0; }
                m3.ranAngles[i] = m3.ranAngles[i] + Cfg.ItvPlus / AldeRen.Res.W * roSpdPrm; if (m3.ranAngles[i] > 3599) { m3.ranAngles[i] = 0; }
                m4.ranAngles[i] = m4.ranAngles[i] + Cfg.ItvPlus / AldeRen.Res.W * roSpdPrm; if (m4.ranAngles[i] > 3599) { m4.ranAngles[i] = 0; }
            }
        }
        private void Draw_Step2()
        {
            Draw_DarkBlt(scale1);
        }
        /// <summary>
        /// Stage 3 draws the lines at their final angles and stores the merge points along the same
        /// directions, spaced by itv2. Stages 4 and 5 build their rows from these points.
        /// </summary>
        private void Draw_Step3()
        {
            for (int i = 0; i < LCount; i++)
            {
                int j = 0;
                for (j = 0; j < BCount1; j++)
                {
                    if (m1.IsStorm1[i, j] == false)
                    {
                        m1.Poss1[i, j] = m1.APos + AldeRen.Cir.c3600.cir[(int)m1.ranAngles[i]] * j * itv1;
                        if (!AldeRen.IsOutScr.Chk030(m1.Poss1[i, j]))
                        {
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, m1.Poss1[i, j], scale1, c1);
                        }
                    }
                    if (m2.IsStorm1[i, j] == false)
                    {
                        m2.Poss1[i, j] = m2.APos + AldeRen.Cir.c3600.cir[(int)m2.ranAngles[i]] * j * itv1;
                        if (!AldeRen.IsOutScr.Chk030(m2.Poss1[i, j]))
                        {
                            Game1.Ctt.c.DrawDarkPtc( Game1.sbBltA, m2.Poss1[i, j], scale1, c1);
                        }
                    }
                    if (m3.IsStorm1[i, j] == false)
                    {
                        m3.Poss1[i, j] = m3.APos + AldeRen.Cir.c3600.cir[(int)m3.ranAngles[i]] * j * itv1;
                        if (!AldeRen.IsOutScr.Chk030(m3.Poss1[i, j]))
                        {
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, m3.Poss1[i, j], scale1, c1);
                        }
                    }
                    if (m4.IsStorm1[i, j] == false)
                    {
                        m4.Poss1[i, j] = m4.APos + AldeRen.Cir.c3600.cir[(int)m4.ranAngles[i]] * j * itv1;
                        if (!AldeRen.IsOutScr.Chk030(m4.Poss1[i, j]))
                        {
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, m4.Poss1[i, j], scale1, c1);
                        }
                    }
                }

                for (int j1 = 0; j1 < BCount2; j1++)
                {
                    m1.Poss2[i, j1] = m1.APos + AldeRen.Cir.c3600.cir[(int)m1.ranAngles[i]] * j1 * itv2;
                    m2.Poss2[i, j1] = m2.APos + AldeRen.Cir.c3600.cir[(int)m2.ranAngles[i]] * j1 * itv2;
                    m3.Poss2[i, j1] = m3.APos + AldeRen.Cir.c3600.cir[(int)m3.ranAngles[i]] * j1 * itv2;
                    m4.Poss2[i, j1] = m4.APos + AldeRen.Cir.c3600.cir[(int)m4.ranAngles[i]] * j1 * itv2;
                }
            }
        }
        /// <summary>
        /// Stages 4 and 5 read the Poss2 values left by stage 3 and do not recompute them.
        /// </summary>
        private void Draw_Step4()
        {
            Draw_DarkBlt_Sub(scale1);
        }
        private void Draw_Step5()
        {
            Draw_DarkBlt_Sub(scale2);
        }

        private void Draw_DarkBlt(float _scale)
        {
            //计算Pos + Draw
            for (int i = 0; i < LCount; i++)
            {
                for (int j = 0; j < BCount1; j++)
                {
                    if (m1.IsStorm1[i, j] == false)
                    {
                        m1.Poss1[i, j] = m1.APos + AldeRen.Cir.c3600.cir[(int)m1.ranAngles[i]] * j * itv1;
                        if (!AldeRen.IsOutScr.Chk030(m1.Poss1[i, j]))
                        {
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, m1.Poss1[i, j], _scale, c1);
                        }
                    }
                    if (m2.IsStorm1[i, j] == false)
                    {
                        m2.Poss1[i, j] = m2.APos + AldeRen.Cir.c3600.cir[(int)m2.ranAngles[i]] * j * itv1;
                        if (!AldeRen.IsOutScr.Chk030(m2.Poss1[i, j]))
                        {
                            Game1.Ctt.c.DrawDarkPtc( Game1.sbBltA, m2.Poss1[i, j], _scale, c1);
                        }
                    }
                    if (m3.IsStorm1[i, j] == false)
                    {
                        m3.Poss1[i, j] = m3.APos + AldeRen.Cir.c3600.cir[(int)m3.ranAngles[i]] * j * itv1;
                        if (!AldeRen.IsOutScr.Chk030(m3.Poss1[i, j]))
                        {
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, m3.Poss1[i, j], _scale, c1);
                        }
                    }
                    if (m4.IsStorm1[i, j] == false)
                    {
                        m4.Poss1[i, j] = m4.APos + AldeRen.Cir.c3600.cir[(int)m4.ranAngles[i]] * j * itv1;
                        if (!AldeRen.IsOutScr.Chk030(m4.Poss1[i, j]))
                        {
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, m4.Poss1[i, j], _scale, c1);
                        }
                    }
                }
            }
        }
        private void Draw_DarkBlt_Sub(float _scale)
        {
            for (int i = 0; i < LCount; i++)
            {
                for (int j = 0; j < BCount2; j++)
                {
                    for (int j1 = 0; j1 < BCount3; j1++)
                    {

                        if (!m1.IsStorm3[i, j, j1]) { Draw_DarkBlt_Sub_Sub(ref m1, i, j, j1, _scale); }
                        if (!m2.IsStorm3[i, j, j1]) { Draw_DarkBlt_Sub_Sub(ref m2, i, j, j1, _scale); }
                        if (!m3.IsStorm3[i, j, j1]) { Draw_DarkBlt_Sub_Sub(ref m3, i, j, j1, _scale); }
                        if (!m4.IsStorm3[i, j, j1]) { Draw_DarkBlt_Sub_Sub(ref m4, i, j, j1, _scale); }
                    }
                }
            }
        }
        private void Draw_DarkBlt_Sub_Sub(ref Module _m, int i, int j, int k, float _scale)
        {
            // Adding or subtracting 900, a quarter of the 3600-step range, gives the two
            // directions perpendicular to line i, and the wrap keeps each index in range. For
            // example, an angle of 3000 gives 300 for the left row and 2100 for the right.
            tempRo = (int)_m.ranAngles[i] + 900;
            tempRo = tempRo > maxAngle ? tempRo - 3600 : tempRo;
            // At k = 0, both rows start on the merge point itself.
            _m.ptpL[i, j, k] = _m.Poss2[i, j] + AldeRen.Cir.c3600.cir[tempRo] * k * itv1;

            tempRo = (int)_m.ranAngles[i] - 900;
            tempRo = tempRo < 0 ? tempRo + 3600 : tempRo;
            _m.ptpR[i, j, k] = _m.Poss2[i, j] + AldeRen.Cir.c3600.cir[tempRo] * k * itv1;

            // The scale picks the mode. Only stage 5 passes scale2, which gives white dots with
            // hit areas for the player; any other scale draws c1-tinted dots with no collision.
            if (_scale != scale2)
            {
                if (!AldeRen.IsOutScr.Chk030(_m.ptpL[i, j, k]))
                {
                    Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _m.ptpL[i, j, k], _scale, c1);
                }
                if (!AldeRen.IsOutScr.Chk030(_m.ptpR[i, j, k]))
                {
                    Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _m.ptpR[i, j, k], _scale, c1);
                }
            }
            else
            {
                if (!AldeRen.IsOutScr.Chk030(_m.ptpL[i, j, k]))
                {
                    Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _m.ptpL[i, j, k], _scale, Color.White);
                    Game1.coll._04x04_ForBraver(_m.ptpL[i, j, k]);
                }
                if (!AldeRen.IsOutScr.Chk030(_m.ptpR[i, j, k]))
                {
                    Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _m.ptpR[i, j, k], _scale, Color.White);
                    Game1.coll._04x04_ForBraver(_m.ptpR[i, j, k]);
                }
            }
        }
        /// <summary>
        /// Fills every merge point only if the first one still holds the (9999, 9999) reset value,
        /// meaning it has not been set since Init.
        /// </summary>
        private void Draw_RealBlt(float _scale)
        {
            //计算合体后的坐标点
            if (m1.Poss2[0, 0].X == 9999 && m1.Poss2[0, 0].Y == 9999)
            {
                for (int j = 0; j < LCount; j++)
                {
                    for (int k = 0; k < BCount2; k++)
                    {
                        m1.Poss2[j, k] = m1.APos + AldeRen.Cir.c3600.cir[(int)m1.ranAngles[j]] * k * itv2;
                        m2.Poss2[j, k] = m2.APos + AldeRen.Cir.c3600.cir[(int)m2.ranAngles[j]] * k * itv2;
                        m3.Poss2[j, k] = m3.APos + AldeRen.Cir.c3600.cir[(int)m3.ranAngles[j]] * k * itv2;
                        m4.Poss2[j, k] = m4.APos + AldeRen.Cir.c3600.cir[(int)m4.ranAngles[j]] * k * itv2;
                    }
                }
            }
        }

        /// <summary>
        /// Per-emitter state: line angles, line dots, merge points and perpendicular rows, each
        /// with parallel flags for skipping dots.
        /// </summary>
        public class Module
        {
            /// <summary>
            /// One starting angle index per line, drawn at random in Init.
            /// </summary>
            public float[] ranAngles;
            public Module()
            {
                ranAngles = new float[LCount];
                Poss1 = new Vector2[LCount, BCount1];
                IsStorm1 = new bool[LCount, BCount1];
                Poss2 = new Vector2[LCount, BCount2];
                IsStorm2 = new bool[LCount, BCount2];
                ptp = new AldeRen.Ptp.PtpOneTime[LCount, BCount2];
                ptpL = new Vector2[LCount, BCount2, BCount3];
                ptpR = new Vector2[LCount, BCount2, BCount3];
                IsStorm3 = new bool[LCount, BCount2, BCount3];
            }


            public Vector2[,] Poss1;  
            public Vector2 APos;
            public bool[,] IsStorm1;

            public Vector2[,] Poss2;             //合体后的位置，在Draw_Step3计算
            public bool[,] IsStorm2;
            
            public AldeRen.Ptp.PtpOneTime[,] ptp;
            public Vector2[,,] ptpL;
            public Vector2[,,] ptpR;
            public bool[,,] IsStorm3;

            /// <summary>
            /// The skip flags are reallocated, so all are false and everything draws. The position
            /// arrays keep their storage and are overwritten element by element with the (9999,
            /// 9999) reset value.
            /// </summary>
            public void Init()
            {
                APos = new Vector2(9999, 9999);

                IsStorm1 = new bool[LCount, BCount1];

                IsStorm2 = new bool[LCount, BCount2];

                IsStorm3 = new bool[LCount, BCount2, BCount3];

                for (int i = 0; i < LCount; i++)
                {
                    ranAngles[i] = AldeRen.RanHlp.Int(0, maxAngle);
                    for (int j = 0; j < BCount1; j++) { Poss1[i, j] = new Vector2(9999, 9999); }

                    for (int j1 = 0; j1 < BCount2; j1++)
                    {
                        Poss2[i, j1] = new Vector2(9999, 9999);
                        for (int k = 0; k < BCount3; k++)
                        {
                            ptpL[i, j1, k] = new Vector2(9999, 9999);
                            ptpR[i, j1, k] = new Vector2(9999, 9999);
                        }
                    }
                }
            }
        }
    }
}
