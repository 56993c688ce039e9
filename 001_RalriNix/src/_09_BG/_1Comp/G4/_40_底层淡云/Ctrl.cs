/*
 * Wraps one Cloud layer as a game component. The constructor builds and initialises the clouds,
 * Draw paints them inside its own SpriteBatch Begin/End when drawing and background display are
 * enabled, and IncreaseColor is passed straight through.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;

namespace RalriNix._09_BG._1Comp.G4._40_底层淡云
{
    public class Ctrl : BaseCtrl
    {
        Cloud m = new Cloud();
        public Ctrl(Game game)
            : base(game)
        {
            m = new Cloud();
            m.Init();
        }

        public void Init()
        {
            base.BaseInit();
        }


        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;

            base.Draw(_t);

            sb.Begin();
            m.Draw(sb);
            sb.End();
        }

        public void IncreaseColor()
        {
            m.IncreaseColor();
        }
    }
}
