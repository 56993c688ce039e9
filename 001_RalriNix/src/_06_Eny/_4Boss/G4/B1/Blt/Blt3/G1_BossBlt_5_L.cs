/*
 * Launches 39 streams of 32 bullet slots from one point, each stream aiming by its own table index
 * fRoTimes, which Init staggers. Each Draw_Boss call advances the timer fTimes and releases slots
 * 0.22 units apart. For every released slot, MovBlt spawns it on first use, moves it straight,
 * draws it and sends it to collision, then RoTimeCheck advances that stream's index. A slot's
 * heading is copied at launch, so later slots leave at other angles. Init must run before the
 * first Draw_Boss, since a slot only spawns while its X holds the 9999 marker that Init writes.
 */
using AldeRen;
namespace RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3 {
	public class G1_BossBlt_5_L {
		/// <summary>
		/// Travel scale that MovBlt multiplies by the table direction and Cfg.ItvPlus on every
		/// move. It is evaluated once at construction, so a later change to Res.W does not reach
		/// it.
		/// </summary>
		float spd = 800 * Res.W;
		/// <summary>
		/// Slot count for every model and every IsStorm array. Draw_Boss indexes all 39 pairs with
		/// the same i, so they must stay the same length.
		/// </summary>
		const int BNum = 32;
		/// <summary>
		/// Release spacing: slot i is released once fTimes exceeds i * 0.22. For example, slot 3
		/// goes after 0.66 and the last slot, 31, after 6.82.
		/// </summary>
		const float itv = 0.22f;
		/// <summary>
		/// Release timer shared by all 39 streams. Only Init resets it, and Draw_Boss stops growing
		/// it while _isHp0 is true.
		/// </summary>
		public float fTimes = 0;
		/// <summary>
		/// Multiplier on the per-call step that MovTimeHlp returns in RoTimeCheck.
		/// </summary>
		const float roSpd = 130;
		/// <summary>
		/// Each model keeps per-slot Pos, fRo and intRo plus one fRoTimes index for the whole
		/// stream; Init sets each model's starting index.
		/// </summary>
		public G1_BossBlt_4_L_BltModel m01 = new G1_BossBlt_4_L_BltModel(BNum);
		/// <summary>
		/// A true entry makes Draw_Boss skip both moving and index advance for that slot of m01;
		/// the other 38 arrays do the same for their model. This class only ever clears them.
		/// </summary>
		public bool[] IsStorm01 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m02 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm02 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m03 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm03 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m04 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm04 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m05 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm05 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m06 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm06 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m07 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm07 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m08 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm08 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m09 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm09 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m10 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm10 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m11 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm11 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m12 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm12 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m13 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm13 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m14 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm14 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m15 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm15 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m16 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm16 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m17 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm17 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m18 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm18 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m19 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm19 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m20 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm20 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m21 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm21 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m22 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm22 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m23 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm23 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m24 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm24 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m25 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm25 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m26 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm26 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m27 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm27 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m28 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm28 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m29 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm29 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m30 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm30 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m31 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm31 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m32 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm32 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m33 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm33 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m34 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm34 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m35 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm35 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m36 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm36 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m37 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm37 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m38 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm38 = new bool[BNum];
		public G1_BossBlt_4_L_BltModel m39 = new G1_BossBlt_4_L_BltModel(BNum);
		public bool[] IsStorm39 = new bool[BNum];

