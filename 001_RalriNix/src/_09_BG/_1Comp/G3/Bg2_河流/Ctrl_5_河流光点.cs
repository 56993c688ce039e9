/*
 * Draws the 河流光点1 light-point layer in its own sprite batch. The constructor already calls
 * d1.Init, and Init calls it again after BaseInit.
 */
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G3.Bg2_河流
{
	/// <summary>
	/// 表面点点
	/// </summary>
	public class Ctrl_5_河流光点 : BaseCtrl
	{
		SpriteBatch sbNM;

		河流光点1 d1;


		public Ctrl_5_河流光点(Microsoft.Xna.Framework.Game game) : base(game)
		{
			sbNM = new SpriteBatch(game.GraphicsDevice);
			d1 = new 河流光点1();
			d1.Init();
		}

		public void Init()
		{
			base.BaseInit();
			d1.Init();
		}

		public override void Draw(Microsoft.Xna.Framework.GameTime _t)
		{
			if (!base.isDraw)
				return;

			// Both checks precede base.Draw, so a hidden or disabled control skips the base draw
			// too.
			if (!Cfg.IsShowPlay_Bg)
				return;

			base.Draw(_t);
			sbNM.Begin();
			d1.Draw(sbNM);
			sbNM.End();
		}
	}
}
