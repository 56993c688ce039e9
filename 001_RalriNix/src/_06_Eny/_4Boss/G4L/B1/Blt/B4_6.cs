/*
 * Produces a 90-bullet ring around _p. The large bullets start far out, step inward each call, and
 * stop for good when bullet 0 lies within 5 units of _p on both axes. Small-bullet pairs spawn row
 * by row from the big bullets' positions as fTimes_Small passes each multiple of 0.25. Each pair
 * waits on its OTT timer and then splits into two bullets moving in opposite directions at right
 * angles to the ring. All progress happens inside Draw.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace RalriNix._06_Eny._4Boss.G4L.B1.Blt
{
	public class B4_6
	{
		public bool IsOver = false;
		/// <summary>
		/// The loops read Cir.c0090.cir at indices from 0 to 89, so that table needs at least 90
		/// entries.
		/// </summary>
		private const int count_Cir = 90;
		public Vector2[] P;
		public Vector2[] P_Start;
		public bool[] P_Storm;
		public Vector2[,] P_Small1;
		public Vector2[,] P_Small2;
		private OTT[,] ottSmall;
		public bool[,] p_Small1_Storm;
		public bool[,] p_Small2_Storm;
		/// <summary>
		/// The constructor argument overrides this default before Init sizes the arrays. With 0, no
		/// small-bullet rows exist.
		/// </summary>
		private int count = 10;
		private const float spd1 = 100f;
		private const float spd_Start = 43600f;
		private float fTimes = 0f;
		private float fTimes_Small = 0f;
		private const float itv_Small = 0.25f;
		private bool IsBigBltRectToEny = false;
		private const float spd2 = 50f;

		public B4_6(int _count)
		{
			this.count = _count;
			this.Init();
		}

		/// <summary>
		/// Reallocates every array and marks every position with 9999, which Draw reads on X as
		/// "not placed". For count 10 this means 900 OTT timers and 900 entries in each small grid.
		/// IsOver is not reset.
		/// </summary>
		public void Init()
		{
			this.fTimes = 0f;
			this.fTimes_Small = 0f;
			this.IsBigBltRectToEny = false;
			this.P = new Vector2[count_Cir];
			this.P_Storm = new bool[count_Cir];
			this.P_Start = new Vector2[count_Cir];
			for (int i = 0; i < this.P.Length; i++)
			{
				this.P[i] = new Vector2(9999f, 9999f);
				this.P_Storm[i] = false;
				this.P_Start[i] = new Vector2(9999f, 9999f);
			}
			this.P_Small1 = new Vector2[this.count, count_Cir];
			this.P_Small2 = new Vector2[this.count, count_Cir];
			this.ottSmall = new OTT[this.count, count_Cir];
			this.p_Small1_Storm = new bool[this.count, count_Cir];
			this.p_Small2_Storm = new bool[this.count, count_Cir];
			for (int j = 0; j < this.count; j++)
			{
				for (int k = 0; k < count_Cir; k++)
				{
					this.P_Small1[j, k] = new Vector2(9999f, 9999f);
					this.P_Small2[j, k] = new Vector2(9999f, 9999f);
					this.p_Small1_Storm[j, k] = false;
					this.p_Small2_Storm[j, k] = false;
					this.ottSmall[j, k] = new OTT(0.5f);
					this.ottSmall[j, k].Init();
				}
			}
		}

		public void Draw(Vector2 _p, bool _isHp0)
		{
			if (this.IsOver)
			{
				return;
			}
			if (_isHp0)
			{
				return;
			}
			this.fTimes += Cfg.ItvPlus / Res.W;
			for (int i = 0; i < this.P.Length; i++)
			{
				if (!this.P_Storm[i])
				{
					if (this.P[i].X == 9999f)
					{
						// The start offset is cir[i] * ItvPlus * 43600, and it closes by cir[i] *
						// ItvPlus * 100 per call. With both unchanged, bullet i is back at _p
						// after 436 calls.
						this.P[i] = _p + Cir.c0090.cir[i] * Cfg.ItvPlus * spd_Start;
						this.P_Start[i] = this.P[i];
					}
					if (!this.IsBigBltRectToEny)
					{
						this.红色大圆(this.P[i]);
						// When this first turns true at i = 0, bullets 1 to 89 are skipped on that
						// same call, and they are never drawn again.
						this.IsBigBltRectToEny = this.Chk_Rect(this.P[0], _p, 5f);
						this.P[i] -= Cir.c0090.cir[i] * Cfg.ItvPlus * spd1;
					}
				}
			}
			if (this.P[0].X != 9999f)
			{
				if (!this.P_Storm[0])
				{
					// Counts only while bullet 0 is placed and not in storm state. This gates when
					// every row of small bullets may start.
					this.fTimes_Small += Cfg.ItvPlus / Res.W;
				}
			}
			for (int j = 0; j < this.P_Small1.GetLength(0); j++)
			{
				// Row j starts after fTimes_Small passes j * 0.25, so row 8 starts once the clock
				// exceeds 2.0.
				if (this.fTimes_Small > (float)j * itv_Small)
				{
					for (int k = 0; k < this.P_Small1.GetLength(1); k++)
					{
						if (!this.p_Small1_Storm[j, k])
						{
							if (!this.ottSmall[j, k].IsOK)
							{
								if (this.P_Small1[j, k].X == 9999f)
								{
									// Both halves share one start point, taken from the big
									// bullet's position on this call.
									this.P_Small1[j, k] = this.P[k];
									this.P_Small2[j, k] = this.P[k];
								}
								this.绿色小圆(this.P_Small1[j, k]);
								// The pair's timer advances only on calls where this row is due
								// and the first bullet is not in storm state.
								this.ottSmall[j, k].Update(Cfg.ItvPlus);
							}
						}
					}
				}
				else
				{
					break;
				}
			}
			for (int j = 0; j < this.ottSmall.GetLength(0); j++)
			{
				for (int k = 0; k < this.ottSmall.GetLength(1); k++)
				{
					// Rows whose timers are done keep moving on every call, even after the large
					// bullets have stopped.
					if (this.ottSmall[j, k].IsOK)
					{
						if (!this.p_Small1_Storm[j, k])
						{
							this.P_Small1[j, k].X = this.P_Small1[j, k].X - Cfg.ItvPlus * spd2 * Cir.c0090.cir[k].Y;
							this.P_Small1[j, k].Y = this.P_Small1[j, k].Y + Cfg.ItvPlus * spd2 * Cir.c0090.cir[k].X;
							this.绿色小圆(this.P_Small1[j, k]);
						}
						if (!this.p_Small2_Storm[j, k])
						{
							// P_Small2 mirrors P_Small1's sideways step, so the pair separates by
							// 100 * ItvPlus per call.
							this.P_Small2[j, k].X = this.P_Small2[j, k].X + Cfg.ItvPlus * spd2 * Cir.c0090.cir[k].Y;
							this.P_Small2[j, k].Y = this.P_Small2[j, k].Y - Cfg.ItvPlus * spd2 * Cir.c0090.cir[k].X;
							this.绿色小圆(this.P_Small2[j, k]);
						}
					}
				}
			}
		}

		/// <summary>
		/// Puts a small bullet sprite on Game1.sbBltNM and gives the point to
		/// Game1.coll._04x04_ForBraver.
		/// </summary>
		private void 绿色小圆(Vector2 _p)
		{
			Game1.Ctt.Blt1.Draw_Sub3(_p, 1f, Game1.sbBltNM);
			Game1.coll._04x04_ForBraver(_p);
		}

		/// <summary>
		/// Puts a red large bullet sprite on Game1.sbBltNM and gives the point to
		/// Game1.coll._06x06_ForBraver.
		/// </summary>
		private void 红色大圆(Vector2 _p)
		{
			Game1.Ctt.Blt2.DrawT2_Red(_p, 0, 0f, Game1.sbBltNM);
			Game1.coll._06x06_ForBraver(_p);
		}

		/// <summary>
		/// With _p1 = (0, 0) and _max 5, (-5, 5) passes on both axes and (0, 5.5) fails on Y.
		/// </summary>
		private bool Chk_Rect(Vector2 _p1, Vector2 _p2, float _max)
		{
			return _p1.X - _max <= _p2.X && _p2.X <= _p1.X + _max && _p1.Y - _max <= _p2.Y && _p2.Y <= _p1.Y + _max;
		}
	}
}
