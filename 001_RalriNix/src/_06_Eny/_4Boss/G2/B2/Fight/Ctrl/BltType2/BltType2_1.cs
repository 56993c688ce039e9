/*
 * Handles a four-module pattern whose bullets are held in a 2D Blts grid per module. Draw follows
 * the shared sequence. IsOver follows the pattern while HP remains. At zero HP there is one sweep
 * around the enemy, followed by drawing the storm and breakFA until their timer expires. Bomb
 * fields sweep around the player. Either timer reaching its limit ends the pattern. A sweep does
 * nothing unless all four grids exist. Otherwise it collects each unfired-free bullet in range
 * once and then marks every module's IsStorm_A.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using PathSys;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType2 {

	public class BltType2_1 : BltBase, IBlt{

		public Blt.BltType2.BltType2_1 blt = new RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType2.BltType2_1();

		public BltType2_1(){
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

				// The timers advance by elapsed time until each one reaches its limit.
				if  ( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt ) isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
				if  ( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt ) isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
			} else {
				Draw_NoHp0_IsLastOutScreen();
			}

			// Runs whenever a defense field begins, regardless of HP.
			if ( AldeRen.MovTimeHlp.IsBeginDefenseField( Game1.Braver.Bomb.IsBegin , Cfg.eBombType ) ){
				Draw_Hp0_StormColl( Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos );
			}

			if ( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt ) blt.Draw( _enyPos , _isHp0 );
			if  ( isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt ) IsOver = true;
			if  ( isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt ) IsOver = true;
		}

		void Draw_Hp0_StormColl( Vector2 _pos , float _dist , List<Vector2> _listP ){
			if ( blt == null ) return;
			Vector2 p;

			p = blt.m1.APos;
			// If any module's grid is still null, nothing is collected and no IsStorm_A flag is
			// set.
			if ( blt.m1.Blts == null ) return;

			p = blt.m2.APos;
			if ( blt.m2.Blts == null ) return;

			p = blt.m3.APos;
			if ( blt.m3.Blts == null ) return;

			p = blt.m4.APos;
			if ( blt.m4.Blts == null ) return;

			Draw_Hp0_StormColl_Sub( blt.m1 , _pos , _dist , _listP );
			// IsStorm_A is set after each module's sweep, even when none of its bullets were in
			// range.
			blt.m1.IsStorm_A = true;

			Draw_Hp0_StormColl_Sub( blt.m2 , _pos , _dist , _listP );
			blt.m2.IsStorm_A = true;

			Draw_Hp0_StormColl_Sub( blt.m3 , _pos , _dist , _listP );
			blt.m3.IsStorm_A = true;

			Draw_Hp0_StormColl_Sub( blt.m4 , _pos , _dist , _listP );
			blt.m4.IsStorm_A = true;
		}

		void Draw_Hp0_StormColl_Sub( Blt.BltType2.BltType2_1.Module _m , Vector2 _pos , float _dist , List<Vector2> _listP ){
			for ( int i= 0 ; i < _m.Blts.GetLength(0) ; i ++ ){
				for ( int j= 0 ; j < _m.Blts.GetLength(1) ; j ++ ){
					// Slots with X equal to 9999 hold no bullet and are skipped.
					if ( _m.Blts[i,j].X != 9999 ){
						distX = MathHelper.Distance(_m.Blts[i,j].X, _pos.X);
						distY = MathHelper.Distance(_m.Blts[i,j].Y, _pos.Y);
						// IsStorm stops a bullet from being counted twice across repeated sweeps,
						// and each hit awards one gem.
						if ( !_m.IsStorm[i,j] && AldeRen.IsOutScr.IsInStorm( distX , distY , _dist ) ){
							_listP.Add( _m.Blts[i,j] );
							_m.IsStorm[i,j] = true;
							Game1.score.AddGem(1);
						}
					}
				}
			}
		}

		void Draw_NoHp0_IsLastOutScreen(){
			// Once set, IsOver stays true.
			if ( ! IsOver ) IsOver = blt.IsOver;
		}
	}
}
