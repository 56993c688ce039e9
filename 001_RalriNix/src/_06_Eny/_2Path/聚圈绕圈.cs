/*
 * Moves an enemy inward from a large circle onto a smaller one around Center, then steps it from
 * point to point around the smaller circle. The four classes differ only in the ring table (4, 6,
 * 8 or 12 points), the wrap limit in c1 and the number of hops. Each constructor creates the
 * flying object, stores Center, r1 and r2, calls Init, which clears the other path slots and runs
 * BaseInit, and then calls makePath to build Path4. Every segment begins at the previous segment's
 * EdPos, so the chain has no gaps.
 */
using Microsoft.Xna.Framework;


using PathSys;

using RalriNix._043_FA._1;
using RalriNix._043_FA._2;

using AldeRen;
using AldeRen.Ptp;


namespace RalriNix._06_Eny._2Path
{
    public class 聚圈绕圈1_4 : PathBase
    {
        /// <summary>
        /// Center of both circles; makePath reads it, so it has to be set before makePath runs.
        /// </summary>
        public Vector2 Center;

        /// <summary>
        /// Ring table of this class; c1 keeps hop indices within 0 to 3.
        /// </summary>
        private Vector2[] cir { get { return Cir.c0004.cir; } }
        /// <summary>
        /// A new OTT(0) is created on every read, so each segment added to Path4 gets its own
        /// value.
        /// </summary>
        private OTT ot { get { return new OTT( 0 ); } }

        /// <summary>
        /// The constructors overwrite both defaults. Points are computed once in makePath, so
        /// changing r1 or r2 afterwards does not move a path that is already built.
        /// </summary>
        public float r1 = 100;  //初始半径
        public float r2 = 50;   //之后的半径

        /// <summary>
        /// Segments in travel order: p00 is the inward move, and p01 to p05 are the hops around the
        /// r2 circle.
        /// </summary>
        private PtpOneTime p00, p01, p02, p03, p04, p05;
        /// <summary>
        /// Wraps the index back to 0 once it passes 3, so the point after 3 is 0.
        /// </summary>
        private void c1( ref int _cirnum ) { if ( _cirnum > 3 ) _cirnum = 0; }


        /// <summary>
        /// The FA1C form creates the object at a zero offset. The order is: create, store the
        /// geometry, Init, then makePath, which needs Center and the radii already in place.
        /// </summary>
        public 聚圈绕圈1_4( FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, Vector2 _center, float _r, float _r2, int _cirNum, int _score )
        {
            BaseCreateFA1( _fa, Vector2.Zero );

            Center = _center;
            r1 = _r;
            r2 = _r2;


            Init( _spd, _overDelay, _score );

            makePath( _amend, _cirNum );
        }
        /// <summary>
        /// The FA2 form also takes HP and creates the object at the _amend offset instead of zero.
        /// </summary>
        public 聚圈绕圈1_4( FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, Vector2 _center, float _r, float _r2, int _cirNum, int _score )
        {
            BaseCreateFA2( _fa, _hp, _amend );

            Center = _center;
            r1 = _r;
            r2 = _r2;


            Init( _spd, _overDelay, _score );

            makePath( _amend, _cirNum );
        }

        /// <summary>
        /// The first segment runs along the direction of entry _cirNum, from radius r1 to radius
        /// r2. For example, with Center (200,200), r1 100, r2 50 and an entry of (1,0), it goes
        /// from (300,200) to (250,200). _cirNum indexes the table here without wrapping, so it must
        /// already be a valid index.
        /// </summary>
        private void makePath( Vector2 _amend, int _cirNum )
        {
            Path4 = new Path_Type4();


            Vector2 vCir1 = Cir.c0004.cir[_cirNum] * r1 + Center;
            Vector2 vCir2 = Cir.c0004.cir[_cirNum] * r2 + Center;
            p00 = new PtpOneTime( vCir1, vCir2 );
            
            Path4.Add( p00, ot );

            makePath_Sub( _cirNum );
        }
        /// <summary>
        /// Five hops on the r2 circle. From _cirNum 2 they visit 3, 0, 1, 2, 3, which is one full
        /// lap of four points plus one more step.
        /// </summary>
        private void makePath_Sub( int _cirNum )
        {
            int cirNum = _cirNum;


            cirNum++; c1( ref cirNum ); p01 = new PtpOneTime( p00.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p01, ot );
            cirNum++; c1( ref cirNum ); p02 = new PtpOneTime( p01.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p02, ot );
            cirNum++; c1( ref cirNum ); p03 = new PtpOneTime( p02.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p03, ot );
            cirNum++; c1( ref cirNum ); p04 = new PtpOneTime( p03.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p04, ot );
            cirNum++; c1( ref cirNum ); p05 = new PtpOneTime( p04.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p05, ot );
        }

