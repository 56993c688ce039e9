using ContentSys.FA;
using Xunit;

namespace RalriNix.Tests
{
	/// <summary>
	/// The frame stepping that the effects' sheet animations (FA1, the arrow shots) draw by.
	/// </summary>
	public class FrameAnimeTests
	{
		[Fact]
		public void StctFrmAnime1_StepsAlongTheRowOneFrameAnIntervalAndLoops()
		{
			// As the arrow shot builds it: 4 frames of 88x24 from (0, 416), 125 ms each.
			var fa = new StctFrmAnime1(125f, 4, 0, 416, 88, 24, EFrmAnimeUpdateType.LToR);

			fa.Update(100f);
			Assert.Equal(0, fa.RecRect.X);
			fa.Update(100f);	// past the interval: the next frame
			Assert.Equal(88, fa.RecRect.X);
			Assert.Equal(416, fa.RecRect.Y);

			fa.Update(1000f);	// a long frame still moves one frame only
			Assert.Equal(2 * 88, fa.RecRect.X);

			fa.Update(126f);
			fa.Update(126f);	// past the last frame: back to the first
			Assert.Equal(0, fa.CrtFrm);
			Assert.Equal(0, fa.RecRect.X);
		}

		[Fact]
		public void StctFrmAnime1_RToL_StepsDownTheColumn()
		{
			var fa = new StctFrmAnime1(10f, 3, 5, 7, 20, 30, EFrmAnimeUpdateType.RToL);
			fa.Update(11f);
			Assert.Equal(new Microsoft.Xna.Framework.Rectangle(5, 7 + 30, 20, 30), fa.RecRect);
		}
	}
}
