/*
 * Holds four fish objects from the 鱼 namespace and sets them all up again in Init, after BaseInit.
 * Each frame it draws them in a fixed order through one sprite batch of its own. Drawing happens
 * only when the control's draw flag and the background display setting are both on.
 */
using RalriNix._09_BG._1Comp.G3.Bg2_河流.鱼;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G3.Bg2_河流
{
	/// <summary>
	/// 里的鱼群
	/// </summary>
	public class Ctrl_4_鱼 : BaseCtrl
	{
		SpriteBatch sbNM;

		鱼1 鱼01;
		鱼2 鱼02;
		鱼3 鱼03;
		鱼4 鱼04;

		public Ctrl_4_鱼(Microsoft.Xna.Framework.Game game) :
			base(game)
		{
			sbNM = new SpriteBatch(game.GraphicsDevice);
			鱼01 = new RalriNix._09_BG._1Comp.G3.Bg2_河流.鱼.鱼1();
			鱼02 = new RalriNix._09_BG._1Comp.G3.Bg2_河流.鱼.鱼2();
			鱼03 = new RalriNix._09_BG._1Comp.G3.Bg2_河流.鱼.鱼3();
			鱼04 = new RalriNix._09_BG._1Comp.G3.Bg2_河流.鱼.鱼4();
		}

		public void Init()
		{
			base.BaseInit();
			鱼01.Init();
			鱼02.Init();
			鱼03.Init();
			鱼04.Init();
		}

		public override void Draw(Microsoft.Xna.Framework.GameTime _t)
		{
			if (!base.isDraw)
				return;

			if (!Cfg.IsShowPlay_Bg)
				return;

			// The early returns above also skip base.Draw for that frame.
			base.Draw(_t);

			// SpriteBatch.Begin with no arguments keeps submission order, so 鱼04, drawn last,
			// appears above the other three fish.
			sbNM.Begin();
			鱼01.Draw(sbNM);
			鱼02.Draw(sbNM);
			鱼03.Draw(sbNM);
			鱼04.Draw(sbNM);
			sbNM.End();
		}
	}
}
