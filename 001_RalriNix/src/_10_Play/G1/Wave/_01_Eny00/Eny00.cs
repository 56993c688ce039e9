/*
 * Keeps one enemy wave sequence per difficulty and initializes both on Init. Each Draw forwards
 * only to the sequence chosen by Cfg.eDifficulty; the _3L difficulty reuses the _2H sequence, and
 * any other value draws nothing.
 */
using AldeRen;

namespace RalriNix._10_Play.G1.Wave._01_Eny00
{
    public class Eny00
    {
        public Eny00_1N _1N = new Eny00_1N();
        public Eny00_2H _2H = new Eny00_2H();

        public Eny00()
        {
        }

        public void Init()
        {
            _1N.Init();
            _2H.Init();
        }

        public void Draw()
        {
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N:
                    _1N.Draw();
                    break;
                case EDifficulty._2H:
                    _2H.Draw();
                    break;
                case EDifficulty._3L:
                    _2H.Draw();
                    break;
            }
        }
    }
}
