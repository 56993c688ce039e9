/*
 * Plays the mission-complete ending. Each frame it draws the picture while the score display is
 * still running, then draws the score display, and marks itself over once the score display ends.
 * Init clears the over flag so the ending can run again.
 */
using Microsoft.Xna.Framework;
namespace RalriNix._10_Play.G2.Wave._05_Ending
{
    public class Ending
    {
        Play play;

        private bool isOver;
        public bool IsOver { get { return isOver; } }
        _00_Hlp.Effect2D.DrawString_Pic_UpToCenter pic = new _00_Hlp.Effect2D.DrawString_Pic_UpToCenter();



        _08_UI._4Score.ScoreEny scoreShow = new _08_UI._4Score.ScoreEny();

        public Ending(Play _ctrl)
        {
            play = _ctrl;
        }
        public void Init()
        {
            isOver = false;
            pic.Init();
            scoreShow.Init();
        }

        public void Draw()
        {
            if (isOver) return;
            Step_1_Cplt();
        }

        private void Step_1_Cplt()
        {
            // The picture stops as soon as scoreShow reports over, and that is checked before this
            // frame's score draw.
            if (!scoreShow.IsOver) pic.Draw(Game1.Ctt.c.MissionComplete, Game1.sbNM);
            scoreShow.Draw();
            if (scoreShow.IsOver) isOver = true;
        }


    }
}
