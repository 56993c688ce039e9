/*
 * Frame driver for one enemy that uses the _14右上出现 path. It advances elapsed time while the path
 * is unfinished, updates and draws the path with the HP check for init.eBrkType, then fires
 * bullets from the current position. Settings are kept from construction until Init passes them to
 * InitPrm. That must happen before Draw, because Draw dereferences init.path. Firing uses a
 * three-step cascade that is the same in every path-type case.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._2Path;

namespace RalriNix._06_Eny._3C.G3.右上出现 {
    public class Ctrl : CtrlBase {
        public Init init;
        float hp;
        Vector2 spd;
        Vector2 amend;
        float 停顿时间;
        int score;
        public Ctrl( float _hp , EBrkType _brk , Vector2 _spd , Vector2 _amend , float _停顿时间 , int _bnum , float _itv , int _score ) {
            // Init is created in the constructor so its bullet controllers exist before any Init
            // call. Later Init calls reset them without creating new ones.
            init = new Init( 100 , _bnum , _itv );
            hp = _hp;
            brkType = _brk;
            spd = _spd;
            amend = _amend;
            停顿时间 = _停顿时间;
            score = _score;
        }
        public void Init() {
            BaseInit();
            init.InitPrm( hp , brkType , spd , amend , 停顿时间 , score );
        }
        public void Draw() {
            // Elapsed time is frozen once the path is over, and it is advanced ahead of
            // path.Update each frame.
            if( false == init.path.IsOver ) init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck( init.eBrkType );

            // The switch depends on ePathType as it stands after chkPathType sees the four path
            // flags, so the call must stay ahead of it.
            chkPathType( init.path.Path1 , init.path.Path2 , init.path.Path3 , init.path.Path4 );
            switch( ePathType ) {
                case EPathType.T1 :
                    if( IsT1( init.path.Path1 ) ) {
                        init.blt1.Draw( init.path.RealPos , init.path.IsHp0 );
                        // The counters only advance on frames where the case's IsT check passes
                        // and blt1 fires. Each copy starts in the same frame its predecessor's
                        // counter passes bltItvLmt (0.6). A step of 0.4 gives 0.4, then 0.8, so
                        // blt2 starts on the second firing frame and blt3 on the third.
                        init.blt1Itv += Cfg.ItvPlus / Res.W;
                        if( init.blt1Itv > init.bltItvLmt ) {
                            init.blt2.Draw( init.path.RealPos , init.path.IsHp0 );
                            init.blt2Itv += Cfg.ItvPlus / Res.W;
                            if( init.blt2Itv > init.bltItvLmt ) {
                                init.blt3.Draw( init.path.RealPos , init.path.IsHp0 );
                            }
                        }
                    }
                    break;
                case EPathType.T2 :
                    if( IsT2( init.path.Path2 , init.path.isFirstRun ) ) {
                        init.blt1.Draw( init.path.RealPos , init.path.IsHp0 );
                        init.blt1Itv += Cfg.ItvPlus / Res.W;
                        if( init.blt1Itv > init.bltItvLmt ) {
                            init.blt2.Draw( init.path.RealPos , init.path.IsHp0 );
                            init.blt2Itv += Cfg.ItvPlus / Res.W;
                            if( init.blt2Itv > init.bltItvLmt ) {
                                init.blt3.Draw( init.path.RealPos , init.path.IsHp0 );
                            }
                        }
                    }
                    break;
                case EPathType.T3 :
                    if( IsT3( init.path.Path3 , init.path.isFirstRun ) ) {
                        init.blt1.Draw( init.path.RealPos , init.path.IsHp0 );
                        init.blt1Itv += Cfg.ItvPlus / Res.W;
                        if( init.blt1Itv > init.bltItvLmt ) {
                            init.blt2.Draw( init.path.RealPos , init.path.IsHp0 );
                            init.blt2Itv += Cfg.ItvPlus / Res.W;
                            if( init.blt2Itv > init.bltItvLmt ) {
                                init.blt3.Draw( init.path.RealPos , init.path.IsHp0 );
                            }
                        }
                    }
                    break;
                case EPathType.T4 :
                    if( IsT4( init.path.Path4 ) ) {
                        init.blt1.Draw( init.path.RealPos , init.path.IsHp0 );
                        init.blt1Itv += Cfg.ItvPlus / Res.W;
                        if( init.blt1Itv > init.bltItvLmt ) {
                            init.blt2.Draw( init.path.RealPos , init.path.IsHp0 );
                            init.blt2Itv += Cfg.ItvPlus / Res.W;
                            if( init.blt2Itv > init.bltItvLmt ) {
                                init.blt3.Draw( init.path.RealPos , init.path.IsHp0 );
                            }
                        }
                    }
                    break;
            }
        }
    }
}
