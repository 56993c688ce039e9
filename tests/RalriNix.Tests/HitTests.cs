using System.Collections.Generic;
using AldeRen;
using Microsoft.Xna.Framework;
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

		[Fact]
		public void FA3_AHitOnTheLastMemberCountsOnce()
		{
			// A two-member group, as the Bezier dragons draw it, with one main shot on the second member.
			f.RunFrames(1);
			var fa = NewFA3(out var members);
			var shots = Game1.Braver.Blt_2Way.blt;
			var trace1 = Game1.Braver.副3_1; var trace2 = Game1.Braver.副3_2;
			var pos = new[] { (Vector2[])shots[0].Pos.Clone(), (Vector2[])shots[1].Pos.Clone() };
			var coll = new[] { (bool[])shots[0].IsColl.Clone(), (bool[])shots[1].IsColl.Clone() };
			var ptp = trace1.ptp; Vector2 eny1 = trace1.pEny, eny2 = trace2.pEny;
			ECoverFireType coverFire = Cfg.eCoverFireType;
			try
			{
				// Trace, with its escort not in flight, so only the main shot can hit.
				Cfg.eCoverFireType = ECoverFireType.Trace;
				trace1.ptp = null;
				foreach (var way in shots)
					for (int i = 0; i < way.Pos.Length; i++) { way.Pos[i] = new Vector2(-9999f, -9999f); way.IsColl[i] = false; }
				shots[0].Pos[0] = members[1];

				DrawFA3(fa, members, 100f);
				Assert.True(shots[0].IsColl[0]);
				Assert.Equal(BraverPow.Main(Game1.Braver.BltPowAdj), fa.Decrease);
			}
			finally
			{
				for (int w = 0; w < 2; w++) { shots[w].Pos = pos[w]; shots[w].IsColl = coll[w]; }
				trace1.ptp = ptp; trace1.pEny = eny1; trace2.pEny = eny2;
				Cfg.eCoverFireType = coverFire;
			}
		}

		[Fact]
		public void FA3_ABrokenGroupReportsTheEndOfItsBreak()
		{
			// A two-member group at hp 0 draws one break effect per member, and reports when they end.
			f.RunFrames(1);
			var fa = NewFA3(out var members);
			var sounds = Game1.SE.BrkSounds; var busy = System.Array.ConvertAll(sounds, s => s.IsBg);
			try
			{
				for (int n = 0; n < 300 && !fa.IsOver_EnyBreakFlame; n++)
					DrawFA3(fa, members, 0f);
				Assert.True(fa.IsOver_EnyBreakFlame);
			}
			finally { for (int i = 0; i < sounds.Length; i++) sounds[i].IsBg = busy[i]; }	// the break sound takes a slot
		}

		/// <summary>
		/// A two-member FA3 group, as the Bezier dragons draw it, and its members' positions.
		/// </summary>
		static RalriNix._043_FA._3.FA3 NewFA3(out List<Vector2> members)
		{
			var tex = Game1.Ctt.c.DragonBody_Red._01Texture;
			members = new List<Vector2> { new Vector2(Res.ScrW * 0.3f, Res.ScrH * 0.3f), new Vector2(Res.ScrW * 0.6f, Res.ScrH * 0.3f) };
			return new RalriNix._043_FA._3.FA3(tex, new[] { 0 }, new[] { 0 }, tex.Width, tex.Height);
		}

		/// <summary>
		/// One frame of the group at the given HP, as a dragon draws it.
		/// </summary>
		static void DrawFA3(RalriNix._043_FA._3.FA3 fa, List<Vector2> members, float hp)
		{
			GameFixture.InBatches(() => fa.Draw(members, new Rectangle(0, 0, 40, 40), hp, Vector2.One, new Vector2(20, 20), EBrkType.爆1_Toraiki, 1, false));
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
