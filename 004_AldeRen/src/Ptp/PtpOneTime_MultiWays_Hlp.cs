/*
 * Helpers for moving a fan of bullets. ChkPhaseLine classifies where the end lies relative to the
 * start, and CalAngle turns the start-to-end direction into whole degrees. CalDirValue turns an
 * angle plus an offset into a unit vector that callers subtract from a position. The static fields
 * are scratch values shared between calls.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using MonoGame;

namespace AldeRen.Ptp
{
	public static class PtpOneTime_MultiWays_Hlp
	{
		static float   fAngleToRadian = 6.2831855f;
		static float   fAngleToRadian360 = 0.017453292f;
		static int angle;

		static Vector2  distance	= Vector2.Zero;
		static float hypotenuseValue	= 0;	
		static Vector2 dir   = Vector2.Zero;

		/// <summary>
		/// At most one flag is set. If the endpoints share an X or a Y coordinate, all four flags
		/// stay false.
		/// </summary>
		public static bool[] ChkPhaseLine(Vector2 _pBg, Vector2 _pEd)
		{
			bool[] phaseLine = new bool[4];
			if(_pEd.X >  _pBg.X && _pEd.Y >  _pBg.Y)
			{
				phaseLine[0] = true;
			}
			else if(_pEd.X <  _pBg.X && _pEd.Y >  _pBg.Y)
			{
				phaseLine[1] = true;
			}
			else if(_pEd.X >  _pBg.X && _pEd.Y <  _pBg.Y)
			{
				phaseLine[2] = true;
			}
			else if(_pEd.X <  _pBg.X && _pEd.Y <  _pBg.Y)
			{
				phaseLine[3] = true;
			}
			return phaseLine;
		}

		public static int CalAngle(Vector2 _pBg, Vector2 _pEd)
		{
			if(float.IsNaN(_pBg.X))
			{
				return 0;
			}
			else
			{
				distance.X = _pEd.X - _pBg.X;
				distance.Y = _pEd.Y - _pBg.Y;

				hypotenuseValue = hypotenuse(distance.X, distance.Y);

				// When start and end are the same, the angle is taken as 0.
				if(hypotenuseValue == 0)
				{
					return 0;
				}
				dir.X = distance.X / hypotenuseValue;
				dir.Y = distance.Y / hypotenuseValue;

				// Asin of the X component gives -90 to 90 degrees, so the sign of Y is lost and
				// must come from the phase flags. Example: start (0,0) and end (10,10) give 45,
				// while end (-10,10) gives -45.
				return Convert.ToInt32( Math.Asin(dir.X) / fAngleToRadian360);
			}
		}

		public static Vector2 CalDirValue(int _angleM, int _angleAdj, bool[] _phaseLine)
		{
			Vector2 dirValue = new Vector2();

			// checkIs360 wraps by one turn only, so the sum must lie within -360 to 719 to land in
			// 0 to 359.
			angle = checkIs360((_angleM + _angleAdj), 360);

			// For a main angle of 0, the sign of Y is taken from flags 2 and 3 alone.
			if(_angleM == 0)
			{
				dirValue.X = -(float)Math.Sin(angle * fAngleToRadian360);
				dirValue.Y = (_phaseLine[2] || _phaseLine[3]) ? (float)Math.Cos(angle * fAngleToRadian360) : -(float)Math.Cos(angle * fAngleToRadian360);
			}
			else if(_angleM == 90)
			{
				dirValue.X = -(float)Math.Sin(angle * fAngleToRadian360);
				dirValue.Y = (float)Math.Cos(angle * fAngleToRadian360);
			}
			else if(_angleM == 180)
			{
				dirValue.X = -(float)Math.Sin(angle * fAngleToRadian360);
				dirValue.Y =  (float)Math.Cos(angle * fAngleToRadian360);
			}
			else if(_angleM == 270)
			{
				dirValue.X = (float)Math.Sin(angle * fAngleToRadian360);
				dirValue.Y = (float)Math.Cos(angle * fAngleToRadian360);
			}
			else
			{
				// Example: angle 45 with flag 2 gives (-0.707, 0.707). Subtracting it moves +X and
				// -Y, toward an end with larger X and smaller Y.
				if(_phaseLine[2] || _phaseLine[3])
				{
					dirValue.X = -(float)Math.Sin(angle * fAngleToRadian360);
					dirValue.Y =  (float)Math.Cos(angle * fAngleToRadian360);
				}
				else if(_phaseLine[0] || _phaseLine[1])
				{
					dirValue.X = -(float)Math.Sin(angle * fAngleToRadian360);
					dirValue.Y = -(float)Math.Cos(angle * fAngleToRadian360);
				}
				else
				{
					dirValue.X = -(float)Math.Sin(angle * fAngleToRadian360);
					dirValue.Y = (float)Math.Cos(angle * fAngleToRadian360);
				}
			}
			return dirValue;
		}
		
		static float hypotenuse(float _x, float _y)
		{
			return (float) Math.Sqrt(_x*_x + _y*_y);
		}

		static int checkIs360(int _angle, int _totalAngle)
		{
			if( _angle >= _totalAngle) return _angle = _angle - _totalAngle;
			if( _angle < 0 ) return _angle = _angle + _totalAngle;
			return _angle;
		}
	}
}
