/*
 * Sends six staggered rings of 28 bullets outward from the enemy position. Init resets bullets and
 * ring centres to the 9999 sentinel. Each Draw advances a shared start timer, anchors a newly
 * started ring on its first call, and then expands it while drawing and collision-checking every
 * unmarked bullet. P and IsStorm are shared with Ctrl.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._11_椭圆28 {
	public class Blt {
		private int[] ranColor;
		private float[] fSttRadius_New;
		private Vector2[] pEnyEachGrp;
		private static int BGNum = 6;
		private static int BNum = 28;
		private float fTimes;
		private bool isBeginDrawNext;
		public bool IsBeginDrawNext => this.isBeginDrawNext;
		private const float fSpdPrm = 1.6f;
		private float itvPrm = 11f;
		private const float ItvSpd = 138;
		public Vector2[,] P = new Vector2[BGNum, BNum];
		public bool[,] IsStorm = new bool[BGNum, BNum];

		private Vector2[] v2Amend = new Vector2[BGNum];

		public Blt() {
			fSttRadius_New = new float[BGNum];
			pEnyEachGrp = new Vector2[BGNum];
			ranColor = new int[BGNum];

			for (int i = 0; i < BGNum; i++) {
				v2Amend[i] = new Vector2(
					AldeRen.RanHlp.Flt(-6, 6),
					AldeRen.RanHlp.Flt(-6, 6)
					) * AldeRen.Res.V2;
			}
		}

		public void Init() {
			this.IsStorm = new bool[BGNum, BNum];

			this.fTimes = 20;
			this.isBeginDrawNext = false;


			for (int i = 0; i < BGNum; i++) {
				this.fSttRadius_New[i] = 0;

				this.pEnyEachGrp[i].X = 9999;

				this.ranColor[i] = AldeRen.RanHlp.Int(0, 7);
				for (int j = 0; j < BNum; j++) {
					P[i, j] = new Vector2(9999, 9999);
				}
			}
		}

		public void Draw(Vector2 _p, bool _isHp0) {
			if (!_isHp0) this.fTimes += Cfg.ItvPlus / AldeRen.Res.W * ItvSpd;

			for (int gBlt = 0; gBlt < BGNum; gBlt++) {
				// The threshold 11 × g rises with g, and fTimes starts at 20, so rings 0 and 1
				// begin immediately and the loop stops at the first ring still waiting. At zero HP
				// fTimes is frozen, so no further ring starts while started rings continue
				// outward.
				if (this.fTimes > itvPrm * gBlt) {
					if (pEnyEachGrp[gBlt].X != 9999) {
						fSttRadius_New[gBlt] += Cfg.ItvPlus * ItvSpd;

						for (int bBlt = 0; bBlt < BNum; bBlt++) {
							if (!this.IsStorm[gBlt, bBlt]) {
								this.P[gBlt, bBlt] = AldeRen.Cir.c0028.cir[bBlt] * fSttRadius_New[gBlt] * 1.2f * fSpdPrm + pEnyEachGrp[gBlt];
								Game1.Ctt.c.draw菱形紫(P[gBlt, bBlt],
									-AldeRen.Cir.c0028.ro[bBlt] + AldeRen.Cir.c0028.ro[8],
									Game1.sbBltA);

								Game1.coll._04x04_ForBraver(this.P[gBlt, bBlt]);
							}
						}
					}
					else {
						this.pEnyEachGrp[gBlt] = _p + v2Amend[gBlt];
					}
				}
				else {
					return;
				}
			}
		}
	}
}
