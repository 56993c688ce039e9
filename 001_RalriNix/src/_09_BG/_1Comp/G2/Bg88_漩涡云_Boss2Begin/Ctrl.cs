/*
 * Draws the two swirl-cloud layers of this background, one 漩涡云_内 and one 漩涡云_外, each created and
 * initialised in the constructor and initialised again by Init.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G2.Bg88_漩涡云_Boss2Begin
{
    /// <summary>
    /// 底层漩涡云控制类
    /// </summary>
    public class Ctrl : BaseCtrl
    {
        漩涡云_内 model_N;
        漩涡云_外 model_W;
        public Ctrl(Microsoft.Xna.Framework.Game game) : base(game)
        {
            model_N = new 漩涡云_内();
            model_N.Init();

            model_W = new 漩涡云_外();
            model_W.Init();
        }

        public void Init()
        {
            BaseInit();
            model_N.Init();
            model_W.Init();
        }

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;

            // Immediate mode sends each sprite as it is drawn, so the outer layer, drawn second,
            // lands on top of the inner one.
            sb.Begin(
               SpriteSortMode.Immediate,
               BlendState.AlphaBlend,
               null, null, null, null);

            model_N.Draw(sb);
            model_W.Draw(sb);

            sb.End();
        }
    }
}
