/*
 * Draws one 荷花1 inside its own SpriteBatch Begin/End pair. The child is built in the constructor,
 * and its Init runs only from this control's Init, after BaseInit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg2_河流
{
    public class Ctrl_3_荷花 : BaseCtrl
    {
        SpriteBatch sbNM;
        荷花1 荷花01;

        public Ctrl_3_荷花(Game game) : base(game)
        {
            sbNM = new SpriteBatch(game.GraphicsDevice);

            荷花01 = new 荷花1();
        }
        public void Init()
        {
            BaseInit();

            荷花01.Init();
        }

        public override void Draw(GameTime _t)
        {
            // If either the control's isDraw or Cfg.IsShowPlay_Bg is false, the method returns
            // before base.Draw and before any sprite work.
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;
            base.Draw(_t);

            sbNM.Begin();

            荷花01.Draw(sbNM);

            sbNM.End();
        }
    }
}
