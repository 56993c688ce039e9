/*
 * Fires a rotating spiral of bullets from an emitter point. There are fifteen streams, each a pool
 * of BNum bullet slots, and one slot per stream is released each time the shared fTimes clock
 * passes another multiple of itv. A released bullet is placed at the emitter on its first update
 * and takes its stream's current heading index; after that it flies straight along that heading
 * and is drawn and collision-checked each frame. Each stream's heading index rises after every
 * slot update and wraps to 0, so later slots leave at turned angles. Init must run before Draw_Eny
 * or Draw_Boss is called once per frame, and Draw_Boss also raises IsNextWave a set time after the
 * first bullet appears.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt4 {
	public class G1_BossBlt_4_L {
		/// <summary>
		/// Release clock: slot d becomes live once fTimes exceeds d * itv.
		/// </summary>
		public float fTimes;

		/// <summary>
		/// Each model is paired with a flag array of the same length; a slot whose flag is true is
		/// skipped entirely, with no move, draw, heading turn or collision check.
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

		/// <summary>
		/// Slots per stream; the constructor always replaces this default.
		/// </summary>
		private int BNum = 31;

		private float itv = 0.22f;
		/// <summary>
		/// Speed is scaled by AldeRen.Res.W, here and in the constructor, so distance per frame
		/// follows that resolution factor.
		/// </summary>
		private float spd = 750f * AldeRen.Res.W;
		private float roSpd = 130f;

		/// <summary>
		/// Draw_Boss latches this to true once IsNextWave_Time exceeds IsNextWave_TimeLmt; only
		/// Init clears it.
		/// </summary>
		public bool IsNextWave;
		private float IsNextWave_Time;
		private float IsNextWave_TimeLmt = 1f;

		/// <summary>
		/// All arrays are allocated at length _BNum and positions start at zero, not the 9999
		/// sentinel. Init must therefore run before drawing, or no slot is ever placed at the
		/// emitter.
		/// </summary>
		public G1_BossBlt_4_L( int _BNum ,float _itv, float _spd ,float _roSpd ,float _timeLmt ) {
			BNum = _BNum;
			itv = _itv;
			spd = _spd * AldeRen.Res.W;
			roSpd = _roSpd;
			IsNextWave_TimeLmt = _timeLmt;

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
		/// Clears the wave timer and release clock, sets each stream's starting heading index,
		/// marks every slot unspawned with X = 9999, and swaps in fresh all-false flag arrays.
		/// </summary>
		public void Init() {
			IsNextWave = false;
			IsNextWave_Time = 0f;
			
			fTimes = 0f;

			// Starting indices into the c3600 tables come in groups of three spaced 10 apart, with
			// groups 100 apart (2199, 2189, 2179, then 2099 ...); all lie within 0..3599.
			model01.fRoTimes = 2199f; model02.fRoTimes = 2189f; model03.fRoTimes = 2179f;
			model04.fRoTimes = 2099f; model05.fRoTimes = 2089f; model06.fRoTimes = 2079f;
			model07.fRoTimes = 1999f; model08.fRoTimes = 1989f; model09.fRoTimes = 1979f;
			model10.fRoTimes = 1899f; model11.fRoTimes = 1889f; model12.fRoTimes = 1879f;
			model13.fRoTimes = 1799f; model14.fRoTimes = 1789f; model15.fRoTimes = 1779f;

			for( int c = 0 ; c < BNum ; c++ ) {
				// Only X carries the unspawned sentinel, because MovBlt overwrites the whole
				// position when a slot spawns.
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
			// The clock stops while _isHp0 or Cfg.IsStatus_BraverCollided is set, but slots
			// already released keep moving. Example: with itv 0.22, slot 3 is released on the
			// first frame fTimes passes 0.66. At fTimes 0 nothing is released, since 0 > 0 is
			// false.
			if( !_isHp0 && !Cfg.IsStatus_BraverCollided ) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10f;
			for( int d = 0 ; d < BNum ; d ++ ) {
				// Due times grow with d, so the first slot not yet due ends the update, because no
				// later slot can be due either.
				if( fTimes > d * itv ) {
					// RoTimeCheck runs once per updated slot, so a stream's heading advances as
					// many times per frame as it has live, unflagged slots.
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
		/// Same slot loop as Draw_Eny, but the clock ignores the collision state and stops only
		/// when _isHp0 is set.
		/// </summary>
		public void Draw_Boss( Vector2 _p ,bool _isHp0 ) {
			if( !_isHp0)fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10f;

// The wave timer starts only once model01's first slot has left the 9999 sentinel. It then adds
// AldeRen.MovTimeHlp.TElps each frame; with a limit of 1, IsNextWave turns true on the first frame
// the total passes 1.
if(	model01!=null )if(	model01.v2Pos!=null )if(	model01.v2Pos[0].X != 9999f ) {
				IsNextWave_Time += AldeRen.MovTimeHlp.TElps;
				if( IsNextWave_Time > IsNextWave_TimeLmt ) IsNextWave = true;
			}
	
			for( int k = 0 ; k < BNum ; k ++ ) {
				if( fTimes > k * itv) {
					if( !IsStorm01[k] ) { MovBlt( k ,_p ,model01 ); RoTimeCheck( _isHp0 ,model01 ); }
					if( !IsStorm02[k] ) { MovBlt( k ,_p ,model02 ); RoTimeCheck( _isHp0 ,model02 ); }
					if( !IsStorm03[k] ) { MovBlt( k ,_p ,model03 ); RoTimeCheck( _isHp0 ,model03 ); }
					if( !IsStorm04[k] ) { MovBlt( k ,_p ,model04 ); RoTimeCheck( _isHp0 ,model04 ); }
					if( !IsStorm05[k] ) { MovBlt( k ,_p ,model05 ); RoTimeCheck( _isHp0 ,model05 ); }
					if( !IsStorm06[k] ) { MovBlt( k ,_p ,model06 ); RoTimeCheck( _isHp0 ,model06 ); }
					if( !IsStorm07[k] ) { MovBlt( k ,_p ,model07 ); RoTimeCheck( _isHp0 ,model07 ); }
					if( !IsStorm08[k] ) { MovBlt( k ,_p ,model08 ); RoTimeCheck( _isHp0 ,model08 ); }
					if( !IsStorm09[k] ) { MovBlt( k ,_p ,model09 ); RoTimeCheck( _isHp0 ,model09 ); }
					if( !IsStorm10[k] ) { MovBlt( k ,_p ,model10 ); RoTimeCheck( _isHp0 ,model10 ); }
					if( !IsStorm11[k] ) { MovBlt( k ,_p ,model11 ); RoTimeCheck( _isHp0 ,model11 ); }
					if( !IsStorm12[k] ) { MovBlt( k ,_p ,model12 ); RoTimeCheck( _isHp0 ,model12 ); }
					if( !IsStorm13[k] ) { MovBlt( k ,_p ,model13 ); RoTimeCheck( _isHp0 ,model13 ); }
					if( !IsStorm14[k] ) { MovBlt( k ,_p ,model14 ); RoTimeCheck( _isHp0 ,model14 ); }
					if( !IsStorm15[k] ) { MovBlt( k ,_p ,model15 ); RoTimeCheck( _isHp0 ,model15 ); }

				} else {
					return;
				}
			}

		}
		/// <summary>
		/// On a slot's first update (X == 9999), the slot is placed at _p and its heading index is
		/// frozen from the stream's current fRoTimes. Its sprite rotation is set once, as the
		/// negated sum of that c3600 angle and the c0360 entry at 90.
		/// </summary>
		private void MovBlt(int i ,Vector2 _p ,G1_BossBlt_4_L_BltModel _m ) {
			if( _m.v2Pos[i].X == 9999f ) {
				
				_m.v2Pos[i] = _p;

				_m.fRo[i] = -( AldeRen.Cir.c3600.ro[(int) _m.fRoTimes ] + AldeRen.Cir.c0360.ro[ 90 ] );
				
				_m.intRo[i] = (int) _m.fRoTimes;
			}

			// The step uses the frozen intRo rather than fRoTimes, so each bullet keeps its launch
			// direction while the stream keeps turning.
			_m.v2Pos[i].X += AldeRen.Cir.c3600.x[ _m.intRo[i] ] * Cfg.ItvPlus * spd;
			_m.v2Pos[i].Y += AldeRen.Cir.c3600.y[ _m.intRo[i] ] * Cfg.ItvPlus * spd;
			
			Game1.Ctt.c.draw菱形紫(_m.v2Pos[i],_m.fRo[i],Game1.sbBltA);

			// Each call draws the bullet into Game1.sbBltA and then passes its new position to the
			// collision check.
			Game1.coll._04x04_ForBraver( _m.v2Pos[i] );
		}	
		/// <summary>
		/// Turns the stream by Cfg.ItvPlus / AldeRen.Res.W * roSpd unless _isHp0 or the collision
		/// state is set. Above 3599 it resets to 0, dropping any remainder; for example, 3598.5
		/// plus 2 gives 3600.5, which becomes 0. This keeps (int)fRoTimes a valid table index.
		/// </summary>
		private void RoTimeCheck(bool _isHp0,G1_BossBlt_4_L_BltModel _model ) {
			if( !_isHp0 && !Cfg.IsStatus_BraverCollided ) _model.fRoTimes += Cfg.ItvPlus / AldeRen.Res.W * roSpd;
			if( _model.fRoTimes > 3599f ) _model.fRoTimes = 0f;
		}
	}
	/// <summary>
	/// Per-stream state holds one heading index shared by the whole stream, plus arrays indexed by
	/// slot, all of length _num. It is shared with the right-hand spiral.
	/// </summary>
	public class G1_BossBlt_4_L_BltModel {
		public float fRoTimes;

		public Vector2[] v2Pos;
		public float[] fRo;
		public int[] intRo;
		public bool[] isNeedDraw;

		public G1_BossBlt_4_L_BltModel(int _num) {
			v2Pos = new Vector2[_num];
			fRo = new float[_num];
			intRo = new int[_num];
			isNeedDraw = new bool[_num];
		}
	}
}
