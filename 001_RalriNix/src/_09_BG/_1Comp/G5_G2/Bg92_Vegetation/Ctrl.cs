/*
 * Background component that builds Bg2_Vegetation with base fall speed 25 when constructed and
 * draws it in its own SpriteBatch Begin/End pair only when isDraw and Cfg.IsShowPlay_Bg are both
 * set.
 */
#region using

using AldeRen;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

#endregion

namespace RalriNix._09_BG._1Comp.G5_G2.Bg92_Vegetation
{
    public class Ctrl : BaseCtrl
    {
        private Bg2_Vegetation m = new Bg2_Vegetation();

        public Ctrl(Game game) : base(game)
        {
            m.Init(game.Content,25f);
        }

        public void Init()
        {
            BaseInit();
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
