/*
 * Builds the stage's control, talk, sound, wave and boss-timer parts, resets them in Init and
 * advances them in Draw; wave runs before bossTime there, so the timers read phase flags the wave
 * set that same frame.
 */
namespace RalriNix._10_Play.G1
{
	public class Play : PlayBase
	{
		private Play_Ctrl ctrl;
		public Play_Talk talk;
		public Play_Sound sound;
		Play_BossTimeB1 bossTime;
		public Wave.StageWaveController wave;

		public Play() : base()
		{
			ctrl = new Play_Ctrl(this);
			talk = new Play_Talk();
			sound = new Play_Sound();
			bossTime = new Play_BossTimeB1(this);
			wave = new Wave.StageWaveController(this);
		}

		public override void Init()
		{
			base.Init();
			sound.Init();
			ctrl.Init();
			talk.Init();
			wave.Init();
			bossTime.Init();

			Game1.UI.menuR.Init();
			Game1.UI.menuL.Init();
		}

		public override void Update()
		{
			base.Update();
		}

		public override void Draw()
		{
			base.Draw();
			ctrl.Chk();
			talk.Draw();
			wave.Draw();
			bossTime.Draw();
		}
	}
}
