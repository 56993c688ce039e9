/*
 * Starts its shot 15 units right of the braver, scaled by Res.V2, and sends it up one screen
 * height through Base.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._01_Braver.CoverFire._2Concentrate
{
    public  class R3 : Base
    {
        Vector2 PosAdj = new Vector2(15, 0) * AldeRen.Res.V2;
        /// <summary>
        /// X works out to ScrW / 30, so a 1440-wide screen gives 48.
        /// </summary>
        Vector2 pEd = new Vector2(AldeRen.Res.ScrW / 2.5f / 12, -AldeRen.Res.ScrH);


        #region Public Met.

        public R3()
        {
        }



        public void Init()
        {
            BaseInit();
        }


        public void Draw()
        {
            BaseDraw(PosAdj, pEd);
        }


        public void Draw_Sample(Vector2 _pBraver)
        {
            BaseDraw_Sample(PosAdj, _pBraver, pEd);
        }

        #endregion
    }
}
