/*
 * Cover-fire shot that flies one full screen height up and a sixth of the screen width to the
 * right, drawn with rotation entry 11.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._01_Braver.CoverFire._1Radiation
{
    public class R1 : Base
    {
        /// <summary>
        /// Fixed when the class is first used. Example: ScrW 1200 gives 200 on X, the same distance
        /// as L1 but to the right.
        /// </summary>
        static private Vector2 pEd = new Vector2(AldeRen.Res.ScrW / 6f, -AldeRen.Res.ScrH);
        static private int intRo = 11;

        public R1()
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
