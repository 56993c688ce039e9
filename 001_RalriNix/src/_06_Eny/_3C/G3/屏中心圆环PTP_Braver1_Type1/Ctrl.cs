/*
 * Frame driver for one enemy on the _12屏中心圆环PTP1 path. Elapsed time advances while the path runs,
 * and the path is updated and drawn with its HP check. After a start delay, a single bullet
 * controller fires from the path's position whenever the path-type check passes. Init must run
 * first, since it builds the path and zeroes the delay that Draw counts.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._2Path;

namespace RalriNix._06_Eny._3C.G3.屏中心圆环PTP_Braver1_Type1 {
    public class Ctrl : CtrlBase {
        float hp;
        Vector2 spd;
        Vector2 amend;
        Vector2 center;
        float r;
        int cirTime;
        int score;
        public Init init = new Init();
        public Ctrl( float _hp , EBrkType _brk , Vector2 _spd , Vector2 _amend , Vector2 _center , float _r , int _cirTime , int _score ) {
            hp = _hp;
            brkType = _brk;
            spd = _spd;
            amend = _amend;
            center = _center;
            r = _r;
            cirTime = _cirTime;
            score = _score;
        }
        public void Init() {
            BaseInit();
            init.InitPrm( hp , brkType , spd , amend , center , r , cirTime , score );
        }
        public void Draw() {
            if( false == init.path.IsOver ) init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck( init.eBrkType );
            chkPathType( init.path.Path1 , init.path.Path2 , init.path.Path3 , init.path.Path4 );
            // While bltDelay is under bltDelayLmt (1.1), the frame only adds the step and fires
            // nothing, not even on the frame it crosses. With a step of 0.25 it reads 0.25 through
            // 1.25 over five frames, so firing begins on the sixth.
            if( init.bltDelay < init.bltDelayLmt ) {
                init.bltDelay += Cfg.ItvPlus / Res.W;
            } else {
                switch( ePathType ) {
                    case EPathType.T1 :
                        if( IsT1( init.path.Path1 ) ) init.blt1.Draw( init.path.RealPos , init.path.IsHp0 );
                        break;
                    case EPathType.T2 :
                        if( IsT2( init.path.Path2 , init.path.isFirstRun ) ) init.blt1.Draw( init.path.RealPos , init.path.IsHp0 );
                        break;
                    case EPathType.T3 :
                        if( IsT3( init.path.Path3 , init.path.isFirstRun ) ) init.blt1.Draw( init.path.RealPos , init.path.IsHp0 );
                        break;
                    case EPathType.T4 :
                        if( IsT4( init.path.Path4 ) ) init.blt1.Draw( init.path.RealPos , init.path.IsHp0 );
                        break;
                }
            }
        }
    }
}
