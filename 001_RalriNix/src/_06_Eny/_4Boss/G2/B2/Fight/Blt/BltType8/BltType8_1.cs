/*
 * Fires nine rotating streams of bullets, each stream a Module with 200 slots stored in parallel
 * arrays. Every Draw call advances a shared release clock (only while the enemy still has HP),
 * turns each Module's angle, plays a shot sound for every tenth release step, and then moves every
 * released slot. A slot fires the first time MovBlt reaches it: it takes the spawn point and its
 * Module's current angle, then keeps that angle while the Module goes on turning.
 */
using Microsoft.Xna.Framework;

using AldeRen;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType8 {

	public class BltType8_1{

		public class Module{
			public Vector2[] Pos;
			public bool[] IsStorm;
			public float[] Ro;
			public int[] intRo;
			public float RoTimes;

			public void Init(){
				Pos = new Vector2[BltType8_1.BNum];
				// An X of 9999 marks a slot that has not fired yet, and MovBlt spawns the bullet
				// when it finds this value.
				for ( int i = 0 ; i < Pos.Length ; i ++ ) Pos[i] = new Vector2( 9999,9999 );
				IsStorm = new bool[BltType8_1.BNum];
				Ro = new  float[BltType8_1.BNum];
				intRo = new  int[BltType8_1.BNum];
			}
		}

		float fTimes;
		public const int BNum = 200;

		const float itv = 0.61200005f;
		const float spd = 97.600006f;
		const int ro = 1000;

		const float itv_IsPlaySE = 6.1200004f;

		public void Init(){
			fTimes = 0;

			isPlaySE = new bool[BNum];

			m1.Init();
			m1.RoTimes = 0;
			m2.Init();
			// The starting angles sit 400 apart in a 3600-step table, so the nine Modules (0 to
			// 3200) are spread evenly around the circle.
			m2.RoTimes = 400;
			m3.Init();
			m3.RoTimes = 800;
			m4.Init();
			m4.RoTimes = 1200;
			m5.Init();
			m5.RoTimes = 1600;
			m6.Init();
			m6.RoTimes = 2000;
			m7.Init();
			m7.RoTimes = 2400;
			m8.Init();
			m8.RoTimes = 2800;

			m9.Init();
			m9.RoTimes = 3200;
		}

		public Module m1 = new Module();
		public Module m2 = new Module();
		public Module m3 = new Module();
		public Module m4 = new Module();
		public Module m5 = new Module();
		public Module m6 = new Module();
		public Module m7 = new Module();
		public Module m8 = new Module();
		public Module m9 = new Module();
		bool[] isPlaySE = new bool[20];

		public void Draw( Vector2 _p , bool _isHp0 ){
			// The clock freezes once HP reaches zero, so no further slots are released and no more
			// sounds start.
			if ( ! _isHp0 ) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;

			UpdateBlt( m1 );
			UpdateBlt( m2 );
			UpdateBlt( m3 );
			UpdateBlt( m4 );
			UpdateBlt( m5 );
			UpdateBlt( m6 );
			UpdateBlt( m7 );
			UpdateBlt( m8 );
			UpdateBlt( m9 );

			for ( int i = 0 ; i < BNum ; i ++ ){
				// The thresholds grow with i, so the first slot not yet reached ends the scan.
				// This interval is ten times itv, so one sound plays per ten bullet releases, and
				// isPlaySE makes each one play only once.
				if ( fTimes > i * itv_IsPlaySE ){
					if ( ! isPlaySE[i] ){
						isPlaySE[i] = true;
						Game1.SE.PlaySE_EnyShot1( 0.5f );
					}
				} else {
					break;
				}
			}

			for ( int i = 0 ; i < BNum ; i ++ ){
				// For example, with fTimes = 1.3 the slots 0, 1 and 2 (thresholds 0, 0.612 and
				// 1.224) are moved, and slot 3 (1.836) returns out of Draw.
				if ( fTimes > i * itv ){
					MovBlt( m1 , i , _p );
					MovBlt( m2 , i , _p );
					MovBlt( m3 , i , _p );
					MovBlt( m4 , i , _p );
					MovBlt( m5 , i , _p );
					MovBlt( m6 , i , _p );
					MovBlt( m7 , i , _p );
					MovBlt( m8 , i , _p );
					MovBlt( m9 , i , _p );
				} else {
					return;
				}
			}
		}

		void UpdateBlt( Module _m ){
			// The angle wraps to 0 once it passes 3599, which keeps (int)RoTimes a valid index
			// into the 3600-entry tables in MovBlt.
			_m.RoTimes += Cfg.ItvPlus / AldeRen.Res.W * ro;
			if ( _m.RoTimes > 3599 ) _m.RoTimes = 0;
		}

		void MovBlt( Module _m , int i , Vector2 _p ){
			// Slots flagged IsStorm are skipped entirely: they are not moved, drawn or tested for
			// collision.
			if ( ! _m.IsStorm[i] ){
				if ( _m.Pos[i].X == 9999 ){
					_m.Pos[i] = _p;
					// The drawing angle and the table index are captured only once, at spawn, so
					// the bullet flies in a straight line.
					_m.Ro[i] = -( AldeRen.Cir.c3600.ro[ (int)_m.RoTimes ] + AldeRen.Cir.c0360.ro[90] );
					_m.intRo[i] = (int)_m.RoTimes;
				}

				// The step is the unit direction times spd times Cfg.ItvPlus, added on every call.
				_m.Pos[i].X += AldeRen.Cir.c3600.x[_m.intRo[i]] * spd * Cfg.ItvPlus;
				_m.Pos[i].Y += AldeRen.Cir.c3600.y[_m.intRo[i]] * spd * Cfg.ItvPlus;

				Game1.Ctt.c.draw菱形紫( _m.Pos[i] , _m.Ro[i] , Game1.sbBltA );
				Game1.coll._04x04_ForBraver( _m.Pos[i] );
			}
		}
	}
}
