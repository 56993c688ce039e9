/*
 * Wraps a single 波纹1 in a controller that owns its SpriteBatch. The constructor only builds the
 * child, and the child's Init is called only from this control's Init, after BaseInit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg2_河流
{
    public class Ctrl_2_波纹 : BaseCtrl
    {
        SpriteBatch sbNM;
        波纹1 波纹01;

        public Ctrl_2_波纹(Game game) : base(game)
        {
            sbNM = new SpriteBatch(game.GraphicsDevice);

            波纹01 = new 波纹1();
        }
        public void Init()
        {
            BaseInit();

            波纹01.Init();
        }

        public override void Draw(GameTime _t)
        {
            // The whole pass is skipped when the control is hidden or Cfg turns background display
            // off.
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;
            base.Draw(_t);

            sbNM.Begin();

            波纹01.Draw(sbNM);

            sbNM.End();
        }
    }
}
