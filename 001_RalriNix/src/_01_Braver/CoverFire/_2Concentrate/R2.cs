/*
 * Starts its shot 30 units right of the braver, scaled by Res.V2, and sends it up one screen
 * height through Base.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._01_Braver.CoverFire._2Concentrate
{
    public class R2 : Base
    {
        Vector2 PosAdj = new Vector2(30, 0) * AldeRen.Res.V2;
        /// <summary>
        /// X works out to ScrW / 39.6, so a 1440-wide screen gives about 36.4.
        /// </summary>
        Vector2 pEd = new Vector2(AldeRen.Res.ScrW / 3.3f / 12, -AldeRen.Res.ScrH);


        #region Public Met.

        public R2()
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
