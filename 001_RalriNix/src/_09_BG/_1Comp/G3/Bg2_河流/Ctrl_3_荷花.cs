/*
 * Draws one 荷花1 object each frame through a sprite batch owned by this control. It returns early
 * when the draw flag or Cfg.IsShowPlay_Bg is false.
 */
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G3.Bg2_河流
{
	/// <summary>
	/// 里荷花
	/// </summary>
	public class Ctrl_3_荷花 : BaseCtrl
	{
		SpriteBatch sbNM;

		荷花1 荷花01;
		
		public Ctrl_3_荷花(Microsoft.Xna.Framework.Game game) : base(game)
		{
			sbNM = new SpriteBatch(game.GraphicsDevice);
			荷花01 = new 荷花1();
		}

		public void Init()
		{
			base.BaseInit();
			荷花01.Init();
		}

		public override void Draw(Microsoft.Xna.Framework.GameTime _t)
		{
			if (!base.isDraw)
				return;

			// Both checks come before base.Draw, so when either fails the base draw step is also
			// skipped.
			if (!Cfg.IsShowPlay_Bg)
				return;

			base.Draw(_t);

			sbNM.Begin();
			荷花01.Draw(sbNM);
			sbNM.End();
		}
	}
}
