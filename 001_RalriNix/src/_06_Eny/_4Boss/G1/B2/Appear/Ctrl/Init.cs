/*
 * Holds the setup for the appearance enemy and creates its single path object.
 */
using RalriNix._06_Eny._4Boss.G1.B2.Appear.Path;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace RalriNix._06_Eny._4Boss.G1.B2.Appear.Ctrl
{
	public class Init : InitBase
	{
		public Path0 enyPath0;

		public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
		{
			base.Init(_brk);
			// Of the arguments, only _brk, _spd and _amend are used here. The path's FA object and
			// hit points both come from the fixed Hp._999999 value.
			this.enyPath0 = new Path0(new FA1_魔女(Hp._999999).fa, _spd, Hp._999999, 0f, _amend);
		}
	}
}
