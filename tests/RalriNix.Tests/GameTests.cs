using System;
using System.IO;
using AldeRen;
using Steamworks;
using Xunit;

namespace RalriNix.Tests
{
	[Collection("Game")]
	public class GameTests
	{
		readonly GameFixture f;
		public GameTests(GameFixture fixture) { f = fixture; }

		[Fact]
		public void Game_StartsWithItsContentAndRunsOnTheMainMenu()
		{
			// The first frame runs Initialize and LoadContent: every texture, sound, song and the
			// font that ContentSys.Ctrl, Sound and SE load come from the committed folder.
			f.RunFrames(120);

			Assert.Equal(ELv.MainMenu, Cfg.eLv);
			Assert.NotNull(Game1.Ctt.c.fontCH);
			Assert.True(File.Exists(f.SaveFile));	// LogMgr wrote the default settings
		}

		[Fact]
		public void MainMenu_EachChoiceLandsOnTheScreenThatDrawsIt()
		{
			f.RunFrames(1);
			var menu = Game1.UI.menuMain;

			Assert.Equal(ELv._03ChapterSelect_01, f.Choose(3));
			f.RunFrames(2);
			Assert.False(menu.menu_chptSel1.isFirstRun);	// its Draw ran

			// High scores (and boss rush) are switched off in LogMgr_Get: the item doesn't answer. The
			// screen is routed all the same for the day they are switched on.
			Assert.Equal(ELv.MainMenu, f.Choose(4));
			Cfg.eLv = ELv._04HighScore;
			f.RunFrames(2);
			Assert.False(menu.menu_highScore.isFirstRun);

			Assert.Equal(ELv._05Options, f.Choose(5));
			f.RunFrames(2);
			Assert.False(menu.menu_options.isFirstRun);

			// The credits hand on to the closing scene of G5.
			Assert.Equal(ELv._06Credits, f.Choose(6));
			f.RunFrames(2);
			Assert.Equal(ELv.G5, Cfg.eLv);

			Cfg.eLv = ELv.MainMenu;
		}

		[Fact]
		public void Settings_AreSavedAndReadBackByTheNextStart()
		{
			Game1.logMgr.MySet.Set_6_3_Language("003");
			Game1.logMgr.MySet.Set_6_6_IsEnMouse("001");
			try
			{
				var next = new RalriNix._11_Log.LogMgr();	// as the next start's Game1 builds it
				Assert.Equal(ELang._4Jp, next.MyGet.GetStr_6_3_Language_Enum);
				Assert.True(next.MyGet.GetIsEnMouse);
				Assert.Equal(Game1.logMgr.listStr, next.listStr);
			}
			finally
			{
				Game1.logMgr.MySet.Set_6_3_Language("000");
				Game1.logMgr.MySet.Set_6_6_IsEnMouse("000");
			}
		}

		[Fact]
		public void ClearingStage1_UnlocksStage2PracticeForItsDifficultyOnly()
		{
			var log = Game1.logMgr;
			EDifficulty before = Cfg.eDifficulty;
			try
			{
				Assert.True(log.解锁Practice_N_G2());
				Assert.False(log.解锁Practice_N_G2());	// only the first clear reports an unlock

				Cfg.eDifficulty = EDifficulty._1N;
				log.Refresh_Menu_Status();
				Assert.True(log.IsEn_Practice_G2);
				Assert.False(log.IsEn_Practice_G3);

				Cfg.eDifficulty = EDifficulty._2H;
				log.Refresh_Menu_Status();
				Assert.False(log.IsEn_Practice_G2);
			}
			finally
			{
				log.line0 = RalriNix._11_Log.LogMgr_Data.status0_01;
				log.ReWrite();
				Cfg.eDifficulty = before;
			}
		}

		[Fact]
		public void Achievement_ReachesSteamBehindTheGamesSwitches()
		{
			// Game1's constructor started Steam and requested the stats, as Cfg switches it.
			Assert.True(Cfg.IsEn_SteamRequestCurrentStatus);

			Game1.achievementMgr.Set_ACHV_1_2();
			Assert.Contains("ACHV_1_2", SteamUserStats.Stored);

			Cfg.IsEn_SteamAchv = false;
			try
			{
				Game1.achievementMgr.Set_ACHV_2_4();
				Assert.DoesNotContain("ACHV_2_4", SteamUserStats.Achieved);
			}
			finally { Cfg.IsEn_SteamAchv = true; }
		}
	}
}
