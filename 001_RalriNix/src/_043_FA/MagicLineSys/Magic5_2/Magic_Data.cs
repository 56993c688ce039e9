/*
 * Supplies the fixed setup for two magic lines, each running across at a constant unscaled y of
 * -38, plus their x and y speeds. The constructor fills all of it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._043_FA.MagicLineSys.Magic5_2
{
    public class Magic_Data
    {
        public MagicPosMModel[] mPos;
        public float[] xSpd;
        public float[] ySpd;

        /// <summary>
        /// Sizes mPos, xSpd and ySpd, so each holds exactly two entries, at index 0 and 1.
        /// </summary>
        public int count = 2;

        public Magic_Data()
        {
            InitPos();
            InitSpd();
            InitColor();
        }
        private void InitPos()
        {
            mPos = new MagicPosMModel[count];

            mPos[0] = new MagicPosMModel(
                235f * AldeRen.Res.W, -38f * AldeRen.Res.H,
                365f * AldeRen.Res.W, -38f * AldeRen.Res.H
            );
            mPos[1] = new MagicPosMModel(
                435f * AldeRen.Res.W, -38f * AldeRen.Res.H,
                565f * AldeRen.Res.W, -38f * AldeRen.Res.H
            );
        }
        private void InitSpd()
        {
            xSpd = new float[count];
            ySpd = new float[count];

            // Both lines share the same speed, 0 in x and 70 in y.
            xSpd[0] = 000f;
            ySpd[0] = 070f;

            xSpd[1] = 000f;
            ySpd[1] = 070f;

        }
        private void InitColor()
        {

        }
    }
}
