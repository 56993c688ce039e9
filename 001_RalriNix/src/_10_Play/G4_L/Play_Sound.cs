/*
 * Only forwards Init to PlaySoundBase; no stage-specific tracks are started here.
 */
namespace RalriNix._10_Play.G4_L
{
    public class Play_Sound : PlaySoundBase
    {
        public void Init()
        {
            base.Init();
        }
    }
}
