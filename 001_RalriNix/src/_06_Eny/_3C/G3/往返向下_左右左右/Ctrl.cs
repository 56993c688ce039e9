/*
 * Per-frame driver for an enemy on the _12左右左右 path. Elapsed time advances while the path is
 * unfinished, and the path updates and draws with its HP check. blt1 fires from the path's
 * position in every frame where the active path-type check passes. There is no start delay or
 * staggering, and Init must run before Draw to create the path.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._3C.G3.往返向下_左右左右 {
    public class Ctrl : CtrlBase {
        float hp;
        Vector2 spd;
        Vector2 amend;
        Vector2 center;
        float r;
        int score;
        public Init init = new Init();
        public Ctrl( float _hp , EBrkType _brk , Vector2 _spd , Vector2 _amend , Vector2 _center , float _r , int _score ) {
            hp = _hp;
            brkType = _brk;
            spd = _spd;
            amend = _amend;
            center = _center;
            r = _r;
            score = _score;
        }
        public void Init() {
            BaseInit();
            init.InitPrm( hp , brkType , spd , amend , center , r , score );
        }
        public void Draw() {
            if( false == init.path.IsOver ) init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck( init.eBrkType );

            // ePathType is read right after chkPathType runs on the four path flags. A failed IsT
            // check skips blt1.Draw for the frame.
            chkPathType( init.path.Path1 , init.path.Path2 , init.path.Path3 , init.path.Path4 );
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
