using Microsoft.Xna.Framework;
using AldeRen.Ptp;
using Xunit;

namespace RalriNix.Tests
{
	/// <summary>
	/// The enemies' spread shots.
	/// </summary>
	public class ShotTests
	{
		// Where shot 0 of a three-way spread is after its first update, aimed from the start at the target.
		static Vector2 FirstStep(Vector2 start, Vector2 target)
		{
			return new PtpHelperOneTime_MultiWays(start, target, 100f, 10, 3).Update(0.1f)[0];
		}

		[Fact]
		public void PtpHelperOneTime_MultiWays_TheMiddleShotHeadsForItsTarget()
		{
			var start = new Vector2(300, 200);

			FirstStep(start, start);	// a target on the start: no exception
			Assert.True(FirstStep(start, new Vector2(500, 200)).X > start.X);	// level to the right
			Assert.True(FirstStep(start, new Vector2(100, 200)).X < start.X);	// level to the left
			Assert.True(FirstStep(start, new Vector2(301, 0)).Y < start.Y);	// nearly straight up
		}
	}
}
