/*
 * Shows the mission-complete banner while the score display runs, and sets IsOver on the frame the
 * display finishes. After that, Draw returns at once until Init resets it.
 */
using RalriNix._01_Braver;
using RalriNix._00_Hlp.Effect2D;
using RalriNix;
using RalriNix._08_UI._4Score;
using RalriNix._10_Play.G4;

namespace RalriNix._10_Play.G4_L.Wave._06_Score
{
    public class Score
    {
        Play play;

        bool isOver;
        public bool IsOver { get { return isOver; } }

        DrawString_Pic_UpToCenter pic_UpToCenter_MissionCompleted = new DrawString_Pic_UpToCenter();
        ScoreEny scoreShow = new ScoreEny();


        public Score(Play _ctrl)
        {
            play = _ctrl;

        }
        public void Init()
        {
            isOver = false;
            pic_UpToCenter_MissionCompleted.Init();
            scoreShow.Init();
        }
        public void Draw()
        {
            if (isOver) return;

            Step_1_Cplt();
        }

        void Step_1_Cplt()
        {
            // The banner is tested before scoreShow.Draw, so it is still drawn on the frame the
            // display finishes.
            if (!scoreShow.IsOver) pic_UpToCenter_MissionCompleted.Draw(Game1.Ctt.c.MissionComplete, Game1.sbNM);

            scoreShow.Draw();

            if (scoreShow.IsOver) isOver = true;
        }


    }
}
