/*
 * Per-enemy state for the _14左上出现 variant and the EN wrapper around it. Init keeps the path, three
 * bullet controllers built from one bullet count and interval, and two counters that stagger them.
 * EN passes its settings, including _cirTime and _停顿时间, to its Ctrl and exposes progress from the
 * path and blt1.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._2Path;

using static RalriNix.Game1;

namespace RalriNix._06_Eny._3C.G3.左上出现 {
    public class Init : InitBase {
        public _14左上出现 path;
        public _1B._Ptp._06_3Way2.Ctrl2 blt1;
        public _1B._Ptp._06_3Way2.Ctrl2 blt2;
        public _1B._Ptp._06_3Way2.Ctrl2 blt3;
        public float EnyItv = 0.22f;
        public float blt1Itv = 0;
        public float blt2Itv = 0;
        public float bltItvLmt = 0.6f;
        public Init( int _bnum , float _itv ) {
            blt1 = new _1B._Ptp._06_3Way2.Ctrl2( _bnum , _itv );
            blt2 = new _1B._Ptp._06_3Way2.Ctrl2( _bnum , _itv );
            blt3 = new _1B._Ptp._06_3Way2.Ctrl2( _bnum , _itv );
        }
        /// <summary>
        /// _itvTime goes into the path constructor after _amend. Each call replaces the path,
        /// re-inits the three controllers and zeroes both counters. path is null until the first
        /// call.
        /// </summary>
        public void InitPrm( float _hp , EBrkType _brk , Vector2 _spd , Vector2 _amend , float _itvTime , int _score ) {
            Init( _brk );
            path = new _14左上出现( new _043_FA._1.FA1C( _hp , Ctt.c眼球怪.Pic ) , _spd , 0 , _amend , _itvTime , _score );
            blt1.Init();
            blt2.Init();
            blt3.Init();
            blt1Itv = 0f;
            blt2Itv = 0f;
        }
    }
    public class EN : ENBase {
        public Ctrl ctrl;
        public bool IsOver_Blt {
            get { return ctrl.init.blt1.IsOver; }
        }
        public bool IsOver_Eny {
            get { return ctrl.init.path.IsOver; }
        }
        public bool IsOver {
            get { return IsOver_Blt && IsOver_Eny; }
        }
        public bool IsBegin {
            get { return !ctrl.init.path.isFirstRun; }
        }
        public bool IsHp0 {
            get { return ctrl.init.path.IsHp0; }
        }
        //外部参数只需要关心怪物属性
        public EN( string _cname , float _hp , float _nextLmt , EBrkType _brk , Vector2 _spd , Vector2 _amend , int _cirTime , float _停顿时间 , int _bnum , float _itv , int _score ) {
            CName = _cname;
            NextLmt = _nextLmt;
            ctrl = new Ctrl( _hp , _brk , _spd , _amend , _cirTime , _停顿时间 , _bnum , _itv , _score );
        }
        public void Init() {
            BaseInit();//1.最先执行
            ctrl.Init();
        }
        public void Draw( string _s ) {
            // BaseDraw reads the path's RealPos and IsHp0 before ctrl.Draw moves the path, so it
            // lags by one update.
            BaseDraw( ctrl.init.path.IsHp0 , ctrl.init.path.RealPos , _s + CName );//2.然后执行
            ctrl.Draw();//3.最后执行
        }
    }
}
