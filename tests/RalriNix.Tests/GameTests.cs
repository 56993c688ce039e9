using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using AldeRen;
using Steamworks;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalriNix.Tests
{
	/// <summary>
	/// One real Game1 for the class, started as Program.Main starts it, under a display (Xvfb in CI:
	/// see the README's test command). It runs four folders below the repository's root, as the
	/// game does from 001_RalriNix/bin/Debug/net10.0, so it loads the committed content.
	/// </summary>
	public sealed class GameFixture : IDisposable
	{
		public readonly Game1 Game;
		public readonly string SaveFile;

		public GameFixture()
		{
			string workDir = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, ".."));
			Directory.SetCurrentDirectory(workDir);
			SaveFile = Path.Combine(workDir, "SavesDir", "001.sav");
			if (File.Exists(SaveFile)) File.Delete(SaveFile);	// a first start, with the default settings

			Game = new Game1();
		}

		/// <summary>
		/// Runs frames (Update then Draw) until the condition holds; false if it never does.
		/// </summary>
		public bool RunUntil(Func<bool> done, int maxFrames = 600)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (done()) return true;
				Game.RunOneFrame();
			}
			return done();
		}

		public void RunFrames(int n) { RunUntil(() => false, n); }

		static readonly MethodInfo setKeys = typeof(Keyboard).GetMethod("SetKeys", BindingFlags.Static | BindingFlags.NonPublic);

		/// <summary>
		/// Holds the keys down (none: all released) for the next frames, as the window's key events
		/// would.
		/// </summary>
		public void Hold(params Keys[] keys) { setKeys.Invoke(null, new object[] { new List<Keys>(keys) }); }

		public void Press(Keys key) { Hold(key); RunFrames(2); Hold(); RunFrames(2); }

		public void Dispose() { Hold(); Game.Dispose(); }
	}

	public class GameTests : IClassFixture<GameFixture>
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

		/// <summary>
		/// Picks the main menu's item with the keyboard (S moves down, Enter chooses) and returns the
		/// screen it leads to.
		/// </summary>
		ELv Choose(int item)
		{
			Cfg.eLv = ELv.MainMenu;
			Game1.UI.menuMain.menu_main.Init();
			// The menu takes keys after a short wait.
			Assert.True(f.RunUntil(() => !Game1.UI.menuMain.menu_main.key.isFirstRun));
			for (int i = 1; i < item; i++) f.Press(Keys.S);
			f.Hold(Keys.Enter);
			f.RunFrames(2);
			f.Hold();
			f.RunUntil(() => Cfg.eLv != ELv.MainMenu, 300);
			return Cfg.eLv;
		}

		[Fact]
		public void MainMenu_EachChoiceLandsOnTheScreenThatDrawsIt()
		{
			f.RunFrames(1);
			var menu = Game1.UI.menuMain;

			Assert.Equal(ELv._03ChapterSelect_01, Choose(3));
			f.RunFrames(2);
			Assert.False(menu.menu_chptSel1.isFirstRun);	// its Draw ran

			// High scores (and boss rush) are switched off in LogMgr_Get: the item doesn't answer. The
			// screen is routed all the same for the day they are switched on.
			Assert.Equal(ELv.MainMenu, Choose(4));
			Cfg.eLv = ELv._04HighScore;
			f.RunFrames(2);
			Assert.False(menu.menu_highScore.isFirstRun);

			Assert.Equal(ELv._05Options, Choose(5));
			f.RunFrames(2);
			Assert.False(menu.menu_options.isFirstRun);

			// The credits hand on to the closing scene of G5.
			Assert.Equal(ELv._06Credits, Choose(6));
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