		public void Init() {
			fTimes = 0;
			// Starting indices come in trios 10 apart (2399, 2389, 2379), each trio 100 below the
			// one before. The order runs m34–m39 first, then m01 down to m33 at 1179. These gaps
			// are what separate the streams' launch directions.
			m34.fRoTimes = 2399f;
			m35.fRoTimes = 2389f;
			m36.fRoTimes = 2379f;
			m37.fRoTimes = 2299f;
			m38.fRoTimes = 2289f;
			m39.fRoTimes = 2279f;
			m01.fRoTimes = 2199f;
			m02.fRoTimes = 2189f;
			m03.fRoTimes = 2179f;
			m04.fRoTimes = 2099f;
			m05.fRoTimes = 2089f;
			m06.fRoTimes = 2079f;
			m07.fRoTimes = 1999f;
			m08.fRoTimes = 1989f;
			m09.fRoTimes = 1979f;
			m10.fRoTimes = 1899f;
			m11.fRoTimes = 1889f;
			m12.fRoTimes = 1879f;
			m13.fRoTimes = 1799f;
			m14.fRoTimes = 1789f;
			m15.fRoTimes = 1779f;
			m16.fRoTimes = 1699f;
			m17.fRoTimes = 1689f;
			m18.fRoTimes = 1679f;
			m19.fRoTimes = 1599f;
			m20.fRoTimes = 1589f;
			m21.fRoTimes = 1579f;
			m22.fRoTimes = 1499f;
			m23.fRoTimes = 1489f;
			m24.fRoTimes = 1479f;
			m25.fRoTimes = 1399f;
			m26.fRoTimes = 1389f;
			m27.fRoTimes = 1379f;
			m28.fRoTimes = 1299f;
			m29.fRoTimes = 1289f;
			m30.fRoTimes = 1279f;
			m31.fRoTimes = 1199f;
			m32.fRoTimes = 1189f;
			m33.fRoTimes = 1179f;
			// An X of exactly 9999 marks an unspawned slot; MovBlt tests for this value to know
			// when to copy the spawn point in.
			for (int i = 0; i < BNum; i++) {
				m01.Pos[i].X = 9999;
				m02.Pos[i].X = 9999;
				m03.Pos[i].X = 9999;
				m04.Pos[i].X = 9999;
				m05.Pos[i].X = 9999;
				m06.Pos[i].X = 9999;
				m07.Pos[i].X = 9999;
				m08.Pos[i].X = 9999;
				m09.Pos[i].X = 9999;
				m10.Pos[i].X = 9999;
				m11.Pos[i].X = 9999;
				m12.Pos[i].X = 9999;
				m13.Pos[i].X = 9999;
				m14.Pos[i].X = 9999;
				m15.Pos[i].X = 9999;
				m16.Pos[i].X = 9999;
				m17.Pos[i].X = 9999;
				m18.Pos[i].X = 9999;
				m19.Pos[i].X = 9999;
				m20.Pos[i].X = 9999;
				m21.Pos[i].X = 9999;
				m22.Pos[i].X = 9999;
				m23.Pos[i].X = 9999;
				m24.Pos[i].X = 9999;
				m25.Pos[i].X = 9999;
				m26.Pos[i].X = 9999;
				m27.Pos[i].X = 9999;
				m28.Pos[i].X = 9999;
				m29.Pos[i].X = 9999;
				m30.Pos[i].X = 9999;
				m31.Pos[i].X = 9999;
				m32.Pos[i].X = 9999;
				m33.Pos[i].X = 9999;
				m34.Pos[i].X = 9999;
				m35.Pos[i].X = 9999;
				m36.Pos[i].X = 9999;
				m37.Pos[i].X = 9999;
				m38.Pos[i].X = 9999;
				m39.Pos[i].X = 9999;
			}
			// Fresh arrays are all false, so every slot is active again. Code that holds a
			// reference to an earlier array will not see this reset.
			IsStorm01 = new bool[BNum];
			IsStorm02 = new bool[BNum];
			IsStorm03 = new bool[BNum];
			IsStorm04 = new bool[BNum];
			IsStorm05 = new bool[BNum];
			IsStorm06 = new bool[BNum];
			IsStorm07 = new bool[BNum];
			IsStorm08 = new bool[BNum];
			IsStorm09 = new bool[BNum];
			IsStorm10 = new bool[BNum];
			IsStorm11 = new bool[BNum];
			IsStorm12 = new bool[BNum];
			IsStorm13 = new bool[BNum];
			IsStorm14 = new bool[BNum];
			IsStorm15 = new bool[BNum];
			IsStorm16 = new bool[BNum];
			IsStorm17 = new bool[BNum];
			IsStorm18 = new bool[BNum];
			IsStorm19 = new bool[BNum];
			IsStorm20 = new bool[BNum];
			IsStorm21 = new bool[BNum];
			IsStorm22 = new bool[BNum];
			IsStorm23 = new bool[BNum];
			IsStorm24 = new bool[BNum];
			IsStorm25 = new bool[BNum];
			IsStorm26 = new bool[BNum];
			IsStorm27 = new bool[BNum];
			IsStorm28 = new bool[BNum];
			IsStorm29 = new bool[BNum];
			IsStorm30 = new bool[BNum];
			IsStorm31 = new bool[BNum];
			IsStorm32 = new bool[BNum];
			IsStorm33 = new bool[BNum];
			IsStorm34 = new bool[BNum];
			IsStorm35 = new bool[BNum];
			IsStorm36 = new bool[BNum];
			IsStorm37 = new bool[BNum];
			IsStorm38 = new bool[BNum];
			IsStorm39 = new bool[BNum];
		}
		/// <summary>
		/// _p is the spawn point for newly released slots. Passing true for _isHp0 freezes the
		/// release timer, so no new slots are released, while slots already released keep moving,
		/// drawing and colliding.
		/// </summary>
		public void Draw_Boss(Microsoft.Xna.Framework.Vector2 _p, bool _isHp0) {
			if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10;
			for (int i = 0; i < BNum; i++) {
				// The thresholds i * itv rise with i, so the first unreleased slot means every
				// later one is unreleased too, and the return ends this call's work there.
				if (fTimes > i * itv) {
					// RoTimeCheck runs once per processed slot, so a model's index advances k
					// steps in a call where k of its slots are processed; with 5 slots out, the
					// stream's index moves five steps per call.
					if (!IsStorm01[i]) { MovBlt(i, _p, m01); RoTimeCheck(m01); }
					if (!IsStorm02[i]) { MovBlt(i, _p, m02); RoTimeCheck(m02); }
					if (!IsStorm03[i]) { MovBlt(i, _p, m03); RoTimeCheck(m03); }
					if (!IsStorm04[i]) { MovBlt(i, _p, m04); RoTimeCheck(m04); }
					if (!IsStorm05[i]) { MovBlt(i, _p, m05); RoTimeCheck(m05); }
					if (!IsStorm06[i]) { MovBlt(i, _p, m06); RoTimeCheck(m06); }
					if (!IsStorm07[i]) { MovBlt(i, _p, m07); RoTimeCheck(m07); }
					if (!IsStorm08[i]) { MovBlt(i, _p, m08); RoTimeCheck(m08); }
					if (!IsStorm09[i]) { MovBlt(i, _p, m09); RoTimeCheck(m09); }
					if (!IsStorm10[i]) { MovBlt(i, _p, m10); RoTimeCheck(m10); }
					if (!IsStorm11[i]) { MovBlt(i, _p, m11); RoTimeCheck(m11); }
					if (!IsStorm12[i]) { MovBlt(i, _p, m12); RoTimeCheck(m12); }
					if (!IsStorm13[i]) { MovBlt(i, _p, m13); RoTimeCheck(m13); }
					if (!IsStorm14[i]) { MovBlt(i, _p, m14); RoTimeCheck(m14); }
					if (!IsStorm15[i]) { MovBlt(i, _p, m15); RoTimeCheck(m15); }
					if (!IsStorm16[i]) { MovBlt(i, _p, m16); RoTimeCheck(m16); }
					if (!IsStorm17[i]) { MovBlt(i, _p, m17); RoTimeCheck(m17); }
					if (!IsStorm18[i]) { MovBlt(i, _p, m18); RoTimeCheck(m18); }
					if (!IsStorm19[i]) { MovBlt(i, _p, m19); RoTimeCheck(m19); }
					if (!IsStorm20[i]) { MovBlt(i, _p, m20); RoTimeCheck(m20); }
					if (!IsStorm21[i]) { MovBlt(i, _p, m21); RoTimeCheck(m21); }
					if (!IsStorm22[i]) { MovBlt(i, _p, m22); RoTimeCheck(m22); }
					if (!IsStorm23[i]) { MovBlt(i, _p, m23); RoTimeCheck(m23); }
					if (!IsStorm24[i]) { MovBlt(i, _p, m24); RoTimeCheck(m24); }
					if (!IsStorm25[i]) { MovBlt(i, _p, m25); RoTimeCheck(m25); }
					if (!IsStorm26[i]) { MovBlt(i, _p, m26); RoTimeCheck(m26); }
					if (!IsStorm27[i]) { MovBlt(i, _p, m27); RoTimeCheck(m27); }
					if (!IsStorm28[i]) { MovBlt(i, _p, m28); RoTimeCheck(m28); }
					if (!IsStorm29[i]) { MovBlt(i, _p, m29); RoTimeCheck(m29); }
					if (!IsStorm30[i]) { MovBlt(i, _p, m30); RoTimeCheck(m30); }
					if (!IsStorm31[i]) { MovBlt(i, _p, m31); RoTimeCheck(m31); }
					if (!IsStorm32[i]) { MovBlt(i, _p, m32); RoTimeCheck(m32); }
					if (!IsStorm33[i]) { MovBlt(i, _p, m33); RoTimeCheck(m33); }
					if (!IsStorm34[i]) { MovBlt(i, _p, m34); RoTimeCheck(m34); }
					if (!IsStorm35[i]) { MovBlt(i, _p, m35); RoTimeCheck(m35); }
					if (!IsStorm36[i]) { MovBlt(i, _p, m36); RoTimeCheck(m36); }
					if (!IsStorm37[i]) { MovBlt(i, _p, m37); RoTimeCheck(m37); }
					if (!IsStorm38[i]) { MovBlt(i, _p, m38); RoTimeCheck(m38); }
					if (!IsStorm39[i]) { MovBlt(i, _p, m39); RoTimeCheck(m39); }
				} else { return; }
			}
		}
		/// <summary>
		/// Moves one slot of one model by one step. _m is the shared model object, so writes here
		/// are what later calls and RoTimeCheck read.
		/// </summary>
		void MovBlt(int i, Microsoft.Xna.Framework.Vector2 _p, G1_BossBlt_4_L_BltModel _m) {
			// First processing after release: the slot is placed at _p, and its heading and sprite
			// rotation are taken from the model's current index. Both are then kept for the slot's
			// whole flight.
			if (_m.Pos[i].X == 9999) {
				_m.Pos[i] = _p;
				_m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]);
				// Truncation turns 1234.9 into 1234. The index must stay within 0..3599, and
				// RoTimeCheck keeps it from passing the top.
				_m.intRo[i] = (int)_m.fRoTimes;
			}
			// Direction comes from the index frozen at launch, not the model's current one, so
			// each slot flies straight. Moving before drawing means the first drawn position is
			// already one step past _p.
			_m.Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
			_m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;
			Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
			// Collision is checked at the position after this step's move, the same one just
			// drawn.
			Game1.coll._04x04_ForBraver(_m.Pos[i]);
		}
		void RoTimeCheck(G1_BossBlt_4_L_BltModel _m) {
			// The step depends on the bomb state passed to MovTimeHlp and is scaled by roSpd. It
			// is added to a float, so fractional progress carries over between calls.
			_m.fRoTimes += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
			// The wrap drops any overshoot: from 3598 with a step of 5, the sum 3603 becomes 0,
			// not 3. A value of exactly 3599 stays, which keeps (int)fRoTimes at most 3599.
			if (_m.fRoTimes > 3599) _m.fRoTimes = 0;
		}
	}
}
