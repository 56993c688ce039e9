/*
 * Plays 19 groups of 100 DarkParticleBurst each as an additive background layer, one group after
 * another. Each group owns an elapsed-time float and an OTT2 timer. Init explicitly closes only
 * timer01, and while a group's timer reports closed, Draw_Sub advances that group's time and
 * starts its bursts one by one at staggered thresholds. Once every burst of the group has started,
 * the group opens its own timer and closes the next group's, so control passes from 01 through 19
 * and finally to timer20, which has no bursts. RingDustParticles moves a few particles outward
 * from positions around the screen centre for a fixed time.
 */
namespace RalriNix.BG.Comp.G4.Particles
{
    /* ---------------------------------------- */

    public class ParticleBackground : _09_BG.BaseCtrl
    {
        /// <summary>
        /// Bursts per group, and also the length of intervals, which every group shares.
        /// </summary>
        const int count = 100;

        /// <summary>
        /// Particle count per diagonal for each burst, passed to DarkParticleBurst(int) through
        /// RanHlp.Int(countBltMin, countBltMax).
        /// </summary>
        const int countBltMin = 1;
        const int countBltMax = 1;

        /// <summary>
        /// Range of the start spacing; each intervals[c] is drawn once in the constructor and
        /// reused on every replay.
        /// </summary>
        const float itvMin = 0.1f;
        const float itvMax = 0.13f;
        /// <summary>
        /// Burst c of a group starts once the group's time exceeds c × intervals[c]; with c = 10
        /// and an interval of 0.12, for example, it starts after 1.2.
        /// </summary>
        float[] intervals = new float[ count ];

        //=====================================================================//

        float fTime01=0f;
        /// <summary>
        /// Each numbered triple is one group: its elapsed time, its bursts, and the timer whose
        /// closed state lets the group run.
        /// </summary>
        DarkParticleBurst[] particles01=new DarkParticleBurst[ count ];
        HelperSystem.OTT2 timer01 = new HelperSystem.OTT2();

        float fTime02 = 0f;
        DarkParticleBurst[] particles02 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer02 = new HelperSystem.OTT2();

        float fTime03 = 0f;
        DarkParticleBurst[] particles03 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer03 = new HelperSystem.OTT2();

        float fTime04 = 0f;
        DarkParticleBurst[] particles04 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer04 = new HelperSystem.OTT2();

        float fTime05 = 0f;
        DarkParticleBurst[] particles05 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer05 = new HelperSystem.OTT2();

        float fTime06 = 0f;
        DarkParticleBurst[] particles06 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer06 = new HelperSystem.OTT2();

        float fTime07 = 0f;
        DarkParticleBurst[] particles07 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer07 = new HelperSystem.OTT2();

        float fTime08 = 0f;
        DarkParticleBurst[] particles08 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer08 = new HelperSystem.OTT2();

        float fTime09 = 0f;
        DarkParticleBurst[] particles09 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer09 = new HelperSystem.OTT2();

        float fTime10 = 0f;
        DarkParticleBurst[] particles10 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer10 = new HelperSystem.OTT2();

        float fTime11 = 0f;
        DarkParticleBurst[] particles11 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer11 = new HelperSystem.OTT2();

        float fTime12 = 0f;
        DarkParticleBurst[] particles12 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer12 = new HelperSystem.OTT2();

        float fTime13 = 0f;
        DarkParticleBurst[] particles13 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer13 = new HelperSystem.OTT2();

        float fTime14 = 0f;
        DarkParticleBurst[] particles14 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer14 = new HelperSystem.OTT2();

        float fTime15 = 0f;
        DarkParticleBurst[] particles15 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer15 = new HelperSystem.OTT2();

        float fTime16 = 0f;
        DarkParticleBurst[] particles16 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer16 = new HelperSystem.OTT2();

        float fTime17 = 0f;
        DarkParticleBurst[] particles17 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer17 = new HelperSystem.OTT2();

        float fTime18 = 0f;
        DarkParticleBurst[] particles18 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer18 = new HelperSystem.OTT2();

