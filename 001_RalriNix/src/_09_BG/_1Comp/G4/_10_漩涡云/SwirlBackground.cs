/*
 * Moves and draws textured clouds in two rings around the screen centre, and can fade them out.
 * SwirlBackground sets up its two members when it is constructed and again in Init. Its Draw opens
 * an additive, immediate SpriteBatch and calls m1.Draw with it, and its DecreaseColor forwards to
 * m1. 漩涡云_内 holds two rings of 12 SwirlCloud. Each of its Draw calls first advances every cloud's
 * angle, then positions every cloud, then draws them all. Its DecreaseColor lowers the clouds'
 * alpha until all of it reaches zero, after which both its Draw and its DecreaseColor stop.
 */
namespace RalriNix._09_BG._1Comp.G4._10_漩涡云
{
    /* ---------------------------------------- */

    public class SwirlBackground : BaseCtrl
    {
        漩涡云_内 m0;
        漩涡云_外 m1;

        /* ---------------------------------------- */

        public SwirlBackground( Microsoft.Xna.Framework.Game _g) : base( _g)
        {
            // Both members are set up here and again in Init; for 漩涡云_内 that re-rolls every
            // cloud's colour, picture and start angle.
            m0 = new 漩涡云_内();
            m0.Init();

            m1=new 漩涡云_外();
            m1.Init();
        }

        /* ---------------------------------------- */

        public void Init()
        {
            BaseInit();

            m0.Init();
            m1.Init();
        }

        //=====================================================================//

        /* ---------------------------------------- 绘制 */

        public override void Draw( Microsoft.Xna.Framework.GameTime _t )
        {
            if (!isDraw) return;
            if (!GameConfig.IsShowPlay_Bg) return;

            // Additive blending adds each cloud's colour onto what is already drawn.
            sb.Begin( Microsoft.Xna.Framework.Graphics.SpriteSortMode.Immediate, Microsoft.Xna.Framework.Graphics.BlendState.Additive, Microsoft.Xna.Framework.Graphics.SamplerState.AnisotropicClamp, null, null, null, null);

            m1.Draw( sb);

            sb.End();
        }

        /* ---------------------------------------- */

        public void DecreaseColor()
        {
            m1.DecreaseColor();
        }
    }

    /* ---------------------------------------- */

    public class 漩涡云_内
    {
        /// <summary>
        /// The alpha lost per DecreaseColor call is GameConfig.ItvPlus / Res.W times this value.
        /// </summary>
        const float fColorDecPrm = 10f;

        const int count = 12;
        /// <summary>
        /// Ring radii: the second ring uses 0.8 of the first; both scale with the Res.W read at
        /// construction.
        /// </summary>
        float r1 = 21000f * HelperSystem.Res.W * 1f;
        float r2 = 21000f * HelperSystem.Res.W * 0.8f;
        int defaultA=30;
        
        /// <summary>
        /// fRoTimes wraps to 0 once it passes roLmt, so for a non-negative TElps, (int)fRoTimes
        /// stays within 0..3599 when it is used as a Cir.c3600 index.
        /// </summary>
        const float roSpd = 1100f;
        const int roLmt = 3599;
        const int nextWaveLmt = 200;


        SwirlCloud[] m0 = new SwirlCloud[ count];
        SwirlCloud[] m1 = new SwirlCloud[ count];

        /// <summary>
        /// Float copies of each cloud's alpha, so fractional fade steps add up before being written
        /// back to tint.A as a byte.
        /// </summary>
        float[] fColorA_0 = new float[ count];
        float[] fColorA_1 = new float[ count];

        bool isColorA_All_0;
        bool isColorA_One_No0;


        /* ---------------------------------------- 初始化 */

