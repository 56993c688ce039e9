/*
 * Starts the G4 wave or boss track at most once each, guarded by the isPlayWave and isPlayBoss
 * flags from PlaySoundBase. Neither starts while Cfg.IsEn_PlayMusic is off, and the flag stays
 * unset in that case.
 */
namespace RalriNix._10_Play.G4
{
    public class Play_Sound : PlaySoundBase
    {
        public void Init()
        {
            base.Init();
        }

        public void PlayWave(bool _IsRepeating)
        {
            if (!Cfg.IsEn_PlayMusic) return;

            if (!isPlayWave)
            {
                Game1.SE.PlaySound_G4Wave(_IsRepeating);
                isPlayWave = true;
            }
        }
        public void PlayBoss(bool _IsRepeating)
        {
            if (!Cfg.IsEn_PlayMusic) return;

            if (!isPlayBoss)
            {
                Game1.SE.PlaySound_G4Boss(_IsRepeating);
                isPlayBoss = true;
            }
        }
    }

}