        /// <summary>
        /// Nulls every slot except Path4 so that code choosing the first non-null slot lands on
        /// Path4, which makePath sets afterwards.
        /// </summary>
        private void Init( Vector2 _spd, float _overDelay, int _score )
        {
            Path1 = null;
            Path2 = null;
            Path3 = null;
            Path4_2 = null;


            BaseInit( _spd, _overDelay, _score );
        }


        public void Update()
        {
            BaseUpdate();
        }
        /// <summary>
        /// Forwards the break type unchanged to the base Draw.
        /// </summary>
        public void Draw_HPCheck( EBrkType _type )
        {
            Draw( _type );
        }
    }


    /// <summary>
    /// Same pattern as 聚圈绕圈1_4 on a 6-point ring; c1 wraps after index 5.
    /// </summary>
    public class 聚圈绕圈2_6 : PathBase
    {
        public Vector2 Center;

        private Vector2[] cir { get { return Cir.c0006.cir; } }
        private OTT ot { get { return new OTT( 0 ); } }

        public float r1 = 100;  //初始半径
        public float r2 = 50;   //之后的半径

        private PtpOneTime p00, p01, p02, p03, p04, p05, p06;
        /// <summary>
        /// Index 6 wraps to 0.
        /// </summary>
        private void c1( ref int _cirnum ) { if ( _cirnum > 5 ) _cirnum = 0; }


        public 聚圈绕圈2_6( FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, Vector2 _center, float _r, float _r2, int _cirNum, int _score )
        {
            BaseCreateFA1( _fa, Vector2.Zero );

            Center = _center;
            r1 = _r;
            r2 = _r2;


            Init( _spd, _overDelay, _score );

            makePath( _amend, _cirNum );
        }
        public 聚圈绕圈2_6( FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, Vector2 _center, float _r, float _r2, int _cirNum, int _score )
        {
            // The FA2 form creates the object at the _amend offset; the FA1C form above uses zero.
            BaseCreateFA2( _fa, _hp, _amend );

            Center = _center;
            r1 = _r;
            r2 = _r2;


            Init( _spd, _overDelay, _score );

            makePath( _amend, _cirNum );
        }

        private void makePath( Vector2 _amend, int _cirNum )
        {
            Path4 = new Path_Type4();


            // Like 聚圈绕圈1_4, this first lookup is not wrapped, so _cirNum must be a valid index of
            // the 6-point table.
            Vector2 vCir1 = Cir.c0006.cir[_cirNum] * r1 + Center;
            Vector2 vCir2 = Cir.c0006.cir[_cirNum] * r2 + Center;
            p00 = new PtpOneTime( vCir1, vCir2 );

            Path4.Add( p00, ot );

            makePath_Sub( _cirNum );
        }
        /// <summary>
        /// Five hops on six points, for example from 4 they visit 5, 0, 1, 2, 3, ending one step
        /// short of a full lap.
        /// </summary>
        private void makePath_Sub( int _cirNum )
        {
            int cirNum = _cirNum;


            cirNum++; c1( ref cirNum ); p01 = new PtpOneTime( p00.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p01, ot );
            cirNum++; c1( ref cirNum ); p02 = new PtpOneTime( p01.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p02, ot );
            cirNum++; c1( ref cirNum ); p03 = new PtpOneTime( p02.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p03, ot );
            cirNum++; c1( ref cirNum ); p04 = new PtpOneTime( p03.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p04, ot );
            cirNum++; c1( ref cirNum ); p05 = new PtpOneTime( p04.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p05, ot );
        }