        public void Init()
        {
            // Clearing the flag lets a faded swirl draw again after Init.
            isColorA_All_0 = false;
            Microsoft.Xna.Framework.Color c;

            for (int c0=0;c0< m0.Length;++c0)
            {
                c = new Microsoft.Xna.Framework.Color( HelperSystem.RanHlp.Int( 40, 50 ), HelperSystem.RanHlp.Int( 40, 50 ), HelperSystem.RanHlp.Int( 40, 50 ), HelperSystem.RanHlp.Int( 40, 50 ) );
                m0[ c0 ] = new SwirlCloud();
                // Start angles are 225 apart, so cloud 0 starts at 0 and cloud 11 at 2475; the
                // picture index comes from RanHlp.Int(0, 4).
                m0[ c0 ].Init( c0 * 225, true, HelperSystem.RanHlp.Int( 0, 4 ), r1, c );

                fColorA_0[ c0 ] = c.A;
            }

            for (int c0=0;c0< m1.Length;++c0)
            {
                c = new Microsoft.Xna.Framework.Color( HelperSystem.RanHlp.Int( 40, 50 ), HelperSystem.RanHlp.Int( 40, 50 ), HelperSystem.RanHlp.Int( 40, 50 ), HelperSystem.RanHlp.Int( 40, 50 ) );
                m1[ c0 ] = new SwirlCloud();
                m1[ c0 ].Init( c0 * 225, true, HelperSystem.RanHlp.Int( 0, 4 ), r2, c );

                fColorA_1[ c0 ] = c.A;
            }
        }

        /* ---------------------------------------- 绘制 */

        public void Draw( Microsoft.Xna.Framework.Graphics.SpriteBatch _sb )
        {            
            // Once DecreaseColor has faded every cloud to zero, nothing is advanced or drawn.
            if (isColorA_All_0) return;

            // Ring m0 turns at 0.5 and ring m1 at 0.45 of roSpd. All angles are advanced before
            // any position is computed, and all positions are set before anything is drawn.
            foreach ( SwirlCloud stct in m0 ) Draw_Sub1( stct, 0.5f );
            foreach ( SwirlCloud stct in m1 ) Draw_Sub1( stct, 0.45f );

            foreach ( SwirlCloud stct in m0 ) Draw_Sub2( stct );
            foreach ( SwirlCloud stct in m1 ) Draw_Sub2( stct );

            Draw_Sub3( _sb );
        }

        void Draw_Sub1( SwirlCloud _stct, float _spd )
        {
            // The step is TElps × 1100 × speed, so TElps 0.016 at 0.5 adds 8.8. Passing roLmt
            // restarts the angle at 0 and picks a new picture, so each lap may change the cloud's
            // texture.
            _stct.fRoTimes += HelperSystem.MovTimeHlp.TElps * roSpd * _spd;
            if ( _stct.fRoTimes > roLmt )
            {
                _stct.fRoTimes = 0;
                _stct.RanPicType=HelperSystem.RanHlp.Int( 0, 4 );
            }
        }

        void Draw_Sub2( SwirlCloud _stct )
        {
            _stct.rotationIndex = (int)_stct.fRoTimes;
            // The position is the screen centre plus the c3600 table entry times TElps times
            // Radius, so the distance from the centre also depends on TElps.
            _stct.PosX = HelperSystem.Res.ScrW / 2f + HelperSystem.Cir.c3600.x[ _stct.rotationIndex ] * HelperSystem.MovTimeHlp.TElps * _stct.Radius;
            _stct.PosY = HelperSystem.Res.ScrH / 2f + HelperSystem.Cir.c3600.y[ _stct.rotationIndex ] * HelperSystem.MovTimeHlp.TElps * _stct.Radius;
        }

        void Draw_Sub3( Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            foreach ( SwirlCloud stct in m0 )
                DrawHelper( stct.Pos, stct.RanPicType, stct.rotationIndex, stct.tint, _sb );
            foreach ( SwirlCloud stct in m1 )
                DrawHelper( stct.Pos, stct.RanPicType, stct.rotationIndex, stct.tint, _sb );
        }

