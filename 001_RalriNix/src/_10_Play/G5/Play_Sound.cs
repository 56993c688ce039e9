/*
 * Only forwards Init to PlaySoundBase; G5 adds no music calls.
 */
namespace RalriNix._10_Play.G5
{
    public class Play_Sound : PlaySoundBase
    {
        public void Init()
        {
            base.Init();
        }
    }

}
