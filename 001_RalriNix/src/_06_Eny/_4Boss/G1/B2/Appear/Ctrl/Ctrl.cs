/*
 * Drives one appearance enemy. Init resets the base state and builds the path through the nested
 * Init object. Each Draw call adds the elapsed time, updates that path, then draws it with the
 * stored break type.
 */
using RalriNix._06_Eny._4Boss.G1.B2.Appear.Path;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace RalriNix._06_Eny._4Boss.G1.B2.Appear.Ctrl
{
	public class Ctrl : CtrlBase
	{
		public Init init = new Init();

		public void Init(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
		{
			base.BaseInit();
			this.init.InitPrm(0f, _brk, _spd, _bSpd, _amend);
		}

		public void Draw()
		{
			this.init.ElpsTime += MovTimeHlp.TElps;
			this.init.enyPath0.Update();
			this.init.enyPath0.Draw_HPCheck(this.init.eBrkType);
		}
	}
}
