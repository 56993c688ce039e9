/*
 * Runs one stage's play loop on top of PlayBase. The constructor builds the controller, talk,
 * wave, boss-timer and sound parts. Init resets the base, then each part, both side menus and the
 * alert picture. Draw runs the base draw before the controller check, talk, waves and boss timer,
 * in that order.
 */
using RalriNix._00_Hlp.Effect2D;


namespace RalriNix._10_Play.G4_L
{
    public class Play : PlayBase
    {
        public Play()
        {
            ctrl = new Play_Ctrl( this );
            talk = new Play_Talk();
            wave = new RalriNix._10_Play.G4_L.Wave.StageWaveController( this );
            bossTimeB1 = new Play_BossTimeB1( this );
            sound = new Play_Sound();
        }

        public override void Init()
        {
            base.Init();

            ctrl.Init();
            talk.Init();
            wave.Init();
            bossTimeB1.Init();
            sound.Init();

            Game1.UI.menuR.Init();
            Game1.UI.menuL.Init();

            pic_UpToCenter_Alert.Init();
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
            bossTimeB1.Draw();
        }

        private Play_Ctrl ctrl;
        public Play_Talk talk;
        public Play_Sound sound;
        private Play_BossTimeB1 bossTimeB1;
        public RalriNix._10_Play.G4_L.Wave.StageWaveController wave;

        DrawString_Pic_UpToCenter pic_UpToCenter_Alert = new DrawString_Pic_UpToCenter();
	}
}
