/*
 * Builds enemies that fly a two-segment route v0 → v1 → v2, with every point shifted by _amend. v0
 * starts at or near the top edge, v1 is a turning point, and v2 lies past the bottom or past the
 * far side. The middle variants place their points from Res.ScrCenter with offsets scaled by Res.W
 * and Res.H. The corner variants scale whole points built from Res.WMin or Res.WMax by Res.V2. The
 * first segment's OTT comes from a parameter, or is fixed at 2 in the mid-top variants; the second
 * segment's OTT is 0.42 or 0.62. The right and left classes mirror each other's x offsets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PathSys;
using AldeRen;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;

namespace RalriNix._06_Eny._2Path
{
    /// <summary>
    /// 中上10到底-420
    /// </summary>
    public class _14中上出现 : PathBase
    {
        #region コンストラクタ
        public _14中上出现( FA1C _fa, Vector2 _spd, float _overDelay, 
            Vector2 _amend, float _停顿时间, int _score )
        {
            // _amend goes both to the enemy's creation and to every path point, so one offset
            // moves the whole route.
            BaseCreateFA1( _fa, _amend );
            Init( _spd, _overDelay, _score );
            makePath( _amend, _停顿时间 );
        }

        public _14中上出现( FA2 _fa, Vector2 _spd, float _hp, float _overDelay, 
            Vector2 _amend, float _停顿时间, int _score )
        {
            BaseCreateFA2( _fa, _hp, _amend );
            Init( _spd, _overDelay, _score );
            makePath( _amend, _停顿时间 );
        }
        #region private makePath
        private void makePath( Vector2 _amend, float _停顿时间 ) {

            // v0 starts 10 units left of centre and 10 units above y 0. v1 sits 10 right of centre
            // at y 100, so the first leg drifts slightly right.
            Vector2 v0 = new Vector2( Res.ScrCenter.X - 10 * Res.W, -10 * Res.H ) + _amend;
            Vector2 v1 = new Vector2( Res.ScrCenter.X + 10 * Res.W, 100 * Res.H ) + _amend;
            // v2 lies 20 units beyond IsOutScr.HMax and 10 left of centre, so the second leg
            // carries the enemy out past the bottom.
            Vector2 v2 = new Vector2( Res.ScrCenter.X - 10 * Res.W, IsOutScr.HMax + 20 * Res.W ) + _amend;

            //1
            AldeRen.Ptp.PtpOneTime p1 = new AldeRen.Ptp.PtpOneTime( v0, v1 );
            p1.Init();
            //2
            AldeRen.Ptp.PtpOneTime p2 = new AldeRen.Ptp.PtpOneTime( v1, v2 );
            p2.Init();

            Path4 = new Path_Type4();
            // The first segment is paired with the caller's _停顿时间, and the second with a fixed
            // 0.42.
            Path4.Add( p1, new OTT( _停顿时间 ) );
            Path4.Add( p2, new OTT( 0.42f ) );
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
    /// 右上10到底-420
    /// </summary>
    public class _14右上出现 : PathBase
    {
        #region コンストラクタ
        public _14右上出现( FA1C _fa, Vector2 _spd, float _overDelay, 
            Vector2 _amend, float _停顿时间, int _score )
        {
            BaseCreateFA1( _fa, _amend );
            Init( _spd, _overDelay, _score );
            makePath( _amend, _停顿时间 );
        }

        public _14右上出现( FA2 _fa, Vector2 _spd, float _hp, float _overDelay, 
            Vector2 _amend, float _停顿时间, int _score )
        {
            BaseCreateFA2( _fa, _hp, _amend );
            Init( _spd, _overDelay, _score );
            makePath( _amend, _停顿时间 );
        }
        #region private makePath
        private void makePath( Vector2 _amend, float _停顿时间 ) {

            // Res.V2 scales the whole vector, including WMax. With V2 of (1,1), the enemy starts
            // 10 past WMax at y 10.
            Vector2 v0 = new Vector2( Res.WMax + 10, 10 ) * Res.V2 + _amend;
            // The turn comes 100 inside the right edge at y 100.
            Vector2 v1 = new Vector2( Res.WMax - 100, 100 ) * Res.V2 + _amend;
            // The exit point is 20 past WMin at y 460, so the second leg crosses the screen
            // leftward and downward.
            Vector2 v2 = new Vector2( Res.WMin - 20, 460 ) * Res.V2 + _amend;

            //1
            AldeRen.Ptp.PtpOneTime p1 = new AldeRen.Ptp.PtpOneTime( v0, v1 );
            p1.Init();
            //2
            AldeRen.Ptp.PtpOneTime p2 = new AldeRen.Ptp.PtpOneTime( v1, v2 );
            p2.Init();

            Path4 = new Path_Type4();
            Path4.Add( p1, new OTT( _停顿时间 ) );
            Path4.Add( p2, new OTT( 0.42f ) );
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
    /// 左上10到底-420
    /// </summary>
    public class _14左上出现 : PathBase
    {
        #region コンストラクタ
        public _14左上出现( FA1C _fa, Vector2 _spd, float _overDelay, 
            Vector2 _amend, float _itvTime , int _score )
        {
            BaseCreateFA1( _fa, _amend );
            Init( _spd, _overDelay, _score );
            makePath( _amend, _itvTime );
        }

        public _14左上出现( FA2 _fa, Vector2 _spd, float _hp, float _overDelay, 
            Vector2 _amend, float _itvTime , int _score )
        {
            BaseCreateFA2( _fa, _hp, _amend );
            Init( _spd, _overDelay, _score );
            makePath( _amend, _itvTime );
        }
        #region private makePath
        private void makePath( Vector2 _amend, float _itvTime ) {

            // This mirrors the right variant: entry is 10 past WMin at y -10, and the turn is 100
            // inside the left edge.
            Vector2 v0 = new Vector2( Res.WMin - 10, -10 ) * Res.V2 + _amend;
            Vector2 v1 = new Vector2( Res.WMin + 100, 100 ) * Res.V2 + _amend;
            // The exit lies 20 past WMax at y 500, 40 lower than the right variant's 460.
            Vector2 v2 = new Vector2( Res.WMax + 20, 500 ) * Res.V2 + _amend;

            //1
            AldeRen.Ptp.PtpOneTime p1 = new AldeRen.Ptp.PtpOneTime( v0, v1 );
            p1.Init();
            //2
            AldeRen.Ptp.PtpOneTime p2 = new AldeRen.Ptp.PtpOneTime( v1, v2 );
            p2.Init();

            Path4 = new Path_Type4();
            // _itvTime is paired with the first segment, and a fixed 0.42 with the second.
            Path4.Add( p1, new OTT( _itvTime ) );
            Path4.Add( p2, new OTT( 0.42f ) );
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
    /// 右中上出现-420
    /// </summary>
    public class _14右中上出现 : PathBase
    {
        #region コンストラクタ
        public _14右中上出现( FA1C _fa, Vector2 _spd, float _overDelay, 
            Vector2 _amend, float _midYAdj, int _score )
        {
            BaseCreateFA1( _fa, _amend );
            Init( _spd, _overDelay, _score );
            makePath( _amend, _midYAdj );
        }

        public _14右中上出现( FA2 _fa, Vector2 _spd, float _hp, float _overDelay, 
            Vector2 _amend, float _midYAdj, int _score )
        {
            BaseCreateFA2( _fa, _hp, _amend );
            Init( _spd, _overDelay, _score );
            makePath( _amend, _midYAdj );
        }
        #region private makePath
        private void makePath( Vector2 _amend, float _midYAdj ) {

            // Entry is 300 right of centre, just above the top. The turn is 70 left of centre, so
            // the first leg cuts across the middle.
            Vector2 v0 = new Vector2( Res.ScrCenter.X + 300 * Res.W, -10 * Res.H ) + _amend;
            // The turning point's y is 100 + _midYAdj before scaling by Res.H; a _midYAdj of 50
            // puts it at 150 * Res.H.
            Vector2 v1 = new Vector2( Res.ScrCenter.X - 70 * Res.W, ( 100 + _midYAdj ) * Res.H ) + _amend;
            // The exit is 100 right of centre and 20 past IsOutScr.HMax, below the screen.
            Vector2 v2 = new Vector2( Res.ScrCenter.X + 100 * Res.W, IsOutScr.HMax + 20 * Res.W ) + _amend;

            //1
            AldeRen.Ptp.PtpOneTime p1 = new AldeRen.Ptp.PtpOneTime( v0, v1 );
            p1.Init();
            //2
            AldeRen.Ptp.PtpOneTime p2 = new AldeRen.Ptp.PtpOneTime( v1, v2 );
            p2.Init();

            Path4 = new Path_Type4();
            // Here the first OTT is fixed at 2 rather than taken from a parameter, and the second
            // is 0.62 instead of 0.42.
            Path4.Add( p1, new OTT( 2 ) );
            Path4.Add( p2, new OTT( 0.62f ) );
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
    /// 左中上出现-420
    /// </summary>
    public class _14左中上出现 : PathBase
    {
        #region コンストラクタ
        public _14左中上出现( FA1C _fa, Vector2 _spd, float _overDelay, 
            Vector2 _amend, float _midYAdj ,int _score )
        {
            BaseCreateFA1( _fa, _amend );
            Init( _spd, _overDelay, _score );
            makePath( _amend, _midYAdj );
        }

        public _14左中上出现( FA2 _fa, Vector2 _spd, float _hp, float _overDelay, 
            Vector2 _amend, float _midYAdj, int _score )
        {
            BaseCreateFA2( _fa, _hp, _amend );
            Init( _spd, _overDelay, _score );
            makePath( _amend, _midYAdj );
        }
        #region private makePath
        private void makePath( Vector2 _amend, float _midYAdj ) {

            // This mirrors _14右中上出现: the x offsets −300, +70 and −100 flip the signs of +300, −70
            // and +100.
            Vector2 v0 = new Vector2( Res.ScrCenter.X - 300 * Res.W, -10 * Res.H ) + _amend;
            Vector2 v1 = new Vector2( Res.ScrCenter.X + 70 * Res.W, ( 100 + _midYAdj ) * Res.H ) + _amend;
            Vector2 v2 = new Vector2( Res.ScrCenter.X - 100 * Res.W, IsOutScr.HMax + 20 * Res.W ) + _amend;

            //1
            AldeRen.Ptp.PtpOneTime p1 = new AldeRen.Ptp.PtpOneTime( v0, v1 );
            p1.Init();
            //2
            AldeRen.Ptp.PtpOneTime p2 = new AldeRen.Ptp.PtpOneTime( v1, v2 );
            p2.Init();

            Path4 = new Path_Type4();
            // The OTT pair 2 and 0.62 is the same as in the right-hand variant.
            Path4.Add( p1, new OTT( 2 ) );
            Path4.Add( p2, new OTT( 0.62f ) );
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
