/*
 * Passes one static setup into the inherited Base routines. The end offset (ScrW / 2.5, -ScrH) and
 * the number 33 are shared by every instance and used in every draw call.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._01_Braver.CoverFire._1Radiation
{
  public   class R3 : Base
    {
        static Vector2 pEd = new Vector2(AldeRen.Res.ScrW / 2.5f, -AldeRen.Res.ScrH);

        static int intRo = 33;

        public R3()
        {
          
        }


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
