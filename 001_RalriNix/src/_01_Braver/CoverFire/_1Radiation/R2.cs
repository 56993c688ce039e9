/*
 * Holds one fixed setup for the inherited Base routines. The static end offset (ScrW / 3.3, -ScrH)
 * and the number 22 go into every BaseDraw and BaseDraw_Sample call made by any instance.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._01_Braver.CoverFire._1Radiation
{
  public   class R2 : Base
    {
        static Vector2 pEd = new Vector2(AldeRen.Res.ScrW / 3.3f, -AldeRen.Res.ScrH);

        static int intRo = 22;

        public R2()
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
