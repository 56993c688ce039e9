/*
 * Controls an eight-way pattern: the bullet object is reset in Init and drawn each frame by Draw
 * until IsOver latches. Without HP zero, the end is set by the final RealPos1 slot leaving the
 * screen. With HP zero, one sweep fills the storm list, after which the storm and break effect
 * play while two timers count up, and either timer at its limit ends the pattern. Bomb-field
 * frames convert bullets near the player into storm.BombPos.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl
{
    public class _08_8way : BltBase , IBlt
    {
        public Blt._08_8way blt = new Blt._08_8way();
        public _08_8way() { }

        public void Init()
        {
            BaseInit();
            blt.Init();
        }
        public void Draw( Vector2 _enyPos , bool _isHp0 )
        {
            if ( IsOver ) return;
            if ( _isHp0 )
            {
                if ( !storm.IsLoadPos )
                {
                    // The sweep is centred on the enemy with the larger Storm_Big2 reach; the bomb
                    // sweep below uses Storm_Small around the player.
                    Draw_Hp0_StormColl( _enyPos , Game1.Storm_Big2 , storm.StormPos );
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    if ( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt )
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                // Each timer grows by TElps only while under its limit, so neither runs past it.
                if ( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt )
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if ( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt )
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            if ( MovTimeHlp.IsBeginDefenseField( Game1.Braver.Bomb.IsBegin, Cfg.eBombType ) )
                Draw_Hp0_StormColl( Game1.Braver.PReal , Game1.Storm_Small , storm.BombPos );

            // The bullet object is drawn only while the bullet timer is under its limit; reaching
            // the limit both stops drawing and sets IsOver.
            if ( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt ) blt.Draw( _enyPos , _isHp0 );
            if ( isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt )
            {
                IsOver = true;
            }
            if ( isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt )
            {
                IsOver = true;
            }
        }

        /// <summary>
        /// Each hit appends to _listP and adds one gem. A slot already caught is skipped on a later
        /// call, so it pays only once.
        /// </summary>
        private void Draw_Hp0_StormColl( Vector2 _pos , float _dist , List<Vector2> _listP )
        {
            // Returns without effect if the bullet object or either ring array is null.
            if ( blt == null ) return;
            if ( blt.RealPos1 == null ) return;
            if ( blt.RealPos2 == null ) return;
            for ( int i = 0; i < blt.RealPos1.GetLength( 0 ); i++ )
            {
                for ( int j = 0; j < blt.RealPos1.GetLength( 1 ); j++ )
                {
                    // X == 9999 marks a slot that has not launched, which has no position to test.
                    if ( blt.RealPos1[ i , j ].X == 9999 ) continue;
                    distX = MathHelper.Distance(blt.RealPos1[ i , j ].X, _pos.X);
                    distY = MathHelper.Distance(blt.RealPos1[ i , j ].Y, _pos.Y);
                    // IsInStorm receives the X and Y distances separately, and the flag check
                    // comes first so that already caught slots are never tested.
                    if ( !blt.IsStorm1[ i , j ] && IsOutScr.IsInStorm( distX , distY , _dist ) )
                    {
                        _listP.Add( blt.RealPos1[ i , j ] );
                        blt.IsStorm1[ i , j ] = true;
                        Game1.score.AddGem( 1 );
                    }
                }
            }
            for ( int i = 0; i < blt.RealPos2.GetLength( 0 ); i++ )
            {
                for ( int j = 0; j < blt.RealPos2.GetLength( 1 ); j++ )
                {
                    if ( blt.RealPos2[ i , j ].X == 9999 ) continue;
                    distX = MathHelper.Distance(blt.RealPos2[ i , j ].X, _pos.X);
                    distY = MathHelper.Distance(blt.RealPos2[ i , j ].Y, _pos.Y);
                    if ( !blt.IsStorm2[ i , j ] && IsOutScr.IsInStorm( distX , distY , _dist ) )
                    {
                        _listP.Add( blt.RealPos2[ i , j ] );
                        blt.IsStorm2[ i , j ] = true;
                        Game1.score.AddGem( 1 );
                    }
                }
            }
            // Emitter positions are swept last, with their own flag array, IsStorm3.
            for ( int i = 0; i < blt.APos.Length; i++ )
            {
                if ( blt.APos[ i ].X == 9999 ) continue;
                distX = MathHelper.Distance(blt.APos[ i ].X, _pos.X);
                distY = MathHelper.Distance(blt.APos[ i ].Y, _pos.Y);
                if ( !blt.IsStorm3[ i ] && IsOutScr.IsInStorm( distX , distY , _dist ) )
                {
                    _listP.Add( blt.APos[ i ] );
                    blt.IsStorm3[ i ] = true;
                    Game1.score.AddGem( 1 );
                }
            }
        }
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if ( blt == null ) return;
            if ( blt.RealPos1 == null ) return;
            // Takes the slot at the last index of both dimensions of RealPos1; until it launches,
            // the method returns without setting IsOver.
            V2Temp = blt.RealPos1[ blt.RealPos1.GetLength( 0 ) - 1 , blt.RealPos1.GetLength( 1 ) - 1 ];
            if ( V2Temp.X == 9999 ) return;
            IsOver = ChkLastOutScreen.Chk300( V2Temp );
        }
    } //class
} //ns
