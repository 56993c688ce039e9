using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using AldeRen.FPS;
using AldeRen.Ptp;
using PathSys;
using Xunit;

namespace RalriNix.Tests
{
	/// <summary>
	/// The point-to-point moves and the enemy paths built of them.
	/// </summary>
	public class PathTests
	{
		public PathTests()
		{
			// The 800x480 screen at scale 1, whatever a game run before left: the play field runs
			// from x 208 to 592.
			if (FPS_Static.Fps == 0) FPS_Static.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1)));
			Spd.ResScale_V2 = Vector2.One;
			Res.W = 1f;
			IsOutScr.Init(800, 480, Vector2.One);
		}

		static float Step { get { return 10f / MovTimeHlp.TElps; } }	// ten pixels an update

		[Fact]
		public void PtpOneTime_Update_Q_StopsAtItsEndPoint()
		{
			var ptp = new PtpOneTime(new Vector2(300, 100), new Vector2(300, 200));
			int updates = 0;
			while (!ptp.IsOver && updates < 100) { ptp.Update_Q(new Vector2(Step)); updates++; }

			Assert.True(ptp.IsOver);
			// The check comes before the step: landing on the end point costs one step more.
			Assert.InRange(ptp.RealPos.Y, 200f, 220f);
			Assert.Equal(300f, ptp.RealPos.X, 3);
		}

		[Fact]
		public void PtpOneTime_SameStartAndEnd_IsOverAtOnce()
		{
			var ptp = new PtpOneTime(new Vector2(300, 100), new Vector2(300, 100));
			Assert.Equal(new Vector2(300, 100), ptp.Update_Q(new Vector2(Step)));
			Assert.True(ptp.IsOver);
		}

		[Fact]
		public void PtpOneTime_Update_always_KeepsGoingPastTheEndUntilOffScreen()
		{
			var ptp = new PtpOneTime(new Vector2(300, 100), new Vector2(300, 200));
			for (int i = 0; i < 20; i++) ptp.Update_always(new Vector2(Step), false, EBombType.DefenseField);
			Assert.False(ptp.IsOver);
			Assert.Equal(300f, ptp.RealPos.Y, 2);
			for (int i = 0; i < 30; i++) ptp.Update_always(new Vector2(Step), false, EBombType.DefenseField);
			Assert.True(ptp.IsOver);	// past the bottom edge (480) plus its 50 margin
		}

		[Fact]
		public void MovTimeHlp_BulletTimeSlowsTimeOnlyWhileItsBombRuns()
		{
			Assert.Equal(0.1f, MovTimeHlp.TPlus(true, EBombType.BulletTime));
			Assert.Equal(1f, MovTimeHlp.TPlus(false, EBombType.BulletTime));
			Assert.Equal(1f, MovTimeHlp.TPlus(true, EBombType.DefenseField));
		}

		[Fact]
		public void PtpEachTime_StaysOnItsTargetOnceThere()
		{
			// (0,0) to (10,0) at speed 5: on the target after two steps, and still there (not NaN) after the third.
			Vector2 byVector = Vector2.Zero, byFloat = Vector2.Zero;
			for (int i = 0; i < 3; i++)
			{
				byVector = PtpEachTime.Update(byVector, new Vector2(10, 0), new Vector2(5), 1f);
				byFloat = PtpEachTime.Update(byFloat, new Vector2(10, 0), 5f, 1f);
			}
			Assert.Equal(new Vector2(10, 0), byVector);
			Assert.Equal(new Vector2(10, 0), byFloat);
		}

		static PathBase MakePath(float delay)
		{
			var path = new PathBase();
			var points = new List<Vector2> { new Vector2(300, 100), new Vector2(300, 200), new Vector2(300, 600) };
			path.makePath_sub2(points, new List<float> { delay, 0f }, Vector2.Zero);
			path.BaseInit(new Vector2(300, 100), new Vector2(300, 600), new Vector2(Step));
			return path;
		}

		[Fact]
		public void PathBase_RunsItsLegsInOrderTo_IsOver()
		{
			PathBase path = MakePath(0f);
			var seen = new List<Vector2>();
			int updates = 0;
			while (!path.IsOver && updates < 200)
			{
				path.BaseUpdate(false, EBombType.DefenseField);
				seen.Add(path.RealPos);
				updates++;
			}

			Assert.True(path.IsOver);
			Assert.True(path.Path1.IsReach[0] && path.Path1.IsReach[1]);
			// Straight down, through the middle point, and off the bottom of the screen.
			Assert.All(seen, p => Assert.Equal(300f, p.X, 2));
			Assert.Contains(seen, p => p.Y >= 195 && p.Y <= 215);
			Assert.True(path.RealPos.Y > 530);
		}

		[Fact]
		public void PathBase_WaitsOutALegsDelayAndStopsWhileBulletTimeBegins()
		{
			PathBase path = MakePath(5.5f * MovTimeHlp.TElps);	// five and a half updates at full time
			for (int i = 0; i < 5; i++) path.BaseUpdate(false, EBombType.DefenseField);
			Assert.Equal(new Vector2(300, 100), path.RealPos);

			for (int i = 0; i < 3; i++) path.BaseUpdate(false, EBombType.DefenseField);
			Vector2 moved = path.RealPos;
			Assert.True(moved.Y > 100);

			for (int i = 0; i < 10; i++) path.BaseUpdate(true, EBombType.BulletTime);
			Assert.Equal(moved, path.RealPos);
		}
	}
}
