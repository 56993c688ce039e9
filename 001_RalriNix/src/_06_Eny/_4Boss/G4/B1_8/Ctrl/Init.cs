/*
 * Holds the boss's shared state. InitPrm rebuilds the Path1 around a new FA1_四眼八爪 with the given
 * HP, sets its base score, resets both bullet sets and zeroes fTime. SetScore0_p1 later drops the
 * score to zero.
 */
using RalriNix._06_Eny._4Boss.G4.B1_8.Path;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl
{
    public class Init : InitBase
    {
        public Path1 p1; public float fTime;
        public Init_P1Blt p1Blt = new Init_P1Blt();
        public Init_P2Blt p2Blt = new Init_P2Blt();

        public Init() { }

        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _spd)
        {
            Init(_brk);
            p1 = new Path1(new FA1_四眼八爪(_hp).fa, _spd, 0);
            p1.SetNoAddBlts();
            p1.eny1.faCtrl.BaseScore = AldeRen.Score.S05000;
            p1Blt.Init();
            p2Blt.Init();
            fTime = 0;
        }

        public void SetScore0_p1() => p1.eny1.faCtrl.BaseScore = AldeRen.Score.S00000;
    }
}
