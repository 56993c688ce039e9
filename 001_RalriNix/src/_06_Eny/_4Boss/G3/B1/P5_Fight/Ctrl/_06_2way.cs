/*
 * Controls a two-way pattern whose bullet object exposes two sets of ring positions and an array
 * of emitter positions. Draw stops at its top once IsOver is set. Otherwise it either runs the
 * HP-zero sequence or checks whether the final bullet has left the screen, then applies bomb-field
 * conversion and draws the bullets while the bullet timer is under its limit. The HP-zero sequence
 * sweeps bullets once into storm.StormPos, then lets storm and breakFA play while both counters
 * grow by TElps.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl
{
    public class _06_2way : BltBase , IBlt
    {
        public Blt._06_2way blt = new Blt._06_2way();
        public _06_2way() { }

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
                    // The sweep happens only on the first HP-zero call; the list it fills becomes
                    // the break effect's position list.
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


                // Each counter stops at its limit, and whichever reaches its limit first sets
                // IsOver below.
                if ( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt ) isHp0_BltDeadCount += MovTimeHlp.TElps;
                if ( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt ) isHp0_StormDeadCount += MovTimeHlp.TElps;

            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            // Runs in both HP states; these conversions go into storm.BombPos, kept apart from the
            // HP-zero list.
            if( MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) ) 
                Draw_Hp0_StormColl( Game1.Braver.PReal , Game1.Storm_Small , storm.BombPos );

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
        /// Sweeps three groups in order: RealPos1, RealPos2, then the emitters in APos, each with
        /// its own IsStorm flag array. A slot with X == 9999 has no position yet and is skipped.
        /// For example, three bullets in range on one call add three positions and three gems, and
        /// the same three add nothing on the next call.
        /// </summary>
        private void Draw_Hp0_StormColl( Vector2 _pos , float _dist , List<Vector2> _listP )
        {
            if ( blt == null ) return;
            if ( blt.RealPos1 == null ) return;
            if ( blt.RealPos2 == null ) return;
            for ( int i = 0; i < blt.RealPos1.GetLength( 0 ); i++ )
            {
                for ( int j = 0; j < blt.RealPos1.GetLength( 1 ); j++ )
                {
                    if ( blt.RealPos1[ i , j ].X == 9999 ) continue;
                    distX = MathHelper.Distance(blt.RealPos1[ i , j ].X, _pos.X);
                    distY = MathHelper.Distance(blt.RealPos1[ i , j ].Y, _pos.Y);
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
        /// <summary>
        /// The pattern counts as finished when the slot at the last index of both dimensions of
        /// RealPos1 has launched and ChkLastOutScreen.Chk300 reports it off screen. Before that
        /// slot launches, the method returns without touching IsOver, and once IsOver is true the
        /// check at the top of Draw keeps it.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if ( blt == null ) return;
            if ( blt.RealPos1 == null ) return;
            V2Temp = blt.RealPos1[ blt.RealPos1.GetLength( 0 ) - 1 , blt.RealPos1.GetLength( 1 ) - 1 ];
            if ( V2Temp.X == 9999 ) return;
            IsOver = ChkLastOutScreen.Chk300( V2Temp );
        }
    } //class
} //ns
