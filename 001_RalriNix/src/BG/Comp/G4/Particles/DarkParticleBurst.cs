/*
 * Builds a short burst of particles that fly along four diagonal directions, and draws them with a
 * speed and scale that step up over the first moments. The constructor sizes four arrays of
 * Ptc1_Model and fills each one with a random start point, a nearby end point, a speed, a scale
 * and a rotation index. Init clears isOver, rewinds the time limit and rewinds every particle's
 * path, so the same burst can play again. Draw moves and draws every particle on each call until
 * its 0.8 delay timer reports done, and then marks the burst over.
 */
namespace RalriNix.BG.Comp.G4.Particles
{
    /* ---------------------------------------- */

    public class DarkParticleBurst
    {
        /// <summary>
        /// Set once Draw has let the 0.8 timer expire; while it is true, Draw returns without
        /// moving or drawing anything.
        /// </summary>
        bool isOver;
        public bool IsOver { get { return isOver; } set { isOver = value; } }

        /* ---------------------------------------- */

        // 微调半径参数
        const float pAdj = 240f;

        /// <summary>
        /// Limits how long Draw keeps working; Draw advances it by GameConfig.ItvPlus on each call
        /// and Init rewinds it.
        /// </summary>
        HelperSystem.DelayTimer ott_TimeLmt = new HelperSystem.DelayTimer( 0.8f );

        /// <summary>
        /// Particles per diagonal direction; the four model arrays and scaleAdj all have this
        /// length, which is 20 unless the count constructor replaces it.
        /// </summary>
        int count = 20;
        Microsoft.Xna.Framework.Vector2 v2Tmp1, v2Tmp2;
        Microsoft.Xna.Framework.Color   c1 = new Microsoft.Xna.Framework.Color( 200, 200,200, 200 );

        /// <summary>
        /// Rotation indices into Cir.c0360.ro, drawn from RanHlp.Int(40, 50) or RanHlp.Int(130,
        /// 140); each read of the property makes a fresh draw.
        /// </summary>
        int getRo045 { get { return HelperSystem.RanHlp.Int( 040, 050 ); } }
        int getRo135 { get { return HelperSystem.RanHlp.Int( 130, 140 ); } }

        HelperSystem.Ptp.PtpOneTime getPtp( Microsoft.Xna.Framework.Vector2 _bg, Microsoft.Xna.Framework.Vector2 _ed )
        { return new HelperSystem.Ptp.PtpOneTime( _bg, _ed ); }

        Microsoft.Xna.Framework.Vector2 getScale
        { get { return new Microsoft.Xna.Framework.Vector2( HelperSystem.RanHlp.Flt( scaleXMin, scaleXMax ), HelperSystem.RanHlp.Flt( scaleYMin, scaleYMax ) ); } }

        /// <summary>
        /// Base speed drawn from 3000..3200 and scaled by Res.W, so Res.W 0.5 gives 1500..1600;
        /// Draw later multiplies it by spdPrm.
        /// </summary>
        float getSpd
        { get { return HelperSystem.RanHlp.Int( spdMin, spdMax ) * HelperSystem.Res.W; } }

        const int spdMin = 3000;
        const int spdMax = 3200;

        const float scaleXMin = 0.9f;
        const float scaleXMax = 1.1f;

        const float scaleYMin = 0.4f;
        const float scaleYMax = 0.6f;

        /// <summary>
        /// Extra per-index scale factor in 0.32..0.34, shared by the four particles at the same
        /// index and multiplied into their scale in Draw.
        /// </summary>
        float[] scaleAdj;
        const float scaleAdj_Min = 0.32f;
        const float scaleAdj_Man = 0.34f;

        //=====================================================================//

        Ptc1_Model[] m右下左上, m左上右下, m右上左下, m左下右上;

        /* ---------------------------------------- */

        public DarkParticleBurst()
        {
            scaleAdj = new float[count];
            m右下左上=new Ptc1_Model[ count];
            m左上右下=new Ptc1_Model[ count];
            m右上左下=new Ptc1_Model[ count];
            m左下右上=new Ptc1_Model[ count];
            Magic1_Ptc3_Sub();
        }

        /// <summary>
        /// Same setup as the default constructor but with a particle count per direction chosen by
        /// the caller; a count of 0 yields empty arrays and a burst that draws nothing.
        /// </summary>
        public DarkParticleBurst(int _count)
        {
            count = _count;
            scaleAdj = new float[count];
            m右下左上 = new Ptc1_Model[count];
            m左上右下 = new Ptc1_Model[count];
            m右上左下 = new Ptc1_Model[count];
            m左下右上 = new Ptc1_Model[count];
            Magic1_Ptc3_Sub();
        }

