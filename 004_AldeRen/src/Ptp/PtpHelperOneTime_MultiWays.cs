/*
 * Moves a fan of bullets that all start at one point. The first Update computes the aim angle from
 * the start to EdPos and the side flags once, gives each bullet a direction turned by a multiple
 * of angleAdj, and clears isFirst. Every Update then advances all positions and returns them in
 * one list, and that same list instance is reused between calls.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using MonoGame;
using System.Collections.Generic;

namespace AldeRen.Ptp
{
	public class PtpHelperOneTime_MultiWays
	{
		private int bltCount = 3;
		private Vector2 EdPos = Vector2.Zero;
		private int angleAdj = 0;
		private bool       isFirst = false;
		private Vector2  distance   = Vector2.Zero;

		private List<Vector2> BgPos;
		private List<Vector2> dir;
		public  List<int> angle;
		bool[] PhaseLine;

		float spd;

		private List<Vector2> Ret_Dir_Blt;

		public PtpHelperOneTime_MultiWays(Vector2 _pBg, Vector2 _pEd, float _spd, int _angleAdj, int _bltCount)
		{
			bltCount = _bltCount;
			angleAdj = _angleAdj;


			EdPos = _pEd;
			spd = _spd;

			isFirst = true;
			distance   = Vector2.Zero;
			PhaseLine = new bool[4];
			BgPos = new List<Vector2>();
			dir   = new List<Vector2>();
			angle = new List<int>();
			Ret_Dir_Blt = new List<Vector2>();

			// Update reads index 0 of these lists, so bltCount must be at least 1.
			for(int i=0; i<bltCount; i++)
			{
				BgPos.Add(_pBg);
				dir  .Add(default(Vector2));
				angle.Add(-1);
				Ret_Dir_Blt.Add(default(Vector2));
			}
		}

	    public List<Vector2> Update(float _movFctPerSec)
		{
			if(isFirst)
			{
				angle[0] = PtpOneTime_MultiWays_Hlp.CalAngle(BgPos[0], EdPos);
				PhaseLine = PtpOneTime_MultiWays_Hlp.ChkPhaseLine(BgPos[0], EdPos);

				switch(bltCount)
				{
				case 1:
					dir[0] = PtpOneTime_MultiWays_Hlp.CalDirValue(angle[0], 0, PhaseLine);
					break;
				case 2:
					dir[0] = PtpOneTime_MultiWays_Hlp.CalDirValue(angle[0], -1 * angleAdj, PhaseLine);
					dir[1] = PtpOneTime_MultiWays_Hlp.CalDirValue(angle[0],  1 * angleAdj, PhaseLine);
					break;
				default:
					dir[0] = PtpOneTime_MultiWays_Hlp.CalDirValue(angle[0], 0, PhaseLine);
					// Offsets alternate sides. With five bullets and angleAdj 10, indices 1 to 4
					// get +10, -10, +30 and -30 degrees, while index 0 flies straight at EdPos.
					for(int i=1; i<bltCount; i++)
					{
						if(!IsOdd(i))
						{
							dir[i] = PtpOneTime_MultiWays_Hlp.CalDirValue(angle[0], -(i-1) * angleAdj, PhaseLine);
						}
						else
						{
							dir[i] = PtpOneTime_MultiWays_Hlp.CalDirValue(angle[0],  (i) * angleAdj, PhaseLine);
						}
					}
					break;
				}
				isFirst = false;
			}
			Update_Sub(_movFctPerSec);
			return Ret_Dir_Blt;
		}
		private void Update_Sub(float _movFctPerSec)
		{
			for(int i=0; i<bltCount; i++)
			{
				// Directions are subtracted, which matches the sign convention of CalDirValue.
				BgPos[i] -= dir[i] * _movFctPerSec * spd;
				Ret_Dir_Blt[i] = BgPos[i];
			}
		}

		/// <summary>
		/// Any nonzero remainder counts as odd, including -1 for negative odd numbers.
		/// </summary>
		public static bool IsOdd(int n)     
		{
			return Convert.ToBoolean(n % 2);
		}
	}
}
