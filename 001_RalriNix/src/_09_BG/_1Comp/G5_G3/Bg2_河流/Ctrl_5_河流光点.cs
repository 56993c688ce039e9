/*
 * Draws the scattered river light points of one 河流光点1 in a SpriteBatch pass of its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg2_河流
{
    public class Ctrl_5_河流光点 : BaseCtrl
    {
        SpriteBatch sbNM;
        河流光点1 d1;

        public Ctrl_5_河流光点(Game game) : base(game)
        {
            sbNM = new SpriteBatch(game.GraphicsDevice);

            d1 = new 河流光点1();
            d1.Init();
        }
        public void Init()
        {
            BaseInit();

            d1.Init();
        }


        public override void Draw(GameTime _t)
        {
            // The light points' appear-delay timers advance only inside Draw, so they stay paused
            // while either flag is off.
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;
            base.Draw(_t);

            sbNM.Begin();

            d1.Draw(sbNM);

            sbNM.End();
        }
    }
}
