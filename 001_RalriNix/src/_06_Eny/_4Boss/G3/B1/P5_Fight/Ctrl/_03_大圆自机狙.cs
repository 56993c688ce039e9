/*
 * Wraps one bullet pattern and ends it either when the pattern reports IsOver or, after the
 * enemy's HP reaches zero, when either death timer reaches its limit. On the first HP-zero call,
 * bullets near the enemy are turned into gems and storm positions; later calls draw the storm and
 * break effect until the storm timer runs out. While the player's bomb field is active, bullets
 * near the player are converted the same way into a separate list. The counters, storm and breakFA
 * come from BltBase, and Init must run before Draw.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl
{
    public class _03_大圆自机狙 : BltBase , IBlt
    {
        public Blt._03_大圆自机狙 blt = new Blt._03_大圆自机狙();
        public _03_大圆自机狙() { }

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
                    // Runs only once, because IsLoadPos blocks a second sweep, so the storm list
                    // holds only the bullets present on the first HP-zero call.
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
                // Both timers stop growing at their limits, and whichever reaches its limit first
                // ends the pattern below.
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
        /// Adds each placed bullet within _dist of _pos per axis to _listP, sets its IsStorm flag
        /// so later calls skip it, and awards one gem; rows whose ptp entry is null are skipped.
        /// </summary>
        private void Draw_Hp0_StormColl( Vector2 _pos , float _dist , List<Vector2> _listP )
        {
            if ( blt == null ) return;
            if ( blt.ptp == null ) return;
            for ( int i = 0; i < blt.Pos.GetLength( 0 ); i++ )
            {
                if ( blt.ptp[ i ] != null )
                {
                    for ( int j = 0; j < blt.Pos.GetLength( 1 ); j++ )
                    {
                        if ( blt.Pos[ i , j ].X == 9999 ) continue;
                        distX = MathHelper.Distance(blt.Pos[ i , j ].X, _pos.X);
                        distY = MathHelper.Distance(blt.Pos[ i , j ].Y, _pos.Y);
                        if ( !blt.IsStorm[ i , j ] && IsOutScr.IsInStorm( distX , distY , _dist ) )
                        {
                            _listP.Add( blt.Pos[ i , j ] );
                            blt.IsStorm[ i , j ] = true;
                            Game1.score.AddGem( 1 );
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Without HP zero, the end of the pattern is left entirely to the bullet object.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            IsOver = blt.IsOver;
        }
    } //class
} //ns
