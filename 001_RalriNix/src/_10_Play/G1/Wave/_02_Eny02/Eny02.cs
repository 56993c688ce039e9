/*
 * Pairs an _1N and an _2H enemy wave sequence and initializes both. Each frame it draws only the
 * one chosen by Cfg.eDifficulty, and IsOver reports whether that chosen sequence has set
 * IsAllWaveCplt.
 */
namespace RalriNix
{
    namespace _10_Play.G1.Wave._02_Eny02
    {
        public class Eny02
        {
            public bool IsOver
            {
                get
                {
                    switch (Cfg.eDifficulty)
                    {
                        case AldeRen.EDifficulty._1N: return this._1N.IsAllWaveCplt;
                        case AldeRen.EDifficulty._2H: return this._2H.IsAllWaveCplt;
                        // The _3L difficulty has no sequence of its own and uses _2H, matching the
                        // _3L case in Draw.
                        case AldeRen.EDifficulty._3L: return this._2H.IsAllWaveCplt;
                        default: return this._1N.IsAllWaveCplt;
                    }
                }
            }





            public Eny02_1N _1N = new Eny02_1N();
            public Eny02_2H _2H = new Eny02_2H();
            public Eny02()
            {
            }
            public void Init()
            {
                this._1N.Init();
                this._2H.Init();
            }
            /// <summary>
            /// Unlike IsOver, which falls back to _1N, Draw has no default case and draws nothing
            /// for other difficulty values.
            /// </summary>
            public void Draw()
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N:
                        this._1N.Draw();
                        break;
                    case AldeRen.EDifficulty._2H:
                        this._2H.Draw();
                        break;
                    case AldeRen.EDifficulty._3L:
                        this._2H.Draw();
                        break;
                }
            }
        }
    }
}
