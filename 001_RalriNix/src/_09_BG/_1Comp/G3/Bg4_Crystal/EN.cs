/*
 * Draws a Crystal background through two sprite batches, one normal and one additive. The
 * constructor builds and initialises the Crystal and both batches, Init resets the base state and
 * the Crystal, and SetPos forwards a position to it.
 */
using RalriNix._09_BG._1Comp.G3.Bg4_Crystal.Ctrl.Eny;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G3.Bg4_Crystal
{
    public class EN : BaseCtrl
    {
        public Crystal bg;
        public SpriteBatch sbNM, sbAdtv;
        public void SetPos(Vector2 _pBg)
        {
            bg.SetPos(_pBg);
        }
        public EN(Game game) : base(game)
        {
            bg = new Crystal();
            bg.Init();
            sbNM = new SpriteBatch(game.GraphicsDevice);
            sbAdtv = new SpriteBatch(game.GraphicsDevice);
        }
        public void Init()
        {
            BaseInit();
            bg.Init();
        }
        public override void Draw(GameTime _t)
        {
            if (!isDraw)
                return;
            base.Draw(_t);
            // Both batches are begun before bg.Draw so the Crystal can queue sprites into either
            // one; sbNM is ended first, so its sprites reach the screen under the additive ones.
            sbAdtv.Begin(SpriteSortMode.BackToFront, BlendState.Additive);
            sbNM.Begin();
            bg.Draw(sbNM, sbAdtv);
            sbNM.End();
            sbAdtv.End();
        }
    }
}
