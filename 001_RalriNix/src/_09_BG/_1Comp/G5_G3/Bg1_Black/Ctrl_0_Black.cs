/*
 * Paints the fixed overlay of this background: two black blocks made by tinting a shared white
 * picture, plus a yellow hollow box between them. Init must run before the first Draw because it
 * caches the block positions and scales, and until then they are zero vectors, so the blocks draw
 * at scale zero. Draw paints nothing unless both isDraw and Cfg.IsShowPlay_Bg are set.
 */
using RalriNix._00_Hlp;
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg1_Black
{
    public class Ctrl_0_Black : BaseCtrl
    {
        private SpriteBatch sbNM;
        private Vector2 v0;
        private Vector2 v1;
        private Vector2 scale0;
        private Vector2 scale1;

        /// <summary>
        /// Read on every access; DrawBlack tints it Color.Black, which turns the white picture into
        /// a solid black block.
        /// </summary>
        private PicM_OnePic t { get { return Game1.Ctt.c.White; } }

        #region 构造函数
        public Ctrl_0_Black(Game game) : base(game)
        {
            sbNM = new SpriteBatch(game.GraphicsDevice);
        }
        #endregion

        #region Init
        public void Init()
        {
            BaseInit();

            #region 左边、右边的黑块（数值先缓存起来）
            v0 = new Vector2(130, 200) * Res.V2;
            scale0 = new Vector2(1.5f, 3.5f) * Res.V2;
            v1 = new Vector2(725, 200) * Res.V2;
            scale1 = new Vector2(0.6f, 3.65f) * Res.V2;
            #endregion
        }
        #endregion

        #region Draw
        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;
            base.Draw(_t);

            // Both blocks are drawn inside this one Begin/End pair on the control's own
            // SpriteBatch.
            sbNM.Begin();
            DrawBlack(v0, scale0);
            DrawBlack(v1, scale1);
            DrawHollowBox();
            sbNM.End();
        }

        private void DrawBlack(Vector2 _p, Vector2 _scale)
        {
            sbNM.Draw(t._01Texture, _p, t._02Rec, Color.Black, 0, t._03Center, _scale, SpriteEffects.None, 0f);
        }

        #region 中间的那个方框（要求和渲染层第0层的一样）
        private void DrawHollowBox()
        {
            DrawLine2D.HollowBox(317 * Res.W, Res.HMax * Res.H, 651 * Res.W, 0, Color.Yellow);
        }
        #endregion
        #endregion
    }
}
