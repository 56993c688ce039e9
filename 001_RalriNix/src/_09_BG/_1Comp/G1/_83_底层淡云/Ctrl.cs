/*
 * Hosts a Cloud layer in a BaseCtrl: the constructor builds and initializes it, and Draw wraps it
 * in one SpriteBatch Begin/End pair. Cloud moves only while drawing, so it freezes when isDraw or
 * Cfg.IsShowPlay_Bg is false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ContentSys;
using AldeRen;

namespace RalriNix._09_BG._1Comp.G1._83_底层淡云
{
    public class Ctrl : BaseCtrl
    {
        Cloud m = new Cloud();

        public Ctrl(Game game) :
          base(game)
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
    }
}
