/*
 * Lets each sound action (play, stop, resume) reach Game1.SE at most once per Init, through one
 * latch flag per action. Calls made while music is disabled do nothing and leave the latch unset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using AldeRen;
namespace RalriNix._08_UI._3Continue
{
    public class Play_Sound
    {
        /// <summary>
        /// Re-arms all three one-shot actions.
        /// </summary>
        public void Init()
        {
            isPlay = false;
            isStop = false;
            isResume = false;
        }
        bool isPlay;
        bool isStop;
        bool isResume;
        public void PlayWave(bool _IsRepeating)
        {
            // The latch is not set here, so a later call still plays once music is enabled.
            if (!Cfg.IsEn_PlayMusic) return;

            // Repeated calls from a per-frame loop start the game-over sound only once.
            if (isPlay) return;
            Game1.SE.PlaySound_GameOver(_IsRepeating);
            isPlay = true;
        }
        public void Stop()
        {
            if (!Cfg.IsEn_PlayMusic) return;

            if (isStop) return;
            Game1.SE.OnStop();
            isStop = true;
        }
        public void Resume()
        {
            if (!Cfg.IsEn_PlayMusic) return;

            if (isResume) return;
            Game1.SE.OnResume();
            isResume = true;
        }
    }
}
