/*
 * Sets up the G5 stage from its control, talk, wave and sound helpers, and resets them and the
 * alert picture in Init. Each Draw calls Game1.SE.Update_PlayBrk and BraverCollChk.Draw. It then
 * runs ctrl.Chk before talk and wave, so the talk started in Chk is drawn on the same frame.
 */
using RalriNix._08_UI;
using RalriNix._00_Hlp.Effect2D;



namespace RalriNix._10_Play.G5
{
    public class Play : PlayBase
    {
        //Ctrl
        Play_Ctrl ctrl;

        //Talk
        public Play_Talk talk;

        //Sound
        public Play_Sound sound;


        //Eny
        public Play_Wave wave;

        //EnyWave.BossTime
        public Boss倒计时 bossTime;
        //Pic
        DrawString_Pic_UpToCenter pic_UpToCenter_Alert = new DrawString_Pic_UpToCenter();



        public Play()
        {
            ctrl = new Play_Ctrl(this);
            talk = new Play_Talk();
            wave = new Play_Wave(this);
            sound = new Play_Sound();
        }

        public override void Init()
        {
            base.Init();

            ctrl.Init();
            talk.Init();
            wave.Init();
            sound.Init();

            pic_UpToCenter_Alert.Init();
        }
        public override void Update()
        {
            base.Update();
        }
        public override void Draw()
        {
            base.Draw();


            Game1.SE.Update_PlayBrk();
            RalriNix._01_Braver.BraverCollChk.Draw();

            ctrl.Chk();
            talk.Draw();
            wave.Draw();
        }
    }
}
