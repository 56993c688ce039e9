/*
 * Runs one enemy of this group each frame. Its elapsed time advances while the path is still
 * going, the path is updated and drawn with its HP check, and three copies of one bullet pattern
 * fire from the path's current position. The constructor only stores settings. Init must run
 * before Draw, since Init builds the path and resets the counters that Draw reads. Every path-type
 * case shares one firing cascade, in which blt2 waits on blt1's counter and blt3 waits on blt2's.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._2Path;

namespace RalriNix._06_Eny._3C.G3.中上出现 {
    public class Ctrl : CtrlBase {
        public Init init;
        float hp;
        Vector2 spd;
        Vector2 amend;
        int cirTime;
        float 停顿时间;
        int score;
        public Ctrl( float _hp , EBrkType _brk , Vector2 _spd , Vector2 _amend , int _cirTime , float _停顿时间 , int _bnum , float _itv , int _score ) {
            // The three bullet controllers are built here, once, from the bullet count and
            // interval, so later Init calls reset these same controllers rather than replacing
            // them.
            init = new Init( 100 , _bnum , _itv );
            hp = _hp;
            brkType = _brk;
            spd = _spd;
            amend = _amend;
            cirTime = _cirTime;
            停顿时间 = _停顿时间;
            score = _score;
        }
        public void Init() {
            BaseInit();
            init.InitPrm( hp , brkType , spd , amend , 停顿时间 , score );
        }
        public void Draw() {
            // Time stops accumulating once the path is over, and it is added before path.Update
            // runs in this frame.
            if( false == init.path.IsOver ) init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck( init.eBrkType );

            // chkPathType gets the four path flags before the switch reads ePathType. A case fires
            // only if its IsT check passes; otherwise no bullet controller is drawn this frame.
            chkPathType( init.path.Path1 , init.path.Path2 , init.path.Path3 , init.path.Path4 );
            switch( ePathType ) {
                case EPathType.T1 :
                    if( IsT1( init.path.Path1 ) ) {
                        init.blt1.Draw( init.path.RealPos , init.path.IsHp0 );
                        // blt1Itv grows only on firing frames, and blt2 joins in the frame blt1Itv
                        // first exceeds bltItvLmt. With a step of 0.25 against 0.6, blt1Itv reads
                        // 0.25, 0.5, 0.75, so blt2 starts on the third firing frame. blt3, behind
                        // blt2Itv, starts on the fifth.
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
