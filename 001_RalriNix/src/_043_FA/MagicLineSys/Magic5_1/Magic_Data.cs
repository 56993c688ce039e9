/*
 * Holds the setup for count magic lines, here one. It runs from (300, -38) to (500, -38), with x
 * scaled by Res.W and y by Res.H, and moves at a speed of 0 in x and 70 in y.
 */
using AldeRen;

namespace RalriNix._043_FA.MagicLineSys.Magic5_1
{
    public class Magic_Data
    {
        public MagicPosMModel[] mPos;
        public float[] xSpd;
        public float[] ySpd;

        public int count = 1;

        public Magic_Data()
        {
            InitPos();
            InitSpd();
            InitColor();
        }

        private void InitPos()
        {
            mPos = new MagicPosMModel[count];

            mPos[0] = new MagicPosMModel
             (
             300 * Res.W,
             -38 * Res.H,
             500 * Res.W ,
             -38 * Res.H
             );
        }
        private void InitSpd()
        {
            xSpd = new float[count];
            ySpd = new float[count];

            xSpd[0] = 0;
            ySpd[0] = 70;
        }

        private void InitColor()
        {
        }
    }//c
}//ns
