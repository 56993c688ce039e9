/*
 * Runs a four-module pattern through the shared controller sequence. IsOver follows the pattern
 * while HP remains. At zero HP there is one sweep around the enemy, then the storm and breakFA are
 * drawn until their timer ends. Bomb fields sweep around the player. Two timers end the pattern.
 * Its sweeps test only the Poss1 grid of each module, using m1's dimensions for all four, and test
 * nothing once the pattern reports IsOver. Each bullet in range is listed once, flagged, and
 * awards one gem.
 */
using Microsoft.Xna.Framework;

using AldeRen;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType4 {

	public class BltType4 : BltBase, IBlt{

		public Blt.BltType4.BltType4 blt = new RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType4.BltType4();

		public BltType4(){
		}

		public void Init(){
			base.BaseInit();
			blt.Init();
		}

		public void Draw( Vector2 _enyPos , bool _isHp0 ){

			if ( IsOver ) return;

			if ( _isHp0 ){

				// IsLoadPos latches, so this sweep happens only once.
				if ( ! storm.IsLoadPos ){ 
					Draw_Hp0_StormColl( _enyPos, Game1.Storm_Big2, storm.StormPos );

					breakFA.ListPos = storm.StormPos;
					storm.IsLoadPos = true;
				} else {
					if ( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt ){
						storm.Draw();
						breakFA.Draw();
					}
				}

				if  ( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt ) isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
				if  ( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt ) isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
			} else {
				Draw_NoHp0_IsLastOutScreen();
			}

			// Runs whenever a defense field begins, whatever the HP.
			if ( AldeRen.MovTimeHlp.IsBeginDefenseField( Game1.Braver.Bomb.IsBegin , Cfg.eBombType ) ){
				Draw_Hp0_StormColl( Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos );
			}

			if ( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt ) blt.Draw( _enyPos , _isHp0 );
			if  ( isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt ) IsOver = true;
			if  ( isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt ) IsOver = true;
		}

		void Draw_Hp0_StormColl( Vector2 _pos , float _dist , System.Collections.Generic.List<Vector2> _listP ){
			if ( blt == null ) return;
			if ( blt.m1.Poss1 == null ) return;
			// The bounds come from m1's Poss1 and are reused for m2 to m4.
			for ( int a = 0 ; a < blt.m1.Poss1.GetLength(0) ; a ++ ){
				for ( int b = 0 ; b < blt.m1.Poss1.GetLength(1) ; b ++ ){
					Vector2 p = blt.m1.Poss1[a,b];
					// After the pattern reports IsOver, the loop still runs but collects nothing.
					if ( ! blt.IsOver ){
						Draw_Hp0_StormColl_Sub1( blt.m1.Poss1[a,b] , _pos , _dist , ref _listP , ref blt.m1.IsStorm1[a,b] );
						Draw_Hp0_StormColl_Sub1( blt.m2.Poss1[a,b] , _pos , _dist , ref _listP , ref blt.m2.IsStorm1[a,b] );
						Draw_Hp0_StormColl_Sub1( blt.m3.Poss1[a,b] , _pos , _dist , ref _listP , ref blt.m3.IsStorm1[a,b] );
						Draw_Hp0_StormColl_Sub1( blt.m4.Poss1[a,b] , _pos , _dist , ref _listP , ref blt.m4.IsStorm1[a,b] );
					}
				}
			}
		}

		void Draw_Hp0_StormColl_Sub1( Vector2 _p , Vector2 _pos , float _dist , ref System.Collections.Generic.List<Vector2> _listP , ref bool _IsStorm ){
			// An X of 9999 marks an unfired slot, and the flag makes each bullet count only once.
			if ( _p.X != 9999 ){
				distX = MathHelper.Distance(_p.X, _pos.X);
				distY = MathHelper.Distance(_p.Y, _pos.Y);
				if ( ! _IsStorm && AldeRen.IsOutScr.IsInStorm( distX , distY , _dist ) ){
					_listP.Add( _p );
					_IsStorm = true;
					Game1.score.AddGem(1);
				}
			}
		}

		void Draw_NoHp0_IsLastOutScreen(){
			// Once set, IsOver stays true.
			if ( ! IsOver ) IsOver = blt.IsOver;
		}
	}
}
