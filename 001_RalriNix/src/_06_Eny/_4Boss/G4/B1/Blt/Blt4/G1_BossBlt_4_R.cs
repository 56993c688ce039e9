/*
 * Mirrors the left-hand spiral with fifteen streams of BNum bullets, reusing that class's bullet
 * model. One slot per stream is released each time the fTimes clock passes another multiple of
 * itv, and each bullet spawns at the emitter and flies straight along its launch heading while
 * being drawn and collision-checked. Here each stream's heading index counts down and wraps from
 * below 0 to 3599, so the spiral turns the opposite way. Init must run before the per-frame
 * Draw_Eny or Draw_Boss, and there is no next-wave timer.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt4 {
	public class G1_BossBlt_4_R {
		/// <summary>
		/// Release clock: slot d becomes live once fTimes exceeds d * itv. It is private, so only
		/// Init resets it.
		/// </summary>
		private float fTimes;

		/// <summary>
		/// A true flag skips that slot entirely; Init swaps in fresh all-false arrays.
		/// </summary>
		public G1_BossBlt_4_L_BltModel model01; public bool[] IsStorm01;
		public G1_BossBlt_4_L_BltModel model02; public bool[] IsStorm02;
		public G1_BossBlt_4_L_BltModel model03; public bool[] IsStorm03;
		public G1_BossBlt_4_L_BltModel model04; public bool[] IsStorm04;
		public G1_BossBlt_4_L_BltModel model05; public bool[] IsStorm05;
		public G1_BossBlt_4_L_BltModel model06; public bool[] IsStorm06;
		public G1_BossBlt_4_L_BltModel model07; public bool[] IsStorm07;
		public G1_BossBlt_4_L_BltModel model08; public bool[] IsStorm08;
		public G1_BossBlt_4_L_BltModel model09; public bool[] IsStorm09;
		public G1_BossBlt_4_L_BltModel model10; public bool[] IsStorm10;
		public G1_BossBlt_4_L_BltModel model11; public bool[] IsStorm11;
		public G1_BossBlt_4_L_BltModel model12; public bool[] IsStorm12;
		public G1_BossBlt_4_L_BltModel model13; public bool[] IsStorm13;
		public G1_BossBlt_4_L_BltModel model14; public bool[] IsStorm14;
		public G1_BossBlt_4_L_BltModel model15; public bool[] IsStorm15;

		private int BNum = 31;

		private float itv = 0.22f;
		private float spd = 750f * AldeRen.Res.W;
		private float roSpd = 130f;

		/// <summary>
		/// All models and flags are allocated at length _BNum. Positions start at zero, so Init
		/// must set the 9999 sentinel before drawing, or no slot is placed at the emitter.
		/// </summary>
		public G1_BossBlt_4_R( int _BNum ,float _itv, float _spd ,float _roSpd ) {
			BNum = _BNum;
			itv = _itv;
			spd = _spd * AldeRen.Res.W;
			roSpd = _roSpd;

			model01 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm01 = new bool[ BNum ];
			model02 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm02 = new bool[ BNum ];
			model03 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm03 = new bool[ BNum ]; 
			model04 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm04 = new bool[ BNum ];
			model05 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm05 = new bool[ BNum ];
			model06 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm06 = new bool[ BNum ];
			model07 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm07 = new bool[ BNum ];
			model08 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm08 = new bool[ BNum ];
			model09 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm09 = new bool[ BNum ];
			model10 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm10 = new bool[ BNum ];
			model11 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm11 = new bool[ BNum ];
			model12 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm12 = new bool[ BNum ];
			model13 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm13 = new bool[ BNum ];
			model14 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm14 = new bool[ BNum ];
			model15 = new G1_BossBlt_4_L_BltModel( BNum ); IsStorm15 = new bool[ BNum ];
		}
		/// <summary>
		/// Resets the clock, sets each stream's starting heading, marks every slot unspawned and
		/// clears all flags.
		/// </summary>
		public void Init() {
			fTimes = 0f;

			// Start indices rise by 10 within each group of three and by 100 between groups, from
			// 1401 to 1821, all within 0..3599.
			model01.fRoTimes = 1401f; model02.fRoTimes = 1411f; model03.fRoTimes = 1421f;
			model04.fRoTimes = 1501f; model05.fRoTimes = 1511f; model06.fRoTimes = 1521f;
			model07.fRoTimes = 1601f; model08.fRoTimes = 1611f; model09.fRoTimes = 1621f;
			model10.fRoTimes = 1701f; model11.fRoTimes = 1711f; model12.fRoTimes = 1721f;
			model13.fRoTimes = 1801f; model14.fRoTimes = 1811f; model15.fRoTimes = 1821f;

			for( int c = 0 ; c < BNum ; c++ ) {
				model01.v2Pos[c].X = 9999f; model02.v2Pos[c].X = 9999f; model03.v2Pos[c].X = 9999f;
				model04.v2Pos[c].X = 9999f; model05.v2Pos[c].X = 9999f; model06.v2Pos[c].X = 9999f;
				model07.v2Pos[c].X = 9999f; model08.v2Pos[c].X = 9999f; model09.v2Pos[c].X = 9999f;
				model10.v2Pos[c].X = 9999f; model11.v2Pos[c].X = 9999f; model12.v2Pos[c].X = 9999f;
				model13.v2Pos[c].X = 9999f; model14.v2Pos[c].X = 9999f; model15.v2Pos[c].X = 9999f;
			}

			IsStorm01 = new bool[BNum]; IsStorm02 = new bool[BNum]; IsStorm03 = new bool[BNum];
			IsStorm04 = new bool[BNum]; IsStorm05 = new bool[BNum]; IsStorm06 = new bool[BNum];
			IsStorm07 = new bool[BNum]; IsStorm08 = new bool[BNum]; IsStorm09 = new bool[BNum];
			IsStorm10 = new bool[BNum]; IsStorm11 = new bool[BNum]; IsStorm12 = new bool[BNum];
			IsStorm13 = new bool[BNum]; IsStorm14 = new bool[BNum]; IsStorm15 = new bool[BNum];
		}
		public void Draw_Eny( Vector2 _p ,bool _isHp0 ,bool _isOver ) {
			// This clock grows by AldeRen.MovTimeHlp.TElps * 10 instead of the Cfg.ItvPlus step.
			// It stops whenever _isHp0 or _isOver is true, while slots already released keep
			// moving.
			if( !(_isHp0 | _isOver) ) fTimes += AldeRen.MovTimeHlp.TElps * 10f;

			for( int d = 0 ; d < BNum ; d ++ ) {
				// Due times grow with d, so the first slot not yet due ends the update. For
				// example, with itv 0.22 and fTimes 0.5, slots 0 to 2 are updated and the loop
				// returns at slot 3.
				if( fTimes > d * itv ) {
					// The heading advances once per updated slot, so a stream with more live slots
					// turns further per frame.
					if( !IsStorm01[d] ) { MovBlt( d ,_p ,model01 ); RoTimeCheck( _isHp0 ,model01 ); }
					if( !IsStorm02[d] ) { MovBlt( d ,_p ,model02 ); RoTimeCheck( _isHp0 ,model02 ); }
					if( !IsStorm03[d] ) { MovBlt( d ,_p ,model03 ); RoTimeCheck( _isHp0 ,model03 ); }
					if( !IsStorm04[d] ) { MovBlt( d ,_p ,model04 ); RoTimeCheck( _isHp0 ,model04 ); }
					if( !IsStorm05[d] ) { MovBlt( d ,_p ,model05 ); RoTimeCheck( _isHp0 ,model05 ); }
					if( !IsStorm06[d] ) { MovBlt( d ,_p ,model06 ); RoTimeCheck( _isHp0 ,model06 ); }
					if( !IsStorm07[d] ) { MovBlt( d ,_p ,model07 ); RoTimeCheck( _isHp0 ,model07 ); }
					if( !IsStorm08[d] ) { MovBlt( d ,_p ,model08 ); RoTimeCheck( _isHp0 ,model08 ); }
					if( !IsStorm09[d] ) { MovBlt( d ,_p ,model09 ); RoTimeCheck( _isHp0 ,model09 ); }
					if( !IsStorm10[d] ) { MovBlt( d ,_p ,model10 ); RoTimeCheck( _isHp0 ,model10 ); }
					if( !IsStorm11[d] ) { MovBlt( d ,_p ,model11 ); RoTimeCheck( _isHp0 ,model11 ); }
					if( !IsStorm12[d] ) { MovBlt( d ,_p ,model12 ); RoTimeCheck( _isHp0 ,model12 ); }
					if( !IsStorm13[d] ) { MovBlt( d ,_p ,model13 ); RoTimeCheck( _isHp0 ,model13 ); }
					if( !IsStorm14[d] ) { MovBlt( d ,_p ,model14 ); RoTimeCheck( _isHp0 ,model14 ); }
					if( !IsStorm15[d] ) { MovBlt( d ,_p ,model15 ); RoTimeCheck( _isHp0 ,model15 ); }
				} else {
					return;
				}
			}
		}
		/// <summary>
		/// The clock grows by Cfg.ItvPlus / AldeRen.Res.W * 10 unless _isHp0 is set; the collision
		/// state is not checked here.
		/// </summary>
		public void Draw_Boss( Vector2 _p ,bool _isHp0 ) {
			if( !_isHp0 ) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10f;

			for( int d = 0 ; d < BNum ; d ++ ) {
				if( fTimes > d * itv ) {
					if( !IsStorm01[d] ) { MovBlt( d ,_p ,model01 ); RoTimeCheck( _isHp0 ,model01 ); }
					if( !IsStorm02[d] ) { MovBlt( d ,_p ,model02 ); RoTimeCheck( _isHp0 ,model02 ); }
					if( !IsStorm03[d] ) { MovBlt( d ,_p ,model03 ); RoTimeCheck( _isHp0 ,model03 ); }
					if( !IsStorm04[d] ) { MovBlt( d ,_p ,model04 ); RoTimeCheck( _isHp0 ,model04 ); }
					if( !IsStorm05[d] ) { MovBlt( d ,_p ,model05 ); RoTimeCheck( _isHp0 ,model05 ); }
					if( !IsStorm06[d] ) { MovBlt( d ,_p ,model06 ); RoTimeCheck( _isHp0 ,model06 ); }
					if( !IsStorm07[d] ) { MovBlt( d ,_p ,model07 ); RoTimeCheck( _isHp0 ,model07 ); }
					if( !IsStorm08[d] ) { MovBlt( d ,_p ,model08 ); RoTimeCheck( _isHp0 ,model08 ); }
					if( !IsStorm09[d] ) { MovBlt( d ,_p ,model09 ); RoTimeCheck( _isHp0 ,model09 ); }
					if( !IsStorm10[d] ) { MovBlt( d ,_p ,model10 ); RoTimeCheck( _isHp0 ,model10 ); }
					if( !IsStorm11[d] ) { MovBlt( d ,_p ,model11 ); RoTimeCheck( _isHp0 ,model11 ); }
					if( !IsStorm12[d] ) { MovBlt( d ,_p ,model12 ); RoTimeCheck( _isHp0 ,model12 ); }
					if( !IsStorm13[d] ) { MovBlt( d ,_p ,model13 ); RoTimeCheck( _isHp0 ,model13 ); }
					if( !IsStorm14[d] ) { MovBlt( d ,_p ,model14 ); RoTimeCheck( _isHp0 ,model14 ); }
					if( !IsStorm15[d] ) { MovBlt( d ,_p ,model15 ); RoTimeCheck( _isHp0 ,model15 ); }
				} else {
					return;
				}
			}

		}
		/// <summary>
		/// On a slot's first update (X == 9999), the slot is placed at _p and its heading index is
		/// frozen from the stream's current fRoTimes. Every call then steps it by the c3600
		/// direction times Cfg.ItvPlus times spd.
		/// </summary>
		private void MovBlt(int i ,Vector2 _p ,G1_BossBlt_4_L_BltModel _m ) {
			if( _m.v2Pos[i].X == 9999f ) {
				
				_m.v2Pos[i] = _p;

				// Sprite rotation is the negated sum of the c3600 angle and the c0360 entry at 90.
				// It is computed only at spawn, so it stays fixed in flight.
				_m.fRo[i] = -( AldeRen.Cir.c3600.ro[(int) _m.fRoTimes ] + AldeRen.Cir.c0360.ro[ 90 ] );
				
				_m.intRo[i] = (int) _m.fRoTimes;
			}

			_m.v2Pos[i].X += AldeRen.Cir.c3600.x[ _m.intRo[i] ] * Cfg.ItvPlus * spd;
			_m.v2Pos[i].Y += AldeRen.Cir.c3600.y[ _m.intRo[i] ] * Cfg.ItvPlus * spd;
			
			Game1.Ctt.c.draw菱形紫(_m.v2Pos[i],_m.fRo[i],Game1.sbBltA);

			// Each drawn bullet's new position is passed to the collision check.
			Game1.coll._04x04_ForBraver( _m.v2Pos[i] );
		}	
		private void RoTimeCheck(bool _isHp0,G1_BossBlt_4_L_BltModel _model ) {
			// Turns the heading index down by Cfg.ItvPlus / AldeRen.Res.W * roSpd unless _isHp0 or
			// the collision state is set. Below 0 it jumps to 3599; for example, 1.2 minus 2 gives
			// -0.8, which becomes 3599. This keeps (int)fRoTimes within 0..3599.
			if( !_isHp0 && !Cfg.IsStatus_BraverCollided ) _model.fRoTimes -= Cfg.ItvPlus / AldeRen.Res.W * roSpd;
			if( _model.fRoTimes < 0f ) _model.fRoTimes = 3599f;
		}
	}
}
