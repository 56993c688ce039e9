/*
 * Starts the first stage's wave and boss music; each method returns early when Cfg.IsEn_PlayMusic
 * is off or its isPlayWave or isPlayBoss flag is set, so later calls do nothing while that flag
 * stays set.
 */
namespace RalriNix._10_Play.G1
{
    public class Play_Sound : PlaySoundBase
    {

        public void Init()
        {
            base.Init();
        }

        //原则上，进入之前就应该加载数据
        public void PlayWave(bool _IsRepeating)
        {
            if (!Cfg.IsEn_PlayMusic) return;
            if (isPlayWave) return;
            Game1.SE.PlaySound_G1Wave(_IsRepeating);
            isPlayWave = true;
        }

        public void PlayBoss(bool _IsRepeating)
        {
            if (!Cfg.IsEn_PlayMusic) return;
            if (isPlayBoss) return;
            Game1.SE.PlaySound_G1Boss(_IsRepeating);
            isPlayBoss = true;
        }
    }
}
