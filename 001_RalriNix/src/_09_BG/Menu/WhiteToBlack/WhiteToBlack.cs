/*
 * Draws the same stretched white picture tinted by a color that starts as fully transparent black.
 * The alpha gains 5 on each Draw until it is opaque, and after that every call draws steady opaque
 * black.
 */
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG.Menu.WhiteToBlack
{
    /// <summary>
    /// 一白加速變黑
    /// </summary>
    public class WhiteToBlack
    {
        /// <summary>
        /// 是否已經完畢
        /// </summary>
        public bool IsOver;

        /// <summary>
        /// 是否需要不要繪圖
        /// </summary>
        public bool IsNoNeedToDraw;

        const float scale = 50;

        Color c;

        PicM_OnePic white { get { return Game1.Ctt.c.White; } }

        public WhiteToBlack() { }
        public void Init()
        {
            IsOver = false;
            IsNoNeedToDraw = false;
            c = new Color(0, 0, 0, 0);
        }

        public void Draw(SpriteBatch _sb)
        {
            if (!IsOver)
            {
                // Starting from 0, the alpha is 225 after the 45th call, which is the first value
                // above 220 and sets IsNoNeedToDraw. It reaches 255 on the 51st call.
                if (c.A < 255) c.A += 5;
                if (c.A > 220) IsNoNeedToDraw = true;

                // Once the alpha hits 255 the fade ends. IsOver then skips this whole block, so
                // later calls never change the alpha.
                if (!(c.A < 255))
                {
                    c.A = 255;
                    IsOver = true;
                }
            }

            _sb.Draw(white._01Texture, Res.ScrCenter, white._02Rec, c, 0, white._03Center, scale, SpriteEffects.None, 0);
        }
    }
}
