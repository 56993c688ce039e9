/*
 * Holds the state shared by Ctrl and Ctrl_Path1: the path body p1, the phase clock fTime and the
 * bullet group sets, all rebuilt by InitPrm.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._2Path;
using RalriNix._06_Eny._4Boss.G4.B1_6.Path;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl
{
    public class Init : InitBase
    {
        public Path1 p1;

        public float fTime;
        /// <summary>
        /// p1 is null until InitPrm has run, so this must be called after it.
        /// </summary>
        public void SetScore0_p1() { p1.eny1.faCtrl.BaseScore = Score.S00000; }

        public Init_P1Blt p1Blt = new Init_P1Blt();
        public Init_P2Blt p2Blt = new Init_P2Blt();
        public Init()
        {
        }
        
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd)
        {
            this.Init(_brk);

            // A new Path1 is built on every call, so calling InitPrm again replaces the body, its
            // score and the clock.
            p1 = new Path1(new FA1_四眼八爪(_hp).fa, _spd, 0f);
            p1.SetNoAddBlts();
            p1.eny1.faCtrl.BaseScore = Score.S05000;
            
            p1Blt.Init();
            p2Blt.Init();
            fTime = 0f;
        }
    }
}
