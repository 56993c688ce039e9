/*
 * Fires a timed spiral of bullets from a given point. Each of 39 independent models launches up to
 * 32 bullets, and bullet i of every model is released once the shared clock fTimes passes i ×
 * 0.22. On launch, MovBlt places a bullet at the emitter and fixes its heading from the model's
 * fRoTimes; after that it flies straight and is drawn and passed to Game1.coll._04x04_ForBraver
 * every frame. RoTimeCheck lowers fRoTimes after every bullet step, so later bullets leave at
 * other headings. Init must run before Draw_Eny or Draw_Boss, which differ only in how they
 * advance the clock.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using Game1 = RalriNix.Game1;


namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3
{
    public class G1_BossBlt_5_R
    {
        #region 参数
        /// <summary>
        /// Shared launch clock for all 39 models. Init resets it to 0, and whichever draw method is
        /// called advances it. It is frozen while _isHp0 is set.
        /// </summary>
        private float fTimes;

        /// <summary>
        /// Sets the number of bullets per model. It is also the length of every IsStorm array and
        /// the bound of both draw loops, so the model constructor argument and the array sizes stay
        /// in step.
        /// </summary>
        private const int BNum = 32; //子弹数量

        /// <summary>
        /// Sets the launch spacing on the fTimes clock. Bullet i is released once fTimes &gt; i ×
        /// 0.22, so bullet 0 goes on the first advancing frame and bullet 31 goes after fTimes
        /// passes 6.82.
        /// </summary>
        private const float itv = 0.22f;
        /// <summary>
        /// Rate at which RoTimeCheck lowers a model's fRoTimes, multiplied by Cfg.ItvPlus / Res.W
        /// on every call.
        /// </summary>
        private const float roSpd = 130f;
        #endregion

        /// <summary>
        /// Travel speed scaled by Res.W. MovBlt multiplies it by a heading table entry and
        /// Cfg.ItvPlus to get each frame's step.
        /// </summary>
        private float spd = 800f * Res.W;

        #region 数据Model02 01
        /// <summary>
        /// Holds per-model bullet state used by MovBlt and RoTimeCheck: the Pos, fRo and intRo
        /// arrays indexed by bullet, plus the fRoTimes angle index that every bullet of this model
        /// reads at launch.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel( BNum );

        /// <summary>
        /// A true entry makes both draw loops skip bullet i of model01 entirely. The bullet is not
        /// moved, drawn or collision-checked, and it no longer lowers model01.fRoTimes.
        /// </summary>
        public bool[] IsStorm01= new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 02
        /// <summary>
        /// Models 02 to 39 repeat the model01 pair. The models share only fTimes and spd, and each
        /// one differs only in the starting fRoTimes that Init gives it.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model02 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm02 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 03
        public G1_BossBlt_4_L_BltModel model03 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm03 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 04
        public G1_BossBlt_4_L_BltModel model04 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm04 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 05
        public G1_BossBlt_4_L_BltModel model05 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm05 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 06
        public G1_BossBlt_4_L_BltModel model06 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm06 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 07
        public G1_BossBlt_4_L_BltModel model07 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm07 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 08
        public G1_BossBlt_4_L_BltModel model08 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm08 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 09
        public G1_BossBlt_4_L_BltModel model09 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm09 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 10
        public G1_BossBlt_4_L_BltModel model10 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm10 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 11
        public G1_BossBlt_4_L_BltModel model11 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm11 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 12
        public G1_BossBlt_4_L_BltModel model12 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm12 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 13
        public G1_BossBlt_4_L_BltModel model13 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm13 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 14
        public G1_BossBlt_4_L_BltModel model14 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm14 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 15
        public G1_BossBlt_4_L_BltModel model15 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm15 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 16
        public G1_BossBlt_4_L_BltModel model16 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm16 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 17
        public G1_BossBlt_4_L_BltModel model17 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm17 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 18
        public G1_BossBlt_4_L_BltModel model18 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm18 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 19
        public G1_BossBlt_4_L_BltModel model19 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm19 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 20
        public G1_BossBlt_4_L_BltModel model20 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm20 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 21
        public G1_BossBlt_4_L_BltModel model21 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm21 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 22
        public G1_BossBlt_4_L_BltModel model22 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm22 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 23
        public G1_BossBlt_4_L_BltModel model23 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm23 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 24
        public G1_BossBlt_4_L_BltModel model24 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm24 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 25
        public G1_BossBlt_4_L_BltModel model25 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm25 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 26
        public G1_BossBlt_4_L_BltModel model26 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm26 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 27
        public G1_BossBlt_4_L_BltModel model27 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm27 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 28
        public G1_BossBlt_4_L_BltModel model28 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm28 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 29
        public G1_BossBlt_4_L_BltModel model29 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm29 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 30
        public G1_BossBlt_4_L_BltModel model30 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm30 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 31
        public G1_BossBlt_4_L_BltModel model31 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm31 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 32
        public G1_BossBlt_4_L_BltModel model32 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm32 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 33
        public G1_BossBlt_4_L_BltModel model33 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm33 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 34
        public G1_BossBlt_4_L_BltModel model34 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm34 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 35
        public G1_BossBlt_4_L_BltModel model35 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm35 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 36
        public G1_BossBlt_4_L_BltModel model36 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm36 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 37
        public G1_BossBlt_4_L_BltModel model37 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm37 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 38
        public G1_BossBlt_4_L_BltModel model38 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm38 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 数据Model02 39
        /// <summary>
        /// model39 is the last model. Adding a model needs a field pair here, a start angle in
        /// Init, a 9999 marker in the Init loop, a fresh IsStorm array, and a block in both draw
        /// methods.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model39 = new G1_BossBlt_4_L_BltModel( BNum );

        public bool[] IsStorm39 = new bool[BNum];//用于锁定子弹不移动
        #endregion

        #region 构造
        /// <summary>
        /// Everything is built by field initializers. The launch markers and start angles are set
        /// only in Init, so Init runs before the first draw and again to restart the pattern.
        /// </summary>
        public G1_BossBlt_5_R()
        {
        }
        #endregion

        #region 初始化
        /// <summary>
        /// Rewinds the pattern: the clock goes to zero, each model gets a fixed start angle index,
        /// every bullet is marked unlaunched and every lock is cleared. fRo, intRo and Pos.Y are
        /// left as they are, because MovBlt overwrites them when each bullet launches again.
        /// </summary>
        public void Init()
        {
            fTimes = 0f;

            #region model34.fRoTimes| model35.fRoTimes | model36.fRoTimes |
            // Start indices come in trios: models within a trio are 10 apart and consecutive trios
            // are 100 apart. They run from 1201 for model34 up to 2421 for model33, so each
            // model's spiral begins at its own heading.
            model34.fRoTimes = 1201f;
            model35.fRoTimes = 1211f;
            model36.fRoTimes = 1221f;
            #endregion

            #region model37.fRoTimes | model38.fRoTimes | model39.fRoTimes |
            // Models 37 to 39 take the second trio. The start angles therefore follow the order 34
            // to 39 first and then 01 to 33, not the model numbering.
            model37.fRoTimes = 1301f;
            model38.fRoTimes = 1311f;
            model39.fRoTimes = 1321f;
            #endregion

            #region model01.fRoTimes | model02.fRoTimes | model03.fRoTimes |
            // Models 01 to 33 continue the 100-step trios from 1401. Every start value stays below
            // 3599, the value RoTimeCheck wraps back to.
            model01.fRoTimes = 1401f;
            model02.fRoTimes = 1411f;
            model03.fRoTimes = 1421f;
            #endregion

            #region model04.fRoTimes | model05.fRoTimes | model06.fRoTimes |
            model04.fRoTimes = 1501f;
            model05.fRoTimes = 1511f;
            model06.fRoTimes = 1521f;
            #endregion

            #region model07.fRoTimes | model08.fRoTimes | model09.fRoTimes |
            model07.fRoTimes = 1601f;
            model08.fRoTimes = 1611f;
            model09.fRoTimes = 1621f;
            #endregion

            #region model10.fRoTimes | model11.fRoTimes | model12.fRoTimes |
            model10.fRoTimes = 1701f;
            model11.fRoTimes = 1711f;
            model12.fRoTimes = 1721f;
            #endregion

            #region model13.fRoTimes | model14.fRoTimes | model15.fRoTimes |
            model13.fRoTimes = 1801f;
            model14.fRoTimes = 1811f;
            model15.fRoTimes = 1821f;
            #endregion

            #region model16.fRoTimes | model17.fRoTimes | model18.fRoTimes |
            model16.fRoTimes = 1901f;
            model17.fRoTimes = 1911f;
            model18.fRoTimes = 1921f;
            #endregion

            #region model19.fRoTimes | model20.fRoTimes | model21.fRoTimes |
            model19.fRoTimes = 2001f;
            model20.fRoTimes = 2011f;
            model21.fRoTimes = 2021f;
            #endregion

            #region model22.fRoTimes | model23.fRoTimes | model24.fRoTimes |
            model22.fRoTimes = 2101f;
            model23.fRoTimes = 2111f;
            model24.fRoTimes = 2121f;
            #endregion

            #region model25.fRoTimes | model26.fRoTimes | model27.fRoTimes |
            model25.fRoTimes = 2201f;
            model26.fRoTimes = 2211f;
            model27.fRoTimes = 2221f;
            #endregion

            #region model28.fRoTimes | model29.fRoTimes | model30.fRoTimes |
            model28.fRoTimes = 2301f;
            model29.fRoTimes = 2311f;
            model30.fRoTimes = 2321f;
            #endregion

            #region model31.fRoTimes | model32.fRoTimes | model33.fRoTimes |
            model31.fRoTimes = 2401f;
            model32.fRoTimes = 2411f;
            model33.fRoTimes = 2421f;
            #endregion

            // Only X carries the 9999 marker that MovBlt tests for, so any Y value left from an
            // earlier run does not matter.
            for (int i = 0; i < BNum; i++)
            {
                model01.Pos[i].X =
                    model02.Pos[i].X =
                    model03.Pos[i].X =
                    model04.Pos[i].X =
                    model05.Pos[i].X =
                    model06.Pos[i].X =
                    model07.Pos[i].X =
                    model08.Pos[i].X =
                    model09.Pos[i].X =
                    model10.Pos[i].X =
                    model11.Pos[i].X =
                    model12.Pos[i].X =
                    model13.Pos[i].X =
                    model14.Pos[i].X =
                    model15.Pos[i].X =
                    model16.Pos[i].X =
                    model17.Pos[i].X =
                    model18.Pos[i].X =
                    model19.Pos[i].X =
                    model20.Pos[i].X =
                    model21.Pos[i].X =
                    model22.Pos[i].X =
                    model23.Pos[i].X =
                    model24.Pos[i].X =
                    model25.Pos[i].X =
                    model26.Pos[i].X =
                    model27.Pos[i].X =
                    model28.Pos[i].X =
                    model29.Pos[i].X =
                    model30.Pos[i].X =
                    model31.Pos[i].X =
                    model32.Pos[i].X =
                    model33.Pos[i].X =
                    model34.Pos[i].X =
                    model35.Pos[i].X =
                    model36.Pos[i].X =
                    model37.Pos[i].X =
                    model38.Pos[i].X =
                    model39.Pos[i].X = 9999f;
            }

            #region IsStorm01~39
            // Fresh arrays clear every lock. Any IsStorm array reference taken before Init still
            // points at the old array, so setting its entries afterwards no longer affects
            // drawing.
            IsStorm01 = new bool[BNum];
            IsStorm02 = new bool[BNum];
            IsStorm03 = new bool[BNum];
            IsStorm04 = new bool[BNum];
            IsStorm05 = new bool[BNum];
            IsStorm06 = new bool[BNum];
            IsStorm07 = new bool[BNum];
            IsStorm08 = new bool[BNum];
            IsStorm09 = new bool[BNum];
            IsStorm10 = new bool[BNum];
            IsStorm11 = new bool[BNum];
            IsStorm12 = new bool[BNum];
            IsStorm13 = new bool[BNum];
            IsStorm14 = new bool[BNum];
            IsStorm15 = new bool[BNum];
            IsStorm16 = new bool[BNum];
            IsStorm17 = new bool[BNum];
            IsStorm18 = new bool[BNum];
            IsStorm19 = new bool[BNum];
            IsStorm20 = new bool[BNum];
            IsStorm21 = new bool[BNum];
            IsStorm22 = new bool[BNum];
            IsStorm23 = new bool[BNum];
            IsStorm24 = new bool[BNum];
            IsStorm25 = new bool[BNum];
            IsStorm26 = new bool[BNum];
            IsStorm27 = new bool[BNum];
            IsStorm28 = new bool[BNum];
            IsStorm29 = new bool[BNum];
            IsStorm30 = new bool[BNum];
            IsStorm31 = new bool[BNum];
            IsStorm32 = new bool[BNum];
            IsStorm33 = new bool[BNum];
            IsStorm34 = new bool[BNum];
            IsStorm35 = new bool[BNum];
            IsStorm36 = new bool[BNum];
            IsStorm37 = new bool[BNum];
            IsStorm38 = new bool[BNum];
            IsStorm39 = new bool[BNum];
            #endregion
        }
        #endregion

        #region 绘制 01
        /// <summary>
        /// Advances and draws the pattern for one frame, with the clock driven by MovTimeHlp.TElps.
        /// _p is used only when a bullet launches, so bullets already in flight do not follow a
        /// moving emitter.
        /// </summary>
        public void Draw_Eny( Vector2 _p, bool _isHp0 , bool _isOver )
        {
            #region 时间const
            // Both flags are bools, so the non-short-circuit | gives the same result as ||. The
            // clock stops if either flag is true, yet released bullets keep moving because the
            // loop below still runs.
            if( !( _isHp0 | _isOver ) ) 
                this.fTimes += MovTimeHlp.TElps * 10f;
            #endregion

            #region 循环 BNum次
            // Walks the bullet indices upward. For each index, the 39 models are handled in the
            // order 01 to 39.
            for (int i = 0; i < BNum; i++)
            {
                // Release thresholds rise with i, so the first index not yet due ends the whole
                // method through the return below. For example, with fTimes at 0.5 only bullets 0,
                // 1 and 2 are processed.
                if (fTimes > i * itv)
                {
                    #region 不隐藏 model02 01~

                    // A locked bullet is skipped before MovBlt. If it was never launched, its X
                    // stays 9999, and once unlocked it launches from whatever emitter position is
                    // passed at that time.
                    if (!this.IsStorm01[i])
                    {
                        // MovBlt runs before RoTimeCheck so that a bullet launching this frame
                        // takes the model's current fRoTimes before it is lowered.
                        MovBlt(i, _p, this.model01);
                        RoTimeCheck(this.model01);
                    }

                    // RoTimeCheck is called once per moved bullet, not once per frame, so a
                    // model's fRoTimes falls faster as more of its bullets are in flight. With 5
                    // unlocked bullets released, it drops 5 × roSpd × Cfg.ItvPlus / Res.W per
                    // frame.
                    if (!this.IsStorm02[i])
                    {
                        MovBlt(i, _p, this.model02);
                        RoTimeCheck(this.model02);
                    }

                    if (!this.IsStorm03[i])
                    {
                        MovBlt(i, _p, this.model03);
                        RoTimeCheck(this.model03);
                    }

                    if (!this.IsStorm04[i])
                    {
                        MovBlt(i, _p, this.model04);
                        RoTimeCheck(this.model04);
                    }

                    if (!this.IsStorm05[i])
                    {
                        MovBlt(i, _p, this.model05);
                        RoTimeCheck(this.model05);
                    }

                    if (!this.IsStorm06[i])
                    {
                        MovBlt(i, _p, this.model06);
                        RoTimeCheck(this.model06);
                    }

                    if (!this.IsStorm07[i])
                    {
                        MovBlt(i, _p, this.model07);
                        RoTimeCheck(this.model07);
                    }

                    if (!this.IsStorm08[i])
                    {
                        MovBlt(i, _p, this.model08);
                        RoTimeCheck(this.model08);
                    }

                    if (!this.IsStorm09[i])
                    {
                        MovBlt(i, _p, this.model09);
                        RoTimeCheck(this.model09);
                    }

                    if (!this.IsStorm10[i])
                    {
                        MovBlt(i, _p, this.model10);
                        RoTimeCheck(this.model10);
                    }

                    if (!this.IsStorm11[i])
                    {
                        MovBlt(i, _p, this.model11);
                        RoTimeCheck(this.model11);
                    }

                    if (!this.IsStorm12[i])
                    {
                        MovBlt(i, _p, this.model12);
                        RoTimeCheck(this.model12);
                    }

                    if (!this.IsStorm13[i])
                    {
                        MovBlt(i, _p, this.model13);
                        RoTimeCheck(this.model13);
                    }

                    if (!this.IsStorm14[i])
                    {
                        MovBlt(i, _p, this.model14);
                        RoTimeCheck(this.model14);
                    }

                    if (!this.IsStorm15[i])
                    {
                        MovBlt(i, _p, this.model15);
                        RoTimeCheck(this.model15);
                    }

                    if (!this.IsStorm16[i])
                    {
                        MovBlt(i, _p, this.model16);
                        RoTimeCheck(this.model16);
                    }

                    if (!this.IsStorm17[i])
                    {
                        MovBlt(i, _p, this.model17);
                        RoTimeCheck(this.model17);
                    }

                    if (!this.IsStorm18[i])
                    {
                        MovBlt(i, _p, this.model18);
                        RoTimeCheck(this.model18);
                    }

                    if (!this.IsStorm19[i])
                    {
                        MovBlt(i, _p, this.model19);
                        RoTimeCheck(this.model19);
                    }

                    if (!this.IsStorm20[i])
                    {
                        MovBlt(i, _p, this.model20);
                        RoTimeCheck(this.model20);
                    }

                    if (!this.IsStorm21[i])
                    {
                        MovBlt(i, _p, this.model21);
                        RoTimeCheck(this.model21);
                    }

                    if (!this.IsStorm22[i])
                    {
                        MovBlt(i, _p, this.model22);
                        RoTimeCheck(this.model22);
                    }

                    if (!this.IsStorm23[i])
                    {
                        MovBlt(i, _p, this.model23);
                        RoTimeCheck(this.model23);
                    }

                    if (!this.IsStorm24[i])
                    {
                        MovBlt(i, _p, this.model24);
                        RoTimeCheck(this.model24);
                    }

                    if (!this.IsStorm25[i])
                    {
                        MovBlt(i, _p, this.model25);
                        RoTimeCheck(this.model25);
                    }

                    if (!this.IsStorm26[i])
                    {
                        MovBlt(i, _p, this.model26);
                        RoTimeCheck(this.model26);
                    }

                    if (!this.IsStorm27[i])
                    {
                        MovBlt(i, _p, this.model27);
                        RoTimeCheck(this.model27);
                    }

                    if (!this.IsStorm28[i])
                    {
                        MovBlt(i, _p, this.model28);
                        RoTimeCheck(this.model28);
                    }

                    if (!this.IsStorm29[i])
                    {
                        MovBlt(i, _p, this.model29);
                        RoTimeCheck(this.model29);
                    }

                    if (!this.IsStorm30[i])
                    {
                        MovBlt(i, _p, this.model30);
                        RoTimeCheck(this.model30);
                    }

                    if (!this.IsStorm31[i])
                    {
                        MovBlt(i, _p, this.model31);
                        RoTimeCheck(this.model31);
                    }

                    if (!this.IsStorm32[i])
                    {
                        MovBlt(i, _p, this.model32);
                        RoTimeCheck(this.model32);
                    }

                    if (!this.IsStorm33[i])
                    {
                        MovBlt(i, _p, this.model33);
                        RoTimeCheck(this.model33);
                    }

                    // Models 34 to 36 got the lowest start indices in Init but are processed after
                    // models 01 to 33 here. Processing order does not change any model's angles,
                    // since no angle state is shared between models.
                    if (!this.IsStorm34[i])
                    {
                        MovBlt(i, _p, this.model34);
                        RoTimeCheck(this.model34);
                    }

                    if (!this.IsStorm35[i])
                    {
                        MovBlt(i, _p, this.model35);
                        RoTimeCheck(this.model35);
                    }

                    if (!this.IsStorm36[i])
                    {
                        MovBlt(i, _p, this.model36);
                        RoTimeCheck(this.model36);
                    }

                    if (!this.IsStorm37[i])
                    {
                        MovBlt(i, _p, this.model37);
                        RoTimeCheck(this.model37);
                    }

                    if (!this.IsStorm38[i])
                    {
                        MovBlt(i, _p, this.model38);
                        RoTimeCheck(this.model38);
                    }

                    // For any index i, this last block handles model39 after all the other models.
                    if (!this.IsStorm39[i])
                    {
                        MovBlt(i, _p, this.model39);
                        RoTimeCheck(this.model39);
                    }
                    #endregion
                }
                else
                {
                    // Reached at the first unreleased index. It skips every higher index, since
                    // their thresholds are larger still.
                    return;
                }
            }
            #endregion
        }
        #endregion

        #region 绘制 02
        /// <summary>
        /// Does the same frame update as Draw_Eny, but the clock advances by Cfg.ItvPlus / Res.W ×
        /// 10 and only _isHp0 can stop it. Calling both draw methods in one frame would advance
        /// fTimes twice and move each bullet twice.
        /// </summary>
        public void Draw_Boss( Vector2 _p , bool _isHp0 )
        {
            #region 时间const
            // Uses the same ratio as RoTimeCheck, times 10. For example, a frame where Cfg.ItvPlus
            // / Res.W is 0.02 adds 0.2, so at that rate a new bullet index becomes due about every
            // 1.1 frames.
            if( !_isHp0 ) 
                this.fTimes += Cfg.ItvPlus / Res.W * 10f;
            #endregion

            #region 循环 BNum次
            for (int i = 0; i < BNum; i++)
            {
                // The release check and early return work as in Draw_Eny. Because fTimes is
                // shared, switching between the two draw methods continues the same sequence
                // instead of restarting it.
                if (fTimes > i * itv)
                {
                    #region 不隐藏 model02 01~
                    // These model blocks must stay in step with those in Draw_Eny; a model left
                    // out of one list stops moving whenever that method is used.
                    if (!this.IsStorm01[i])
                    {
                        MovBlt(i, _p, this.model01);
                        RoTimeCheck(this.model01);
                    }

                    if (!this.IsStorm02[i])
                    {
                        MovBlt(i, _p, this.model02);
                        RoTimeCheck(this.model02);
                    }

                    if (!this.IsStorm03[i])
                    {
                        MovBlt(i, _p, this.model03);
                        RoTimeCheck(this.model03);
                    }

                    if (!this.IsStorm04[i])
                    {
                        MovBlt(i, _p, this.model04);
                        RoTimeCheck(this.model04);
                    }

                    if (!this.IsStorm05[i])
                    {
                        MovBlt(i, _p, this.model05);
                        RoTimeCheck(this.model05);
                    }

                    if (!this.IsStorm06[i])
                    {
                        MovBlt(i, _p, this.model06);
                        RoTimeCheck(this.model06);
                    }

                    if (!this.IsStorm07[i])
                    {
                        MovBlt(i, _p, this.model07);
                        RoTimeCheck(this.model07);
                    }

                    if (!this.IsStorm08[i])
                    {
                        MovBlt(i, _p, this.model08);
                        RoTimeCheck(this.model08);
                    }

                    if (!this.IsStorm09[i])
                    {
                        MovBlt(i, _p, this.model09);
                        RoTimeCheck(this.model09);
                    }

                    if (!this.IsStorm10[i])
                    {
                        MovBlt(i, _p, this.model10);
                        RoTimeCheck(this.model10);
                    }

                    if (!this.IsStorm11[i])
                    {
                        MovBlt(i, _p, this.model11);
                        RoTimeCheck(this.model11);
                    }

                    if (!this.IsStorm12[i])
                    {
                        MovBlt(i, _p, this.model12);
                        RoTimeCheck(this.model12);
                    }

                    if (!this.IsStorm13[i])
                    {
                        MovBlt(i, _p, this.model13);
                        RoTimeCheck(this.model13);
                    }

                    if (!this.IsStorm14[i])
                    {
                        MovBlt(i, _p, this.model14);
                        RoTimeCheck(this.model14);
                    }

                    if (!this.IsStorm15[i])
                    {
                        MovBlt(i, _p, this.model15);
                        RoTimeCheck(this.model15);
                    }

                    if (!this.IsStorm16[i])
                    {
                        MovBlt(i, _p, this.model16);
                        RoTimeCheck(this.model16);
                    }

                    if (!this.IsStorm17[i])
                    {
                        MovBlt(i, _p, this.model17);
                        RoTimeCheck(this.model17);
                    }

                    if (!this.IsStorm18[i])
                    {
                        MovBlt(i, _p, this.model18);
                        RoTimeCheck(this.model18);
                    }

                    if (!this.IsStorm19[i])
                    {
                        MovBlt(i, _p, this.model19);
                        RoTimeCheck(this.model19);
                    }

                    if (!this.IsStorm20[i])
                    {
                        MovBlt(i, _p, this.model20);
                        RoTimeCheck(this.model20);
                    }

                    if (!this.IsStorm21[i])
                    {
                        MovBlt(i, _p, this.model21);
                        RoTimeCheck(this.model21);
                    }

                    if (!this.IsStorm22[i])
                    {
                        MovBlt(i, _p, this.model22);
                        RoTimeCheck(this.model22);
                    }

                    if (!this.IsStorm23[i])
                    {
                        MovBlt(i, _p, this.model23);
                        RoTimeCheck(this.model23);
                    }

                    if (!this.IsStorm24[i])
                    {
                        MovBlt(i, _p, this.model24);
                        RoTimeCheck(this.model24);
                    }

                    if (!this.IsStorm25[i])
                    {
                        MovBlt(i, _p, this.model25);
                        RoTimeCheck(this.model25);
                    }

                    if (!this.IsStorm26[i])
                    {
                        MovBlt(i, _p, this.model26);
                        RoTimeCheck(this.model26);
                    }

                    if (!this.IsStorm27[i])
                    {
                        MovBlt(i, _p, this.model27);
                        RoTimeCheck(this.model27);
                    }

                    if (!this.IsStorm28[i])
                    {
                        MovBlt(i, _p, this.model28);
                        RoTimeCheck(this.model28);
                    }

                    if (!this.IsStorm29[i])
                    {
                        MovBlt(i, _p, this.model29);
                        RoTimeCheck(this.model29);
                    }

                    if (!this.IsStorm30[i])
                    {
                        MovBlt(i, _p, this.model30);
                        RoTimeCheck(this.model30);
                    }

                    if (!this.IsStorm31[i])
                    {
                        MovBlt(i, _p, this.model31);
                        RoTimeCheck(this.model31);
                    }

                    if (!this.IsStorm32[i])
                    {
                        MovBlt(i, _p, this.model32);
                        RoTimeCheck(this.model32);
                    }

                    if (!this.IsStorm33[i])
                    {
                        MovBlt(i, _p, this.model33);
                        RoTimeCheck(this.model33);
                    }

                    if (!this.IsStorm34[i])
                    {
                        MovBlt(i, _p, this.model34);
                        RoTimeCheck(this.model34);
                    }

                    if (!this.IsStorm35[i])
                    {
                        MovBlt(i, _p, this.model35);
                        RoTimeCheck(this.model35);
                    }

                    if (!this.IsStorm36[i])
                    {
                        MovBlt(i, _p, this.model36);
                        RoTimeCheck(this.model36);
                    }

                    if (!this.IsStorm37[i])
                    {
                        MovBlt(i, _p, this.model37);
                        RoTimeCheck(this.model37);
                    }

                    if (!this.IsStorm38[i])
                    {
                        MovBlt(i, _p, this.model38);
                        RoTimeCheck(this.model38);
                    }

                    if (!this.IsStorm39[i])
                    {
                        MovBlt(i, _p, this.model39);
                        RoTimeCheck(this.model39);
                    }

                    #endregion
                }
                else
                {
                    // Ends the frame at the first index whose release time has not come.
                    return;
                }
            }
            #endregion
        }
        #endregion

        #region 圆周运动移动子弹
        /// <summary>
        /// Handles one bullet of one model for one frame. It launches the bullet if it is still
        /// marked, moves it along its fixed heading, draws it, and hands its position to the
        /// collision check.
        /// </summary>
        private void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            #region 开始时为9999f的赋值
            // 9999 on X is the unlaunched marker set by Init. Launching replaces it with the
            // emitter position.
            if ( _m.Pos[i].X == 9999f )
            {
                // On launch the bullet starts at the emitter and records its heading index and
                // sprite angle once. Neither changes during flight, so each bullet moves in a
                // straight line, and the spiral comes from successive bullets launching at lower
                // fRoTimes.
                _m.Pos[i] = _p;
                // The angle index is fRoTimes truncated, so 1400.7 reads entry 1400. The table
                // angle and the fixed c0360.ro[90] entry are summed and negated to give the drawn
                // rotation.
                _m.fRo[i] = - ( Cir.c3600.ro[(int)_m.fRoTimes ] + Cir.c0360.ro[ 90 ] ) ;
                _m.intRo[i] = (int)_m.fRoTimes;
            }
            #endregion

            #region else , 加上xy坐标
            // The per-frame step is the heading's x and y table entries times Cfg.ItvPlus and spd.
            // Both axes use the same intRo, so the direction stays fixed.
            _m.Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd ;
            _m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd ;
            #endregion

            #region 绘制模型
            // Drawn into Game1.sbBltA at the updated position with the launch angle, so the
            // sprite's orientation never changes in flight.
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);

            // Every moved bullet is passed to the collision check. Within this class a bullet is
            // never retired: it keeps moving until Init resets it or its IsStorm entry is set.
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
            #endregion
        }
        #endregion

        #region <--- 角度判定 ---->
        /// <summary>
        /// Lowers the model's launch angle index after each bullet step and wraps it, so the next
        /// bullet to launch from this model leaves at a different heading.
        /// </summary>
        private void RoTimeCheck(  G1_BossBlt_4_L_BltModel _m )
        {
            #region 移动角度fRoTimes每帧
            // For example, with Cfg.ItvPlus / Res.W at 0.02, one call subtracts 0.02 × 130 = 2.6,
            // so model01 starting at 1401 reaches 1398.4 after one call.
            _m.fRoTimes -= (Cfg.ItvPlus / Res.W) * roSpd;
            #endregion
            #region <---- 是否小于0 ---->
            // Keeps the index non-negative for the table lookup in MovBlt. The wrap drops any
            // fraction, so -0.6 becomes 3599, not 3598.4.
            if (_m.fRoTimes < 0f)
                _m.fRoTimes = 3599;
            #endregion
        }
        #endregion
    }
}
