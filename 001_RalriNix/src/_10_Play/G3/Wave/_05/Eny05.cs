/*
 * Holds all three difficulty variants of this enemy set. Init prepares every variant, while Draw
 * forwards only to the one matching Cfg.eDifficulty, and any other value draws nothing.
 */
using RalriNix._00_Hlp;
using Microsoft.Xna.Framework;
using RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1;
using AldeRen;
using ContentSys;
using RalriNix._10_Play.G3.Wave._05;

namespace RalriNix._10_Play.G3.Wave._05
{
    //2022-11-4
    public class Eny05
    {
        public Eny05_1N _1N = new Eny05_1N();
        public Eny05_2H _2H = new Eny05_2H();
        public Eny05_3L _3L = new Eny05_3L();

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
                case EDifficulty._1N: _1N.Draw(); break;
                case EDifficulty._2H: _2H.Draw(); break;
                case EDifficulty._3L: _3L.Draw(); break;
            }
        }
    }
}
