/*
 * Background component that sets up Bg2_Stone when constructed and draws it each frame with the
 * player's real position, unless isDraw or Cfg.IsShowPlay_Bg is off.
 */
#region using

using AldeRen;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

#endregion
namespace RalriNix._09_BG._1Comp.G5_G2.Bg94_Stone
{
    public class Ctrl : BaseCtrl

    {
        private Bg2_Stone m = new Bg2_Stone();

        public Ctrl(Game game) : base(game)
        {
            // Speeds 45 to 70 and scales 0.9 to 1.3 replace the stone defaults.
            m.Init
            (game.Content
            , 45f
            , 70f
            , 0.9f
            , 1.3f
            );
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
            m.Draw(sb, Game1.Braver.PReal);
            sb.End();
        }
    }
}
