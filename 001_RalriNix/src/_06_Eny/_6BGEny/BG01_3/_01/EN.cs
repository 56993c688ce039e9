/*
 * Game component that prepares its Ctrl without drawing it. Init clears IsBegin and calls
 * Ctrl.Init with hp 1, break type s1 and speed Spd.E0200; the Draw override has an empty body.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;

namespace RalriNix._06_Eny._6BGEny.BG01_3._01
{
    public class EN : DrawableGameComponent
    {
        SpriteBatch sb;

        public EN(Game game)
            : base(game)
        {
            sb = new SpriteBatch(game.GraphicsDevice);
        }

        public bool IsBegin;
        Ctrl ctrl = new Ctrl();
        public float EnyItv = 0.014F;

        public void Init(float _nextLmt)
        {
            base.Initialize();
            IsBegin = false;
            {
                ctrl.Init(1, EBrkType.s1, Spd.E0200);
            }
        }

        public override void Draw(GameTime _t)
        {
        }
    }
}
