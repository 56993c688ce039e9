using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Xunit;
using BltType6_1 = RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType6.BltType6_1;
using G4LB4_3 = RalriNix._06_Eny._4Boss.G4L.B1.Ctrl.B4_3;
using G4LB4_3Blt = RalriNix._06_Eny._4Boss.G4L.B1.Blt.B4_3;
using G4P2Blt3 = RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P2_Blt3;

namespace RalriNix.Tests
{
	[Collection("Game")]
	public class BossTests
	{
		readonly GameFixture f;
		public BossTests(GameFixture fixture) { f = fixture; }

		/// <summary>
		/// Two frames of the defence field's sweep on the pattern, centred on the player with
		/// Storm_Small as its reach; returns the bullets it caught.
		/// </summary>
		static List<Vector2> TwoBombFrames(object wave, Vector2 player)
		{
			var sweep = wave.GetType().GetMethod("Draw_Hp0_StormColl", BindingFlags.Instance | BindingFlags.NonPublic);
			var caught = new List<Vector2>();
			for (int frame = 0; frame < 2; frame++) sweep.Invoke(wave, new object[] { player, Game1.Storm_Small, caught });
			return caught;
		}

		[Fact]
		public void G2Boss2_ABombCatchesOnlyTheBulletsInItsReach_EachOnce()
		{
			// Stage 2's boss, first phase. The defence field's sweep runs on every frame of the bomb,
			// centred on the player, with Storm_Small as its reach; a caught bullet becomes a gem.
			f.RunFrames(1);
			var wave = new BltType6_1();
			wave.Init();
			var m = wave.blt.m1;
			var player = new Vector2(500, 400);
			m.Pos[0] = player + new Vector2(20, -30);
			m.Pos[1] = player - new Vector2(300, 300);
			m.Pos[2] = player + new Vector2(300, 300);

			var caught = TwoBombFrames(wave, player);

			Assert.Equal(new[] { true, false, false }, new[] { m.IsStorm[0], m.IsStorm[1], m.IsStorm[2] });
			Assert.Single(caught);
		}

		[Fact]
		public void G4LBoss_ABombCatchesOnlyTheSmallBulletsInItsReach_EachOnce()
		{
			// The G4L boss's ring with its small bullets; the defence field's sweep as above.
			f.RunFrames(1);
			var wave = new G4LB4_3(1);
			wave.Init();
			var blt = GameFixture.Field<G4LB4_3Blt>(wave, "blt");
			var player = new Vector2(500, 400);
			blt.P_Small1[0, 0] = player + new Vector2(20, -30);
			blt.P_Small1[0, 1] = player + new Vector2(300, 300);

			var caught = TwoBombFrames(wave, player);

			Assert.Equal(new[] { true, false }, new[] { blt.p_Small1_Storm[0, 0], blt.p_Small1_Storm[0, 1] });
			Assert.Single(caught);
		}

		[Fact]
		public void G3Boss1_Phase3_ItsRowsOfBulletsStartOnTheFirstFrame()
		{
			f.RunFrames(1);
			var rows = new RalriNix._06_Eny._4Boss.G3.B1.P4.Blt.Blt_2_360度成排();
			rows.Init();

			GameFixture.InBatches(() => rows.Draw(new Vector2(500, 200), false));

			Assert.NotEqual(9999, rows.Pos0[0].X);	// the first row is out
		}

		[Fact]
		public void G4Boss1_Phase2_TheRightToLeftShotsDriftAsTheirLeftToRightMirror_AtScale2()
		{
			// The mirror drifts the other way in X only: each shot's Y is the same in both. The step
			// is zero until the game has measured its frame rate.
			Assert.True(f.RunUntil(() => AldeRen.FPS.FPS_Static.Fps > 0));
			float w = AldeRen.Res.W;
			var braver = Game1.RecBraver;
			try
			{
				AldeRen.Res.W = 2f;
				Game1.RecBraver = new Rectangle(9999, 9999, 2, 2);	// no graze nor hit
				var rToL = new G4P2Blt3.Blt2_RToL(300f, 200f);
				var lToR = new G4P2Blt3.Blt2_LToR(300f, 200f);
				rToL.Init(); lToR.Init();
				for (int frame = 0; frame < 3; frame++)	// the first only places the shots
					GameFixture.InBatches(() => { rToL.Draw(new Vector2(400, 200), false); lToR.Draw(new Vector2(400, 200), false); });

				for (int i = 0; i < 8; i++) Assert.Equal(lToR.m[i].p.Y, rToL.m[i].p.Y);
			}
			finally { AldeRen.Res.W = w; Game1.RecBraver = braver; }
		}
	}
}
