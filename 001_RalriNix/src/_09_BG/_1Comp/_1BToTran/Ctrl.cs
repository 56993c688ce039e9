/*
 * Wraps the black-to-transparent helper from the base class in a game component with its own
 * SpriteBatch. Drawing is off until SetBegin and stops after SetOver or Init. GetIsOver exposes
 * the helper's isOver flag, so callers can tell when it is done and decide when to call SetOver.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp._1BToTran
{
    public class BlackToTransparent : _00_Hlp.黑白_黑转透明_Base
    {
        public BlackToTransparent() { }

        public void Init()
        {
            // Forwards to the base class's init, which resets the helper's state.
            init();
        }

        public void Draw(SpriteBatch _sb)
        {
            draw(_sb);
        }

    }


    public class Ctrl : DrawableGameComponent
    {

        BlackToTransparent bg;
        SpriteBatch sbNM;
        bool isDraw;

        public void SetBegin()
        {
            isDraw = true;
        }
        public void SetOver()
        {
            isDraw = false;
        }
        public bool IsBegin{get{return isDraw;}}
        /// <summary>
        /// Reads the helper's flag directly, so it resets whenever the helper is re-initialised.
        /// </summary>
        public bool GetIsOver { get { return bg.isOver; } }

        public Ctrl(Game game)
            : base(game)
        {
            bg = new BlackToTransparent();
            bg.Init();
            // Needs game.GraphicsDevice to exist already, so the component must be constructed
            // after the graphics device is created.
            sbNM = new SpriteBatch(game.GraphicsDevice);
            isDraw = false;
        }
        public void Init()
        {
            // Resets the helper and turns drawing off, so SetBegin must be called again before
            // anything shows.
            bg.Init();
            isDraw = false;
        }
        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            base.Draw(_t);
            // Uses its own batch with default states, independent of the other background
            // components' batches.
            sbNM.Begin(SpriteSortMode.Deferred, null, null, null, null);
            bg.Draw(sbNM);
            sbNM.End();
        }
    }
}
