/*
 * Supplies the fixed setup for three magic lines, all filled by the constructor. Each line gets a
 * start and end position scaled by AldeRen.Res, plus an x and y speed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._043_FA.MagicLineSys.Magic3
{
    public class Magic_Data
    {
        public MagicPosMModel[] mPos;
        public float[] xSpd;
        public float[] ySpd;

        /// <summary>
        /// Sizes every array here. Magic3's Draw reads m[0] to m[2], so this cannot drop below 3.
        /// </summary>
        public int count = 3;

        public Magic_Data()
        {
            InitPos();
            InitSpd();
            InitColor();
        }
        private void InitPos()
        {
            mPos = new MagicPosMModel[count];

            // Start is (24, -100) and end is (26, 0) before scaling. At a factor of 2 the start
            // lands at (48, -200).
            mPos[0] = new MagicPosMModel(
                24f * AldeRen.Res.W, -100f * AldeRen.Res.H,
                26f * AldeRen.Res.W, 000f * AldeRen.Res.H
            );
            mPos[1] = new MagicPosMModel(
                119f * AldeRen.Res.W, -103f * AldeRen.Res.H,
                126f * AldeRen.Res.W, 000f * AldeRen.Res.H
            );
            mPos[2] = new MagicPosMModel(
                221f * AldeRen.Res.W, -100f * AldeRen.Res.H,
                218f * AldeRen.Res.W, 000f * AldeRen.Res.H
            );
        }
        private void InitSpd()
        {
            xSpd = new float[count];
            ySpd = new float[count];

            // Every line gets the same speed, 0 in x and 70 in y.
            xSpd[0] = 000f;
            ySpd[0] = 070f;

            xSpd[1] = 000f;
            ySpd[1] = 070f;

            xSpd[2] = 000f;
            ySpd[2] = 070f;
        }
        private void InitColor()
        {

        }
    }
}
