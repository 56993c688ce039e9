/*
 * Plays the stage-clear display. Each Draw shows the mission-complete picture while the score
 * display is still running, then draws the score. When the score display reports over, isOver
 * latches true, Draw returns at once from then on, and IsOver lets the controller see it; only
 * Init clears the latch.
 */
using AldeRen;

namespace RalriNix._10_Play.G4.Wave._10_Ending
{
    /// <summary>通关结论</summary>
	public class Ending
    {
        Play play;

        bool isOver;
        public bool IsOver { get { return this.isOver; } } //演出核心行

        #region 【私有】

        RalriNix._00_Hlp.Effect2D.DrawString_Pic_UpToCenter pic = new RalriNix._00_Hlp.Effect2D.DrawString_Pic_UpToCenter();

        RalriNix._08_UI._4Score.ScoreEny scoreShow = new RalriNix._08_UI._4Score.ScoreEny();

        #endregion

        public Ending(Play _ctrl)
        {
            this.play = _ctrl;
        }

        /// <summary>
        /// Resets the latch and both displays; it must run before a replay, or Draw stays a no-op.
        /// </summary>
        public void Init()
        {
            this.isOver = false;
            this.pic.Init();
            this.scoreShow.Init();
        }

        public void Draw()
        {
            if (this.isOver) return; //演出核心行

            this.Step_1_Cplt();
        }


        //■ 打倒敌人的表现
        private void Step_1_Cplt()
        {
            // The picture is drawn only until the score display reports over; the score itself
            // keeps drawing on the same frames.
            if (!this.scoreShow.IsOver)
                pic.Draw(Game1.Ctt.c.MissionComplete, Game1.sbNM);

            this.scoreShow.Draw();           //・5秒后停止播音乐，计分环节STGCLEAR　BONUS表示〈

            if (this.scoreShow.IsOver)
            { this.isOver = true; } //演出核心行
        }

    }
}
