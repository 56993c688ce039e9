/*
 * Starts the G2 wave and boss music through Game1.SE, each at most once, and only when Cfg enables
 * music.
 */
namespace RalriNix._10_Play.G2
{
    public class Play_Sound : PlaySoundBase
    {
        public void Init() { base.Init(); }

        //==========================================================================
        public void PlayWave(bool _IsRepeating)
        {
            if (Cfg.IsEn_PlayMusic == false) return;
            // The flag turns repeated calls into no-ops, so callers may call this on every check.
            if (isPlayWave == true) return;

            Game1.SE.PlaySound_G2Wave(_IsRepeating);
            isPlayWave = true;
        }

        public void PlayBoss(bool _IsRepeating)
        {
            if (Cfg.IsEn_PlayMusic == false) return;
            if (isPlayBoss == true) return;

            Game1.SE.PlaySound_G2Boss(_IsRepeating);
            isPlayBoss = true;
        }
    }
}
