/*
 * Holds one wave set per difficulty and initializes all three. Each frame it draws only the set
 * that matches Cfg.eDifficulty, and any other value draws nothing.
 */
namespace RalriNix._10_Play.G3.Wave._01
{
    public class Eny01
    {
        public Eny01_1N _1N = new Eny01_1N();
        public Eny01_2H _2H = new Eny01_2H();
        public Eny01_3L _3L = new Eny01_3L();

        /// <summary>
        /// All three sets are initialized whatever the current difficulty is.
        /// </summary>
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
