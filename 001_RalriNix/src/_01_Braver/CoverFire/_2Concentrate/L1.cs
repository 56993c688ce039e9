/*
 * Starts its shot 45 units left of the braver, scaled by Res.V2, and sends it up one screen height
 * through Base.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._01_Braver.CoverFire._2Concentrate
{
   public   class L1 : Base
    {
        Vector2 PosAdj = new Vector2(-45, 0) * AldeRen.Res.V2;
        /// <summary>
        /// X works out to -ScrW / 72, so a 1440-wide screen gives -20.
        /// </summary>
        Vector2 pEd = new Vector2(-AldeRen.Res.ScrW / 6f / 12, -AldeRen.Res.ScrH);

        #region Public Met.

        public L1()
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
