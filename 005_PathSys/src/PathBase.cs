/*
 * Moves an object along one of five path kinds and reports when it is done moving or should stop
 * being drawn. A caller resets state with a BaseInit overload, then calls BaseUpdate each frame,
 * which stores the bomb state and writes the new position into RealPos from the first non-null
 * path in the order Path1, Path2, Path3, Path4, Path4_2. The constructor always creates Path1, so
 * the other kinds run only after Path1 is set to null. BaseDraw reads IsHp0 and a delay timer that
 * advances by elapsed time times the same bomb-dependent factor. Each path class keeps its own
 * miss check built on ottIsMiss.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using Ptp = AldeRen.Ptp;

namespace PathSys
{
	public class PathBase
	{
		public Boolean IsMiss;
		/// <summary>
		/// Raised only by BaseUpdate_T1 when the last segment is reached; once true, BaseUpdate
		/// returns at once until a BaseInit overload clears it.
		/// </summary>
		public Boolean IsOver;
		public Boolean isFirstRun;

		public Path_Type1 Path1;
		public Path_Type2 Path2;
		public Path_Type3 Path3;
		public Path_Type4 Path4;
		public Path_Type4_2 Path4_2;

		public Rectangle enyRec;
		protected Int32 enyCenterX;
		protected Int32 enyCenterY;

		// メソッド内で一時的に使用する Vector2
		private Vector2 v2Tmp1;
		private Vector2 v2Tmp2;
		public Vector2 Spd;

		public Single Decrease;
		public Boolean IsHp0;
		/// <summary>
		/// Timer and limit read by BaseDraw; a limit of zero means BaseDraw never reads the timer.
		/// </summary>
		private float IsOverFA_time;
		private float IsOverFA_timeLmt;
		public Boolean IsOverFA;

		private Boolean IsBombBegin;
		private EBombType eBombType;

		/// <summary>
		/// Adds one Path1 segment per consecutive pair of points, so N points give N-1 segments,
		/// and _delay[a] is the start delay of segment a, so _delay needs at least N-1 entries. A
		/// point whose X is 9999 is used as given; any other is shifted by _amend, then scaled,
		/// e.g. (10,20) with _amend (5,0) and scale (2,2) becomes (30,40).
		/// </summary>
		public void makePath_sub2(List<Vector2> _p, List<float> _delay, Vector2 _amend)
		{
			for(Int32 a = 0; a<_p.Count - 1; a++)
			{
				v2Tmp1 = (_p[a].X != 9999f) ? (_p[a] + _amend) * AldeRen.Spd.ResScale_V2 : _p[a];
				v2Tmp2 = (_p[a+1].X != 9999f) ? (_p[a+1] + _amend) * AldeRen.Spd.ResScale_V2 : _p[a+1];

				Path1.Add( new Ptp.PtpOneTime(v2Tmp1, v2Tmp2), _delay[a] );
			}
		}

		public Single                delay999999 = 999999f;
		public Vector2               EndPosPrm = new Vector2(0, -30);
		public Single                movSpdPrmLv1 = 1.5f;
		public Single                movSpdPrmLv2 = 0.6f;

		public Single                MovSpdPrm = 0f;
		public Single                MovSpdPrmLmt = 0.13f;

		public Vector2 PBg = Vector2.Zero;
		public Vector2 RealPos = Vector2.Zero;
		public Vector2 PEd   = Vector2.Zero;


		public PathBase()
		{
			BaseCreate();
			// The size is 110 by 40 scaled per axis and the center offsets are half of it, e.g. at
			// scale 2 the size is 220 by 80 and the center 110, 40.
			enyRec = new Rectangle(9999, 9999,
				 Convert.ToInt32(110f*AldeRen.Spd.ResScale_V2.X),
				 Convert.ToInt32(40f*AldeRen.Spd.ResScale_V2.Y)
				 );
			enyCenterX = Convert.ToInt32(55f*AldeRen.Spd.ResScale_V2.X);
			enyCenterY = Convert.ToInt32(20f*AldeRen.Spd.ResScale_V2.Y);
		}

		/// <summary>
		/// With the limit at zero BaseDraw follows IsHp0 at once, so leaving IsOverFA_time
		/// unchanged here has no effect.
		/// </summary>
		public void BaseInit(Vector2 _pBg, Vector2 _p, Vector2 _spd)
		{
			IsMiss = false;
			isFirstRun = true;
			IsOver = false;

			PBg = _pBg;
			PEd = _p;

			Spd = _spd;

			MovSpdPrm = 0f;

			IsOverFA_timeLmt = 0f;
			IsOverFA = false;
		}


		/// <summary>
		/// Same reset with a hide delay: after IsHp0 becomes true, BaseDraw counts up to _overDelay
		/// before raising IsOverFA.
		/// </summary>
		public void BaseInit(Vector2 _pBg, Vector2 _p, Vector2 _spd, float _overDelay)
		{
			IsOverFA_time = 0f;
			IsMiss = false;
			isFirstRun = true;
			IsOver = false;

			PBg = _pBg;
			PEd = _p;

			Spd = _spd;

			MovSpdPrm = 0f;

			IsOverFA_timeLmt = _overDelay;
			IsOverFA = false;
		}

		/// <summary>
		/// Same as the four-argument overload but keeps PBg and PEd.
		/// </summary>
		public void BaseInit(Vector2 _spd, float _overDelay)
		{
			IsOverFA_time = 0f;
			IsMiss = false;
			isFirstRun = true;
			IsOver = false;

			Spd = _spd;

			MovSpdPrm = 0f;

			IsOverFA_timeLmt = _overDelay;
			IsOverFA = false;
		}

		public void BaseCreate()
		{
			Path1 = new Path_Type1();
		}

		/// <summary>
		/// IsOverFA is latched: once true this method never clears it, only BaseInit does. With a
		/// nonzero limit the timer grows only while IsHp0 is true, and IsOverFA turns true on the
		/// call after the limit is reached, e.g. limit 1 and steps of 0.4 give true on the fourth
		/// call after IsHp0 is set. The bomb factor uses the values stored by the last BaseUpdate.
		/// </summary>
		public bool BaseDraw()
		{
			if( IsOverFA == false )
			{
				if( IsOverFA_timeLmt == 0f && IsHp0 == false )
				{
					IsOverFA = false;
				}
				else if( IsOverFA_timeLmt == 0f && IsHp0 == true )
				{
					IsOverFA = true;
				}
				else if( IsOverFA_time >= IsOverFA_timeLmt )
				{
					IsOverFA = true;
				}
				else if( IsOverFA_time < IsOverFA_timeLmt && IsHp0 == true )
				{
					IsOverFA_time += MovTimeHlp.TElps
										 * MovTimeHlp.TPlus(IsBombBegin, eBombType);
					IsOverFA = false;
				}
			}

			return IsOverFA;
		}

		/// <summary>
		/// The bomb state is stored before the early return because BaseDraw and the path updaters
		/// read these fields; during a BulletTime bomb the position freezes and no path timer
		/// advances.
		/// </summary>
		public void BaseUpdate(Boolean _IsBombBegin, EBombType _eBombType)
		{
			if( IsOver )  return;

			IsBombBegin = _IsBombBegin;
			eBombType = _eBombType;

			//2016/10/03：ボムの種類によっては、機体が停止する方式。
			if( IsBombBegin
			&&( eBombType == EBombType.BulletTime ) )
			{
				return;
			}

			// 初回のみ、Pos を確定
			if( isFirstRun )
			{
				// RealPos jumps to the first point before the updater runs, so Path1 needs a
				// segment and Path2 or Path3 a point, or indexing throws; Path4 and Path4_2 get
				// their position from their updater on the same frame.
				isFirstRun = false;

				if( Path1 != null )
				{
					RealPos = Path1.Ptp[0].BgPos;
				}
				else if( Path2 != null )
				{
					RealPos = Path2.ListP[0];
				}
				else if( Path3 != null )
				{
					RealPos = Path3.ListP[0];
				}
			}

			if( Path1 != null )
				BaseUpdate_T1();
			else if( Path2 != null )
				BaseUpdate_T2();
			else if( Path3 != null )
				BaseUpdate_T3();
			else if( Path4 != null )
				BaseUpdate_T4();
			else if( Path4_2 != null )
				BaseUpdate_T4_2();
		}

		// ・パス１タイプは、
		// 通過確認用 Bool List と、中点ごとの始動遅延時間を持つ。
		private void BaseUpdate_T1()
		{
			// Only the first unreached segment is handled each frame: its delay counts up until it
			// passes DelayLmt, then it moves, and break keeps later segments waiting. Because the
			// test is <=, a limit of 0 still costs one frame of counting.
			for(Int32 a = 0; a<Path1.Ptp.Count; a++)
			{
				if( Path1.IsReach[a] == false )
				{
					if( Path1.Delay[a] <= Path1.DelayLmt[a] )
					{
						Path1.Delay[a] += MovTimeHlp.TElps * MovTimeHlp.TPlus(IsBombBegin, eBombType);
					}
					else
					{
						isReachTemp = Path1.IsReach[a];
						BaseUpdate_T1_Sub( Path1.Ptp[a], out isReachTemp, (a == Path1.Count-1), Path1.DelayLmt[a] );
						// A segment is marked reached one frame after its PtpOneTime reports
						// IsOver, since BaseUpdate_T1_Sub checks IsOver before moving; on that
						// frame RealPos is not changed.
						Path1.IsReach[a] = isReachTemp;
					}

					break;
				}
			}

			if( Path1.IsReach[Path1.Count-1] == true ) IsOver = true;
		}
		
		/// <summary>
		/// Receives the out result of BaseUpdate_T1_Sub.
		/// </summary>
		private Boolean isReachTemp;

		private void BaseUpdate_T1_Sub(Ptp.PtpOneTime _ptp, out Boolean _isReach, Boolean _isLast, float _delayLmt)
		{
			_isReach = false;

			// 次の登録情報（まだ通過していない場合）
			if( _ptp.IsOver == false )
			{
				if( _isLast == false )
				{
					RealPos = _ptp.Update_Q( Spd );
				}
				else
				{
					RealPos = _ptp.Update_always( Spd, IsBombBegin, eBombType );
				}
			}
			else
			{
				_isReach = true;
			}
		}

		// ・パス２タイプは、
		// List<Vector2> の情報が「パス座標」
		private void BaseUpdate_T2()
		{
			// Without a Ptp, Time is a fractional index into ListP that grows by Spd.X times
			// elapsed time times the bomb factor, e.g. Spd.X 2 and elapsed 0.5 step one point per
			// frame. The finally block runs even when indexing throws: once Time reaches the last
			// index it wraps to 0, or with IsLastPtp a PtpOneTime over the last two points takes
			// over at 0.4 times Spd.
			try
			{
				if( Path2.Ptp == null )
				{
					RealPos = Path2.ListP[ (Int32)Path2.Time ];

					Path2.Time += Spd.X * MovTimeHlp.TElps
										 * MovTimeHlp.TPlus(IsBombBegin, eBombType);
				}
				else
				{
					RealPos = Path2.Ptp.Update_always( (Spd*0.4f), IsBombBegin, eBombType);
				}
			}
			catch {}
			finally
			{
				if( Path2.Time >= Path2.ListP.Count-1 )
				{
					if( Path2.IsLastPtp == false )
					{
						Path2.Time = 0;
					}
					else
					{
						if( Path2.Ptp == null)  Path2.Ptp = new Ptp.PtpOneTime( Path2.ListP[Path2.ListP.Count - 2], Path2.ListP[Path2.ListP.Count - 1] );
					}
				}
			}
		}

		// ・パス３タイプは、
		// 中心座標と半径による円周上の移動。
		private void BaseUpdate_T3()
		{
			// The integer part of Time indexes the Cir.c3600.cir table, and Time wraps to 0 at
			// ListP.Count-1, so the table needs at least ListP.Count-1 entries.
			RealPos = Path3.Center + Cir.c3600.cir[(Int32)Path3.Time] * Path3.Radius;

			Path3.Time += Spd.X * MovTimeHlp.TElps
								  * MovTimeHlp.TPlus(IsBombBegin, eBombType);

			if( Path3.Time >= Path3.ListP.Count-1 )
				Path3.Time = 0;
		}

		// ・2017/08/19 | 2017/11/19
		// ・パス４タイプは、
		// Ptp と OTT の組を順に進め、最後の Ptp は Update_always で動かす。
		private void BaseUpdate_T4()
		{
			// After Ptp[Cur] reports IsOver, Ott[Cur].Update runs each frame and Cur advances when
			// it returns true, so Ott needs at least Ptp.Count-1 entries. At the last index Cur
			// stops changing and IsOver is never set by this updater.
			if( Path4.Cur < Path4.Ptp.Count-1 )  //2017/11/19
			{
				RealPos = Path4.Ptp[Path4.Cur].Update_Q( Spd );

				if( Path4.Ptp[Path4.Cur].IsOver )
					if( Path4.Ott[Path4.Cur].Update(IsBombBegin, eBombType) )
						Path4.Cur ++;
			}
			else
			{
				RealPos = Path4.Ptp[Path4.Cur].Update_always( Spd, IsBombBegin, eBombType);
			}
		}

		// ・2017/08/19 | 2017/11/19
		// ・パス４タイプ２は、
		// Ptp と OTT の組を順に進め、最後の Ptp も Update_Q で動かす。
		private void BaseUpdate_T4_2()
		{
			// As in BaseUpdate_T4, Cur stops at the last index and IsOver stays false, so updates
			// continue after the final segment.
			if( Path4_2.Cur < Path4_2.Ptp.Count-1 )  //2017/11/19
			{
				RealPos = Path4_2.Ptp[Path4_2.Cur].Update_Q( Spd );

				if( Path4_2.Ptp[Path4_2.Cur].IsOver )
					if( Path4_2.Ott[Path4_2.Cur].Update(IsBombBegin, eBombType) )
						Path4_2.Cur ++;
			}
			else
			{
				RealPos = Path4_2.Ptp[Path4_2.Cur].Update_Q( Spd );
			}
		}
		
		/// <summary>
		/// Read when each path object is created, so a change affects only paths made afterwards.
		/// </summary>
		public static Single IsMissDelay = 3f;

	}







	/// <summary>
	/// Holds four per-segment lists that Add grows together; PathBase indexes them with the same
	/// segment number, so they must stay the same length.
	/// </summary>
	public class Path_Type1
	{
		public List<Boolean> IsReach;
		public List<Ptp.PtpOneTime> Ptp;
		public List<Single> Delay;
		public List<Single> DelayLmt;
		public Int32 Count { get { return Ptp.Count; } }

		private Boolean isMiss;
		public Boolean                GetIsMiss { get { return isMiss; } }
		public Boolean                GetIsMissNoClose { get { return ottIsMiss2._1_GetIsClose; } }

		public OTT                   ottIsMiss  = new OTT(PathBase.IsMissDelay);
		public OTT2                  ottIsMiss2 = new OTT2();

		public Path_Type1()
		{
			IsReach  = new List<Boolean>();
			Ptp      = new List<Ptp.PtpOneTime>();
			Delay    = new List<Single>();
			DelayLmt = new List<Single>();

			isMiss = false;

			ottIsMiss.Init();
			ottIsMiss2.Init();
		}

		public void Add(Ptp.PtpOneTime _ptp, float _delay)
		{
			IsReach.Add( false );
			Ptp.Add( _ptp );
			Delay.Add( 0 );
			DelayLmt.Add( _delay );
		}

		/// <summary>
		/// Sets isMiss at most once and skips while _isHp0 is true. With no segments,
		/// ottIsMiss.Update runs every call and _p must have X neither 0 nor 9999 and pass
		/// IsOutScr.Chk030; with segments, ottIsMiss.Update runs only after the last segment is
		/// reached.
		/// </summary>
		public void ChkIsMiss(Single _itvPlus, Boolean _isHp0, Vector2 _p)
		{
			if( isMiss )                         return;
			if( _isHp0 == true )                 return;

			if( Count == 0 )
			{
				if( ottIsMiss.Update( _itvPlus ) )
					if(  (_p.X != 0)  &&  (_p.X != 9999f)  )
						if( IsOutScr.Chk030(_p) )
						{
							isMiss = true;
							ottIsMiss2._1_SetClose();
						}
			}
			else
			{
				if( IsReach[ (IsReach.Count-1) ] )
					if( ottIsMiss.Update( _itvPlus ) )
					{
						isMiss = true;
						ottIsMiss2._1_SetClose();
					}
			}
		}

		/// <summary>
		/// Closes ottIsMiss2 without changing isMiss.
		/// </summary>
		public void CloseIsMiss()
		{
			ottIsMiss2._1_SetClose();
		}

	}



	public class Path_Type2 
	{
		public List<Vector2>          ListP;
		public Single                 Spd = 1f;
		public Single                 Time;
		public Single                 Itv;
		public Boolean                IsLastPtp = false;
		public Ptp.PtpOneTime         Ptp = null;

		public Boolean                isMiss;
		public Boolean                GetIsMiss { get { return isMiss; } }
		public Boolean                GetIsMissNoClose { get { return ottIsMiss2._1_GetIsClose; } }

		public OTT                   ottIsMiss  = new OTT(PathBase.IsMissDelay);
		public OTT2                  ottIsMiss2 = new OTT2();

		public Path_Type2()
		{
			ottIsMiss.Init();
			ottIsMiss2.Init();
		}

		/// <summary>
		/// Reads Ptp.RealPos, so Ptp must already be built by BaseUpdate_T2 for an IsLastPtp path
		/// when ottIsMiss.Update first returns true; unlike Path_Type1, ottIsMiss2 is closed only
		/// by CloseIsMiss.
		/// </summary>
		public void ChkIsMiss(Single _itvPlus)
		{
			if( isMiss )        return;

			if( ottIsMiss.Update(_itvPlus) )
				if( IsOutScr.Chk030( Ptp.RealPos ) )
					isMiss = true;
		}
		
		public void CloseIsMiss()
		{
			ottIsMiss2._1_SetClose();
		}

	}



	public class Path_Type3 
	{
		public Vector2                Center;
		public Single                 Radius;                  //2016/09/08
		public List<Vector2>          ListP;
		public Single                 Spd = 1f;
		public Single                 Time;

		public Boolean                isMiss;
		public Boolean                GetIsMiss { get { return isMiss; } }
		public Boolean                GetIsMissNoClose { get { return ottIsMiss2._1_GetIsClose; } }

		public OTT                   ottIsMiss  = new OTT(PathBase.IsMissDelay);
		public OTT2                  ottIsMiss2 = new OTT2();

		public Path_Type3()
		{
			ottIsMiss.Init();
			ottIsMiss2.Init();
		}

		/// <summary>
		/// Only the ottIsMiss.Update result decides; no position is checked.
		/// </summary>
		public void ChkIsMiss(Single _itvPlus)
		{
			if( isMiss )        return;

			if( ottIsMiss.Update(_itvPlus) )
				isMiss = true;
		}

		public void CloseIsMiss()
		{
			ottIsMiss2._1_SetClose();
		}

	}

	/// <summary>
	/// Ptp と OTT の組を順に進め、最後の Ptp で止まり続ける方式
	/// 2017/08/18
	/// </summary>
	public class Path_Type4 
	{
		public List<Ptp.PtpOneTime>            Ptp;
		public List<OTT>                       Ott;
		public Int32                           Cur;

		public Boolean                isMiss;
		public Int32                  Count { get { return Ptp.Count; } }
		public Boolean                GetIsMiss { get { return isMiss; } }
		public Boolean                GetIsMissNoClose { get { return ottIsMiss2._1_GetIsClose; } }

		public OTT                   ottIsMiss  = new OTT(PathBase.IsMissDelay);
		public OTT2                  ottIsMiss2 = new OTT2();

		public Path_Type4()
		{
			Cur = 0;

			Ptp  = new List<Ptp.PtpOneTime>();
			Ott  = new List<OTT>();

			ottIsMiss.Init();
			ottIsMiss2.Init();
		}

		public void Add(Ptp.PtpOneTime _ptp, OTT _ott)
		{
			Ptp.Add( _ptp );
			Ott.Add( _ott );
		}

		/// <summary>
		/// ottIsMiss.Update is first called only once the last OTT reports IsOK.
		/// </summary>
		public void ChkIsMiss(Single _itvPlus)
		{
			if( isMiss )        return;

			if( Ott[(Ott.Count-1)].IsOK )
				if( ottIsMiss.Update(_itvPlus) )
					isMiss = true;
		}
		
		public void CloseIsMiss()
		{
			ottIsMiss2._1_SetClose();
		}

	}








	/// <summary>
	/// Ptp と OTT の組を順に進める方式。最後の Ptp も Update_Q で動かす。
	/// 2017/08/18
	/// </summary>
	public class Path_Type4_2 
	{
		public List<Ptp.PtpOneTime>            Ptp;
		public List<OTT>                       Ott;
		public Int32                           Cur;

		public Boolean                isMiss;
		public Int32                  Count { get { return Ptp.Count; } }
		public Boolean                GetIsMiss { get { return isMiss; } }
		public Boolean                GetIsMissNoClose { get { return ottIsMiss2._1_GetIsClose; } }

		public OTT                   ottIsMiss  = new OTT(PathBase.IsMissDelay);
		public OTT2                  ottIsMiss2 = new OTT2();

		public Path_Type4_2()
		{
			Cur = 0;

			Ptp  = new List<Ptp.PtpOneTime>();
			Ott  = new List<OTT>();

			ottIsMiss.Init();
			ottIsMiss2.Init();
		}

		public void Add(Ptp.PtpOneTime _ptp, OTT _ott)
		{
			Ptp.Add( _ptp );
			Ott.Add( _ott );
		}

		/// <summary>
		/// Same rule as Path_Type4.ChkIsMiss.
		/// </summary>
		public void ChkIsMiss(Single _itvPlus)
		{
			if( isMiss )        return;

			if( Ott[(Ott.Count-1)].IsOK )
				if( ottIsMiss.Update(_itvPlus) )
					isMiss = true;
		}
		
		public void CloseIsMiss()
		{
			ottIsMiss2._1_SetClose();
		}

	}

}
