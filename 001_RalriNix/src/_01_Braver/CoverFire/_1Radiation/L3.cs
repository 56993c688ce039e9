/*
 * Cover-fire shot that flies one full screen height up and ScrW divided by 2.5 to the left, drawn
 * with rotation entry 327.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._01_Braver.CoverFire._1Radiation
{
    public class L3 : Base
    {
        /// <summary>
        /// Fixed when the class is first used. Example: ScrW 1200 gives -480 on X, the widest of L1
        /// to L3.
        /// </summary>
        static private Vector2 pEd = new Vector2(-AldeRen.Res.ScrW / 2.5f, -AldeRen.Res.ScrH);
        static private int intRo = 327;

        public L3()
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
