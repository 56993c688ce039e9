/*
 * Draws a ring of 72 animated line sprites around a given point, each rescaled at random on every
 * call. Init builds the frame table and one frame animation per ring slot, and must run before
 * Draw. Draw first grows the ring radius quickly, then holds it at a smaller fixed radius. For
 * each slot it places a sprite on the circle and hands it to Draw_Sub3 for the SpriteBatch call.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G3.B1.P1._3L.Ctrl.Eny {

    public class Braver_Magic_DefenseField {

        int[] PosX;
        int[] PosY;

        public void Init() {

            PosX = new int[10];
            PosY = new int[10];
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

            //_32x32
            PosX = new int[8];
            PosY = new int[8];
            // Eight 32x32 frames stacked in a single column, 32 pixels apart, shared by every
            // slot's animation.
            PosX[0] = 0; PosY[0] = 0;
            PosX[1] = 0; PosY[1] = 32;
            PosX[2] = 0; PosY[2] = 64;
            PosX[3] = 0; PosY[3] = 96;
            PosX[4] = 0; PosY[4] = 128;
            PosX[5] = 0; PosY[5] = 160;
            PosX[6] = 0; PosY[6] = 192;
            PosX[7] = 0; PosY[7] = 224;

            stctFABlueLine = new ContentSys.FA.StctFrmAnime2[72];
            // One StctFrmAnime2 per slot, so each of the 72 slots keeps its own animation state.
            for (int i = 0; i < stctFABlueLine.Length; i++) stctFABlueLine[i] = new ContentSys.FA.StctFrmAnime2(40f, PosX, PosY, 32, 32);

            fBlueStart = 0;
            isBlueStart = false;
        }

        Vector2 RedOg = new Vector2(16f, 16f);
        Vector2 RedPos = new Vector2();
        Vector2 RanRedLineSize;
        bool isBlueStart;
        float fBlueStart;

        const float fSizeMin1 = 0.54f;
        const float fSizeMax1 = 1.92f;
        const float fSizeMin2 = 0.42f;
        const float fSizeMax2 = 1.44f;

        static Color c1 = new Color(255, 255, 255, 50);
        static Color c2 = new Color(255, 255, 255, 255);

        ContentSys.FA.StctFrmAnime2[] stctFABlueLine;
        public void Draw(Vector2 _p) {

            if (!isBlueStart) {
                // The radius grows by TElps*2000 per call. With TElps at 0.01 that is 20 per call,
                // passing 245 on the 13th call, and every later call then uses 94.5.
                fBlueStart += MovTimeHlp.TElps * 2000f;
                if (fBlueStart > 245f) isBlueStart = true;
            } else {
                fBlueStart = 94.5f;
            }

            

            for (int i = 0; i < stctFABlueLine.Length; i++) {
                RedPos = _p + Cir.c0072.cir[i] * fBlueStart * Res.W;
                // A fresh random scale is drawn for every slot on every call, so line sizes change
                // frame to frame.
                RanRedLineSize = RanHlp.Flt(fSizeMin1, fSizeMax1) * Res.V2;
                Draw_Sub3(i);
            }
        }

        /// <summary>
        /// RedOg (16,16) is the middle of a 32x32 frame, so each sprite rotates and scales about
        /// its center; the rotation changes with the slot index i.
        /// </summary>
        void Draw_Sub3(int i) {
            Game1.sbBltA.Draw(
                Game1.Ctt.c.BlueLine,
                RedPos, 
                stctFABlueLine[i].CrtRec, c2, 
                Cir.c0072.ro[18] - Cir.c0072.ro[i],
                RedOg, RanRedLineSize,
                SpriteEffects.None, 0f);
        }
    } 
}
