/*
 * Fixed data for three magic lines: points scaled by Res.W and Res.H, plus x/y speeds. The
 * constructor fills these in order, and InitColor sets nothing.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ContentSys;

namespace RalriNix._043_FA.MagicLineSys.Magic2
{
    public class Magic_Data
    {
        public MagicPosMModel[] mPos;
        public float[] xSpd;
        public float[] ySpd;
        /// <summary>
        /// Every array is sized from count, and only indices 0 to 2 receive values.
        /// </summary>
        public int count = 3;

        public Magic_Data()
        {
            InitPos();
            InitSpd();
            InitColor();
        }

        void InitPos()
        {
            mPos = new MagicPosMModel[count];
            mPos[0] = new MagicPosMModel(249 * Res.W, -162 * Res.H, 244 * Res.W, -25 * Res.H);
            mPos[1] = new MagicPosMModel(342 * Res.W, -160 * Res.H, 346 * Res.W, -7 * Res.H);
            mPos[2] = new MagicPosMModel(464 * Res.W, -167 * Res.H, 458 * Res.W, -20 * Res.H);
        }

        void InitSpd()
        {
            xSpd = new float[count];
            ySpd = new float[count];
            xSpd[0] = 0; ySpd[0] = 70;
            xSpd[1] = 0; ySpd[1] = 70;
            xSpd[2] = 0; ySpd[2] = 70;
        }

        void InitColor()
        {
        }

    }
}
