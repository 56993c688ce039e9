/*
 * Sets up the G4 stage. The constructor builds its control, talk, wave, two boss-timer and sound
 * helpers once, handing this Play to the ones that need to reach the others. Init resets all of
 * them, plus both side menus and the alert picture. Per-frame stage logic is driven from Draw;
 * Update only forwards to the base.
 */
using RalriNix._08_UI;
using RalriNix._00_Hlp.Effect2D;



namespace RalriNix._10_Play.G4
{
    public class Play : PlayBase
    {
        //Ctrl
        Play_Ctrl ctrl;

        //Talk
        public Play_Talk talk;

        //Sound
        public Play_Sound sound;

        //EnyWave.BossTime
        Play_BossTimeB1 bossTimeB1;
        Play_BossTimeB2 bossTimeB2;
        //Wave
        public Wave.StageWaveController wave;
        //Pic
        DrawString_Pic_UpToCenter pic_UpToCenter_Alert = new DrawString_Pic_UpToCenter();




        public Play()
        {
            ctrl = new Play_Ctrl(this);
            talk = new Play_Talk();
            wave = new Wave.StageWaveController(this);
            bossTimeB1 = new Play_BossTimeB1(this);
            bossTimeB2 = new Play_BossTimeB2(this);
            sound = new Play_Sound();
        }

        public override void Init()
        {
            base.Init();

            ctrl.Init();
            talk.Init();
            wave.Init();
            bossTimeB1.Init();
            bossTimeB2.Init();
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


            // Chk runs before talk, wave and both boss timers, so their Draw calls see whatever it
            // changed on this frame.
            ctrl.Chk();
            talk.Draw();
            wave.Draw();
            bossTimeB1.Draw();
            bossTimeB2.Draw();
        }
    }
}
