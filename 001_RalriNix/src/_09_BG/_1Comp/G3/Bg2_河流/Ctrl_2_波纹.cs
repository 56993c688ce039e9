/*
 * Draws the single 波纹1 ripple layer each frame through this control's own sprite batch. It skips
 * the frame when the draw flag or the background display setting is off.
 */
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G3.Bg2_河流
{
	/// <summary>
	/// 里面波纹
	/// </summary>
	public class Ctrl_2_波纹 : BaseCtrl
	{
		SpriteBatch sbNM;
		波纹1 波纹01;


		public Ctrl_2_波纹(Microsoft.Xna.Framework.Game game) : base(game)
		{
			sbNM = new SpriteBatch(game.GraphicsDevice);
			波纹01 = new 波纹1();
		}

		public void Init()
		{
			base.BaseInit();
			波纹01.Init();
		}

		public override void Draw(Microsoft.Xna.Framework.GameTime _t)
		{
			if (!base.isDraw)
				return;

			// Both checks run before base.Draw, so the base draw step is skipped as well when
			// either fails.
			if (!Cfg.IsShowPlay_Bg)
				return;

			base.Draw(_t);

			sbNM.Begin();
			波纹01.Draw(sbNM);
			sbNM.End();
		}
	}
}
