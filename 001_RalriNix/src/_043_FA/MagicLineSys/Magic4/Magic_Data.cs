/*
 * Supplies the fixed setup for four magic lines, all filled by the constructor. Each line gets a
 * start and end position scaled by AldeRen.Res, plus an x and y speed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._043_FA.MagicLineSys.Magic4
{
    public class Magic_Data
    {
        public MagicPosMModel[] mPos;
        public float[] xSpd;
        public float[] ySpd;

        /// <summary>
        /// Sizes every array here. Magic4's Draw reads m[0] to m[3], so this cannot drop below 4.
        /// </summary>
        public int count = 4;

        public Magic_Data()
        {
            InitPos();
            InitSpd();
            InitColor();
        }
        private void InitPos()
        {
            mPos = new MagicPosMModel[count];

            // Start is (249, -162) and end is (244, -25) before scaling. The unscaled path
            // therefore spans 137 in y and -5 in x.
            mPos[0] = new MagicPosMModel(
                249f * AldeRen.Res.W, -162f * AldeRen.Res.H,
                244f * AldeRen.Res.W, -025f * AldeRen.Res.H
            );
            mPos[1] = new MagicPosMModel(
                347f * AldeRen.Res.W, -160f * AldeRen.Res.H,
                351f * AldeRen.Res.W, -007f * AldeRen.Res.H
            );
            mPos[2] = new MagicPosMModel(
                459f * AldeRen.Res.W, -167f * AldeRen.Res.H,
                453f * AldeRen.Res.W, -020f * AldeRen.Res.H
            );
            mPos[3] = new MagicPosMModel(
                554f * AldeRen.Res.W, -167f * AldeRen.Res.H,
                548f * AldeRen.Res.W, -020f * AldeRen.Res.H
            );
        }
        private void InitSpd()
        {
            xSpd = new float[count];
            ySpd = new float[count];

            // All four lines share the same speed, 0 in x and 70 in y.
            xSpd[0] = 000f;
            ySpd[0] = 070f;

            xSpd[1] = 000f;
            ySpd[1] = 070f;

            xSpd[2] = 000f;
            ySpd[2] = 070f;

            xSpd[3] = 000f;
            ySpd[3] = 070f;
        }
        private void InitColor()
        {

        }
    }
}
