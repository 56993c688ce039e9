using System;
using System.Reflection;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Steamworks;
using Xunit;

namespace RalriNix.Tests
{
	[Collection("Game")]
	public class StageFlowTests
	{
		readonly GameFixture f;
		public StageFlowTests(GameFixture fixture) { f = fixture; }

		[Fact]
		public void Arcade_MenuChoicesCarryIntoStage1_AndItsClearGoesOnToStage2()
		{
			FastStage1(() =>
			{
				// An arcade clear is only reached through these menus, so the two make one test.
				// Stage 1 is set up on the way back to the main menu, so the switches go on first.
				Assert.Equal(ELv._01Arc_01, f.Choose(1));
				Assert.Equal(ELv._01Arc_02, Pick(2));		// hard
				// The cover-fire menu sets the type already as its sample shows the item moved to.
				Assert.Equal(ELv.MainMenu_Title, Pick(2));	// concentrate
				Assert.True(f.RunUntil(() => Cfg.eLv == ELv.G1, 1000));	// the title goes on by itself
				Assert.Equal(EPlayType._1Arc, Cfg.ePlayType);
				Assert.Equal(EDifficulty._2H, Cfg.eDifficulty);
				Assert.Equal(ECoverFireType.Concentrate, Cfg.eCoverFireType);

				ClearStage1();
				Assert.Equal(ELv.G2, Cfg.eLv);
				Assert.Contains("ACHV_2_0", SteamUserStats.Achieved);
			});
		}

		[Fact]
		public void Practice_Stage1Clear_GoesBackToTheMainMenu()
		{
			FastStage1(() =>
			{
				Assert.Equal(ELv._03ChapterSelect_01, f.Choose(3));
				Assert.Equal(ELv._03ChapterSelect_02, Pick(1));	// normal: its stage 1 is open from the first start
				Assert.Equal(ELv._03ChapterSelect_03, Pick(1));
				Assert.Equal(ELv.G1, Pick(1));

				ClearStage1();
				Assert.Equal(ELv.MainMenu, Cfg.eLv);
			});
		}

		[Fact]
		public void G1Ending_AJPressInTheFrameTheLastLinesTimerEnds_StillEndsTheTalk()
		{
			f.RunFrames(1);
			Assert.True(f.RunUntil(() => AldeRen.FPS.FPS_Static.Fps > 30, 120));	// the timers' step, constant from here on
			var end = GameFixture.Field<RalriNix._10_Play.G1.Wave._04_Ending.Ending>(Game1.UI.playG1.wave, "_06_end");
			var talk1 = GameFixture.Field<_08_UI.Talk>(end, "talk1");
			var last = GameFixture.Field<OTT>(end, "ottTalk1_4");
			Action draw = () => GameFixture.InBatches(() => end.Draw(Vector2.Zero, Vector2.Zero));
			end.Init();
			try
			{
				GameFixture.Field<_08_UI._4Score.ScoreEny>(end, "scoreShow").IsOver = true;	// step 1 done
				talk1.talkStep = 4;	// the last line
				for (int i = 0; i < 5000 && last.time + Cfg.ItvPlus / Res.W <= last.timeLmt; i++) draw();
				f.Hold(Keys.J);	// in the draw where the timer passes its limit: 4 to 5, then 6
				draw();
				f.Hold();
				for (int i = 0; i < 3; i++) draw();
				Assert.True(end.step2_Over);
			}
			finally { f.Hold(); end.Init(); }
		}

		/// <summary>
		/// Picks item N (S moves down, Enter chooses) of the menu screen on show once it takes keys:
		/// each fades in, then waits Cfg.Delay_Continue, about 90 frames in all. Returns the screen
		/// it leads to.
		/// </summary>
		ELv Pick(int item)
		{
			ELv on = Cfg.eLv;
			f.RunFrames(100);
			for (int i = 1; i < item; i++) f.Press(Keys.S);
			f.Press(Keys.Enter);
			f.RunUntil(() => Cfg.eLv != on, 60);
			return Cfg.eLv;
		}

		/// <summary>
		/// Plays stage 1 to its clear with J pressed every other frame: held, it fires; each fresh
		/// press moves the closing dialogue on.
		/// </summary>
		void ClearStage1()
		{
			for (int i = 0; i < 5000 && Cfg.eLv == ELv.G1; i++)
			{
				if (i % 2 == 0) f.Hold(); else f.Hold(Keys.J);
				f.Frame();
			}
			f.Hold();
		}

		static readonly FieldInfo[] hp = typeof(Hp).GetFields(BindingFlags.Public | BindingFlags.Static);

		/// <summary>
		/// The game's own debug switches that make a stage 1 clear short: the stage starts at
		/// its boss, the player can't be hit and the boss has a 30th of its HP. IsEn_DemoBossLowHp
		/// only takes effect in Game1's constructor (Hp.SetBossLowHp), so that call is made here
		/// and Hp's values are put back from a copy. The test plays as f.Playing runs it (the clear
		/// unlocks the next stage's practice in the save, which it puts back).
		/// </summary>
		void FastStage1(Action test)
		{
			object[] hpBefore = Array.ConvertAll(hp, x => x.GetValue(null));
			Cfg.IsEn_DemoFastStagePass = true;
			Cfg.IsEn_Braver无敌 = true;
			Hp.SetBossLowHp(true);
			try { f.Playing(test); }
			finally
			{
				Cfg.IsEn_DemoFastStagePass = false;
				Cfg.IsEn_Braver无敌 = false;
				for (int i = 0; i < hp.Length; i++) hp[i].SetValue(null, hpBefore[i]);
			}
		}
	}
}
