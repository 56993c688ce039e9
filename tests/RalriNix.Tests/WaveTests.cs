using AldeRen;
using AldeRen.FPS;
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
	}
}
