/*
 * Builds enemies that travel a chain of straight segments. _11两段 has two segments and _11三段 has
 * three, each a PtpOneTime that is initialised and then added to one Path_Type4 together with an
 * OTT value. Each constructor creates the enemy with a zero offset, calls Init, and then calls
 * makePath. Init clears Path1 and Path2, so Path4 is the only path these classes set. Update and
 * Draw_HPCheck hand straight off to the base update and draw.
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
    /// 两段
    /// </summary>
    public class _11两段 : PathBase{
        #region コンストラクタ
        public _11两段( FA1C _fa, Vector2 _spd, float _overDelay,
            float _delayBetween0,
            Vector2 _v1, Vector2 _v2, Vector2 _v3, int _score ) {
            // FA1C enemies take no hp argument here, unlike the FA2 overload below.
            BaseCreateFA1( _fa, Vector2.Zero );
            Init( _spd, _overDelay, _score );
            makePath( _v1, _v2, _v3, _delayBetween0 );
        }

        public _11两段( FA2 _fa, Vector2 _spd, float _hp, float _overDelay,
            float _delayBetween0,
            Vector2 _v1, Vector2 _v2, Vector2 _v3, int _score ) {
            // The FA2 overload passes _hp so the base can build the enemy's controller with that
            // amount.
            BaseCreateFA2( _fa, _hp, Vector2.Zero );
            Init( _spd, _overDelay, _score );
            makePath( _v1, _v2, _v3, _delayBetween0 );
        }
        #region private makePath
        private void makePath( Vector2 _v1, Vector2 _v2, Vector2 _v3, float _delayBetween0 ) {
            //1
            PtpOneTime p1 = new PtpOneTime( _v1, _v2 );
            p1.Init();
            //2
            PtpOneTime p2 = new PtpOneTime( _v2, _v3 );
            p2.Init();

            Path4 = new Path_Type4();

            // The first segment gets the caller's _delayBetween0, and the last gets a fixed 0.
            Path4.Add( p1, new OTT( _delayBetween0 ) );
            Path4.Add( p2, new OTT( 0f ) );
        }
        /// <summary>
        /// This clears the other path slots before makePath assigns Path4.
        /// </summary>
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
    /// 三段
    /// </summary>
    public class _11三段 : PathBase {
        #region コンストラクタ
        public _11三段( FA1C _fa, Vector2 _spd, float _overDelay,
            float _delayBetween0,
            Vector2 _v1, Vector2 _v2, Vector2 _v3, Vector2 _v4 ) {
            // Unlike _11两段, this class takes no score, and its Init uses the score-less BaseInit
            // overload.
            BaseCreateFA1( _fa, Vector2.Zero );
            Init( _spd, _overDelay );
            makePath( _v1, _v2, _v3, _v4, _delayBetween0 );
        }

        public _11三段( FA2 _fa, Vector2 _spd, float _hp, float _overDelay,
            float _delayBetween0,
            Vector2 _v1, Vector2 _v2, Vector2 _v3, Vector2 _v4 ) {
            BaseCreateFA2( _fa, _hp, Vector2.Zero );
            Init( _spd, _overDelay );
            makePath( _v1, _v2, _v3, _v4, _delayBetween0 );
        }
        #region private makePath
        private void makePath( Vector2 _v1, Vector2 _v2, Vector2 _v3, Vector2 _v4, float _delayBetween0 ) {
            //1
            PtpOneTime p1 = new PtpOneTime( _v1, _v2 );
            p1.Init();
            //2
            PtpOneTime p2 = new PtpOneTime( _v2, _v3 );
            p2.Init();
            //3
            PtpOneTime p3 = new PtpOneTime( _v3, _v4 );
            p3.Init();

            Path4 = new Path_Type4();

            // All three segments share the same _delayBetween0. With 0.5, each of p1, p2 and p3 is
            // paired with an OTT of 0.5.
            Path4.Add( p1, new OTT( _delayBetween0 ) );
            Path4.Add( p2, new OTT( _delayBetween0 ) );
            Path4.Add( p3, new OTT( _delayBetween0 ) );
        }
        private void Init( Vector2 _spd, float _overDelay ) {
            Path1 = null;
            Path2 = null;
            BaseInit( _spd, _overDelay );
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