        /// <summary>
        /// Clears the other slots so that only Path4 is set once makePath has run.
        /// </summary>
        private void Init( Vector2 _spd, float _overDelay, int _score )
        {
            Path1 = null;
            Path2 = null;
            Path3 = null;
            Path4_2 = null;


            BaseInit( _spd, _overDelay, _score );
        }


        public void Update()
        {
            BaseUpdate();
        }
        public void Draw_HPCheck( EBrkType _type )
        {
            Draw( _type );
        }
    }


    /// <summary>
    /// Same pattern on an 8-point ring; c1 wraps after index 7.
    /// </summary>
    public class 聚圈绕圈3_8 : PathBase
    {
        public Vector2 Center;

        private Vector2[] cir { get { return Cir.c0008.cir; } }
        private OTT ot { get { return new OTT( 0 ); } }

        public float r1 = 100;  //初始半径
        public float r2 = 50;   //之后的半径

        private PtpOneTime p00, p01, p02, p03, p04, p05, p06, p07;
        /// <summary>
        /// Index 8 wraps to 0.
        /// </summary>
        private void c1( ref int _cirnum ) { if ( _cirnum > 7 ) _cirnum = 0; }


        public 聚圈绕圈3_8( FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, Vector2 _center, float _r, float _r2, int _cirNum, int _score )
        {
            BaseCreateFA1( _fa, Vector2.Zero );

            Center = _center;
            r1 = _r;
            r2 = _r2;


            Init( _spd, _overDelay, _score );

            makePath( _amend, _cirNum );
        }
        public 聚圈绕圈3_8( FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, Vector2 _center, float _r, float _r2, int _cirNum, int _score )
        {
            BaseCreateFA2( _fa, _hp, _amend );

            Center = _center;
            r1 = _r;
            r2 = _r2;


            Init( _spd, _overDelay, _score );

            makePath( _amend, _cirNum );
        }

        private void makePath( Vector2 _amend, int _cirNum )
        {
            Path4 = new Path_Type4();


            // _cirNum is used here without wrapping, so it must already be a valid index of the
            // 8-point table.
            Vector2 vCir1 = Cir.c0008.cir[_cirNum] * r1 + Center;
            Vector2 vCir2 = Cir.c0008.cir[_cirNum] * r2 + Center;
            p00 = new PtpOneTime( vCir1, vCir2 );

            Path4.Add( p00, ot );

            makePath_Sub( _cirNum );
        }
        /// <summary>
        /// Seven hops on eight points. From 7 they visit 0 to 6, one step short of returning to the
        /// start.
        /// </summary>
        private void makePath_Sub( int _cirNum )
        {
            int cirNum = _cirNum;


            cirNum++; c1( ref cirNum ); p01 = new PtpOneTime( p00.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p01, ot );
            cirNum++; c1( ref cirNum ); p02 = new PtpOneTime( p01.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p02, ot );
            cirNum++; c1( ref cirNum ); p03 = new PtpOneTime( p02.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p03, ot );
            cirNum++; c1( ref cirNum ); p04 = new PtpOneTime( p03.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p04, ot );
            cirNum++; c1( ref cirNum ); p05 = new PtpOneTime( p04.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p05, ot );
            cirNum++; c1( ref cirNum ); p06 = new PtpOneTime( p05.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p06, ot );
            cirNum++; c1( ref cirNum ); p07 = new PtpOneTime( p06.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p07, ot );
        }

        /// <summary>
        /// Leaves Path4 as the only populated slot.
        /// </summary>
        private void Init( Vector2 _spd, float _overDelay, int _score )
        {
            Path1 = null;
            Path2 = null;
            Path3 = null;
            Path4_2 = null;


            BaseInit( _spd, _overDelay, _score );
        }


        public void Update()
        {
            BaseUpdate();
        }
        public void Draw_HPCheck( EBrkType _type )
        {
            Draw( _type );
        }
    }


