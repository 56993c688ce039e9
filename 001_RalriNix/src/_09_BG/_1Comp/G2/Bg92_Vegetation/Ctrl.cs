/*
 * Draws the scrolling vegetation layer through one Vegetation instance, loaded in the constructor
 * with a base speed of 25. SetOver2 hides the layer until Init clears the flag again.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G2.Bg92_Vegetation
{
    public class Ctrl : BaseCtrl
    {
        private bool isOver = false;
        public void SetOver2() { isOver = true; }

        Vegetation m = new Vegetation();

        public Ctrl(Game game) : base(game)
        {
            m.Init(game.Content, 25);
        }

        public void Init()
        {
            BaseInit();
            isOver = false;
        }

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;
            if (!Cfg.IsShowPlay_Bg_G2_Vegetation) return;
            if (isOver) return;
            base.Draw(_t);
            #region
            // A null blend state leaves SpriteBatch on its default alpha blending. Vegetation.Draw
            // also moves the sprites, so any guard above that returns early freezes them in place.
            sb.Begin(
                SpriteSortMode.Deferred,
                null,
                null, null, null, null);

            m.Draw(sb);

            sb.End();
            #endregion
        }
    }
}
