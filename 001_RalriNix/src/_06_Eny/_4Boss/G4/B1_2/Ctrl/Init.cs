/*
 * Holds the boss data that both path controllers share. InitPrm resets the base with the break
 * type and builds two fresh paths, each from its own FA1_四眼八爪 instance, with the given speed and a
 * last argument of 0f. It marks both paths with SetNoAddBlts and then resets the phase-two bullet
 * pool.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_2.Ctrl
{
    public class Init : InitBase
    {
        public Path.Path1 enyP1;
        public Path.Path2 enyP2;

        public Init_P2Blt p2Blt = new Init_P2Blt();

        public Init()
        {
        }

        public void InitPrm(
            float _hp,
            AldeRen.EBrkType _brk,
            Microsoft.Xna.Framework.Vector2 _spd)
        {
            this.Init(_brk);

            // Each path gets a new FA1_四眼八爪, so the two paths never share that object's fa value.
            enyP1 = new Path.Path1(new FA1_四眼八爪(AldeRen.Hp._999999).fa, _spd, 0f);
            enyP1.SetNoAddBlts();
            enyP2 = new Path.Path2(new FA1_四眼八爪(AldeRen.Hp._999999).fa, _spd, 0f);
            enyP2.SetNoAddBlts();

            p2Blt.Init();
        }
    }
}
