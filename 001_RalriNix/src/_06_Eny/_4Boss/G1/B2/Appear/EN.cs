/*
 * Wraps the appearance controller as a boss enemy. Init sets the next limit and rebuilds the
 * controller with a fixed break type and fixed speeds. Draw gives the path's hit-point state and
 * position to the base drawing, then steps the controller.
 */
using RalriNix._06_Eny._4Boss.G1.B2.Appear.Ctrl;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace RalriNix._06_Eny._4Boss.G1.B2.Appear
{
	public class EN : ENBase
	{
		public Ctrl.Ctrl ctrl;

		public EN()
		{
			ctrl = new Ctrl.Ctrl();
			base.ENBase_不处理IsMiss();
		}

		public void Init(float _nextLmt, Vector2 _amend)
		{
			base.BaseInit();
			base.NextLmt = _nextLmt;
			// A fresh Ctrl replaces the one built in the constructor, so each Init call starts the
			// path over from scratch.
			ctrl = new Ctrl.Ctrl();
			ctrl.Init(0f, EBrkType.爆1_Toraiki, Spd.E0270, Spd.B380, _amend);
			base.ENBase_不处理IsMiss();
		}

		public void Draw(string _s)
		{
			// The base draw reads IsHp0 and RealPos before ctrl.Draw updates the path, so it sees
			// the values left by the previous call.
			base.BaseDraw(ctrl.init.enyPath0.IsHp0, ctrl.init.enyPath0.RealPos, _s);
			ctrl.Draw();
		}
	}
}
