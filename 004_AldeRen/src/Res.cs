/*
 * Shared static screen and layout values: width and height limits, scale ratios and screen size.
 * All are mutable fields except the R constants.
 */
using Microsoft.Xna.Framework;

using MonoGame;

namespace AldeRen
{
	public static class Res
	{
		public static Vector2 PTxtAdj {
		    get {
		        // This is a component-wise product with V2, which is zero until assigned, so
		        // PTxtAdj is (0,0) before then. With V2 (1.5,1.5) it gives (3,3).
		        return _pTxtAdj * V2;
		    }
		}
		private static Vector2 _pTxtAdj = new Vector2(2, 2);

		public static float WMin = 208;
		public static float WMax = 592;
		public static float HMax = 480;

		public static float W;
		public static float H;
		
		public const float R060 = 0.6f;
		public const float R075 = 0.75f;
		public const float R100 = 1.0f;
		public const float R125 = 1.25f;
		public const float R150 = 1.5f;
		public const float R200 = 2.0f;


		public static Vector2 V2;
		public static float ScrW;
		public static float ScrH;
		public static Vector2 ScrCenter;
	}
}
