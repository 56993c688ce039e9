/*
 * Computes one movement step of a point toward a target: the unit vector from the target to the
 * current point is scaled by speed and frame factor, then subtracted. The static fields are
 * scratch values shared by both overloads.
 */
using System;
using Microsoft.Xna.Framework;

using MonoGame;

namespace AldeRen.Ptp
{
	public static class PtpEachTime
	{
		static float x = 0;
		static float y = 0;	
		static float hypotenuseValue = 0;
		static Vector2 Dir   = Vector2.Zero;
	
		public static Vector2 Update(Vector2 _bg, Vector2 _ed, Vector2 _spd, float _movFctPerSec)
		{
			x = 	_bg.X	- _ed.X;
			y = 	_bg.Y	- _ed.Y;

			hypotenuseValue = hypotenuse(x, y);
			// When _bg equals _ed the length is zero: the point is already on _ed, so it stays there.
			if (hypotenuseValue == 0) return _bg;
			
			Dir.X =   x / hypotenuseValue;
			Dir.Y =   y / hypotenuseValue;
			
			// The step is not clamped, so if it is longer than the remaining distance the result
			// passes _ed. Example: _bg (10,0), _ed (0,0), speed 100 and factor 0.016 give (8.4,0).
			// The Vector2 overload scales each axis separately.
			return _bg - Dir * _movFctPerSec * _spd;
		}
		public static Vector2 Update(Vector2 _bg, Vector2 _ed, float _spd, float _movFctPerSec)
		{
			x = 	_bg.X	- _ed.X;
			y = 	_bg.Y	- _ed.Y;
			
			hypotenuseValue = hypotenuse(x, y);
			if (hypotenuseValue == 0) return _bg;

			Dir.X =   x / hypotenuseValue;
			Dir.Y =   y / hypotenuseValue;
			
			return _bg - Dir * _movFctPerSec * _spd;
		}
		
		static float hypotenuse(float _x, float _y)
		{
			return (float) System.Math.Sqrt(_x*_x + _y*_y);
		}
	}
}