        /// <summary>
        /// For each index, fills one particle per diagonal: a random point (x between Res.WMin and
        /// Res.WMax, y between 0 and Res.HMax, all times Res.W) is pushed pAdj outward along the
        /// diagonal, and the path ends 15 further along that same diagonal. With Res.W 1 and a
        /// random point (500, 300), the first particle runs from (260, 60) to (245, 45).
        /// </summary>
        void Magic1_Ptc3_Sub()
        {
            for (int c=0;c<count;c++)
                {
                scaleAdj[c]=HelperSystem.RanHlp.Flt( scaleAdj_Min, scaleAdj_Man );

                v2Tmp1 = new Microsoft.Xna.Framework.Vector2( HelperSystem.RanHlp.Flt( HelperSystem.Res.WMin, HelperSystem.Res.WMax ), HelperSystem.RanHlp.Flt( 0f, HelperSystem.Res.HMax ) ) * HelperSystem.Res.W;
                v2Tmp1+= new Microsoft.Xna.Framework.Vector2( -pAdj, -pAdj ) * HelperSystem.Res.W;
                v2Tmp2 = v2Tmp1 + new Microsoft.Xna.Framework.Vector2( -15f,   -15f ) * HelperSystem.Res.W;
                m右下左上[c]=new Ptc1_Model( getPtp( v2Tmp1, v2Tmp2 ), getSpd, getScale, getRo045 );

                v2Tmp1 = new Microsoft.Xna.Framework.Vector2( HelperSystem.RanHlp.Flt( HelperSystem.Res.WMin, HelperSystem.Res.WMax ), HelperSystem.RanHlp.Flt( 0f, HelperSystem.Res.HMax ) ) * HelperSystem.Res.W;
                v2Tmp1 += new Microsoft.Xna.Framework.Vector2( pAdj, pAdj ) * HelperSystem.Res.W;
                v2Tmp2 = v2Tmp1 + new Microsoft.Xna.Framework.Vector2( 15f,    15f ) * HelperSystem.Res.W;
                m左上右下[c] = new Ptc1_Model( getPtp( v2Tmp1, v2Tmp2 ), getSpd, getScale, getRo045 );

                v2Tmp1 = new Microsoft.Xna.Framework.Vector2( HelperSystem.RanHlp.Flt( HelperSystem.Res.WMin, HelperSystem.Res.WMax ), HelperSystem.RanHlp.Flt( 0f, HelperSystem.Res.HMax ) ) * HelperSystem.Res.W;
                v2Tmp1 += new Microsoft.Xna.Framework.Vector2( -pAdj, pAdj ) * HelperSystem.Res.W;
                v2Tmp2 = v2Tmp1 + new Microsoft.Xna.Framework.Vector2( -15f,    15f ) * HelperSystem.Res.W;
                // This diagonal and the next take their rotation from getRo135, while the first
                // two take it from getRo045.
                m右上左下[c] = new Ptc1_Model( getPtp( v2Tmp1, v2Tmp2 ), getSpd, getScale, getRo135 );

                v2Tmp1 = new Microsoft.Xna.Framework.Vector2( HelperSystem.RanHlp.Flt( HelperSystem.Res.WMin, HelperSystem.Res.WMax ), HelperSystem.RanHlp.Flt( 0f, HelperSystem.Res.HMax ) ) * HelperSystem.Res.W;
                v2Tmp1 += new Microsoft.Xna.Framework.Vector2( pAdj, -pAdj ) * HelperSystem.Res.W;
                v2Tmp2 = v2Tmp1 + new Microsoft.Xna.Framework.Vector2( 15f,  -15f ) * HelperSystem.Res.W;
                m左下右上[c] = new Ptc1_Model( getPtp( v2Tmp1, v2Tmp2 ), getSpd, getScale, getRo135 );
                }
        }

        /* ---------------------------------------- */

        public void Init()
        {
            // Rewinds the burst: clears isOver, restarts the timer and resets every particle's
            // path through Ptc1_Model.Init, so a finished burst can play again.
            isOver=false;
            ott_TimeLmt.Init();

            for (int c=0;c<count;c++)
                {
                m右下左上[c].Init();
                m左上右下[c].Init();
                m右上左下[c].Init();
                m左下右上[c].Init();
                }
        }

        //=====================================================================//

