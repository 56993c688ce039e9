/*
 * Draws the falling-stone background layer using one Stone set that the constructor builds with
 * fall speeds 45 to 70 and scales 0.9 to 1.3. The braver's real position drives the parallax.
 * Nothing is drawn while either background flag is off, or after SetOver2 until Init.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G2.Bg94_Stone
{
    public class Ctrl : BaseCtrl
    {
        bool isOver;
        public void SetOver2() { isOver = true; }

        Stone m = new Stone();

        public Ctrl(Game game)
            : base(game)
        {
            m.Init(game.Content, 45, 70, 0.9f, 1.3f);
        }

        public void Init()
        {
            BaseInit();
            isOver = false;
        }

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;
            if (!Cfg.IsShowPlay_Bg_G2_Stone) return;
            if (isOver) return;

            base.Draw(_t);

            sb.Begin();
            m.Draw(sb, Game1.Braver.PReal);
            sb.End();
        }
    }
}
