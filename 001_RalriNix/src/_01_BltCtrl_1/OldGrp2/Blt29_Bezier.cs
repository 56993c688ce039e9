/*
 * Precomputes one fixed curve of 50 shot positions and draws a purple shot at each. The
 * constructor scales four control points by Res.W and Res.H and has Base.ComputeBezier fill the
 * curve from them. It then shifts every point right by its index.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using ContentSys;
using PathSys;
using RalriNix._00_Hlp.Effect2D.Bezier.Base;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt29_Bezier
    {
        #region 属性
        Base bezier = new Base();

        Vector2[] v2Cp = new Vector2[4];

        Vector2[] v2Curve = new Vector2[50];
        #endregion

        #region 方法
        public Blt29_Bezier()
        {
            v2Cp[0].X=100*AldeRen.Res.W;
            v2Cp[0].Y=100*AldeRen.Res.H;
            v2Cp[1].X = 200 * AldeRen.Res.W;
            v2Cp[1].Y = 250 * AldeRen.Res.H;
            v2Cp[2].X = 300 * AldeRen.Res.W;
            v2Cp[2].Y = 350 * AldeRen.Res.H;
            v2Cp[3].X = 320 * AldeRen.Res.W;
            v2Cp[3].Y = 320 * AldeRen.Res.H;
            v2Curve=bezier.ComputeBezier(v2Cp,v2Curve);
            // Point i moves i units right, so the last of the 50 points moves 49.
            for (int i = 0; i < v2Curve.Length; i++)
                v2Curve[i].X += i;
        }

        public void Draw()
        {
            for (int i = 0; i < v2Curve.Length; i++) 
            Game1.Ctt.cShot.DrawBig紫(v2Curve[i],Game1.sbBltA);
        }
        #endregion
    }
}