        public void Draw( Microsoft.Xna.Framework.Graphics.SpriteBatch sb )
        {
            
            // Checked before anything moves, so a finished burst neither advances its paths nor
            // draws.
            if (this.isOver) return;
            
            //---------------------------------------- 微调计时器

            this.isOver = ott_TimeLmt.IsOK;
            // isOver is read from the timer before this Update, so the call on which the timer
            // first reports done still draws, and the next call returns early.
            ott_TimeLmt.Update( GameConfig.ItvPlus );

            //---------------------------------------- 微调速度和缩放

            scalePrm_time += GameConfig.ItvPlus / HelperSystem.Res.W;

            // Speed and scale step up every 0.1 of scalePrm_time: at 0.25, for example, spdPrm is
            // about 0.7 and scalePrm is 1.2. Past 0.4 no branch assigns, so the values from the
            // last branch taken stay in force.
            if      ( scalePrm_time <= 0.1f ) { spdPrm = 0.5f; scalePrm = 1.0f; }
            else if ( scalePrm_time <= 0.2f ) { spdPrm = 0.6f; scalePrm = 1.1f; }
            else if ( scalePrm_time <= 0.3f ) { spdPrm = 0.70000005f; scalePrm = 1.2f; }
            else if ( scalePrm_time <= 0.4f ) { spdPrm = 0.8000001f; scalePrm = 1.3f; }

            // Each path is advanced at its own speed times spdPrm, with the bomb state passed
            // along, and is then drawn at the path's RealPos. The drawn scale is the model scale
            // times scaleAdj[k] times scalePrm, for example (1.0, 0.5) × 0.33 × 1.2 = (0.396,
            // 0.198).
            for (int k=0;k<count;k++)
                {
                m右下左上[k].ptp.Update_always( m右下左上[k].spd * spdPrm, Game1.Braver.Bomb.IsBegin, GameConfig.eBombType );
                Draw_Sub( sb, m右下左上[k].ptp.RealPos, HelperSystem.Cir.c0360.ro[m右下左上[k].ro], m右下左上[k].scale * scaleAdj[k] * scalePrm );

                m左上右下[k].ptp.Update_always( m左上右下[k].spd * spdPrm, Game1.Braver.Bomb.IsBegin, GameConfig.eBombType );
                Draw_Sub( sb, m左上右下[k].ptp.RealPos, HelperSystem.Cir.c0360.ro[m左上右下[k].ro], m左上右下[k].scale * scaleAdj[k] * scalePrm );

                m右上左下[k].ptp.Update_always( m右上左下[k].spd * spdPrm, Game1.Braver.Bomb.IsBegin, GameConfig.eBombType );
                Draw_Sub( sb, m右上左下[k].ptp.RealPos, HelperSystem.Cir.c0360.ro[m右上左下[k].ro], m右上左下[k].scale * scaleAdj[k] * scalePrm );

                m左下右上[k].ptp.Update_always( m左下右上[k].spd * spdPrm, Game1.Braver.Bomb.IsBegin, GameConfig.eBombType );
                Draw_Sub( sb, m左下右上[k].ptp.RealPos, HelperSystem.Cir.c0360.ro[m左下右上[k].ro], m左下右上[k].scale * scaleAdj[k] * scalePrm );
                }
        }
        //---------------------------------------- 微调速度和缩放
        float spdPrm, scalePrm;
        /// <summary>
        /// Adds up GameConfig.ItvPlus / Res.W over Draw calls and picks the spdPrm and scalePrm
        /// step above.
        /// </summary>
        float scalePrm_time = 0f;

        //---------------------------------------- 使用SpriteBatch绘图

        public void Draw_Sub( Microsoft.Xna.Framework.Graphics.SpriteBatch _sb , Microsoft.Xna.Framework.Vector2 _p, float _ro, Microsoft.Xna.Framework.Vector2 _scale )
        { Game1.Ctt.c.DrawDarkPtc( _sb, _p, _ro, _scale, c1 ); }

    }

    /* ---------------------------------------- */

    public class Ptc1_Model
    {
        /// <summary>
        /// Per-particle data: the one-time path, its base speed, its scale and an index into
        /// Cir.c0360.ro. Init rewinds only the path, so speed, scale and rotation keep the values
        /// they were built with.
        /// </summary>
        public HelperSystem.Ptp.PtpOneTime ptp;
        public float spd;
        public Microsoft.Xna.Framework.Vector2 scale;
        public int ro;

        public
            Ptc1_Model(
                HelperSystem.Ptp.PtpOneTime   _ptp,
                float                   _spd,
                Microsoft.Xna.Framework.Vector2 _scale,
                int                     _ro
            )
        {
            ptp = _ptp; spd = _spd; scale = _scale; ro = _ro;
        }

        public void Init() { ptp.Init(); }
    }
}
