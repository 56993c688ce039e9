/*
 * Runs four boss-phase countdowns for the first stage boss, tied to the wave controller of the
 * owning Play. Each frame Draw first updates every countdown and then draws all four. A countdown
 * starts when the wave reports that its phase has begun, and it ends when the timer reaches zero
 * or the wave reports that phase's HP at zero. When a phase ends, this class tells the wave to
 * zero that phase's score and HP. Init must run before Draw so the timers are reset.
 */
using AldeRen;

namespace RalriNix._10_Play.G1
{
	public class Play_BossTimeB1 : BossTimeBase
	{
		private Play play;

		#region path1

		_08_UI.Boss倒计时 path1;

		_08_UI.Boss倒计时 path3;

		_08_UI.Boss倒计时 path4;

		_08_UI.Boss倒计时 path4l;

		#endregion

		/// <summary>
		/// Each start flag is read live from the wave, so it reflects whatever the wave set before
		/// this Draw call.
		/// </summary>
		bool isStart1 { get { return play.wave.GetIsBegin_05_Boss1Fight(); } }
		bool isOver1 { get { return path1.GetIsCountTo0 || play.wave.GetHp0_05_Boss1Fight_Path1; } }
		bool isStart3 { get { return play.wave.GetIsBoss1P3Start(); } }
		bool isOver3 { get { return path3.GetIsCountTo0 || play.wave.GetHp0_05_Boss1Fight_Path3; } }
		bool isStart4 { get { return play.wave.GetIsBoss1P4Start(); } }
		bool isOver4 { get { return path4.GetIsCountTo0 || play.wave.GetHp0_05_Boss1Fight_Path4; } }

		bool isStart4L { get { return play.wave.GetIsBoss1P4LStart; } }
		bool isOver4L { get { return path4l.GetIsCountTo0 || play.wave.GetHp0_05_Boss1Fight_Path4L; } }

		public Play_BossTimeB1(Play _p)
		{
			play = _p;

			// All three difficulty cases pass the same BossTime values; any other value leaves the
			// four fields null, so Init would throw.
			switch (Cfg.eDifficulty)
			{
				case EDifficulty._1N:
					path1 = new _08_UI.Boss倒计时(AldeRen.BossTime.G1B1P1);
					path3 = new _08_UI.Boss倒计时(AldeRen.BossTime.G1B1P3);
					path4 = new _08_UI.Boss倒计时(AldeRen.BossTime.G1B1P4);
					path4l = new _08_UI.Boss倒计时(AldeRen.BossTime.G1B1P4L);
					break;
				case EDifficulty._2H:
					path1 = new _08_UI.Boss倒计时(AldeRen.BossTime.G1B1P1);
					path3 = new _08_UI.Boss倒计时(AldeRen.BossTime.G1B1P3);
					path4 = new _08_UI.Boss倒计时(AldeRen.BossTime.G1B1P4);
					path4l = new _08_UI.Boss倒计时(AldeRen.BossTime.G1B1P4L);
					break;
				case EDifficulty._3L:
					path1 = new _08_UI.Boss倒计时(AldeRen.BossTime.G1B1P1);
					path3 = new _08_UI.Boss倒计时(AldeRen.BossTime.G1B1P3);
					path4 = new _08_UI.Boss倒计时(AldeRen.BossTime.G1B1P4);
					path4l = new _08_UI.Boss倒计时(AldeRen.BossTime.G1B1P4L);

					break;
			}
		}

		public void Init()
		{
			path1.Init();
			path3.Init();
			path4.Init();
			path4l.Init();
		}

		public void Draw()
		{
			_1Update_p1();
			_1Update_p3();
			_1Update_p4();
			_1Update_p4l();
			_2Draw();
		}

		private void _1Update_p1()
		{
			// Once the countdown reports IsOver, this phase is skipped, so the score and HP calls
			// below no longer repeat each frame.
			if (path1.IsOver) return;
			UpdateSub(path1, isStart1, isOver1);
			if (isOver1)
			{
				play.wave.SetScore0_05_Boss1Fight_Path1();
				play.wave.SetHp0_05_Boss1Fight_Path1();
			}
		}

		private void _1Update_p3()
		{
			if (path3.IsOver) return;
			UpdateSub(path3, isStart3, isOver3);
			if (isOver3)
			{
				play.wave.SetScore0_05_Boss1Fight_Path3();
				play.wave.SetHp0_05_Boss1Fight_Path3();
			}
		}

		private void _1Update_p4()
		{
			if (path4.IsOver) return;
			UpdateSub(path4, isStart4, isOver4);
			if (isOver4)
			{
				play.wave.SetScore0_05_Boss1Fight_Path4();
				play.wave.SetHp0_05_Boss1Fight_Path4();
			}
		}

		private void _1Update_p4l()
		{
			if (path4l.IsOver) return;
			UpdateSub(path4l, isStart4L, isOver4L);
			if (isOver4L)
			{
				play.wave.SetScore0_05_Boss1Fight_Path4L();
				play.wave.SetHp0_05_Boss1Fight_Path4L();
			}
		}

		private void _2Draw()
		{
			path1.Draw();
			path3.Draw();
			path4.Draw();
			path4l.Draw();
		}

	}
}
