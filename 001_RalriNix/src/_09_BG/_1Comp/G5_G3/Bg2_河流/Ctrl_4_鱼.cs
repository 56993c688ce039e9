/*
 * Draws four fish, 鱼1 to 鱼4, in one SpriteBatch pass and in that order, so later fish overlap
 * earlier ones. Each fish's Init runs only from this control's Init, after BaseInit.
 */
using RalriNix._09_BG._1Comp.G5_G3.Bg2_河流.鱼;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg2_河流
{
    public class Ctrl_4_鱼 : BaseCtrl
    {
        SpriteBatch sbNM;
        鱼1 鱼01;
        鱼2 鱼02;
        鱼3 鱼03;
        鱼4 鱼04;

        public Ctrl_4_鱼(Game game) : base(game)
        {
            sbNM = new SpriteBatch(game.GraphicsDevice);

            鱼01 = new 鱼1();
            鱼02 = new 鱼2();
            鱼03 = new 鱼3();
            鱼04 = new 鱼4();
        }
        public void Init()
        {
            BaseInit();

            鱼01.Init();
            鱼02.Init();
            鱼03.Init();
            鱼04.Init();
        }

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;
            base.Draw(_t);

            // One Begin/End pair with default settings batches all four fish together.
            sbNM.Begin();

            鱼01.Draw(sbNM);
            鱼02.Draw(sbNM);
            鱼03.Draw(sbNM);
            鱼04.Draw(sbNM);

            sbNM.End();
        }
    }
}
