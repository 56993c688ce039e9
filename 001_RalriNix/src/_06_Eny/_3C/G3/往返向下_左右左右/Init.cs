/*
 * State for one enemy of this variant. Init holds the _12左右左右 path and a single _09_Bc多叉弹幕 bullet
 * controller. EN wraps a Ctrl, forwards _center, _r and _score, and derives the IsOver, IsBegin
 * and IsHp0 flags from the path and blt1.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._2Path;

using static RalriNix.Game1;

namespace RalriNix._06_Eny._3C.G3.往返向下_左右左右 {
    public class Init : InitBase {
        public _12左右左右 path;
        public float EnyItv = 0.22f;
        public _1B._Ptp._09_Bc多叉弹幕.Ctrl blt1 = new _1B._Ptp._09_Bc多叉弹幕.Ctrl();
        public Init() {
        }
        /// <summary>
        /// Rebuilds the path around a fresh FA1C with the HP and Ctt.c青蛙.Pic and re-inits blt1; no
        /// counter needs resetting here. path is null until the first call.
        /// </summary>
        public void InitPrm( float _hp , EBrkType _brk , Vector2 _spd , Vector2 _amend , Vector2 _center , float _r , int _score ) {
            Init( _brk );
            path = new _12左右左右( new _043_FA._1.FA1C( _hp , Ctt.c青蛙.Pic ) , _spd , 0 , _amend , _center , _r , _score );
            blt1.Init();
        }
    }
    public class EN : ENBase {
        Vector2 center;
        float r;
        public Ctrl ctrl;
        public bool IsOver_Blt {
            get { return ctrl.init.blt1.IsOver; }
        }
        public bool IsOver_Eny {
            get { return ctrl.init.path.IsOver; }
        }
        public bool IsOver {
            // Needs the path and blt1 both over.
            get { return IsOver_Blt && IsOver_Eny; }
        } 
        public bool IsBegin {
            get { return !ctrl.init.path.isFirstRun; }
        }
        public bool IsHp0 {
            get { return ctrl.init.path.IsHp0; }
        }
        //外部参数只需要关心怪物属性
        public EN( Vector2 _center , float _r , string _cname , float _hp , float _nextLmt , EBrkType _brk , Vector2 _spd , Vector2 _amend , int _score ) {
            CName = _cname;
            center = _center;
            r = _r;
            NextLmt = _nextLmt;
            ctrl = new Ctrl( _hp , _brk , _spd , _amend , center , r , _score );
        }
        public void Init() {
            BaseInit();//1.最先执行
            ctrl.Init();
        }
        public void Draw( string _s ) {
            BaseDraw( ctrl.init.path.IsHp0 , ctrl.init.path.RealPos , _s + CName );//2.然后执行
            ctrl.Draw();//3.最后执行
        }
    }
}
