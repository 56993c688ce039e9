/*
 * Moves one point in a straight line from BgPos toward EdPos and returns its position. The
 * direction is computed on the first update call after construction or Init and is then reused, so
 * changing BgPos or EdPos has no effect until Init is called. Update_always keeps moving and sets
 * IsOver once IsOutScr.Chk050 returns true. Update_Q stops moving once the point is judged past
 * EdPos for the quadrant chosen at construction.
 */
using System;
using Microsoft.Xna.Framework;

using MonoGame;

namespace AldeRen.Ptp
{
    public class PtpOneTime
    {
	    public  Vector2  BgPos  = Vector2.Zero	;
	    public  Vector2  EdPos  = Vector2.Zero	;
	    public  Vector2  RealPos = Vector2.Zero;
	    public  bool  IsOver;
	    /// <summary>
	    /// Becomes true once RealPos has moved away from BgPos. It stays false while the direction
	    /// is zero.
	    /// </summary>
	    public  bool  IsBegin {
	        get {
	            return BgPos != RealPos;
	        }
	    }
	    private EQuadrant q;
	    public  EQuadrant Q {
	        get { return q; }
	    }

		private bool       isFirst = false;
	    private float  hypotenuseValue = 0;
		
		private Vector2  distance   = Vector2.Zero;
		private Vector2  dir		= Vector2.Zero;

	    public  int  ro	= 0;
				
		public PtpOneTime(Vector2 _pBg, Vector2 _pEd)
		{	
			BgPos = _pBg;
			EdPos = _pEd;
			RealPos = BgPos;

			isFirst = true;

			distance   = Vector2.Zero;
			hypotenuseValue = 0;
			dir   = Vector2.Zero;

			InitQuadrant();
			
			if(ro == 0)ro = Convert.ToInt32( Math.Asin(dir.X) / fAngleToRadian360);
	    }
	    
		/// <summary>
		/// Restarts the path from BgPos and forces the direction to be recomputed on the next
		/// update. The quadrant q is not recomputed, so it still reflects the endpoints given at
		/// construction.
		/// </summary>
		public void Init()
		{
			RealPos = BgPos;
			
			IsOver = false;
			isFirst = true;
		}
		
	    void InitQuadrant()
	    {
			IsOver = false;
			
			q = QuadrantHlp.SetQuadrant(BgPos, EdPos);
	    }
		
	    public Vector2 Update_always(Vector2 _spd, bool _isBombBegin, EBombType _type)
	    {
		    if(isFirst)
		    {
		        distance.X = BgPos.X - EdPos.X;
		        distance.Y = BgPos.Y - EdPos.Y;
		
		        hypotenuseValue = hypotenuse(distance.X, distance.Y);
		        
		        // When both endpoints coincide, dir stays zero, so the update leaves RealPos in
		        // place instead of dividing by zero.
		        if(hypotenuseValue != 0)
		        {
				    dir.X = distance.X / hypotenuseValue;
				    dir.Y = distance.Y / hypotenuseValue;
		        }
		        
				isFirst = false;
		    }
			
		    // The step is direction times TPlus, TElps and speed.
		    RealPos -= dir * MovTimeHlp.TPlus(_isBombBegin, _type) * MovTimeHlp.TElps * _spd;

		    // IsOver only records that the point has left; the point keeps moving after it is set.
		    if(!IsOver)
		    	if(IsOutScr.Chk050(RealPos))
		    		IsOver = true;

		    return RealPos;
	    }
		
	    public Vector2 Update_always(float _spd, bool _isBombBegin, EBombType _type)
	    {
		    if(isFirst)
		    {
		        distance.X = BgPos.X - EdPos.X;
		        distance.Y = BgPos.Y - EdPos.Y;
		
		        hypotenuseValue = hypotenuse(distance.X, distance.Y);
		        
		        if(hypotenuseValue != 0)
		        {
				    dir.X = distance.X / hypotenuseValue;
				    dir.Y = distance.Y / hypotenuseValue;
		        }
		        
				isFirst = false;
		    }

		    RealPos -= dir * MovTimeHlp.TPlus(_isBombBegin, _type) * MovTimeHlp.TElps * _spd;

		    if(!IsOver)
		    	if(IsOutScr.Chk050(RealPos))
		    		IsOver = true;

		    return RealPos;
	    }
		
