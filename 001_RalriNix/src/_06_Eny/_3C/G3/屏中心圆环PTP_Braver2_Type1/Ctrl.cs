/*
 * Per-frame logic for an enemy following _12屏中心圆环PTP2. Time accumulates until the path is over,
 * and the path updates and draws with its HP check. Once a short start delay has passed, blt1
 * fires from RealPos in whichever path-type case is active. Draw relies on Init having built
 * init.path.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._2Path;

namespace RalriNix._06_Eny._3C.G3.屏中心圆环PTP_Braver2_Type1 {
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
            // The delay branch and the firing branch are exclusive, so the crossing frame fires
            // nothing. Against a bltDelayLmt of 0.35, a step of 0.25 goes 0.25, then 0.5, and
            // firing starts on the third frame. The delay ticks whatever the path type or HP.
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
