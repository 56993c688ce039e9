/*
 * Base drawable component for backgrounds: it owns its own SpriteBatch and an isDraw flag that
 * starts false, is raised by SetBegin and is cleared by SetOver or BaseInit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG
{
	/// <summary>
	/// BG的基本架構
	/// </summary>
	public class BaseCtrl : DrawableGameComponent
	{
		/// <summary>
		/// 繪製用
		/// </summary>
		public SpriteBatch sb;

		/// <summary>
		/// 繪製判定
		/// </summary>
		public bool isDraw;

		public void SetBegin() { isDraw = true; }
		public void SetOver() { isDraw = false; }
		public bool IsBegin { get { return isDraw; } }

		public BaseCtrl(Game game)
			: base(game)
		{
			// The batch is built from the game's graphics device, so the device must exist before
			// this constructor runs.
			sb = new SpriteBatch(game.GraphicsDevice);
			isDraw = false;
		}
		public void BaseInit()
		{ isDraw = false; }
	}
}
