/*
 * Runs a boss-stage chain of enemies that appear one after another. Init configures the enemies
 * through helpers that reuse one positional pattern. Each Draw call draws the enemies in order and
 * stops before the next one until the current enemy's ElpsTime exceeds 85% of its NextLmt. The
 * chain is worked out again from those timers on every call instead of being stored in flags. Once
 * w11 crosses its threshold and every drawn enemy is over, both completion flags are set, and Draw
 * does nothing after BaseDraw.
 */
using RalriNix._00_Hlp;
using RalriNix._06_Eny._3C.G1.两颗分叉;

using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_3L._2BossEny1 {

	public class W01 : WaveBase {

		/// <summary>
		/// The fraction of each enemy's NextLmt that its ElpsTime must pass before the next enemy
		/// is drawn, e.g. a NextLmt of 2.0 releases the next enemy after 1.7.
		/// </summary>
		private const float timePrm = 0.85f;
		private const float XPrm = 100f;

		/// <summary>
		/// The fields are numbered from w02, so each name's digits match its draw suffix, e.g. w05
		/// is drawn as "12.05".
		/// </summary>
		private EN w02 = new EN();
		private EN w03 = new EN();
		private EN w04 = new EN();
		private EN w05 = new EN();
		private EN w06 = new EN();
		private EN w07 = new EN();
		private EN w08 = new EN();
		private EN w09 = new EN();
		private EN w10 = new EN();
		private EN w11 = new EN();

		private EN w12 = new EN();
		private EN w13 = new EN();
		private EN w14 = new EN();
		private EN w15 = new EN();
		private EN w16 = new EN();
		private EN w17 = new EN();
		private EN w18 = new EN();
		private EN w19 = new EN();
		private EN w20 = new EN();
		private EN w21 = new EN();

		public W01() {
			CName = "12.";
		}

		public void Init() {
			BaseInit();
			Init_Sub1();
			Init_Sub2();
			Init_Sub3();
			Init_Sub4();
		}

		private void Init_Sub1() {
			// X values are written as 200 plus an offset, and positions are scaled by
			// AldeRen.Res.V2 after they are built, so offsets are in base-resolution units.
			pBg = new Vector2(200f + 174, -15f) * AldeRen.Res.V2;
			// The first five enemies start between X 374 and 410 and end between X 334 and 401,
			// all at Y 120. w07 to w09 start near X 200 and end between X 230 and 250.
			edPos = new Vector2(200f + 134, 120f) * AldeRen.Res.V2;
			// The fourth argument is a literal for each enemy (0.416, 0.13 or 0.325) and is not
			// scaled by nextPrm.
			w02.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.416f, (AldeRen.Score.S00100));
			pBg = new Vector2(200f + 200, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(200f + 201, 120f) * AldeRen.Res.V2;
			w03.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.416f, (AldeRen.Score.S00100));
			pBg = new Vector2(200f + 200, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(200f + 171, 120f) * AldeRen.Res.V2;
			w04.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.13f, (AldeRen.Score.S00100));
			pBg = new Vector2(200f + 210, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(200f + 161, 120f) * AldeRen.Res.V2;
			w05.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.13f, (AldeRen.Score.S00100));
			pBg = new Vector2(200f + 190, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(200f + 181, 120f) * AldeRen.Res.V2;
			w06.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.325f, (AldeRen.Score.S00100));
			pBg = new Vector2(0f + 200, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(40f + 200, 120f) * AldeRen.Res.V2;
			w07.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.130f, (AldeRen.Score.S00100));
			pBg = new Vector2(10f + 200, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(30f + 200, 120f) * AldeRen.Res.V2;
			w08.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.130f, (AldeRen.Score.S00100));
			pBg = new Vector2(-10f + 200, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(50f + 200, 120f) * AldeRen.Res.V2;
			w09.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.325f, (AldeRen.Score.S00100));
		}

		/// <summary>
		/// Repeats Init_Sub1's positions and values exactly for w10 to w17, so w10 and w11 in the
		/// draw chain follow the same paths as w02 and w03.
		/// </summary>
		private void Init_Sub2() {
			pBg = new Vector2(200f + 174, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(200f + 134, 120f) * AldeRen.Res.V2;
			w10.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.416f, (AldeRen.Score.S00100));
			pBg = new Vector2(200f + 200, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(200f + 201, 120f) * AldeRen.Res.V2;
			w11.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.416f, (AldeRen.Score.S00100));
			pBg = new Vector2(200f + 200, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(200f + 171, 120f) * AldeRen.Res.V2;
			w12.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.13f, (AldeRen.Score.S00100));
			pBg = new Vector2(200f + 210, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(200f + 161, 120f) * AldeRen.Res.V2;
			w13.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.13f, (AldeRen.Score.S00100));
			pBg = new Vector2(200f + 190, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(200f + 181, 120f) * AldeRen.Res.V2;
			w14.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.325f, (AldeRen.Score.S00100));
			pBg = new Vector2(0f + 200, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(40f + 200, 120f) * AldeRen.Res.V2;
			w15.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.130f, (AldeRen.Score.S00100));
			pBg = new Vector2(10f + 200, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(30f + 200, 120f) * AldeRen.Res.V2;
			w16.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.130f, (AldeRen.Score.S00100));
			pBg = new Vector2(-10f + 200, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(50f + 200, 120f) * AldeRen.Res.V2;
			w17.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.325f, (AldeRen.Score.S00100));
		}

		/// <summary>
		/// Repeats the first four entries of the same pattern for w18 to w21.
		/// </summary>
		private void Init_Sub3() {
			pBg = new Vector2(200f + 174, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(200f + 134, 120f) * AldeRen.Res.V2;
			w18.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.416f, (AldeRen.Score.S00100));
			pBg = new Vector2(200f + 200, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(200f + 201, 120f) * AldeRen.Res.V2;
			w19.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.416f, (AldeRen.Score.S00100));
			pBg = new Vector2(200f + 200, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(200f + 171, 120f) * AldeRen.Res.V2;
			w20.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.13f, (AldeRen.Score.S00100));
			pBg = new Vector2(200f + 210, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(200f + 161, 120f) * AldeRen.Res.V2;
			w21.Init(AldeRen.Hp.G4送Pow, pBg, edPos, 0.13f, (AldeRen.Score.S00100));
		}

		private void Init_Sub4() {
		}

		/// <summary>
		/// BaseDraw runs on every call, even after the chain has completed.
		/// </summary>
		public void Draw() {
			BaseDraw();

			// Both flags are needed to skip the chain. isCplt1 alone only means w11 has passed its
			// threshold, and the drawn enemies may not all be over yet.
			if (isCplt1 && isCplt2) return;

			// Each line draws one enemy and returns while its ElpsTime is at most NextLmt ×
			// timePrm. So w03 is first drawn in the same call in which w02 first passes 85% of its
			// limit, and every earlier enemy is still drawn on each call.
			w02.Draw(CName + "02"); if (w02.ElpsTime <= w02.NextLmt * timePrm) return;
			w03.Draw(CName + "03"); if (w03.ElpsTime <= w03.NextLmt * timePrm) return;
			w04.Draw(CName + "04"); if (w04.ElpsTime <= w04.NextLmt * timePrm) return;
			w05.Draw(CName + "05"); if (w05.ElpsTime <= w05.NextLmt * timePrm) return;
			w06.Draw(CName + "06"); if (w06.ElpsTime <= w06.NextLmt * timePrm) return;
			w07.Draw(CName + "07"); if (w07.ElpsTime <= w07.NextLmt * timePrm) return;
			w08.Draw(CName + "08"); if (w08.ElpsTime <= w08.NextLmt * timePrm) return;
			w09.Draw(CName + "09"); if (w09.ElpsTime <= w09.NextLmt * timePrm) return;
			w10.Draw(CName + "10"); if (w10.ElpsTime <= w10.NextLmt * timePrm) return;
			// isCplt1 is set only once w11, the last enemy of this chain, passes its threshold.
			w11.Draw(CName + "11"); if (w11.ElpsTime > w11.NextLmt * timePrm) isCplt1 = true;
			// isCplt2 depends on w02 to w11, the enemies this chain draws, all being over.
			AldeRen.IsCplt.Chk(ref isCplt2, w02.IsOver && w03.IsOver, w04.IsOver, w05.IsOver, w06.IsOver, w07.IsOver, w08.IsOver, w09.IsOver, w10.IsOver, w11.IsOver);
		}
	}
}
