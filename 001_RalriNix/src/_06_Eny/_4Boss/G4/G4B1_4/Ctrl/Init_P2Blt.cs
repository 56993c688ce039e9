/*
 * Stands in the same place for phase two as Init_P1Blt does for phase one. Init is called from
 * InitPrm, but all four helpers are empty and the class holds no state.
 */
using System.IO;
using Microsoft.Xna.Framework;

using AldeRen;
using RalriNix;
using RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl;
using File = System.IO.File;
using RalriNix._06_Eny._4Boss.G4.B1_4;


namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl
{
    #region P2
    public class Init_P2Blt
    {
        #region P2 Blt: g2_1-g2_4, Prm1-g2_4
        /// <summary>
        /// Does nothing for now. Any phase-two fields added later need resetting in these helpers.
        /// </summary>
        public void Init()
        {
            InitPrm_P2_Blt1();
            InitPrm_P2_Blt2();
            InitPrm_P2_Blt3();
            InitPrm_P2_Blt4();
        }

        private void InitPrm_P2_Blt1()
        {
        }

        private void InitPrm_P2_Blt2()
        {
        }

        private void InitPrm_P2_Blt3()
        {
        }

        private void InitPrm_P2_Blt4()
        {
        }
        #endregion
    }
    #endregion
}
