/*
 * Manages a four-module bullet pattern the same way as the one-way controller. While HP remains,
 * IsOver follows the pattern's flag. At zero HP there is a one-time sweep around the enemy, after
 * which the storm and breakFA are drawn until their timer ends. Bomb fields sweep around the
 * player. Two timers end the pattern. The sweeps walk three position sets (Poss1, Poss2 and ptp's
 * RealPos) across modules m1 to m4 at once, using m1's dimensions as the loop bounds. Each bullet
 * that falls inside the radius is added to the target list once, is flagged through its IsStorm
 * entry, and awards one gem.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using PathSys;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType1 {
	public class BltType1_4Way : BltBase, IBlt{

		public Blt.BltType1.BltType1_4Way blt = new RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType1.BltType1_4Way();

		public BltType1_4Way(){
		}

		public void Init(){
			base.BaseInit();
			blt.Init();
		}

		public void Draw( Vector2 _enyPos , bool _isHp0 ){

			if ( IsOver ) return;

			if ( _isHp0 ){

				if ( ! storm.IsLoadPos ){ 
					// Runs only on the first zero-HP frame, because IsLoadPos is latched below.
					Draw_Hp0_StormColl( _enyPos, Game1.Storm_Big2, storm.StormPos );

					breakFA.ListPos = storm.StormPos;
					storm.IsLoadPos = true;
				} else {
					if ( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt ){
						storm.Draw();
						breakFA.Draw();
					}
				}

				// Both timers grow by the elapsed frame time and stop at their limits.
				if  ( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt ) isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
				if  ( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt ) isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
			} else {
				Draw_NoHp0_IsLastOutScreen();
			}

			// The bomb sweep is independent of HP, and the shared IsStorm flags stop double
			// counting.
			if ( AldeRen.MovTimeHlp.IsBeginDefenseField( Game1.Braver.Bomb.IsBegin , Cfg.eBombType ) ){
				Draw_Hp0_StormColl( Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos );
			}

			// Bullets are drawn only until the bullet timer runs out.
			if ( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt ) blt.Draw( _enyPos , _isHp0 );
			if  ( isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt ) IsOver = true;
			if  ( isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt ) IsOver = true;
		}

		void Draw_Hp0_StormColl( Vector2 _pos , float _dist , List<Vector2> _listP ){
			if ( blt == null ) return;
			if ( blt.m1.Poss1 == null ) return;
			if ( blt.m1.Poss2 == null ) return;
			if ( blt.m1.ptp == null ) return;

			// The bounds come from m1 alone, so m2 to m4 are indexed with m1's sizes and must be
			// at least that large.
			for ( int a = 0 ; a < blt.m1.Poss1.GetLength(0) ; a ++ ){
				for ( int b = 0 ; b < blt.m1.Poss1.GetLength(1) ; b ++ ){
					Vector2 p = blt.m1.Poss1[a,b];
					Draw_Hp0_StormColl_Sub1( blt.m1.Poss1[a,b] , _pos , _dist , ref _listP , ref blt.m1.IsStorm1[a,b] );
					Draw_Hp0_StormColl_Sub1( blt.m2.Poss1[a,b] , _pos , _dist , ref _listP , ref blt.m2.IsStorm1[a,b] );
					Draw_Hp0_StormColl_Sub1( blt.m3.Poss1[a,b] , _pos , _dist , ref _listP , ref blt.m3.IsStorm1[a,b] );
					Draw_Hp0_StormColl_Sub1( blt.m4.Poss1[a,b] , _pos , _dist , ref _listP , ref blt.m4.IsStorm1[a,b] );
				}
			}
			for ( int a = 0 ; a < blt.m1.Poss2.GetLength(0) ; a ++ ){
				for ( int b = 0 ; b < blt.m1.Poss2.GetLength(1) ; b ++ ){
					Vector2 p = blt.m1.Poss2[a,b];
					Draw_Hp0_StormColl_Sub1( blt.m1.Poss2[a,b] , _pos , _dist , ref _listP , ref blt.m1.IsStorm2[a,b] );
					Draw_Hp0_StormColl_Sub1( blt.m2.Poss2[a,b] , _pos , _dist , ref _listP , ref blt.m2.IsStorm2[a,b] );
					Draw_Hp0_StormColl_Sub1( blt.m3.Poss2[a,b] , _pos , _dist , ref _listP , ref blt.m3.IsStorm2[a,b] );
					Draw_Hp0_StormColl_Sub1( blt.m4.Poss2[a,b] , _pos , _dist , ref _listP , ref blt.m4.IsStorm2[a,b] );
					// Only m1's ptp entry is checked: when its RealPos differs from its BgPos, the
					// RealPos of all four modules is tested.
					if ( blt.m1.ptp != null ) if ( blt.m1.ptp[a,b] != null ) if ( blt.m1.ptp[a,b].BgPos != blt.m1.ptp[a,b].RealPos ){
						Draw_Hp0_StormColl_Sub1( blt.m1.ptp[a,b].RealPos , _pos , _dist , ref _listP , ref blt.m1.IsStorm3[a,b] );
						Draw_Hp0_StormColl_Sub1( blt.m2.ptp[a,b].RealPos , _pos , _dist , ref _listP , ref blt.m2.IsStorm3[a,b] );
						Draw_Hp0_StormColl_Sub1( blt.m3.ptp[a,b].RealPos , _pos , _dist , ref _listP , ref blt.m3.IsStorm3[a,b] );
						Draw_Hp0_StormColl_Sub1( blt.m4.ptp[a,b].RealPos , _pos , _dist , ref _listP , ref blt.m4.IsStorm3[a,b] );
					}
				}
			}
		}

		/// <summary>
		/// Skips unfired 9999 slots, and on the first hit it adds the position, sets the flag and
		/// awards one gem.
		/// </summary>
		void Draw_Hp0_StormColl_Sub1( Vector2 _pos , Vector2 _centre , float _dist , ref List<Vector2> _listP , ref bool _IsStorm ){
			if ( _pos.X != 9999 ){
				distX = MathHelper.Distance(_pos.X, _centre.X);
				distY = MathHelper.Distance(_pos.Y, _centre.Y);
				if ( ! _IsStorm && AldeRen.IsOutScr.IsInStorm( distX , distY , _dist ) ){
					_listP.Add( _pos );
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
