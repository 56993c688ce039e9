/*
 * Cover-fire shot that flies one full screen height up and ScrW divided by 3.3 to the left, drawn
 * with rotation entry 338.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._01_Braver.CoverFire._1Radiation
{
    public class L2 : Base
    {
        /// <summary>
        /// Fixed when the class is first used. Example: ScrW 1200 gives about -363.6 on X, wider
        /// than L1's -200.
        /// </summary>
        static private Vector2 pEd = new Vector2(-AldeRen.Res.ScrW / 3.3f, -AldeRen.Res.ScrH);
        static private int intRo = 338;

        public L2()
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
