using AldeRen;
using AldeRen.FPS;
using Microsoft.Xna.Framework;
using Xunit;
using EN = RalriNix._06_Eny._3C.G3.一个出现两段.EN;
using PTP = RalriNix._07_Wave.G3.PTP;

namespace RalriNix.Tests
{
	[Collection("Game")]
	public class WaveTests
	{
		readonly GameFixture f;
		public WaveTests(GameFixture fixture) { f = fixture; }

		/// <summary>
		/// Kills the enemy as the hit check leaves it: HP at 0 and its path's HP-zero flag set.
		/// </summary>
		static void Kill(EN e) { e.ctrl.init.path.eny1.HP = 0; e.ctrl.init.path.IsHp0 = true; }

		[Fact]
		public void G3W21_KillingAnEnemyBeyondTheFirstCountsInTheCombo()
		{
			// Stage 3's W21 waves as their stages build them; the kills land on combo slots 1 and 14.
			f.RunFrames(1);
			var n = new RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1.W21(Hp.G3_080, Spd.E0270, 0.22f, Score.S00500);
			var l = new RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1.W21(Hp.G3_080, Spd.E0270, 0.22f, Score.S00500);
			ELv lv = Cfg.eLv;
			Cfg.eLv = ELv.G3;
			try
			{
				n.Init();
				l.Init();
				long combo = Game1.score.GetComboInt;
				Kill(GameFixture.Field<PTP._04三向下直行>(n, "w0").w1);
				Kill(GameFixture.Field<PTP._04二向下直行>(l, "w5").w1);

				GameFixture.InBatches(() => { n.Draw(); l.Draw(); });

				Assert.Equal(combo + 2, Game1.score.GetComboInt);
			}
			finally { Cfg.eLv = lv; }
		}

		[Fact]
		public void G4W01_AndG3W21_EveryEnemyIsReleased_AndTheWaveCompletes()
		{
			// Stage 4's first wave of the boss 1 part, Normal: a ring of eight released one by one;
			// stage 3's W21 of the third difficulty: six groups, each released after the one before.
			f.RunFrames(1);
			Assert.True(f.RunUntil(() => FPS_Static.Fps > 30, 120));	// the frame time, measured over the game's first second
			var w = new RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1.W01(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
			var l = new RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1.W21(Hp.G3_080, Spd.E0270, 0.22f, Score.S00500);
			w.Init();
			l.Init();

			GameFixture.InBatches(() => { for (int frame = 0; frame < 2000 && !(w.isCplt1 && l.isCplt1); frame++) { w.Draw(); l.Draw(); } });

			Assert.True(w.IsLastBegin);
			Assert.True(w.isCplt1);
			Assert.True(l.IsLastBegin);
			Assert.True(l.isCplt1);
		}

		[Fact]
		public void G1W002_TheMirroredBatChainFlies_AndEnds()
		{
			// Stage 1's W002 mirrored bat chain, built as W002 builds it.
			f.RunFrames(1);
			Assert.True(f.RunUntil(() => FPS_Static.Fps > 30, 120));
			var c = new RalriNix._06_Eny._3C.G1._02左上左下右下_自机狙.EN(3);
			c.Init(0.13f, new Vector2(90, 0) * Res.V2);
			Vector2 p = Vector2.Zero;

			GameFixture.InBatches(() =>
			{
				for (int frame = 0; frame < 10; frame++) c.Draw("", false);
				p = c.listCtrl[0].init.path.RealPos;
				for (int frame = 0; frame < 3000 && !c.IsOver; frame++) c.Draw("", false);
			});

			Assert.NotEqual(p, c.listCtrl[0].init.path.RealPos);
			Assert.True(c.IsOver);
		}

		[Fact]
		public void G4W04_3_TheBottomLeftRowEntersOnTheLeft_AndMovesRight()
		{
			// Stage 4's W04_3, whose row goes from the bottom left to the top right.
			f.RunFrames(1);
			var w = new RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1.W04_3(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
			w.Init();
			var e = GameFixture.Field<RalriNix._07_Wave.G4.一排_左下到右上>(w, "w0").w01.ctrl.init.path;
			float x0 = 0;

			GameFixture.InBatches(() => { w.Draw(); x0 = e.RealPos.X; for (int frame = 0; frame < 30; frame++) w.Draw(); });

			Assert.True(x0 < Res.ScrW / 2);
			Assert.True(e.RealPos.X > x0);
		}
	}
}
