/*
 * Builds enemies on fixed Path_Type4 routes. The two zigzag classes trace four segments whose x
 * swings between 270 and 560 while y grows by 60 per segment, from 60 to 300. All of those points
 * are scaled by Res.V2, and each segment is paired with an OTT of 0.05. The two ring classes trace
 * one segment from a point on a circle of radius r around Center into Center itself, and they
 * differ only in the OTT they use. Every constructor creates the enemy with _amend, stores Center
 * and r, runs Init (which clears Path1 and Path2), and then builds Path4.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PathSys;
using AldeRen;
using AldeRen.Ptp;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;

namespace RalriNix._06_Eny._2Path {
    /// <summary>
    /// 右左右左
    /// </summary>
    public class _12右左右左 : PathBase {
        /// <summary>
        /// These defaults hold only until a constructor overwrites them with _r and _center.
        /// </summary>
        public float r = 200 ;
        public Vector2 Center = Res.ScrCenter;

        #region コンストラクタ
        public _12右左右左( FA1C _fa, Vector2 _spd, float _overDelay,
            Vector2 _amend, Vector2 _center, float _r, int _score ) {
            BaseCreateFA1( _fa, _amend );
            // Center and r are set before makePath runs.
            Center = _center;
            r = _r;
            Init( _spd, _overDelay, _score );
            makePath( _amend );
        }

        public _12右左右左( FA2 _fa, Vector2 _spd, float _hp, float _overDelay,
            Vector2 _amend, Vector2 _center, float _r, int _score ) {
            BaseCreateFA2( _fa, _hp, _amend );
            Center = _center;
            r = _r;
            Init( _spd, _overDelay, _score );
            makePath( _amend );
        }

        void makePath( Vector2 _amend ) {
            //1
            PtpOneTime p1 = new PtpOneTime( new Vector2( 270, 60 ) * Res.V2, new Vector2( 560, 120 ) * Res.V2 );
            p1.Init();
            //2
            PtpOneTime p2 = new PtpOneTime( new Vector2( 560, 120 ) * Res.V2, new Vector2( 270, 180 ) * Res.V2 );
            p2.Init();
            //3
            PtpOneTime p3 = new PtpOneTime( new Vector2( 270, 180 ) * Res.V2, new Vector2( 560, 240 ) * Res.V2 );
            p3.Init();
            //4
            PtpOneTime p4 = new PtpOneTime( new Vector2( 560, 240 ) * Res.V2, new Vector2( 270, 300 ) * Res.V2 );
            p4.Init();
            Path4 = new Path_Type4();

            // Adding p1 to p4 in order makes the enemy run right, left, right, left.
            Path4.Add( p1, new OTT( 0.050f ) );
            Path4.Add( p2, new OTT( 0.050f ) );
            Path4.Add( p3, new OTT( 0.050f ) );
            Path4.Add( p4, new OTT( 0.050f ) );
        }

        void Init( Vector2 _spd, float _overDelay, int _score ) {
            Path1 = null;
            Path2 = null;
            BaseInit( _spd, _overDelay, _score );
        }
        #endregion
        public void Update() {
            BaseUpdate();
        }

        public void Draw_HPCheck( EBrkType _type ) {
            Draw( _type );
        }
    }
    /// <summary>
    /// 左右左右
    /// </summary>
    public class _12左右左右 : PathBase {
        public float r = 200;
        public Vector2 Center = Res.ScrCenter;

        #region コンストラクタ
        public _12左右左右( FA1C _fa, Vector2 _spd, float _overDelay,
            Vector2 _amend, Vector2 _center, float _r, int _score ) {
            BaseCreateFA1( _fa, _amend );
            Center = _center;
            r = _r;
            Init( _spd, _overDelay, _score );
            makePath( _amend );
        }

        public _12左右左右( FA2 _fa, Vector2 _spd, float _hp, float _overDelay,
            Vector2 _amend, Vector2 _center, float _r, int _score ) {
            BaseCreateFA2( _fa, _hp, _amend );
            Center = _center;
            r = _r;
            Init( _spd, _overDelay, _score );
            makePath( _amend );
        }
        #region private makePath
        private void makePath( Vector2 _amend ) {
            //1
            PtpOneTime p1 = new PtpOneTime( new Vector2( 560, 60 ) * Res.V2, new Vector2( 270, 120 ) * Res.V2 );
            p1.Init();
            //2
            PtpOneTime p2 = new PtpOneTime( new Vector2( 270, 120 ) * Res.V2, new Vector2( 560, 180 ) * Res.V2 );
            p2.Init();
            //3
            PtpOneTime p3 = new PtpOneTime( new Vector2( 560, 180 ) * Res.V2, new Vector2( 270, 240 ) * Res.V2 );
            p3.Init();
            //4
            PtpOneTime p4 = new PtpOneTime( new Vector2( 270, 240 ) * Res.V2, new Vector2( 560, 300 ) * Res.V2 );
            p4.Init();
            Path4 = new Path_Type4();

            Path4.Add( p1, new OTT( 0.050f ) );
            Path4.Add( p2, new OTT( 0.050f ) );
            Path4.Add( p3, new OTT( 0.050f ) );
            Path4.Add( p4, new OTT( 0.050f ) );
        }
        private void Init( Vector2 _spd, float _overDelay, int _score ) {
            Path1 = null;
            Path2 = null;
            BaseInit( _spd, _overDelay, _score );
        }
        #endregion

        #endregion
        public void Update() {
            BaseUpdate();
        }

        public void Draw_HPCheck( EBrkType _type ) {
            Draw( _type );
        }
    }
    /// <summary>
    /// 屏中心圆环PTP1(圆环脱离赠送物)
    /// </summary>
    public class _12屏中心圆环PTP1 : PathBase {
        /// <summary>
        /// Center has no default here, unlike the zigzag classes; the constructors always set it.
        /// </summary>
        public Vector2 Center;
        public float r = 200;

        #region コンストラクタ
        public _12屏中心圆环PTP1( FA1C _fa, Vector2 _spd, float _overDelay,
            Vector2 _amend, Vector2 _center, float _r, int _cirNum, int _score ) {
            BaseCreateFA1( _fa, _amend );
            // r and Center must be set before makePath, because the start point is computed from
            // them.
            Center = _center;
            r = _r;
            Init( _spd, _overDelay, _score );
            makePath( _amend, _cirNum );
        }

        public _12屏中心圆环PTP1( FA2 _fa, Vector2 _spd, float _hp, float _overDelay,
            Vector2 _amend, Vector2 _center, float _r, int _cirNum, int _score ) {
            BaseCreateFA2( _fa, _hp, _amend );
            Center = _center;
            r = _r;
            Init( _spd, _overDelay, _score );
            makePath( _amend, _cirNum );
        }
        #region private makePath
        private void makePath( Vector2 _amend, int _cirNum ) {
            //1
            PtpOneTime p1 = new PtpOneTime( Cir.c0016.cir[_cirNum] * r + Center, Center );
            p1.Init();
            Path4 = new Path_Type4();
            // An OTT of 0 is the only thing that sets this apart from _12屏中心圆环PTP2, which uses
            // 1.020.
            Path4.Add( p1, new OTT( 0.000f ) );
        }
        private void Init( Vector2 _spd, float _overDelay, int _score ) {
            Path1 = null;
            Path2 = null;
            BaseInit( _spd, _overDelay, _score );
        }
        #endregion

        #endregion
        public void Update() {
            BaseUpdate();
        }

        public void Draw_HPCheck( EBrkType _type ) {
            Draw( _type );
        }
    }
    /// <summary>
    /// 屏中心圆环PTP2(圆环脱离制动机)
    /// </summary>
    public class _12屏中心圆环PTP2 : PathBase {
        public Vector2 Center;
        public float r = 200;

        #region コンストラクタ
        public _12屏中心圆环PTP2( FA1C _fa, Vector2 _spd, float _overDelay,
            Vector2 _amend, Vector2 _center, float _r , int _cirNum, int _score ) {
            BaseCreateFA1( _fa, _amend );
            Center = _center;
            r = _r;
            Init( _spd, _overDelay, _score );
            makePath( _amend , _cirNum );
        }

        public _12屏中心圆环PTP2( FA2 _fa, Vector2 _spd, float _hp, float _overDelay,
            Vector2 _amend, Vector2 _center, float _r, int _cirNum, int _score ) {
            BaseCreateFA2( _fa, _hp, _amend );
            Center = _center;
            r = _r;
            Init( _spd, _overDelay, _score );
            makePath( _amend, _cirNum );
        }
        #region private makePath
        private void makePath( Vector2 _amend, int _cirNum ) {
            //1
            PtpOneTime p1 = new PtpOneTime( Cir.c0016.cir[_cirNum] * r + Center, Center );
            p1.Init();
            Path4 = new Path_Type4();
            // The segment is paired with an OTT of 1.020 instead of 0.
            Path4.Add( p1, new OTT( 1.020f ) );
        }
        private void Init( Vector2 _spd, float _overDelay, int _score ) {
            Path1 = null;
            Path2 = null;
            BaseInit( _spd, _overDelay, _score );
        }
        #endregion

        #endregion
        public void Update() {
            BaseUpdate();
        }

        public void Draw_HPCheck( EBrkType _type ) {
            Draw( _type );
        }
    }
}
