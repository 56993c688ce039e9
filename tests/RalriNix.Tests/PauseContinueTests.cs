using System;
using AldeRen;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace RalriNix.Tests
{
	[Collection("Game")]
	public class PauseContinueTests
	{
		readonly GameFixture f;
		public PauseContinueTests(GameFixture fixture) { f = fixture; }

		[Fact]
		public void Pause_EscPauses_FirstItemResumes_SecondGoesBackToTheMainMenu()
		{
			InPlay(() =>
			{
				f.Press(Keys.Escape);
				Assert.True(Cfg.IsStatus_Pause);
				PressUntil(Keys.Enter, () => !Cfg.IsStatus_Pause);	// the first item is chosen already
				Assert.Equal(ELv.G1, Cfg.eLv);

				// Esc in the menu resumes too; held on, it does not pause again until released.
				f.Frame();	// after any resume, Esc pauses only once a frame has seen it released
				f.Press(Keys.Escape);
				Assert.True(Cfg.IsStatus_Pause);
				f.Hold(Keys.Escape);
				Assert.True(f.RunUntil(() => !Cfg.IsStatus_Pause, 120));
				f.RunFrames(3);
				Assert.False(Cfg.IsStatus_Pause);
				f.Hold();
				f.Frame();
				f.Press(Keys.Escape);
				Assert.True(Cfg.IsStatus_Pause);

				// The menu takes keys after Cfg.Delay_Continue (0.4, at 0.01 a frame).
				f.RunFrames(45);
				f.Press(Keys.S);
				PressUntil(Keys.Enter, () => Cfg.eLv != ELv.G1);
				Assert.Equal(ELv.MainMenu, Cfg.eLv);
				Assert.False(Cfg.IsStatus_Pause);
			});
		}

		[Fact]
		public void Continue_GivesTheLivesBackForOne_WithNoneLeftGameOverThenTheMainMenu()
		{
			InPlay(() =>
			{
				// One life and one continue left, as the game counts them, so that a single hit
				// from the stage's own shots (the player stands still) ends each.
				Cfg.LifeCount = 1;
				Cfg.ContinueCount = 1;
				Assert.True(f.RunUntil(() => Cfg.IsStatus_Continue, 1500));	// once the break has run its time
				Assert.Equal(0, Cfg.LifeCount);

				f.Hold(Keys.Enter);	// the first item
				Assert.True(f.RunUntil(() => !Cfg.IsStatus_Continue, 200));
				f.Hold();
				Assert.Equal(Cfg.LifeCount_Max, Cfg.LifeCount);
				Assert.Equal(0, Cfg.ContinueCount);
				Assert.Equal(ELv.G1, Cfg.eLv);

				Cfg.LifeCount = 1;	// the last one again
				Assert.True(f.RunUntil(() => Cfg.IsStatus_GameOver, 1500));
				Assert.False(Cfg.IsStatus_Continue);
				Assert.True(f.RunUntil(() => Cfg.eLv == ELv.MainMenu, 600));	// after the game over's own delay
				Assert.False(Cfg.IsStatus_GameOver);
			});
		}

		/// <summary>
		/// Plays arcade from the main menu as a player does, J through the menus (first
		/// difficulty, first cover fire), the stage title and the first talk, until stage 1's
		/// enemies come; runs the test, then puts back the choices the menus made.
		/// </summary>
		void InPlay(Action test)
		{
			f.Playing(() =>
			{
				Assert.Equal(ELv._01Arc_01, f.Choose(1));
				PressUntil(Keys.J, () => Game1.UI.playG1.talk.GetIsLast1);
				test();
			});
		}

		// Menus and talk take a key only after a short wait: press it until it is taken.
		void PressUntil(Keys key, Func<bool> done)
		{
			for (int i = 0; i < 200 && !done(); i++) f.Press(key);
			Assert.True(done());
		}
	}
}
