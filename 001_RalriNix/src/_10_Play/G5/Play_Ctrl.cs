/*
 * Runs the G5 ending each frame: it disables the braver, arms the bg5_g3 background, and starts
 * the talk. Once the talk's last page is showing, ottIsOver (built with 2.5) is updated each
 * frame. When it fires, the game jumps from G5 to main.
 */
using RalriNix;
using RalriNix._01_Braver;
using RalriNix._00_Hlp;

using RalriNix._08_UI;
using RalriNix._08_UI._4Score;



namespace RalriNix._10_Play.G5
{
    public class Play_Ctrl : StpBase
    {
        Play play;
        Play_Ctrl_Bg bg;


        ScoreEny scoreShow = new ScoreEny();
        AldeRen.OTT ottIsOver = new AldeRen.OTT(2.5f);



        public Play_Ctrl(Play _c)
        {
            play = _c;
            bg = new Play_Ctrl_Bg(_c);
        }
        public void Init()
        {
            scoreShow.Init();
            ottIsOver.Init();
        }
        public void Chk()
        {
            Game1.SetBraverDisable();
            bg.Draw();

            //process
            play.talk.SetBegin();


            //Go next
            if (play.talk.IsLastShow())
                if (ottIsOver.Update(Cfg.ItvPlus))
                    Game1_ElvJump.跳转_G5ToMain();
        }
    }

    public class Play_Ctrl_Bg
    {
        Play play;

        public Play_Ctrl_Bg(Play _c)
        {
            play = _c;
        }
        public void Draw()
        {
            // Arms every layer of bg5_g3 through SetBeginAll on each call.
            Game1.bg5_g3.SetBeginAll();
        }
    }
}
