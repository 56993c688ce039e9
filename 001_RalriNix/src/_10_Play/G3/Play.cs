/*
 * Builds the G3 stage from its controller, dialogue, sound, wave and boss-timer parts and passes
 * the base frame calls on to them. All per-frame stage logic runs in Draw, where Play_Ctrl.Chk
 * moves the script forward before dialogue, waves and boss timers are drawn.
 */
namespace RalriNix._10_Play.G3
{
    using RalriNix._10_Play.G3.Wave;
    using AldeRen;

    public class Play : PlayBase
    {
        public Play_Ctrl ctrl;
        private Play_BossTimeB1 bossTimeB1;
        public Play_Sound sound;
        public Play_Talk talk;
        public RalriNix._10_Play.G3.Wave.StageWaveController wave;

        public Play()
        {
            // Play_Ctrl and Play_BossTimeB1 only store this reference in their constructors and
            // read wave, talk and sound later, so they can be built before wave is assigned.
            this.ctrl = new Play_Ctrl(this);
            this.talk = new Play_Talk();
            this.sound = new Play_Sound();
            this.bossTimeB1 = new Play_BossTimeB1(this);
            this.wave = new RalriNix._10_Play.G3.Wave.StageWaveController();
        }

        public override void Draw()
        {
            base.Draw();
            this.ctrl.Chk();
            this.talk.Draw();
            this.wave.Draw();
            this.bossTimeB1.Draw();
        }

        public override void Init()
        {
            base.Init();
            ctrl.Init();
            talk.Init();
            this.wave.Init();
            this.bossTimeB1.Init();
            this.sound.Init();
            Game1.UI.menuR.Init();
            Game1.UI.menuL.Init();
        }

        public override void Update()
        {
            base.Update();
        }
    }
}
