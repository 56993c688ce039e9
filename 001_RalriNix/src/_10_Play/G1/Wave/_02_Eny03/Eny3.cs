/*
 * Holds one wave set per difficulty (_1N, _2H and _3L) and forwards Draw and completion to the set
 * that Cfg.eDifficulty names. Init prepares all three, so each is ready whichever difficulty is
 * active.
 */
namespace RalriNix
{
    namespace _10_Play.G1.Wave._02_Eny03
    {
        public class Eny3
        {
            public bool IsOver
            {
                get
                {
                    switch (Cfg.eDifficulty)
                    {
                        // A difficulty outside the three reports the _1N set's state, while Draw
                        // then draws nothing, so this class never advances that set.
                        case AldeRen.EDifficulty._1N: return this._1N.IsAllWaveCplt;
                        case AldeRen.EDifficulty._2H: return this._2H.IsAllWaveCplt;
                        case AldeRen.EDifficulty._3L: return this._3L.IsAllWaveCplt;
                        default: return this._1N.IsAllWaveCplt;
                    }
                }
            }


            public Eny03_1N _1N = new Eny03_1N();
            public Eny03_2H _2H = new Eny03_2H();
            public Eny03_3L _3L = new Eny03_3L();
            public Eny3()
            {
            }
            public void Init()
            {
                this._1N.Init();
                this._2H.Init();
                this._3L.Init();
            }
            public void Draw()
            {
                // Only the active set is drawn; the other two stay as Init left them.
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N:
                        this._1N.Draw();
                        break;
                    case AldeRen.EDifficulty._2H:
                        this._2H.Draw();
                        break;
                    case AldeRen.EDifficulty._3L:
                        this._3L.Draw();
                        break;
                }
            }
        }
    }
}
