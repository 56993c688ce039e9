/*
 * Runs an eight-module pattern in which each module keeps its bullet positions in a list (listP)
 * with a matching IsStorm array. Draw follows the shared sequence: a one-time sweep around the
 * enemy at zero HP, then storm and breakFA drawing until their timer expires, with bomb-field
 * sweeps around the player. Unlike the other controllers, while HP remains IsOver is recomputed
 * every frame from whether m1's last bullet has left the screen. The sweeps use m1's list length
 * for all eight modules. Each bullet in range is listed once, flagged, and awards one gem.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using PathSys;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType5 {
	public class BltType5_4_L : BltBase, IBlt{

		public Blt.BltType5.BltType5_4_L blt = new RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType5.BltType5_4_L();

		public BltType5_4_L(){
		}

		public void Init(){
			base.BaseInit();
			blt.Init();
		}

		public void Draw( Vector2 _enyPos , bool _isHp0 ){

			if ( IsOver ) return;

			if ( _isHp0 ){

				// IsLoadPos latches, so this sweep runs once.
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

		void Draw_Hp0_StormColl( Vector2 _pos , float _dist , List<Vector2> _listP ){
			if ( blt == null ) return;
			if ( blt.m1 == null ) return;
			if ( blt.m1.listP == null ) return;

				// The count comes from m1's list, so each of m2 to m8 must hold at least that many
				// entries.
				for ( int i = 0 ; i < blt.m1.listP.Count ; i ++ ){
					Draw_Hp0_StormColl_Sub1( blt.m1 , i , _pos , _dist , ref _listP );
					Draw_Hp0_StormColl_Sub1( blt.m2 , i , _pos , _dist , ref _listP );
					Draw_Hp0_StormColl_Sub1( blt.m3 , i , _pos , _dist , ref _listP );
					Draw_Hp0_StormColl_Sub1( blt.m4 , i , _pos , _dist , ref _listP );
					Draw_Hp0_StormColl_Sub1( blt.m5 , i , _pos , _dist , ref _listP );
					Draw_Hp0_StormColl_Sub1( blt.m6 , i , _pos , _dist , ref _listP );
					Draw_Hp0_StormColl_Sub1( blt.m7 , i , _pos , _dist , ref _listP );
					Draw_Hp0_StormColl_Sub1( blt.m8 , i , _pos , _dist , ref _listP );
				}
		}

		void Draw_Hp0_StormColl_Sub1( Blt.BltType5.BltType5_Sub1 _m , int _i , Vector2 _pos , float _dist , ref List<Vector2> _listP ){
			Vector2 p = _m.listP[_i];
			// Entries with X equal to 9999 are skipped.
			if ( _m.listP[_i].X != 9999 ){
				// The distances on each axis from the storm centre to the bullet feed the range test.
				distX = MathHelper.Distance(p.X, _pos.X);
				distY = MathHelper.Distance(p.Y, _pos.Y);
				// IsStorm[_i] stops the same bullet from being collected or scored twice.
				if ( !_m.IsStorm[_i] && AldeRen.IsOutScr.IsInStorm( distX , distY , _dist ) ){
					_listP.Add( _m.listP[_i] );
					_m.IsStorm[_i] = true;
					Game1.score.AddGem(1);
				}
			}
		}

		void Draw_NoHp0_IsLastOutScreen(){
			if ( blt == null ) return;
			if ( blt.m1 == null ) return;
			if ( blt.m1.listP == null ) return;
				// This reads the last entry, so the list must hold at least one element. With an
				// empty list, Count - 1 is -1 and the indexer throws.
				V2Temp = blt.m1.listP[blt.m1.listP.Count-1];
				// IsOver is assigned rather than latched here, so it reflects the current frame's
				// check.
				IsOver = AldeRen.ChkLastOutScreen.Chk300( V2Temp );
		}
	}
}