    /// <summary>
    /// Same pattern on a 12-point ring; c1 wraps after index 11.
    /// </summary>
    public class 聚圈绕圈4_12 : PathBase
    {
        public Vector2 Center;

        private Vector2[] cir { get { return Cir.c0012.cir; } }
        private OTT ot { get { return new OTT( 0 ); } }

        public float r1 = 100;  //初始半径
        public float r2 = 50;   //之后的半径

        private PtpOneTime p00, p01, p02, p03,
                            p04, p05, p06, p07,
                            p08, p09, p10, p11;
        /// <summary>
        /// Index 12 wraps to 0.
        /// </summary>
        private void c1( ref int _cirnum ) { if ( _cirnum > 11 ) _cirnum = 0; }


        public 聚圈绕圈4_12( FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, Vector2 _center, float _r, float _r2, int _cirNum, int _score )
        {
            BaseCreateFA1( _fa, Vector2.Zero );

            Center = _center;
            r1 = _r;
            r2 = _r2;


            Init( _spd, _overDelay, _score );

            makePath( _amend, _cirNum );
        }
        public 聚圈绕圈4_12( FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, Vector2 _center, float _r, float _r2, int _cirNum, int _score )
        {
            BaseCreateFA2( _fa, _hp, _amend );

            Center = _center;
            r1 = _r;
            r2 = _r2;


            Init( _spd, _overDelay, _score );

            makePath( _amend, _cirNum );
        }

        private void makePath( Vector2 _amend, int _cirNum )
        {
            Path4 = new Path_Type4();


            // _cirNum is not wrapped here, so it must be a valid index of the 12-point table.
            Vector2 vCir1 = Cir.c0012.cir[_cirNum] * r1 + Center;
            Vector2 vCir2 = Cir.c0012.cir[_cirNum] * r2 + Center;
            p00 = new PtpOneTime( vCir1, vCir2 );

            Path4.Add( p00, ot );

            makePath_Sub( _cirNum );
        }
        /// <summary>
        /// Eleven hops on twelve points. From 11 they visit 0 to 10, so the enemy stops one point
        /// before its entry point.
        /// </summary>
        private void makePath_Sub( int _cirNum )
        {
            int cirNum = _cirNum;


            cirNum++; c1( ref cirNum ); p01 = new PtpOneTime( p00.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p01, ot );
            cirNum++; c1( ref cirNum ); p02 = new PtpOneTime( p01.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p02, ot );
            cirNum++; c1( ref cirNum ); p03 = new PtpOneTime( p02.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p03, ot );
            cirNum++; c1( ref cirNum ); p04 = new PtpOneTime( p03.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p04, ot );
            cirNum++; c1( ref cirNum ); p05 = new PtpOneTime( p04.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p05, ot );
            cirNum++; c1( ref cirNum ); p06 = new PtpOneTime( p05.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p06, ot );
            cirNum++; c1( ref cirNum ); p07 = new PtpOneTime( p06.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p07, ot );
            cirNum++; c1( ref cirNum ); p08 = new PtpOneTime( p07.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p08, ot );
            cirNum++; c1( ref cirNum ); p09 = new PtpOneTime( p08.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p09, ot );
            cirNum++; c1( ref cirNum ); p10 = new PtpOneTime( p09.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p10, ot );
            cirNum++; c1( ref cirNum ); p11 = new PtpOneTime( p10.EdPos, cir[cirNum] * r2 + Center ); Path4.Add( p11, ot );
        }

        /// <summary>
        /// Clears the other slots so that Path4, built next, is the only path.
        /// </summary>
        private void Init( Vector2 _spd, float _overDelay, int _score )
        {
            Path1 = null;
            Path2 = null;
            Path3 = null;
            Path4_2 = null;


            BaseInit( _spd, _overDelay, _score );
        }


        public void Update()
        {
            BaseUpdate();
        }
        /// <summary>
        /// Forwards the break type to the base Draw.
        /// </summary>
        public void Draw_HPCheck( EBrkType _type )
        {
            Draw( _type );
        }
    }
}