	    public Vector2 Update_always(float _spd, float _movFctPerSec)
	    {
		    if(isFirst)
		    {
		        distance.X = BgPos.X - EdPos.X;
		        distance.Y = BgPos.Y - EdPos.Y;
		
		        hypotenuseValue = hypotenuse(distance.X, distance.Y);
		        
		        if(hypotenuseValue != 0)
		        {
				    dir.X = distance.X / hypotenuseValue;
				    dir.Y = distance.Y / hypotenuseValue;
		        }
		        
				isFirst = false;
		    }

		    RealPos -= dir * _movFctPerSec * _spd;

		    if(!IsOver)
		    	if(IsOutScr.Chk050(RealPos))
		    		IsOver = true;

		    return RealPos;
	    }
		
	    public Vector2 Update_Q(Vector2 _spd)
	    {
		    if(isFirst)
		    {
		        distance.X =   BgPos.X  -  EdPos.X;
		        distance.Y =   BgPos.Y  -  EdPos.Y;
		
		        hypotenuseValue = hypotenuse(distance.X, distance.Y);
		        
		        if(hypotenuseValue != 0)
		        {
				    dir.X = distance.X / hypotenuseValue;
				    dir.Y = distance.Y / hypotenuseValue;
		        }
		        else
		        {
		            // Unlike Update_always, a zero-length path ends at once and the point never
		            // moves.
		            IsOver = true;
		        }
		        
				isFirst = false;
		    }

		    if(!IsOver)
		    {
		        // The quadrant check runs before the move, so the step that crosses EdPos is still
		        // applied and the stop takes effect on the next call.
		        Update_CheckQuadrant();
				RealPos -= dir * _spd * MovTimeHlp.TElps;
		 
		        
		    }

		    return RealPos;
	    }
		
	    public Vector2 Update_Q(float _spd)
	    {
		    if(isFirst)
		    {
		        distance.X =   BgPos.X  -  EdPos.X;
		        distance.Y =   BgPos.Y  -  EdPos.Y;
		
		        hypotenuseValue = hypotenuse(distance.X, distance.Y);
		
		        if(hypotenuseValue != 0)
		        {
				    dir.X = distance.X / hypotenuseValue;
				    dir.Y = distance.Y / hypotenuseValue;
		        }
		        else
		        {
		            IsOver = true;
		        }
		        
				isFirst = false;
		    }

		    if(!IsOver)
		    {
		        Update_CheckQuadrant();
				// This overload does not multiply by TElps, so _spd is a distance per call.
				RealPos -= dir * _spd;
		    }

		    return RealPos;
	    }

	    /// <summary>
	    /// Coincident endpoints end the path. Otherwise each quadrant tests both axes: for example,
	    /// Q1 ends once RealPos.X exceeds EdPos.X or RealPos.Y falls below EdPos.Y.
	    /// </summary>
	    void Update_CheckQuadrant()
	    {
	      if(BgPos == EdPos)
	      {
	          IsOver = true;
	      }
		
          switch(q)
	      {
          case EQuadrant.Q1 :
              if(RealPos.X > EdPos.X || RealPos.Y < EdPos.Y) IsOver = true;
              break;
          case EQuadrant.Q2 :
              if(RealPos.X < EdPos.X || RealPos.Y < EdPos.Y) IsOver = true;
              break;
          case EQuadrant.Q3 :
              if(RealPos.X < EdPos.X || RealPos.Y > EdPos.Y) IsOver = true;
              break;
          case EQuadrant.Q4 :
              if(RealPos.X > EdPos.X || RealPos.Y > EdPos.Y) IsOver = true;
              break; 
	      }
	    }
	    
		static float hypotenuse(float _x, float _y)
		{
			return (float) System.Math.Sqrt(_x*_x + _y*_y);
		}
		
		static float   fAngleToRadian360 = 0.017453292f;
		/// <summary>
		/// Atan2 of the start-minus-end offset is converted to whole degrees, and its absolute
		/// value is used as the table index, which lies in 0 to 180. Example: start (0,0) and end
		/// (0,10) give -90 degrees and index 90.
		/// </summary>
		public float CalAngle(Vector2 _pBg, Vector2 _pEd)
		{
			return
				Cir.c0360.ro
				[	Math.Abs( Convert.ToInt32((System.Math.Atan2(_pBg.Y - _pEd.Y, _pBg.X - _pEd.X)) * 180.0 / Math.PI )) ];
		}
    }
}
