/*
 * Game component that shows the eight-path wave only between SetBegin and SetOver. Init hides it
 * and rebuilds the Ctrl with hp 1, break type s1 and speed Spd.E0200. Draw wraps Ctrl.Draw in one
 * Begin/End pair on its own SpriteBatch, so each shown frame advances the wave once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;

namespace RalriNix._06_Eny._6BGEny.BG01_3V2._01
{
    public class EN : DrawableGameComponent
    {
        SpriteBatch sb;
        bool isDraw;
        public void SetBegin() { isDraw = true; }
        public void SetOver() { isDraw = false; }

        public EN(Game game)
            : base(game)
        {
            sb = new SpriteBatch(game.GraphicsDevice);
            isDraw = false;
        }

        Ctrl ctrl = new Ctrl();
        public float EnyItv = 0.014F;

        public void Init(float _nextLmt)
        {
            base.Initialize();
            isDraw = false;
            {
                ctrl.Init(1, EBrkType.s1, Spd.E0200);
            }
        }

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            base.Draw(_t);
            sb.Begin();
            ctrl.Draw(sb);
            sb.End();
        }
    }
}
