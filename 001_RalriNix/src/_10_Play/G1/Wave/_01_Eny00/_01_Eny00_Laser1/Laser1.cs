/*
 * Wraps three laser wave sequences, one per difficulty. It initializes all three and forwards Draw
 * and the completion query to the one matching Cfg.eDifficulty.
 */
using AldeRen;

namespace RalriNix._10_Play.G1.Wave._01_Eny00._01_Eny00_Laser1
{
    public class Laser1
    {
        /// <summary>
        /// True once the selected sequence has set IsAllWaveCplt; an unlisted difficulty reports
        /// the _1N sequence.
        /// </summary>
        public bool IsOver
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case EDifficulty._1N: return _1N.IsAllWaveCplt;
                    case EDifficulty._2H: return _2H.IsAllWaveCplt;
                    case EDifficulty._3L: return _3L.IsAllWaveCplt;
                    default: return _1N.IsAllWaveCplt;
                }
            }
        }
        public Laser1_1N _1N = new Laser1_1N();
        public Laser1_2H _2H = new Laser1_2H();
        public Laser1_3L _3L = new Laser1_3L();

        public Laser1()
        {
        }

        public void Init()
        {
            _1N.Init();
            _2H.Init();
            _3L.Init();
        }

        /// <summary>
        /// Has no default branch, so for a difficulty outside the three cases nothing is drawn.
        /// </summary>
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
                    _3L.Draw();
                    break;
            }
        }
    }
}
