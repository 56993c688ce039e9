/*
 * Per-enemy state for the _14右上出现 variant, plus the EN wrapper that sequences it. Init keeps the
 * path, three bullet controllers of one type and the counters that stagger them. EN owns a Ctrl
 * and turns path and bullet state into the IsOver, IsBegin and IsHp0 flags.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._2Path;

using static RalriNix.Game1;

namespace RalriNix._06_Eny._3C.G3.右上出现 {
    public class Init : InitBase {
        public _14右上出现 path;
        public _1B._Ptp._06_3Way2.Ctrl2 blt1;
        public _1B._Ptp._06_3Way2.Ctrl2 blt2;
        public _1B._Ptp._06_3Way2.Ctrl2 blt3;
        public float EnyItv = 0.22f;
        public float blt1Itv = 0;
        public float blt2Itv = 0;
        public float bltItvLmt = 0.6f;
        public Init( int _baseScore , int _bnum , float _itv ) {
            blt1 = new _1B._Ptp._06_3Way2.Ctrl2( _bnum , _itv );
            blt2 = new _1B._Ptp._06_3Way2.Ctrl2( _bnum , _itv );
            blt3 = new _1B._Ptp._06_3Way2.Ctrl2( _bnum , _itv );
        }
        /// <summary>
        /// The base Init runs first with the break type. Then a new path is built from a fresh FA1C
        /// holding the HP and Ctt.c眼球怪.Pic, with 0 as its third argument, and all bullet state is
        /// reset. Calling Draw before this would hit a null path.
        /// </summary>
        public void InitPrm( float _hp , EBrkType _brk , Vector2 _spd , Vector2 _amend , float _停顿时间 , int _score ) {
            Init( _brk );
            path = new _14右上出现( new _043_FA._1.FA1C( _hp , Ctt.c眼球怪.Pic ) , _spd , 0 , _amend , _停顿时间 , _score );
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
            // IsBegin becomes true once the path clears isFirstRun.
            get { return !ctrl.init.path.isFirstRun; }
        }
        public bool IsHp0 {
            get { return ctrl.init.path.IsHp0; }
        }
        //外部参数只需要关心怪物属性
        public EN( string _cname , float _hp , float _nextLmt , EBrkType _brk , Vector2 _spd , Vector2 _amend , float _停顿时间 , int _bnum , float _itv , int _score ) {
            CName = _cname;
            NextLmt = _nextLmt;
            ctrl = new Ctrl( _hp , _brk , _spd , _amend , _停顿时间 , _bnum , _itv , _score );
        }
        public void Init() {
            BaseInit();//1.最先执行
            ctrl.Init();
        }
        public void Draw( string _s ) {
            // BaseDraw works on last frame's RealPos and IsHp0, since path.Update happens inside
            // ctrl.Draw afterwards.
            BaseDraw( ctrl.init.path.IsHp0 , ctrl.init.path.RealPos , _s + CName );//2.然后执行
            ctrl.Draw();//3.最后执行
        }
    }
}
