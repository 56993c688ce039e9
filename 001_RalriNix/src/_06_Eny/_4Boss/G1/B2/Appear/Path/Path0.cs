/*
 * Builds a fixed three-point path for an enemy. Each constructor first creates the base FA object,
 * then sets speed and over-delay, then hands the waypoints to makePath_sub2, in that order. Update
 * and Draw_HPCheck hide the base members with new and only forward to them.
 */
using System.Collections.Generic;
using RalriNix._06_Eny._2Path;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace RalriNix._06_Eny._4Boss.G1.B2.Appear.Path
{
	public class Path0 : PathBase
	{
		private const int ListLength = 1;

		public Path0(FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
		{
			base.BaseCreateFA1(_fa, _amend);
			this.Init(_spd, _overDelay);
			this.makePath(_amend);
		}

		public Path0(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
		{
			base.BaseCreateFA2(_fa, _hp, _amend);
			this.Init(_spd, _overDelay);
			this.makePath(_amend);
		}

		private void makePath(Vector2 _amend)
		{
			// The two lists run in parallel: the float at each index belongs to the waypoint at
			// the same index. Both lists go to up.makePath_sub2 together with _amend.
			List<Vector2> list = new List<Vector2>();
			List<float> list2 = new List<float>();
			list.Add(new Vector2(399f, -66f));
			list2.Add(0.8f);
			list.Add(new Vector2(398f, 157f));
			list2.Add(9999f);
			list.Add(new Vector2(400f, 157f));
			list2.Add(9999f);
			this.up.makePath_sub2(list, list2, _amend);
		}

		private new void Init(Vector2 _spd, float _overDelay)
		{
			base.BaseInit(_spd, _overDelay);
		}

		public new void Update()
		{
			base.BaseUpdate();
		}

		public new void Draw_HPCheck(EBrkType _type)
		{
			base.Draw(_type);
		}
	}
}
