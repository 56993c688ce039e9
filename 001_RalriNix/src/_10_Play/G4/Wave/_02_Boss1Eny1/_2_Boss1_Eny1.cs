/*
 * Groups the three difficulty variants of one wave. Init resets all three regardless of
 * difficulty, while Draw forwards only to the variant matching Cfg.eDifficulty and draws nothing
 * for any other value.
 */
using RalriNix._10_Play.G4.Wave._02_Boss1Eny1;

namespace RalriNix._10_Play.G4.Wave._02_Boss1Eny1
{
    public class _2_Boss1_Eny1
    {
        public _2_Boss1_Eny1_1N _1N = new _2_Boss1_Eny1_1N();
        public _2_Boss1_Eny1_2H _2H = new _2_Boss1_Eny1_2H();
        public _2_Boss1_Eny1_3L _3L = new _2_Boss1_Eny1_3L();

        public _2_Boss1_Eny1() { }
        public void Init()
        {
            _1N.Init(); _2H.Init(); _3L.Init();
        }
        public void Draw()
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N: _1N.Draw(); break;
                case AldeRen.EDifficulty._2H: _2H.Draw(); break;
                case AldeRen.EDifficulty._3L: _3L.Draw(); break;
            }
        }
    }
}
