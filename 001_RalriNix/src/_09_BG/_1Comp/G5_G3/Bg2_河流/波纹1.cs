/*
 * Scrolls two ripple layers down the screen. Each layer is a pair of copies: one starts at the
 * screen centre, and one sits a full image height above it, drawn through the Draw_*_水平翻转再旋转180度
 * variant. Layer 2 (speed 15) is drawn before layer 1 (speed 20), so layer 1 lies on top. Both
 * copies move by Cfg.ItvPlus times their speed after each draw and wrap within two image heights
 * around the centre.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg2_河流
{
    public class 波纹1
    {
        private float scale1, ySpd1 = 20;
        /// <summary>
        /// Recomputed on every read from the texture height times scale1, so it follows any change
        /// to scale1.
        /// </summary>
        private float 图片高度1
        {
            get
            {
                return Game1.Ctt.c波纹.pic1._01Texture.Height * scale1;
            }
        }
        private float scale2, ySpd2 = 15;
        private float 图片高度2
        {
            get
            {
                return Game1.Ctt.c波纹.pic2._01Texture.Height * scale2;
            }
        }

        float xAmend = 100;
        Color c100 = new Color(80, 80, 80, 50);
        Color c120 = new Color(80, 80, 80, 50);
        Vector2 pos1_中 = Vector2.Zero, pos1_上 = Vector2.Zero, pos2_中 = Vector2.Zero, pos2_上 = Vector2.Zero;
        public 波纹1()
        {
            scale1 = 1 * Res.H;
            pos1_中 = Res.ScrCenter - new Vector2(xAmend * Res.W, 0);
            pos1_上.X = Res.ScrCenter.X - xAmend * Res.W;
            // The upper copy starts exactly one image height above the centre copy. With height
            // 400 and centre Y 360, the copies start at Y 360 and Y -40.
            pos1_上.Y = pos1_中.Y - 图片高度1;



            scale2 = 1 * Res.H;
            pos2_中 = Res.ScrCenter - new Vector2(xAmend * Res.W, 0);
            pos2_上.X = Res.ScrCenter.X - xAmend * Res.W;
            pos2_上.Y = pos2_中.Y - 图片高度2;
        }

        public void Init()
        {

        }
        public void Draw(SpriteBatch _sb)
        {
            Draw_Sub2(_sb, c100);
            Draw_Sub1(_sb, c120);
        }
        private void Draw_Sub1(SpriteBatch _sb, Color _c)
        {
            Game1.Ctt.c波纹.Draw_1(pos1_中, _sb, _c, scale1);
            Game1.Ctt.c波纹.Draw_1_水平翻转再旋转180度(pos1_上, _sb, _c, scale1);

            pos1_中.Y += Cfg.ItvPlus * ySpd1;
            // With height 400 and centre Y 360, the copy wraps from just past 760 to -40. That is
            // two heights back, so the pair keeps its one-height offset and covers the span.
            if (pos1_中.Y > Res.ScrCenter.Y + 图片高度1)
                pos1_中.Y = Res.ScrCenter.Y - 图片高度1;

            pos1_上.Y += Cfg.ItvPlus * ySpd1;
            if (pos1_上.Y > Res.ScrCenter.Y + 图片高度1)
                pos1_上.Y = Res.ScrCenter.Y - 图片高度1;
        }
        private void Draw_Sub2(SpriteBatch _sb, Color _c)
        {
            Game1.Ctt.c波纹.Draw_2(pos2_中, _sb, _c, scale2);
            Game1.Ctt.c波纹.Draw_2_水平翻转再旋转180度(pos2_上, _sb, _c, scale2);

            pos2_中.Y += Cfg.ItvPlus * ySpd2;
            if (pos2_中.Y > Res.ScrCenter.Y + 图片高度2)
                pos2_中.Y = Res.ScrCenter.Y - 图片高度2;

            // The upper copy uses the same wrap bounds as the centre copy, so the two never drift
            // out of step.
            pos2_上.Y += Cfg.ItvPlus * ySpd2;
            if (pos2_上.Y > Res.ScrCenter.Y + 图片高度2)
                pos2_上.Y = Res.ScrCenter.Y - 图片高度2;
        }
    }
}
