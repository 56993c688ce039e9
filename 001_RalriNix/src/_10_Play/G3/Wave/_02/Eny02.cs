/*
 * Picks the wave set for the current difficulty. Init prepares all three sets, and Draw forwards
 * each frame to the set that matches Cfg.eDifficulty; it draws nothing for any other value.
 */
namespace RalriNix._10_Play.G3.Wave._02
{
    public class Eny02
    {
        public Eny02_1N _1N = new Eny02_1N();
        public Eny02_2H _2H = new Eny02_2H();
        public Eny02_3L _3L = new Eny02_3L();

        public void Init()
        {
            _1N.Init();
            _2H.Init();
            _3L.Init();
        }

        public void Draw()
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:
                    _1N.Draw();
                    break;
                case AldeRen.EDifficulty._2H:
                    _2H.Draw();
                    break;
                case AldeRen.EDifficulty._3L:
                    _3L.Draw();
                    break;
            }
        }
    }
}
