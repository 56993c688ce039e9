/*
 * Boss-fight particle effects, each drawn once per frame by its own Draw. One burst draws
 * particles that converge on a point, three two-armed wing sprays fan outward from the enemy, and
 * a leaf spray flies out from the boss. Each class keeps its particles in parallel arrays indexed
 * by particle number and marks an unspawned particle with an X of 9999. A particle is released
 * once a running timer passes its index times a fixed step. Callers run Init before Draw, set
 * IsBegin where a class has one, and poll IsOver or IsLastBegin to learn how far the effect has
 * run.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;


namespace RalriNix._00_Hlp.Boss
{
    /// <summary>
    /// Forty red particles start on a ring around a point and travel inward, shrinking as they go.
    /// The effect finishes when the last particle's scale reaches zero.
    /// </summary>
    public class ChargeAtkEff_1
    {
        #region 參數們

        /// <summary>
        /// Per-particle state in parallel arrays, all BCount long and sharing one index.
        /// </summary>
        public class Module
        {
            public Vector2[] Pos = new Vector2[BCount];
            public int[] Ro = new int[BCount];
            public bool[] IsOver = new bool[BCount];

            /// <summary>
            /// Rerolled from RanHlp.Int(0, 3) on every Init; Draw always uses Color.Red.
            /// </summary>
            public int[] ColorType = new int[BCount];
        }

        Module m1;

        const int BCount = 40;
        Vector2 temp = Vector2.Zero;
        /// <summary>
        /// Release step: particle c appears once fTimes exceeds c * 0.006, so the last of the 40
        /// appears after fTimes passes 0.234.
        /// </summary>
        const float itv = 0.006f;

        const float spd = 5f;

        const float scaleStart = 1f;
        const float scaleStart_Mid = 0.85f;

        const float scaleDecPrm1 = 2f;
        const float scaleDecPrm2 = 4.5f;

        float fTimes = 0f;

        float[] spdPrm = new float[BCount];
        float[] scale = new float[BCount];

        /// <summary>
        /// Ring radius in unscaled units; Draw multiplies it by Res.W when placing a particle.
        /// </summary>
        const int Radius = 150;

        public bool IsOver = false;

        #endregion 參數們

        #region Ctor

        /// <summary>
        /// Reused hit boxes for Detect10x10, moved each call rather than allocated: a 10x10 box
        /// around the particle and a 2x2 box around the target.
        /// </summary>
        Rectangle rec1 = new Rectangle(0, 0, 10, 10);
        Rectangle rec2 = new Rectangle(0, 0, 2, 2);
        int rec1CenterX;
        int rec1CenterY;


        int rec2CenterX;
        int rec2CenterY;

        /// <summary>
        /// Angles and speed factors are rolled only here, so every Init replays the same directions
        /// and speeds. Init must still run before the first Draw, because positions start at the
        /// zero vector rather than at the 9999 marker.
        /// </summary>
        public ChargeAtkEff_1()
        {
            rec1CenterX = rec1.Width / 2;
            rec1CenterY = rec1.Width / 2;

            rec2CenterX = rec2.Width / 2;
            rec2CenterY = rec2.Width / 2;

            m1 = new Module();

            for (int c = 0; c < BCount; c++)
            {
                m1.Ro[c] = RanHlp.Int(0, 360);

                spdPrm[c] = RanHlp.Flt(0.8f, 1.2f);
            }
        }

        /// <summary>
        /// Re-arms every particle: the 9999 marker makes Draw place it on the ring again, and its
        /// scale returns to full.
        /// </summary>
        public void Init()
        {
            IsOver = false;

            fTimes = 0f;

            for (int c = 0; c < BCount; c++)
            {
                m1.Pos[c] = new Vector2(9999f,9999f);

                scale[c] = 1f;

                m1.IsOver[c] = false;

                m1.ColorType[c] = RanHlp.Int(0, 3);
            }
        }

        #endregion Ctor

        #region Methods

        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (IsOver) return;

            
            // While _isHp0 is true the clock stops, so no new particles are released, but those
            // already out keep moving and shrinking.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            for (int c = 0; c < BCount; c++)
            {
                // fTimes only grows and the thresholds rise with c, so the first particle not yet
                // due means none after it is due either; the else branch ends the loop there.
                if (fTimes > c * itv)
                {
                    if (!m1.IsOver[c])
                    {
                        // On its first active frame the particle is placed on the ring at angle Ro
                        // around _p. With Radius 150 and Res.W 1, angle 0 puts it 150 units from
                        // _p along the table vector.
                        if (m1.Pos[c].X == 9999f) m1.Pos[c] = _p + Cir.c0360.cir[m1.Ro[c]] * Radius * Res.W;

                        // Subtracting the direction vector moves the particle back toward _p at 5
                        // * spdPrm * Res.V2 per call, a rate tied to calls rather than to elapsed
                        // time.
                        m1.Pos[c] -= Cir.c0360.cir[m1.Ro[c]] * spd * spdPrm[c] * Res.V2;

                        // Once the particle reaches the centre it is frozen: it is no longer
                        // moved, shrunk or drawn.
                        m1.IsOver[c] = Detect10x10(m1.Pos[c],_p);

                        if (scale[c] > 0f)
                        {
                            // Shrink rate steps up below 0.85. With Res.W 1, going from 1 to 0.85
                            // at rate 2 takes 0.075 of accumulated TElps. Going on from 0.85 to
                            // under 0.3 at rate 4.5 takes about 0.122 more.
                            scale[c] -= scale[c] > scaleStart_Mid ? scaleDecPrm1 * MovTimeHlp.TElps * Res.W : scaleDecPrm2 * MovTimeHlp.TElps * Res.W;
                            // Anything below 0.3 snaps straight to zero instead of fading further.
                            if (scale[c] < 0.3f) scale[c] = 0f;
                        }

                        Game1.Ctt.cPtc.DrawR(m1.Pos[c], scale[c] * Res.W, Game1.sbNM, Color.Red);

                    }
                }
                else
                {
                    break;
                }
            }

            ChkIsOver();
        }

        /// <summary>
        /// Completion depends only on the particle with the highest index: the effect is over once
        /// that particle's scale is zero.
        /// </summary>
        private void ChkIsOver()
        {
            if (scale == null) return;

            if (scale[scale.Length - 1] <= 0f) IsOver = true;
        }

        /// <summary>
        /// Box test centred on both points. A particle at (103,100) gives a box spanning 98 to 108,
        /// and a target at (100,100) gives 99 to 101, so the two intersect. Both centre offsets use
        /// Width, which works only because both boxes are square.
        /// </summary>
        private bool Detect10x10(Vector2 _pos1, Vector2 _pos2)
        {
            rec1.X = (int)_pos1.X - rec1CenterX;
            rec1.Y = (int)_pos1.Y - rec1CenterY;

           

            rec2.X = (int)_pos2.X - rec2CenterX;
            rec2.Y = (int)_pos2.Y - rec2CenterY;

            return rec1.Intersects(rec2);
        }

        #endregion Methods

    }



    /// <summary>
    /// Two arms of particles spray from the enemy position along narrow angle bands in the
    /// 3600-step table. Particles are released every 0.02 of fTimes and fade out over time. The
    /// left and right modules share one set of speed factors and scales per index.
    /// </summary>
    public class WingType2_L
    {
        
        public class Module
        {
            public Vector2[] Pos = new Vector2[BCount];
            public int[] Ro = new int[BCount];
            

        }

        Module mL;
        Module mR;

        #region 參數們

        public bool IsOver = false;
        public bool IsBegin = false;
        public bool IsLastBegin = false;

        const int BCount = 50;
        Vector2 temp = Vector2.Zero;
        const float itv = 0.02f;

        const float spd = 500f;

        const float scaleStart = 1f;
        const float scaleStart_Mid = 0.85f;

        const float scaleDecPrm1 = 0.5f;
        const float scaleDecPrm2 = 4f;

        public float fTimes = 0f;

        float[] spdPrm = new float[BCount];
        float[] scale = new float[BCount];

        #endregion 參數們

        /// <summary>
        /// The bands cover steps 2350–2450 and 2050–2150 of the 3600-entry table. Each arm's
        /// particles spread over about 100 steps around its band.
        /// </summary>
        public WingType2_L()
        {
            mL = new Module();
            mR = new Module();

            for (int c = 0; c < BCount; c++)
            {

                mL.Ro[c] = RanHlp.Int(2350, 2450);
                mR.Ro[c] = RanHlp.Int(2050, 2150);

                spdPrm[c] = RanHlp.Flt(0.8f, 1.2f);
            }
        }

        public void Init()
        {
            IsBegin = false;

            IsOver = false;

            IsLastBegin = false;

            fTimes = 0f;

            for (int c = 0; c < BCount; c++)
            {
                mL.Pos[c] = new Vector2(9999f, 9999f);
                mR.Pos[c] = new Vector2(9999f, 9999f);

                scale[c] = 1f;

            }
        }

        /// <summary>
        /// Does nothing until a caller sets IsBegin, which Init clears.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!IsBegin) return;

            if (IsOver) return;

            // fTimes is divided by Res.W here and the result is public. The last of the 50
            // particles is released once it passes 49 * 0.02 = 0.98.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < BCount; i++)
            {
                if (fTimes > i * itv)
                {
                    // Only mL's marker is checked. Both arms are released together, so mR is
                    // always placed in the same call.
                    if (mL.Pos[i].X == 9999f)
                    {
                        mL.Pos[i] = _enyPos ;
                        mR.Pos[i] = _enyPos;
                    }

                    // Movement is scaled by Cfg.ItvPlus, so the distance covered follows elapsed
                    // frame time, not the number of calls.
                    mL.Pos[i] += Cir.c3600.cir[mL.Ro[i]] * spd * spdPrm[i] * Cfg.ItvPlus;
                    mR.Pos[i] += Cir.c3600.cir[mR.Ro[i]] * spd * spdPrm[i] * Cfg.ItvPlus;

                    if (scale[i] > 0f)
                    {
                        // From 1 to 0.85 at 0.5 per unit of ItvPlus takes 0.3 units, then 0.85 at
                        // 4 per unit takes about 0.21 more. Each particle is therefore visible for
                        // roughly 0.51 units of accumulated ItvPlus. Particles keep moving after
                        // reaching zero, but are no longer drawn.
                        scale[i] -= scale[i] > scaleStart_Mid ? scaleDecPrm1 * Cfg.ItvPlus : scaleDecPrm2 * Cfg.ItvPlus;
                        if (scale[i] < 0f) scale[i] = 0f;
                    }

                    if (scale[i] > 0f)
                    {

                        Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, mL.Pos[i], scale[i]);
                        Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, mR.Pos[i], scale[i]);
                    }

                }
                else
                {
                    break;
                }
            }

            ChkIsLastDraw();
            ChkIsOver();
        }

        /// <summary>
        /// Becomes true on the first call after the final particle has been released, and stays
        /// true until Init.
        /// </summary>
        private void ChkIsLastDraw()
        {
            if (!IsLastBegin)
            {
                if (mL.Pos == null) return;

                if (mL.Pos[mL.Pos.Length - 1].X != 9999f) IsLastBegin = true;
            }
        }

        /// <summary>
        /// Set once the final particle has faded. Earlier particles were released sooner, so by
        /// then they have normally faded too.
        /// </summary>
        private void ChkIsOver()
        {
            if (scale == null) return;

            if (scale[scale.Length - 1] <= 0f) IsOver = true;
        }
    }




    /// <summary>
    /// The same behaviour as WingType2_L, mirrored: its arms use the bands at steps 1150–1250 and
    /// 1450–1550.
    /// </summary>
    public class WingType2_R
    {

        public class Module
        {
            public Vector2[] Pos = new Vector2[BCount];
            public int[] Ro = new int[BCount];


        }

        Module mL;
        Module mR;

        #region 參數們

        public bool IsOver = false;
        public bool IsBegin = false;
        public bool IsLastBegin = false;

        const int BCount = 50;
        Vector2 temp = Vector2.Zero;
        const float itv = 0.02f;

        const float spd = 500f;

        const float scaleStart = 1f;
        const float scaleStart_Mid = 0.85f;

        const float scaleDecPrm1 = 0.5f;
        const float scaleDecPrm2 = 4f;

        public float fTimes = 0f;

        float[] spdPrm = new float[BCount];
        float[] scale = new float[BCount];

        #endregion 參數們

        public WingType2_R()
        {
            mL = new Module();
            mR = new Module();

            for (int c = 0; c < BCount; c++)
            {

                mL.Ro[c] = RanHlp.Int(1150, 1250);
                mR.Ro[c] = RanHlp.Int(1450, 1550);

                spdPrm[c] = RanHlp.Flt(0.8f, 1.2f);
            }
        }

        public void Init()
        {
            IsBegin = false;

            IsOver = false;

            IsLastBegin = false;

            fTimes = 0f;

            for (int c = 0; c < BCount; c++)
            {
                mL.Pos[c] = new Vector2(9999f, 9999f);
                mR.Pos[c] = new Vector2(9999f, 9999f);

                scale[c] = 1f;
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!IsBegin) return;

            if (IsOver) return;

            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < BCount; i++)
            {
                if (fTimes > i * itv)
                {
                    if (mL.Pos[i].X == 9999f)
                    {
                        mL.Pos[i] = _enyPos;
                        mR.Pos[i] = _enyPos;
                    }

                    mL.Pos[i] += Cir.c3600.cir[mL.Ro[i]] * spd * spdPrm[i] * Cfg.ItvPlus;
                    mR.Pos[i] += Cir.c3600.cir[mR.Ro[i]] * spd * spdPrm[i] * Cfg.ItvPlus;

                    if (scale[i] > 0f)
                    {
                        scale[i] -= scale[i] > scaleStart_Mid ? scaleDecPrm1 * Cfg.ItvPlus : scaleDecPrm2 * Cfg.ItvPlus;
                        if (scale[i] < 0f) scale[i] = 0f;
                    }

                    if (scale[i] > 0f)
                    {

                        Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, mL.Pos[i], scale[i]);
                        Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, mR.Pos[i], scale[i]);
                    }

                }
                else
                {
                    break;
                }
            }

            ChkIsLastDraw();
            ChkIsOver();
        }

        private void ChkIsLastDraw()
        {
            if (!IsLastBegin)
            {
                if (mL.Pos == null) return;

                if (mL.Pos[mL.Pos.Length - 1].X != 9999f) IsLastBegin = true;
            }
        }

        private void ChkIsOver()
        {
            if (scale == null) return;

            if (scale[scale.Length - 1] <= 0f) IsOver = true;
        }
    }




    /// <summary>
    /// A two-arm spray like the WingType2 classes, with wider bands and a speed applied per call.
    /// </summary>
    public class WingType1
    {
        public class Module
        {
            public Vector2[] Pos = new Vector2[BCount];
            public int[] Ro = new int[BCount];


        }

        Module mL;
        Module mR;

        #region 參數們

        public bool IsOver = false;
        public bool IsBegin = false;
        public bool IsLastBegin = false;

        const int BCount = 50;
        const float itv = 0.02f;

        const float spd = 5f;

        const float scaleStart = 1f;
        const float scaleStart_Mid = 0.85f;

        const float scaleDecPrm1 = 0.5f;
        const float scaleDecPrm2 = 4f;

        public float fTimes = 0f;

        float[] spdPrm = new float[BCount];
        float[] scale = new float[BCount];

        #endregion 參數們

        public WingType1()
        {
            mL = new Module();
            mR = new Module();

            for (int c = 0; c < BCount; c++)
            {

                // Each band spans 300 steps of the 3600-entry table, three times wider than in the
                // WingType2 classes.
                mL.Ro[c] = RanHlp.Int(2100, 2400);
                mR.Ro[c] = RanHlp.Int(1200, 1500);

                spdPrm[c] = RanHlp.Flt(0.8f, 1.2f);
            }
        }

        public void Init()
        {
            IsBegin = false;

            IsOver = false;

            IsLastBegin = false;

            fTimes = 0f;
            
            for (int c = 0; c < BCount; c++)
            {
                mL.Pos[c] = new Vector2(9999f, 9999f);
                mR.Pos[c] = new Vector2(9999f, 9999f);

                scale[c] = 1f;
                
            }
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (!IsBegin) return;

            if (IsOver) return;

            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < BCount; i++)
            {
                if (fTimes > i * itv)
                {
                    if (mL.Pos[i].X == 9999f)
                    {
                        mL.Pos[i] = _p;
                        mR.Pos[i] = _p;
                    }

                    // Unlike the WingType2 arms, the step here is 5 * spdPrm * Res.W per call with
                    // no ItvPlus factor, so the spread depends on how often Draw is called. Fading
                    // still follows ItvPlus.
                    mL.Pos[i] += Cir.c3600.cir[mL.Ro[i]] * spd * spdPrm[i] * Res.W;
                    mR.Pos[i] += Cir.c3600.cir[mR.Ro[i]] * spd * spdPrm[i] * Res.W;

                    if(scale[i] > 0f) 
                    {
                        scale[i] -= scale[i] > scaleStart_Mid ? scaleDecPrm1 * Cfg.ItvPlus : scaleDecPrm2 * Cfg.ItvPlus;
                        if (scale[i] < 0f) scale[i] = 0f;
                    }

                    if (scale[i] > 0f)
                    {
                        Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, mL.Pos[i], scale[i]);
                        Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, mR.Pos[i], scale[i]);
                    }

                }
                else
                {
                    break;
                }
            }

            ChkIsLastDraw();
            ChkIsOver();
        }

        private void ChkIsLastDraw()
        {
            if (!IsLastBegin)
            {
                if (mL.Pos == null) return;

                if (mL.Pos[mL.Pos.Length - 1].X != 9999f) IsLastBegin = true;
            }
        }

        private void ChkIsOver()
        {
            if (scale == null) return;

            if (scale[scale.Length - 1] <= 0f) IsOver = true;
        }
    }

    /// <summary>
    /// Sixty-five leaves burst from the boss position in random directions, spinning and growing as
    /// they fly, until an internal clock runs out.
    /// </summary>
    public class Boss_BreakLeaf_Ptc
    {
        Vector2[] pLeaf = new Vector2[count];
        bool[] isOutScreen = new bool[count];
        int[] ro = new int[count];
        float[] spd = new float[count];

        float[] og = new float[count];
        float[] ro1 = new float[count];
        float[] ro1Spd = new float[count];

        float fTime = 0f;

        const int count = 65;

        /// <summary>
        /// Each Init rerolls every leaf's direction, speed, starting rotation, spin rate and og.
        /// Only X gets the 9999 marker, and that is the only value FlyLeaf checks.
        /// </summary>
        public void Init()
        {
            fTime = 0f;

            for (int c = 0; c < count; c++)
            {
                isOutScreen[c] = false;

                ro[c] = RanHlp.Int(0, 359);

                pLeaf[c].X = 9999f;

                spd[c] = RanHlp.Int(600,800) * Res.W;

                og[c] = RanHlp.Flt(3f,4f) * Res.W;

                ro1[c] = RanHlp.Flt(0f, 1f);

                ro1Spd[c] = RanHlp.Flt(-3f, 3f) * Res.W;

            }
            
            isPlaySound = false;
        }

        public void Draw()
        {
            FlyLeaf();
        }

        void FlyLeaf()
        {
            // The clock stops the whole effect at 325. Leaves are all released by the time it
            // passes 64, so they keep flying for most of that span.
            if (fTime > 325f) return;

            // For example, if ItvPlus / Res.W is 0.01, fTime gains 1.3 per call. The last leaf
            // then leaves at about call 50, and drawing stops at about call 251.
            fTime += Cfg.ItvPlus / Res.W * 130f;

            for (int c = 0; c < count; c++)
            {
                if (fTime > c)
                {
                    // At release each leaf starts from the boss position read at that moment, so
                    // leaves released later follow the boss if it moves.
                    if (pLeaf[c].X == 9999f) pLeaf[c] = Game1.BossPtc.PBoss;

                    // Per-axis direction tables replace the ring vector used by the other classes.
                    // Speed, already scaled by Res.W in Init, is multiplied by frame time.
                    pLeaf[c].X += Cir.c0360.x[ro[c]] * Cfg.ItvPlus * spd[c];
                    pLeaf[c].Y += Cir.c0360.y[ro[c]] * Cfg.ItvPlus * spd[c];

                    og[c] += MovTimeHlp.TElps * 0.8f;

                    ro1[c] += MovTimeHlp.TElps * ro1Spd[c];

                    Game1.Ctt.c.DrawLeaf(Game1.sbBltA, pLeaf[c], ro1[c], og[c]);

                    // Recorded for each leaf as it moves; drawing above happens whether or not
                    // this is set.
                    isOutScreen[c] = IsOutScr.Chk100(pLeaf[c]);

                }
            }

        }

        bool isPlaySound;
    }
}
