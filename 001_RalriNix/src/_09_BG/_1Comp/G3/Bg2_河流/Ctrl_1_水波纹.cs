/*
 * Each frame, draws two drifting-sprite layers through a sprite batch owned by this control.
 * Nothing is drawn when the control's draw flag or Cfg.IsShowPlay_Bg is off.
 */
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G3.Bg2_河流
{
	/// <summary>
	/// 里水波纹
	/// </summary>
	public class Ctrl_1_水波纹 : BaseCtrl
	{
		SpriteBatch sbNM;

		L1 水波纹l1;
		L2 水波纹l2;

		public Ctrl_1_水波纹(Microsoft.Xna.Framework.Game game) : base(game)
		{
			sbNM = new SpriteBatch(game.GraphicsDevice);
			水波纹l1 = new L1();
			// Both layers are also set up again when Init runs after BaseInit.
			水波纹l1.Init();
			水波纹l2 = new L2();
			水波纹l2.Init();
		}

		public void Init()
		{
			base.BaseInit();
			水波纹l1.Init();
			水波纹l2.Init();
		}

		public override void Draw(Microsoft.Xna.Framework.GameTime _t)
		{
			if (!base.isDraw)
				return;

			if (!Cfg.IsShowPlay_Bg)
				return;

			base.Draw(_t);


			// L1 is drawn before L2 inside the same Begin/End, so L2 sprites cover L1 where they
			// overlap.
			sbNM.Begin();
			水波纹l1.Draw(sbNM);
			水波纹l2.Draw(sbNM);
			sbNM.End();
		}
	}
}
