/*
 * Cover-fire shot that flies one full screen height up and a sixth of the screen width to the
 * left, drawn with rotation entry 349.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._01_Braver.CoverFire._1Radiation
{
    public class L1 : Base
    {
        /// <summary>
        /// Static, so the offset is fixed from Res.ScrW and Res.ScrH when the class is first used.
        /// Example: ScrW 1200 and ScrH 900 give (-200, -900).
        /// </summary>
        static private Vector2 pEd = new Vector2(-AldeRen.Res.ScrW / 6f, -AldeRen.Res.ScrH);
        static private int intRo = 349;

        public L1()
        { }
        public void Init()
        {
            BaseInit();
        }
        public void Draw()
        {
            BaseDraw(pEd, intRo);
        }

        public void Draw_Sample(Vector2 _pBraver)
        {
            BaseDraw_Sample(_pBraver, pEd, intRo);
        }
    }
}
