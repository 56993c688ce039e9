/*
 * Holds the _12屏中心圆环PTP2 path, one _02_直线一排子弹目标随第一颗不变 bullet controller and a delay counter for
 * one enemy, plus the EN wrapper that orders its setup and drawing. Apart from the path type and
 * its shorter delay limit, this setup matches the PTP1 variant.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._2Path;
using RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变;

using static RalriNix.Game1;

namespace RalriNix._06_Eny._3C.G3.屏中心圆环PTP_Braver2_Type1 {
    public class Init : InitBase {
        public _12屏中心圆环PTP2 path;
        public float EnyItv = 0.22f;
        public _06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变.Ctrl blt1 = new _1B._Ptp._02_直线一排子弹目标随第一颗不变.Ctrl();
        public float bltDelay = 0f;
        public float bltDelayLmt = 0.35f;
        public Init() {
        }
        public void InitPrm( float _hp , EBrkType _brk , Vector2 _spd , Vector2 _amend , Vector2 _center , float _r , int _cirTime , int _score ) {
            Init( _brk );
            // Building a new path and zeroing bltDelay on each call means Init restarts the enemy
            // from the start of its path and its delay. Before the first call, path is null.
            path = new _12屏中心圆环PTP2( new _043_FA._1.FA1C( _hp , Ctt.c青蛙.Pic ) , _spd , 0 , _amend , _center , _r , _cirTime , _score );
            blt1.Init();
            bltDelay = 0;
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
            // Both the path and blt1 must be over for IsOver to hold.
            get { return IsOver_Blt && IsOver_Eny; }
        }
        public bool IsBegin {
            get { return !ctrl.init.path.isFirstRun; }
        }
        public bool IsHp0 {
            get { return ctrl.init.path.IsHp0; }
        }
        //外部参数只需要关心怪物属性
        public EN( Vector2 _center , float _r , string _cname , float _hp , float _nextLmt , EBrkType _brk , Vector2 _spd , Vector2 _amend , int _cirTime , int _score ) {
            CName = _cname;
            center = _center;
            r = _r;
            NextLmt = _nextLmt;
            ctrl = new Ctrl( _hp , _brk , _spd , _amend , center , r , _cirTime , _score );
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