        void DrawHelper( Microsoft.Xna.Framework.Vector2 _pos, int _ranPicType, int _ro, Microsoft.Xna.Framework.Color _c, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb )
        {
            // Draws the chosen atlas entry around its centre with the cloud's tint, rotated by the
            // negated table angle, at a uniform scale of 2 × Res.W.
            _sb.Draw(
                Game1.Ctt.c.Cloud_4_5_7_12_13[ _ranPicType]._01Texture,
                _pos,
                Game1.Ctt.c.Cloud_4_5_7_12_13[ _ranPicType]._02Rec,
                _c,
                -HelperSystem.Cir.c3600.ro[ _ro],
                Game1.Ctt.c.Cloud_4_5_7_12_13[ _ranPicType]._03Center,
                2f * HelperSystem.Res.W,
                Microsoft.Xna.Framework.Graphics.SpriteEffects.None,
                0f);
        }
        //=====================================================================//

        public void DecreaseColor()
        {
            if ((m0==null)||(m1==null)) return;
            if ( isColorA_All_0 ) return;

            // Reset on each call; it is set only if some alpha was still non-zero before this
            // call's subtraction.
            isColorA_One_No0 = false;

            for (int c=0;c<count;c++)
            {
                // Each non-zero alpha drops by ItvPlus / Res.W × 10 and clamps at 0; an alpha of
                // 45 with a step of 5 reaches 0 after 9 calls.
                if ( fColorA_0[ c ] != 0 ) { isColorA_One_No0 = true; fColorA_0[ c ] -= GameConfig.ItvPlus / HelperSystem.Res.W*fColorDecPrm; if ( fColorA_0[ c ] <= 0 ) fColorA_0[ c ] = 0; m0[ c ].tint.A = (byte)fColorA_0[ c ]; }
                if ( fColorA_1[ c ] != 0 ) { isColorA_One_No0 = true; fColorA_1[ c ] -= GameConfig.ItvPlus / HelperSystem.Res.W*fColorDecPrm; if ( fColorA_1[ c ] <= 0 ) fColorA_1[ c ] = 0; m1[ c ].tint.A = (byte)fColorA_1[ c ]; }
            }

            // The flag is set on the call after the last alpha reached zero, because a value that
            // reaches zero during a call still counted as non-zero in that call.
            if ( !isColorA_One_No0 ) isColorA_All_0 = true;
        }
    }

    /* ---------------------------------------- */

    public class SwirlCloud
    {
        /// <summary>
        /// Current angle index as a float; Draw_Sub1 advances it and Draw_Sub2 truncates it into
        /// rotationIndex.
        /// </summary>
        public float fRoTimes { get; set; }
        public float fRoTimes2 { get; set; }
        public float Radius { get; set; }

        public int cMin = 50;
        public int cMax = 70;
        public Microsoft.Xna.Framework.Color tint;
        public float scale = 0;
        public int rotationIndex = 0;
        public int RanPicType = 0;

        public Microsoft.Xna.Framework.Vector2 Pos;
        public float PosX { get { return Pos.X; } set { Pos.X = value; } }
        public float PosY { get { return Pos.Y; } set { Pos.Y = value; } }

        /* ---------------------------------------- */

        public void Init( float _roTimes, bool _isBeginDraw, int _ranPicType, float _r, Microsoft.Xna.Framework.Color _c )
        {
            // Resets the cloud for reuse: radius, tint, start angle and picture come from the
            // caller, while position and rotationIndex are cleared until Draw_Sub2 computes them.
            scale = 1f;
            Radius = _r;
            this.tint = _c;

            this.fRoTimes = _roTimes;
            this.fRoTimes2 = 0f;
            this.Pos = new Microsoft.Xna.Framework.Vector2();
            rotationIndex = 0;

            this.RanPicType = _ranPicType;
        }
    }
}
