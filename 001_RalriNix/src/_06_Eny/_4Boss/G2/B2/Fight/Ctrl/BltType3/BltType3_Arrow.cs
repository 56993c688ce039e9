/*
 * Runs the four-part arrow pattern through the shared controller sequence. IsOver follows the
 * pattern while HP remains. At zero HP there is a one-time sweep around the enemy, then the storm
 * and breakFA are drawn until their timer expires. Bomb fields sweep around the player, and two
 * timers end the pattern. The arrow counts as one unit: only m1's anchor position is tested, and a
 * hit collects all four anchors together.
 */
using Microsoft.Xna.Framework;

using AldeRen;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType3 {

	public class BltType3_Arrow : BltBase, IBlt{

		public Blt.BltType3.BltType3_Arrow blt = new RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType3.BltType3_Arrow();

		public BltType3_Arrow(){
		}

		public void Init(){
			base.BaseInit();
			blt.Init();
		}

		public void Draw( Vector2 _enyPos , bool _isHp0 ){

			if ( IsOver ) return;

			if ( _isHp0 ){

				// IsLoadPos latches, so this sweep is done once.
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
			if ( blt.m1 == null ) return;
			if ( blt.m2 == null ) return;
			if ( blt.m3 == null ) return;
			if ( blt.m4 == null ) return;

			// The distance is measured only to m1's anchor and stands in for the whole arrow.
			distX = System.Math.Abs( _pos.X - blt.m1.APos.X );
			distY = System.Math.Abs( _pos.Y - blt.m1.APos.Y );
			// m1's IsStorm guards the group, so the four anchors are added once and the whole
			// arrow earns a single gem.
			if ( !blt.m1.IsStorm && AldeRen.IsOutScr.IsInStorm( distX , distY , _dist ) ){
				_listP.Add( blt.m1.APos );
				blt.m1.IsStorm = true;
				_listP.Add( blt.m2.APos );
				blt.m2.IsStorm = true;
				_listP.Add( blt.m3.APos );
				blt.m3.IsStorm = true;
				_listP.Add( blt.m4.APos );
				blt.m4.IsStorm = true;
				Game1.score.AddGem(1);
			}
		}

		void Draw_NoHp0_IsLastOutScreen(){
			// Once set, IsOver stays true.
			if ( ! IsOver ) IsOver = blt.IsOver;
		}
	}
}
