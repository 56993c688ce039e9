/*
 * Draws the defense-field bomb as two rings of small animated line sprites around a given point.
 * The red ring of 180 sprites shoots outward fast, snaps back to a smaller radius, then slowly
 * swells and shrinks. The blue ring of 72 sprites shoots out and then holds a fixed radius. Init
 * must run before Draw because it creates the animation arrays Draw reads, and calling Init again
 * restarts both rings.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._01_Braver.Bomb
{
    public class _1_DefenseField
    {
        /// <summary>
        /// Frame cell offsets handed to every frame animation.
        /// </summary>
        private int[] PosX, PosY;
        private Vector2 RanRedLineSize;
        private bool isRedBigOrSmall;
        private bool IsRedStart, IsBlueStart;
        private float FRedStart, FBlueStart;

        /// <summary>
        /// Bounds for the random per-sprite scale: the first pair for the horizontal axis, the
        /// second for the vertical.
        /// </summary>
        private const float fSizeMin1 = 0.54f, fSizeMax1 = 1.92f;
        private const float fSizeMin2 = 0.42f, fSizeMax2 = 1.44f;

        private ContentSys.FA.StctFrmAnime2[] stctFARedLine;
        private ContentSys.FA.StctFrmAnime2[] stctFABlueLine;

        public void Init()
        {
            PosX = new int[10]; PosY = new int[10];
            PosX[0] = 0; PosY[0] = 0;
            PosX[1] = 192; PosY[1] = 0;
            PosX[2] = 384; PosY[2] = 0;
            PosX[3] = 576; PosY[3] = 0;
            PosX[4] = 768; PosY[4] = 0;
            PosX[5] = 0; PosY[5] = 192;
            PosX[6] = 192; PosY[6] = 192;
            PosX[7] = 384; PosY[7] = 192;
            PosX[8] = 576; PosY[8] = 192;
            PosX[9] = 768; PosY[9] = 192;

            // Eight 32 by 32 cells in one column, with x = 0 and y stepping by 32 from 0 to 224;
            // the animations built below receive these arrays.
            PosX = new int[8]; PosY = new int[8];
            PosX[0] = 0; PosY[0] = 0;
            PosX[1] = 0; PosY[1] = 32;
            PosX[2] = 0; PosY[2] = 64;
            PosX[3] = 0; PosY[3] = 96;
            PosX[4] = 0; PosY[4] = 128;
            PosX[5] = 0; PosY[5] = 160;
            PosX[6] = 0; PosY[6] = 192;
            PosX[7] = 0; PosY[7] = 224;

            // One animation per sprite, each given 40f as its first argument, so every sprite
            // keeps its own frame cycle.
            stctFARedLine = new ContentSys.FA.StctFrmAnime2[180];
            stctFABlueLine = new ContentSys.FA.StctFrmAnime2[72];
            for (int i = 0; i < stctFARedLine.Length; i++)
                stctFARedLine[i] = new ContentSys.FA.StctFrmAnime2(40f, PosX, PosY, 32, 32);
            for (int i = 0; i < stctFABlueLine.Length; i++)
                stctFABlueLine[i] = new ContentSys.FA.StctFrmAnime2(40f, PosX, PosY, 32, 32);

            FRedStart = 0f;
            FBlueStart = 0f;
            IsRedStart = false;
            IsBlueStart = false;
            isRedBigOrSmall = true;
        }

        /// <summary>
        /// The origin sits at the centre of a 32 by 32 cell, scaled by Res.V2, so each sprite
        /// rotates and scales about its middle.
        /// </summary>
        private Vector2 RedOg = new Vector2(16f, 16f) * AldeRen.Res.V2;
        private Vector2 pRed = new Vector2();
        public void Draw(Vector2 _p)
        {
            if (!IsRedStart)
            {
                // Start phase: the radius grows 2000 per unit of TElps, and once past 210 it drops
                // to 98 and the ring settles. Example: with TElps of 0.016 the radius grows 32 a
                // frame and passes 210 on the seventh frame.
                FRedStart += AldeRen.MovTimeHlp.TElps * 2000f;
                if (FRedStart > 210f)
                {
                    FRedStart = 98f;
                    IsRedStart = true;
                }
            }
            else
            {
                // Settled phase: the radius moves 12 per unit of TElps and reverses near 77 and
                // near 101.5. Example: starting at 98 and growing, it reaches 101.5, then shrinks
                // back toward 77.
                if (isRedBigOrSmall)
                    FRedStart += AldeRen.MovTimeHlp.TElps * 12f;
                else
                    FRedStart -= AldeRen.MovTimeHlp.TElps * 12f;

                if (FRedStart <= 77f)
                    isRedBigOrSmall = true;
                else if (FRedStart >= 101.5f)
                    isRedBigOrSmall = false;
            }

            if (!IsBlueStart)
            {
                // The blue ring expands the same way until past 245, and from the next frame on it
                // stays at 63.
                FBlueStart += AldeRen.MovTimeHlp.TElps * 2000f;
                if (FBlueStart > 245f)
                    IsBlueStart = true;
            }
            else
                FBlueStart = 63f;


            for (int i = 0; i < stctFARedLine.Length; i++)
            {
                // Sprite i sits at entry i of the c0180 table, scaled by the current radius and by
                // Res.W.
                pRed.X = _p.X + AldeRen.Cir.c0180.x[i] * FRedStart * AldeRen.Res.W;
                pRed.Y = _p.Y + AldeRen.Cir.c0180.y[i] * FRedStart * AldeRen.Res.W;

                // A fresh random size for every sprite on every frame makes the lines flicker.
                RanRedLineSize.X = AldeRen.RanHlp.Flt(fSizeMin1, fSizeMax1) * AldeRen.Res.W;
                RanRedLineSize.Y = AldeRen.RanHlp.Flt(fSizeMin2, fSizeMax2) * AldeRen.Res.H;

                // Sprites are opaque while the ring is expanding and faint (alpha 50) once
                // settled; their rotation is the table's ro[45] minus ro[i].
                if (!IsRedStart)
                    Game1.Ctt.c.Draw_RedLine(Game1.sbBltA, pRed, stctFARedLine[i].CrtRec,
                        c2, AldeRen.Cir.c0180.ro[45] - AldeRen.Cir.c0180.ro[i],
                        RedOg, RanRedLineSize);
                else
                    Game1.Ctt.c.Draw_RedLine(Game1.sbBltA, pRed, stctFARedLine[i].CrtRec,
                        c1, AldeRen.Cir.c0180.ro[45] - AldeRen.Cir.c0180.ro[i],
                        RedOg, RanRedLineSize);
            }

            // The blue ring places 72 sprites from the c0072 table, always opaque, rotated by
            // ro[18] minus ro[i].
            for (int i = 0; i < stctFABlueLine.Length; i++)
            {
                pRed.X = _p.X + AldeRen.Cir.c0072.x[i] * FBlueStart * AldeRen.Res.W;
                pRed.Y = _p.Y + AldeRen.Cir.c0072.y[i] * FBlueStart * AldeRen.Res.H;

                RanRedLineSize.X = AldeRen.RanHlp.Flt(fSizeMin1, fSizeMax1) * AldeRen.Res.W;
                RanRedLineSize.Y = AldeRen.RanHlp.Flt(fSizeMin2, fSizeMax2) * AldeRen.Res.H;

                Game1.Ctt.c.Draw_BlueLine(Game1.sbBltA, pRed, stctFARedLine[i].CrtRec,
                    c2, AldeRen.Cir.c0072.ro[18] - AldeRen.Cir.c0072.ro[i],
                    RedOg, RanRedLineSize);
            }
        }

        /// <summary>
        /// Shared by all instances: c1 is white at alpha 50 and c2 is fully opaque white.
        /// </summary>
        private static Color c1 = new Color(255, 255, 255, 50);
        private static Color c2 = new Color(255, 255, 255, 255);
    }
}
