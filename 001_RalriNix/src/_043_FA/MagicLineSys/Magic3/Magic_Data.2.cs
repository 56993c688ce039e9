/*
 * Supplies three magic lines with resolution-scaled points and per-line speeds, all set by the
 * constructor; InitColor is empty.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ContentSys;

namespace RalriNix._043_FA.MagicLineSys.Magic3
{
    public class Magic_Data
    {
        public MagicPosMModel[] mPos;
        public float[] xSpd;
        public float[] ySpd;
        /// <summary>
        /// count sets the length of mPos, xSpd and ySpd, and InitPos and InitSpd write indices 0 to
        /// 2.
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
            // The lines are spaced along x, from about 294 to 514 units before Res.W scaling, and
            // every y argument is negative.
            mPos[0] = new MagicPosMModel(299 * Res.W, -162 * Res.H, 294 * Res.W, -25 * Res.H);
            mPos[1] = new MagicPosMModel(392 * Res.W, -160 * Res.H, 396 * Res.W, -7 * Res.H);
            mPos[2] = new MagicPosMModel(514 * Res.W, -167 * Res.H, 508 * Res.W, -20 * Res.H);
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
