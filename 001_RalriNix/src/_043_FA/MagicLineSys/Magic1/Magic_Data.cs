/*
 * Fixed setup table for the magic lines: eight start/end position pairs scaled by Res.W and Res.H,
 * and a per-line speed of x 0, y 70. The constructor fills positions, then speeds, then colors,
 * and the color step is empty.
 */
using AldeRen;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using AldeRen.Ptp;

namespace RalriNix._043_FA.MagicLineSys.Magic1
{
    public class Magic_Data
    {//数据类
        public MagicPosMModel[] mPos;
        public float[] xSpd;
        public float[] ySpd;
        /// <summary>
        /// The field initializer runs before the constructor body, so count is already 8 when
        /// InitPos and InitSpd size their arrays. Entries 0 to 7 are filled by hand, so changing
        /// count needs matching entries, and Magic.Draw expects at least eight.
        /// </summary>
        public int count = 8;
        public Magic_Data()
        { InitPos(); InitSpd(); InitColor(); }
        private void InitPos()
        {
            mPos = new MagicPosMModel[count];
            // Each entry takes four coordinates, with x values times Res.W and y values times
            // Res.H. Several x values are Res.WMin − 7 or Res.WMax + 7 before scaling.
            mPos[0] = new MagicPosMModel((Res.WMin-7) * Res.W, -38 * Res.H, 425 * Res.W, 0 * Res.H);
            mPos[1] = new MagicPosMModel((Res.WMax+7) * Res.W, -67 * Res.H, 335 * Res.W, 1 * Res.H);
            mPos[2] = new MagicPosMModel((Res.WMin-7) * Res.W, -2 * Res.H, 486 * Res.W, -5 * Res.H);
            mPos[3] = new MagicPosMModel(243 * Res.W, -90 * Res.H, (Res.WMax+7) * Res.W, -9 * Res.H);
            mPos[4] = new MagicPosMModel((Res.WMax+7) * Res.W, -110 * Res.H, 454 * Res.W, -8 * Res.H);
            mPos[5] = new MagicPosMModel((Res.WMin-7) * Res.W, -102 * Res.H, 418 * Res.W, -4 * Res.H);
            mPos[6] = new MagicPosMModel(581 * Res.W, -81 * Res.H, 396 * Res.W, -24 * Res.H);
            mPos[7] = new MagicPosMModel(246 * Res.W, -85 * Res.H, (Res.WMax+7) * Res.W, -4 * Res.H);
        }
        private void InitSpd()
        {
            xSpd = new float[count];
            ySpd = new float[count];
            xSpd[0] = 0; ySpd[0] = 70;
            xSpd[1] = 0; ySpd[1] = 70;
            xSpd[2] = 0; ySpd[2] = 70;
            xSpd[3] = 0; ySpd[3] = 70;
            xSpd[4] = 0; ySpd[4] = 70;
            xSpd[5] = 0; ySpd[5] = 70;
            xSpd[6] = 0; ySpd[6] = 70;
            xSpd[7] = 0; ySpd[7] = 70;
        }
        private void InitColor()
        {
        }
    }
}
