/*
 * Shows the transparent-to-black helper as a game component with its own SpriteBatch, drawn only
 * between SetBegin and SetOver. Init resets the helper and turns drawing off. GetIsOver exposes
 * the helper's isOver flag, so callers know when it has finished.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._09_BG._1Comp._1TranToB
{
    public class Ctrl : DrawableGameComponent
    {        
        TransparentToBlack bg;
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
        public bool IsBegin { get { return isDraw; } }
        /// <summary>
        /// Reflects the helper's own flag, which Init clears by re-initialising it.
        /// </summary>
        public bool GetIsOver { get { return bg.isOver; } }
        public Ctrl(Game game)
            : base(game)
        {
            bg = new TransparentToBlack();
            bg.Init();
            // Requires game.GraphicsDevice to be created before this constructor runs.
            sbNM = new SpriteBatch(game.GraphicsDevice);
            isDraw = false;
        }
        public void Init() 
        {
            bg.Init();
            isDraw = false;
        }
        public override void Draw(GameTime _t)
        {
            // Nothing is drawn, not even the base draw, until SetBegin is called.
            if (!isDraw) return;
            base.Draw(_t);
            sbNM.Begin(SpriteSortMode.Deferred, null, null, null, null);
            bg.Draw(sbNM);
            sbNM.End();
        }
    }
}
