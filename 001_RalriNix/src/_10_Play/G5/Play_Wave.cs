/*
 * Constructor, Init and Draw all have empty bodies, so G5 runs no waves.
 */
namespace RalriNix._10_Play.G5
{
    public class Play_Wave
    {
        public Play_Wave(Play _c)
        {
        }

        public void Init()
        {
        }
        public void Draw()
        {
        }

    }
}
