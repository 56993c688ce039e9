/*
 * Starts the G3 wave and boss music only when Cfg.IsEn_PlayMusic is set, and at most once each,
 * using the isPlayWave and isPlayBoss flags.
 */
namespace RalriNix._10_Play.G3
{
    using RalriNix;
    using AldeRen;

    public class Play_Sound : PlaySoundBase
    {
        public new void Init()
        {
            base.Init();
        }

        public void PlayWave(bool _IsRepeating)
        {
            if (Cfg.IsEn_PlayMusic)
                if (!this.isPlayWave)
                {
                    Game1.SE.PlaySound_G3Wave(_IsRepeating);
                    // Once this flag is set, the per-frame calls from Play_Ctrl.Chk do nothing.
                    this.isPlayWave = true;
                }
        }

        public void PlayBoss(bool _IsRepeating)
        {
            if (Cfg.IsEn_PlayMusic)
                if (!this.isPlayBoss)
                {
                    Game1.SE.PlaySound_G3Boss(_IsRepeating);
                    this.isPlayBoss = true;
                }
        }
    }
}