        float fTime19 = 0f;
        DarkParticleBurst[] particles19 = new DarkParticleBurst[count];
        HelperSystem.OTT2 timer19 = new HelperSystem.OTT2();

        /// <summary>
        /// Only receives the handoff from group 19; no group draws under it, so the sequence ends
        /// there.
        /// </summary>
        HelperSystem.OTT2 timer20 = new HelperSystem.OTT2();

        //=====================================================================//

        /* ---------------------------------------- */

        public ParticleBackground( Microsoft.Xna.Framework.Game _g) : base( _g)
        {
            // For each index, draws one interval and builds one burst for every one of the 19
            // groups, so all groups share the same start spacing.
            for (int c=0;c< count;c++)
                {
                intervals[ c ]=HelperSystem.RanHlp.Flt( itvMin, itvMax );

                particles01[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles02[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles03[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles04[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles05[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles06[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles07[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles08[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles09[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );

                particles10[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles11[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles12[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles13[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles14[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles15[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles16[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles17[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles18[ c ] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                particles19[c] = new DarkParticleBurst( HelperSystem.RanHlp.Int( countBltMin, countBltMax ) );
                }
        }

        /* ---------------------------------------- */

        public void Init()
        {
            // BaseInit runs first; then every group's time is zeroed and every timer is reset.
            BaseInit();

            fTime01 = 0;    timer01.Init();
            fTime02 = 0;    timer02.Init();
            fTime03 = 0;    timer03.Init();
            fTime04 = 0;    timer04.Init();
            fTime05 = 0;    timer05.Init();
            fTime06 = 0;    timer06.Init();
            fTime07 = 0;    timer07.Init();
            fTime08 = 0;    timer08.Init();
            fTime09 = 0;    timer09.Init();

            fTime10 = 0;    timer10.Init();
            fTime11 = 0;    timer11.Init();
            fTime12 = 0;    timer12.Init();
            fTime13 = 0;    timer13.Init();
            fTime14 = 0;    timer14.Init();
            fTime15 = 0;    timer15.Init();
            fTime16 = 0;    timer16.Init();
            fTime17 = 0;    timer17.Init();
            fTime18 = 0;    timer18.Init();
            fTime19 = 0;    timer19.Init();

            timer20.Init();
            // Marks timer01 closed, the state Draw_Sub treats as active, so group 01 runs first;
            // later groups are closed by the handoff in Draw_Sub.
            timer01._1_SetClose();

            // Every burst is rewound so that each group replays from its first particle.
            for (int c=0;c< count;c++)
                {
                particles01[ c ].Init();
                particles02[ c ].Init();
                particles03[ c ].Init();
                particles04[ c ].Init();
                particles05[ c ].Init();
                particles06[ c ].Init();
                particles07[ c ].Init();
                particles08[ c ].Init();
                particles09[ c ].Init();

                particles10[ c ].Init();
                particles11[ c ].Init();
                particles12[ c ].Init();
                particles13[ c ].Init();
                particles14[ c ].Init();
                particles15[ c ].Init();
                particles16[ c ].Init();
                particles17[ c ].Init();
                particles18[ c ].Init();
                particles19[ c ].Init();
                }
        }

        //=====================================================================//

        /* ---------------------------------------- 绘制 */

        public override void Draw( Microsoft.Xna.Framework.GameTime _t )
        {
            // Nothing is drawn or advanced while the control is hidden or background display is
            // off, so group times pause as well.
            if (!isDraw) return;
            if (!GameConfig.IsShowPlay_Bg) return;

            // Additive blending adds each particle's colour onto what is already drawn.
            sb.Begin( Microsoft.Xna.Framework.Graphics.SpriteSortMode.Immediate, Microsoft.Xna.Framework.Graphics.BlendState.Additive, Microsoft.Xna.Framework.Graphics.SamplerState.AnisotropicClamp, null, null, null, null );

            // Each call pairs a group's timer with the next group's timer, forming the chain from
            // 01 to 20; only a group whose timer is closed does any work.
            Draw_Sub( ref fTime01, ref timer01, ref timer02, ref particles01 );
            Draw_Sub( ref fTime02, ref timer02, ref timer03, ref particles02 );
            Draw_Sub( ref fTime03, ref timer03, ref timer04, ref particles03 );
            Draw_Sub( ref fTime04, ref timer04, ref timer05, ref particles04 );
            Draw_Sub( ref fTime05, ref timer05, ref timer06, ref particles05 );
            Draw_Sub( ref fTime06, ref timer06, ref timer07, ref particles06 );
            Draw_Sub( ref fTime07, ref timer07, ref timer08, ref particles07 );
            Draw_Sub( ref fTime08, ref timer08, ref timer09, ref particles08 );
            Draw_Sub( ref fTime09, ref timer09, ref timer10, ref particles09 );

            Draw_Sub( ref fTime10, ref timer10, ref timer11, ref particles10 );
            Draw_Sub( ref fTime11, ref timer11, ref timer12, ref particles11 );
            Draw_Sub( ref fTime12, ref timer12, ref timer13, ref particles12 );
            Draw_Sub( ref fTime13, ref timer13, ref timer14, ref particles13 );
            Draw_Sub( ref fTime14, ref timer14, ref timer15, ref particles14 );
            Draw_Sub( ref fTime15, ref timer15, ref timer16, ref particles15 );
            Draw_Sub( ref fTime16, ref timer16, ref timer17, ref particles16 );
            Draw_Sub( ref fTime17, ref timer17, ref timer18, ref particles17 );
            Draw_Sub( ref fTime18, ref timer18, ref timer19, ref particles18 );
            Draw_Sub( ref fTime19, ref timer19, ref timer20, ref particles19 );

            sb.End();
        }

        /* ---------------------------------------- 绘制子 */

        private void Draw_Sub( ref float _fTime, ref HelperSystem.OTT2 _ott1, ref HelperSystem.OTT2 _ott2, ref DarkParticleBurst[] _ptc )
        {
            // Groups whose timer is not closed are skipped entirely: their time stays frozen and
            // their bursts are not drawn.
            if ( _ott1._1_GetIsClose )
            {
                // Time advances by GameConfig.ItvPlus / Res.W, the same step DarkParticleBurst
                // uses for its scale steps.
                _fTime += GameConfig.ItvPlus / HelperSystem.Res.W;

                // Bursts are visited in index order, and the first one not yet due ends the call,
                // so later bursts wait even if their own threshold has already passed. Due bursts
                // are drawn on every call and stop by themselves once their own 0.8 timer marks
                // them over.
                for (int c=0;c< count;c++)
                {
                    if ( _fTime > c * intervals[ c ] )
                    {
                        _ptc[c].Draw( sb );
                    }
                    else
                        return;
                }

                // Reached only after every burst was due in this call. The group then opens its
                // own timer, which halts it, and closes the next group's timer; because the next
                // group's Draw_Sub comes later in Draw's list, it starts in the same frame.
                if ( _fTime > (count - 1 ) * intervals[count - 1] )
                {
                    _ott1._2_SetOpen();
                    _ott2._1_SetClose();
                }
            }
        }
    }

//=====================================================================//

    public class RingDustParticles
    {
        /// <summary>
        /// Set once Draw lets the timer expire; Draw then does nothing until Init clears it.
        /// </summary>
        bool isOver;
        public bool IsOver { get { return isOver; } set { isOver = value; } }

        /* ---------------------------------------- */

        HelperSystem.DelayTimer ott_TimeLmt = new HelperSystem.DelayTimer( 0.8f );

        /// <summary>
        /// Particle count, replaced by the constructor argument; every per-particle array uses it.
        /// </summary>
        int count = 1;
        Microsoft.Xna.Framework.Color c1 = new Microsoft.Xna.Framework.Color( 200, 200, 200, 200 );
        /// <summary>
        /// Fixed scale used to draw every particle.
        /// </summary>
        Microsoft.Xna.Framework.Vector2 scale = new Microsoft.Xna.Framework.Vector2( 0.23f, 0.23f );
        /// <summary>
        /// Bounds of the random index into the Cir.c0360 tables, which sets each particle's
        /// direction and rotation.
        /// </summary>
        const int ranCirNum_Min = 0;
        const int ranCirNum_Max = 359;
        /// <summary>
        /// One offset per instance, drawn in the constructor within ±ranPosAdj2_Min on each axis
        /// and added to every particle's start, so all particles of an instance share it across
        /// replays.
        /// </summary>
        Microsoft.Xna.Framework.Vector2 ranPosAdj2;

        /// <summary>
        /// These field initializers read Res.W when the object is constructed, so the distance
        /// ranges keep that scale afterwards.
        /// </summary>
        float ranPosAdj1_Min = 120f * HelperSystem.Res.W;
        float ranPosAdj1_Max = 130f * HelperSystem.Res.W;
        float ranPosAdj2_Min = 50f * HelperSystem.Res.W;

        float getSpd
        { get { return HelperSystem.RanHlp.Int( spdMin, spdMax ) * HelperSystem.Res.W; } }

        /// <summary>
        /// Speed range sampled for each particle in Init.
        /// </summary>
        const int spdMin = 1600;
        const int spdMax = 1800;

        /// <summary>
        /// Per-particle state, kept in parallel by index: position, direction index, start distance
        /// and speed.
        /// </summary>
        Microsoft.Xna.Framework.Vector2[] p;
        int[] ranCirNum;
        float[] ranPosAdj1;
        float[] spdAdj;

        //=====================================================================//

        public RingDustParticles( int _count)
        {
            // The only random draw the constructor makes; everything else is rolled in Init.
            ranPosAdj2 = new Microsoft.Xna.Framework.Vector2( HelperSystem.RanHlp.Flt( -ranPosAdj2_Min, ranPosAdj2_Min ), HelperSystem.RanHlp.Flt( -ranPosAdj2_Min, ranPosAdj2_Min ) );

            count = _count;
            // Sized here but filled in Init; until then the positions and speeds are zero.
            p = new Microsoft.Xna.Framework.Vector2[ count];
            ranCirNum = new int[count];
            ranPosAdj1 = new float[count];
            spdAdj = new float[count];
        }

        public void Init()
        {
            isOver=false;
            ott_TimeLmt.Init();

            for (int c=0;c< count;c++)
            {
                // Direction, distance and speed are re-rolled on every Init, so each replay
                // scatters differently; only ranPosAdj2 carries over between replays.
                ranCirNum[ c ] = HelperSystem.RanHlp.Int( ranCirNum_Min, ranCirNum_Max );
                ranPosAdj1[ c ] = HelperSystem.RanHlp.Flt( ranPosAdj1_Min, ranPosAdj1_Max );
                p[ c ] = HelperSystem.Res.ScrCenter + HelperSystem.Cir.c0360.cir[ ranCirNum[ c ] ] * ranPosAdj1[ c ] + ranPosAdj2;
                spdAdj[c] = HelperSystem.RanHlp.Int( spdMin, spdMax );
            }
        }

        /* ---------------------------------------- 使用SpriteBatch绘图 */

        public void Draw( Microsoft.Xna.Framework.Graphics.SpriteBatch sb )
        {
            
            if (this.isOver) return;
            
            //---------------------------------------- 微调计时器

            this.isOver = ott_TimeLmt.IsOK;
            // As in DarkParticleBurst, isOver is read from the timer before its Update, so one
            // more call draws after the timer is done.
            ott_TimeLmt.Update( GameConfig.ItvPlus );

            for (int c=0;c< count;c++)
            {
                // Each particle moves along its own cir entry by ItvPlus × speed per call and is
                // drawn with the rotation from c0360.ro at that same index.
                p[ c ] += HelperSystem.Cir.c0360.cir[ ranCirNum[ c ] ] * GameConfig.ItvPlus * spdAdj[ c ];
                Game1.Ctt.c.DrawDarkPtc( sb, p[ c ], HelperSystem.Cir.c0360.ro[ ranCirNum[ c ] ], scale, c1 );
            }
        }
    }
}
