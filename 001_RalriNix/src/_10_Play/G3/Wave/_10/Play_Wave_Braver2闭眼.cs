/*
 * Draws the closed-eye portrait at the given point shifted by amend. It keeps no state beyond its
 * color and offset, so Init has nothing to reset.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave._10
{
    /// <summary>
    /// G3波数10的角色布雷弗.
    /// </summary>
    public class Play_Wave_Braver2闭眼
    {
        //色调
        private Color cBraver = new Color(255, 255, 255, 255);
        //图像ds绘制点修正坐标
        private Vector2 amend = new Vector2(10, 0) * Res.V2;

        /// <summary>
        /// 
        /// </summary>
        public Play_Wave_Braver2闭眼()
        {
            Init();
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// 绘制.
        /// </summary>
        /// <param name="_p"></param>
        public void Draw(Vector2 _p)
        {
            // The amend offset is scaled by Res.V2 when the field is created, so it is not
            // rescaled here.
            Game1.Ctt.c.DrawBraver正面闭眼(Game1.sbNM, _p + amend, cBraver);
        }
    }
}
