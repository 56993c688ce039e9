using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using AldeRen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalriNix.Tests
{
	/// <summary>
	/// One real Game1 for the test classes of the "Game" collection, started as Program.Main starts
	/// it, under a display (Xvfb in CI: see the README's test command). It runs four folders below
	/// the repository's root, as the game does from 001_RalriNix/bin/Debug/net10.0, so it loads the
	/// committed content.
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

		static readonly MethodInfo update = typeof(Game).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic);
		static readonly MethodInfo draw = typeof(Game).GetMethod("Draw", BindingFlags.Instance | BindingFlags.NonPublic);
		bool started;
		TimeSpan total;

		/// <summary>
		/// One frame: the first runs Initialize and LoadContent as the game loop does; the others
		/// run as the loop runs them (FrameworkDispatcher.Update, which hands finished sounds back,
		/// then Update and Draw) with the game's fixed step (0.01666 s), without waiting for the clock.
		/// </summary>
		public void Frame()
		{
			if (!started) { Game.RunOneFrame(); started = true; return; }
			total += Game.TargetElapsedTime;
			var t = new GameTime(total, Game.TargetElapsedTime);
			FrameworkDispatcher.Update();
			update.Invoke(Game, new object[] { t });
			draw.Invoke(Game, new object[] { t });
		}

		/// <summary>
		/// Runs frames until the condition holds; false if it never does.
		/// </summary>
		public bool RunUntil(Func<bool> done, int maxFrames = 600)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (done()) return true;
				Frame();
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

		/// <summary>
		/// A private instance field of o, read as the game's own code reads it.
		/// </summary>
		public static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		/// <summary>
		/// Draws as Game1.Draw does, with the enemy and bullet batches open.
		/// </summary>
		public static void InBatches(Action draw)
		{
			Game1.sbNM.Begin(); Game1.sbBltA.Begin(); Game1.sbBltNM.Begin();
			try { draw(); }
			finally { Game1.sbNM.End(); Game1.sbBltA.End(); Game1.sbBltNM.End(); }
		}

		/// <summary>
		/// Back on the main menu with nothing held, as the pause menu's second item leaves play.
		/// </summary>
		public void ToMainMenu()
		{
			Hold();
			RunFrames(1);
			Cfg.eLv = ELv.G1;
			Game1.Update_ResumeBeforeLevel();
		}

		/// <summary>
		/// Picks the main menu's item with the keyboard (S moves down, Enter chooses) and returns the
		/// screen it leads to.
		/// </summary>
		public ELv Choose(int item)
		{
			ToMainMenu();
			Game1.UI.menuMain.menu_main.Init();
			// The menu takes keys after a short wait.
			Assert.True(RunUntil(() => !Game1.UI.menuMain.menu_main.key.isFirstRun));
			for (int i = 1; i < item; i++) Press(Keys.S);
			Hold(Keys.Enter);
			RunFrames(2);
			Hold();
			RunUntil(() => Cfg.eLv != ELv.MainMenu, 300);
			return Cfg.eLv;
		}

		/// <summary>
		/// Runs a test that plays from the menus; then back on the main menu, and what the menus
		/// chose and play wrote to the save are put back, so that the next test starts as this one did.
		/// </summary>
		public void Playing(Action test)
		{
			var log = Game1.logMgr;
			string line0 = log.line0;
			EDifficulty difficulty = Cfg.eDifficulty;
			ECoverFireType coverFire = Cfg.eCoverFireType;
			EPlayType playType = Cfg.ePlayType;
			EBombType bomb = Cfg.eBombType;
			try { test(); }
			finally
			{
				ToMainMenu();	// also gives back the lives and continues
				Cfg.eDifficulty = difficulty;
				Cfg.eCoverFireType = coverFire;
				Cfg.ePlayType = playType;
				Cfg.eBombType = bomb;
				log.line0 = line0;
				log.ReWrite();
				log.Refresh_Menu_Status();
			}
		}

		public void Dispose() { Hold(); Game.Dispose(); }
	}

	[CollectionDefinition("Game")]
	public class GameCollection : ICollectionFixture<GameFixture> { }
}
