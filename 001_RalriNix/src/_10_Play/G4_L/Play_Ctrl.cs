/*
 * Sequences the G4_L stage each frame. The boss is flagged to begin at once. Its HP reaching 0
 * stops sound 1 and starts the score screen. The score's end starts talk 1, and the talk's end
 * marks all missions complete. Each of these calls repeats on every later frame once its condition
 * holds.
 */
using RalriNix;
using RalriNix._00_Hlp.Effect2D;

using RalriNix._01_Braver;
using RalriNix._00_Hlp;

using RalriNix._08_UI;

using RalriNix._10_Play.G4;


namespace RalriNix._10_Play.G4_L
{
    public class Play_Ctrl
    {
        Play play;

        public Play_Ctrl(Play _play)
        {
            play = _play;
        }
        public void Init()
        {
        }
        public void Chk()
        {
            Chk_PlaceName();

            //boss1
            play.wave.SetBegin_Boss1();

            if (play.wave.GetIsOver_Boss1)
            {
                play.sound.Stop1();

                //score
                play.wave.SetBegin_27_Score();
            }

            if (play.wave.GetIsOver_27_Score)
                play.talk.SetBegin1();

            if (play.talk.IsOver)
                Cfg.IsStatus_MissionAllComplete = true;
        }


        void Chk_PlaceName()
        {
        }
    }
}
