using AldeRen;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace RalriNix.Tests
{
	[Collection("Game")]
	public class HitTests
	{
		readonly GameFixture f;
		public HitTests(GameFixture fixture) { f = fixture; }

		[Fact]
		public void Stage2_FirstWave_ThePlayersShotDestroysAnEnemy()
		{
			var menu = Game1.UI.menuMain;
			Cfg.IsEn_Braver无敌 = true;
			try
			{
				f.Playing(() =>
				{
					Game1.logMgr.解锁Practice_N_G2();	// as clearing stage 1 on Normal does

					// Stage select: Normal, Radiation, then Stage 2 (one step down).
					Assert.Equal(ELv._03ChapterSelect_01, f.Choose(3));
					Pick(menu.menu_chptSel1.key, ELv._03ChapterSelect_02);
					Pick(menu.menu_chptSel2.key, ELv._03ChapterSelect_03);
					Assert.True(f.RunUntil(() => !menu.menu_chptSel3.key.isFirstRun));
					f.Press(Keys.S);
					Pick(menu.menu_chptSel3.key, ELv.G2);

					// The opening talk moves on only when J is let go and pressed again.
					var play = Game1.UI.playG2;
					int n = 0;
					Assert.True(f.RunUntil(() => { if (n++ % 4 < 2) f.Hold(Keys.J); else f.Hold(); return play.talk.GetIsLast1; }, 1200));

					// J held fires. Until the stage is totalled the running score is its hit score alone
					// (Choose went through ToMainMenu, which cleared stage 1's).
					f.Hold(Keys.J);
					Assert.True(f.RunUntil(() => Game1.score.GetInt > 0, 600));
					Assert.False(play.wave.GetIsOver_eny0);	// still the first wave
				});
			}
			finally { Cfg.IsEn_Braver无敌 = false; }
		}

		[Fact]
		public void Score_AStagesHitsCountOnce_WhenItIsTotalled()
		{
			// The stage's result screen totals it (hits plus bonuses). The running score, which the
			// right menu shows and the extra lives are checked against, then counts that total alone.
			var score = Game1.score;
			ELv lv = Cfg.eLv;
			try
			{
				score.Init();
				Cfg.eLv = ELv.G1;
				score.AddHit(100);
				score.CalLvTotal();
				Assert.Equal("100", score.GetTotalStr);
				Assert.Equal(100, score.GetInt);

				Cfg.eLv = ELv.G2;
				score.AddHit(50);
				Assert.Equal("150", score.GetStr);
			}
			finally { Cfg.eLv = lv; score.Init(); }
		}

		/// <summary>
		/// Picks the cursor's item with Enter once the screen takes keys, and waits for the screen it
		/// leads to.
		/// </summary>
		void Pick(RalriNix._08_UI._1MenuLv.MainMenuBase key, ELv next)
		{
			Assert.True(f.RunUntil(() => !key.isFirstRun));
			f.Press(Keys.Enter);
			Assert.True(f.RunUntil(() => Cfg.eLv == next, 300));
		}
	}
}
