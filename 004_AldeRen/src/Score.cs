/*
 * Fixed score amounts kept as static ints, which stay assignable at runtime.
 */
namespace AldeRen
{	
	public struct Score
	{
		public static int
			S00000 = 0,
			S00100 = 100,
			S00200 = 200,
			S00300 = 300,
			S00500 = 500,
			S01000 = 1000,
			S02000 = 2000,
			S05000 = 5000,
			SCoverFire = 2500;
	}
}
