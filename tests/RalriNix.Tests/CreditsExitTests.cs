using System;
using AldeRen;
using Xunit;

namespace RalriNix.Tests
{
	[Collection("Game")]
	public class CreditsTests
	{
		readonly GameFixture f;
		public CreditsTests(GameFixture fixture) { f = fixture; }

		[Fact]
		public void Credits_RunToTheirLastPageAndEndOnTheMainMenu()
		{
			// No key moves the pages on: the last of seven shows after six pages of 5.5 time units
			// and the scene leaves 2.5 later, about a minute of game time (some 3600 frames).
			f.Choose(6);
			var talk = Game1.UI.playG5.talk;

			Assert.True(f.RunUntil(() => talk.IsLastShow(), 4000));
			Assert.Equal(ELv.G5, Cfg.eLv);	// the last page is shown before the scene leaves

			Assert.True(f.RunUntil(() => Cfg.eLv == ELv.MainMenu, 400));
		}
	}

	/// <summary>
	/// Closing ends the game, so it has a Game1 of its own: xunit builds a second GameFixture for
	/// this collection, after or before the "Game" one, never beside it (parallelization is off).
	/// </summary>
	[CollectionDefinition("Exit")]
	public class ExitCollection : ICollectionFixture<GameFixture> { }

	[Collection("Exit")]
	public class ExitTests
	{
		readonly GameFixture f;
		public ExitTests(GameFixture fixture) { f = fixture; }

		[Fact]
		public void Exit_ClosesTheGame()
		{
			bool exiting = false;
			// Of the same delegate type as the game's own Window_OnClose, or MonoGame can't combine them.
			f.Game.Exiting += new EventHandler<EventArgs>((s, e) => exiting = true);
			ELv before = Cfg.eLv;
			try
			{
				Assert.Equal(ELv._07Close, f.Choose(7));
				f.Frame();
				Assert.True(Cfg.IsStatus_Exit);

				// Game1.Update asks MonoGame to exit; MonoGame's own loop acts on it, raising Exiting
				// as the window closes (Run would return here).
				f.Game.RunOneFrame();
				Assert.True(exiting);
			}
			finally
			{
				Cfg.IsStatus_Exit = false;
				Cfg.eLv = before;
			}
		}
	}
}
