/*
 * Runs a bullet pattern of 39 streams, each a G1_BossBlt_4_L_BltModel with 32 slots plus a
 * matching flag array. Slots are released one at a time from a shared clock. Init sets each
 * stream's starting direction index, marks every slot unspawned and clears the flags, and it must
 * run before either draw method. Each frame, Draw_Eny or Draw_Boss advances the clock, then for
 * every released slot of every unflagged stream MovBlt moves, draws and collision-tests the bullet
 * while RoTimeCheck turns that stream's index.
 */
using Microsoft.Xna.Framework;
 
using RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt4;
using RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt4.BltMov006;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt4
{
	public class G1_BossBlt_5_R
	{
		/// <summary>
		/// Shared release clock for all 39 streams. It is reset by Init and advanced only by the
		/// draw methods, and slot i is released once it passes i × itv.
		/// </summary>
		float fTimes;
		/// <summary>
		/// Slots per stream. It must not exceed 32, the size the models and initial flag arrays are
		/// built with, or the loops index past them.
		/// </summary>
		int BNum = 32;
		float itv = 0.22f;
		/// <summary>
		/// Evaluated once when the object is built, so a later change to Res.W does not alter
		/// bullet speed.
		/// </summary>
		float spd = 800 * AldeRen.Res.W;
		/// <summary>
		/// Multiplier on the turn factor from MovFctPerSec_RoSpd_EnyBlt, applied each time
		/// RoTimeCheck runs.
		/// </summary>
		float roSpd = 130f;

		/// <summary>
		/// Each model's slot i pairs with index i of the flag array declared after it, and a true
		/// flag makes both draw methods skip that slot. Init replaces the flag arrays, so anything
		/// still holding an earlier array no longer affects drawing.
		/// </summary>
		public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm01 = new bool[32];
		public G1_BossBlt_4_L_BltModel model02 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm02 = new bool[32];
		public G1_BossBlt_4_L_BltModel model03 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm03 = new bool[32];
		public G1_BossBlt_4_L_BltModel model04 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm04 = new bool[32];
		public G1_BossBlt_4_L_BltModel model05 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm05 = new bool[32];
		public G1_BossBlt_4_L_BltModel model06 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm06 = new bool[32];
		public G1_BossBlt_4_L_BltModel model07 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm07 = new bool[32];
		public G1_BossBlt_4_L_BltModel model08 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm08 = new bool[32];
		public G1_BossBlt_4_L_BltModel model09 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm09 = new bool[32];
		public G1_BossBlt_4_L_BltModel model10 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm10 = new bool[32];
		public G1_BossBlt_4_L_BltModel model11 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm11 = new bool[32];
		public G1_BossBlt_4_L_BltModel model12 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm12 = new bool[32];
		public G1_BossBlt_4_L_BltModel model13 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm13 = new bool[32];
		public G1_BossBlt_4_L_BltModel model14 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm14 = new bool[32];
		public G1_BossBlt_4_L_BltModel model15 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm15 = new bool[32];
		public G1_BossBlt_4_L_BltModel model16 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm16 = new bool[32];
		public G1_BossBlt_4_L_BltModel model17 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm17 = new bool[32];
		public G1_BossBlt_4_L_BltModel model18 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm18 = new bool[32];
		public G1_BossBlt_4_L_BltModel model19 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm19 = new bool[32];
		public G1_BossBlt_4_L_BltModel model20 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm20 = new bool[32];
		public G1_BossBlt_4_L_BltModel model21 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm21 = new bool[32];
		public G1_BossBlt_4_L_BltModel model22 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm22 = new bool[32];
		public G1_BossBlt_4_L_BltModel model23 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm23 = new bool[32];
		public G1_BossBlt_4_L_BltModel model24 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm24 = new bool[32];
		public G1_BossBlt_4_L_BltModel model25 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm25 = new bool[32];
		public G1_BossBlt_4_L_BltModel model26 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm26 = new bool[32];
		public G1_BossBlt_4_L_BltModel model27 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm27 = new bool[32];
		public G1_BossBlt_4_L_BltModel model28 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm28 = new bool[32];
		public G1_BossBlt_4_L_BltModel model29 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm29 = new bool[32];
		public G1_BossBlt_4_L_BltModel model30 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm30 = new bool[32];
		public G1_BossBlt_4_L_BltModel model31 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm31 = new bool[32];
		public G1_BossBlt_4_L_BltModel model32 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm32 = new bool[32];
		public G1_BossBlt_4_L_BltModel model33 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm33 = new bool[32];
		public G1_BossBlt_4_L_BltModel model34 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm34 = new bool[32];
		public G1_BossBlt_4_L_BltModel model35 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm35 = new bool[32];
		public G1_BossBlt_4_L_BltModel model36 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm36 = new bool[32];
		public G1_BossBlt_4_L_BltModel model37 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm37 = new bool[32];
		public G1_BossBlt_4_L_BltModel model38 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm38 = new bool[32];
		public G1_BossBlt_4_L_BltModel model39 = new G1_BossBlt_4_L_BltModel(32);
		public bool[] IsStorm39 = new bool[32];

		public G1_BossBlt_5_R()
		{
		}

		/* ---------------------------------------------
		 * Name : Init
		 * ---------------------------------------------*/
		public void Init()
		{
			// Starting direction indices come in threes 10 apart, each three 100 above the last.
			// They run from 1201 for model34 up to 2421 for model33. MovBlt truncates them to
			// table indices when a bullet spawns.
			this.fTimes = 0;
			model34.fRoTimes = 1201;
			model35.fRoTimes = 1211;
			model36.fRoTimes = 1221;
			model37.fRoTimes = 1301;
			model38.fRoTimes = 1311;
			model39.fRoTimes = 1321;
			model01.fRoTimes = 1401;
			model02.fRoTimes = 1411;
			model03.fRoTimes = 1421;
			model04.fRoTimes = 1501;
			model05.fRoTimes = 1511;
			model06.fRoTimes = 1521;
			model07.fRoTimes = 1601;
			model08.fRoTimes = 1611;
			model09.fRoTimes = 1621;
			model10.fRoTimes = 1701;
			model11.fRoTimes = 1711;
			model12.fRoTimes = 1721;
			model13.fRoTimes = 1801;
			model14.fRoTimes = 1811;
			model15.fRoTimes = 1821;
			model16.fRoTimes = 1901;
			model17.fRoTimes = 1911;
			model18.fRoTimes = 1921;
			model19.fRoTimes = 2001;
			model20.fRoTimes = 2011;
			model21.fRoTimes = 2021;
			model22.fRoTimes = 2101;
			model23.fRoTimes = 2111;
			model24.fRoTimes = 2121;
			model25.fRoTimes = 2201;
			model26.fRoTimes = 2211;
			model27.fRoTimes = 2221;
			model28.fRoTimes = 2301;
			model29.fRoTimes = 2311;
			model30.fRoTimes = 2321;
			model31.fRoTimes = 2401;
			model32.fRoTimes = 2411;
			model33.fRoTimes = 2421;
			/* ---------------------------------------------
			 * Screen pos init
			 * ---------------------------------------------*/
			for (int i = 0; i < BNum; i++)
			{
				// X = 9999 marks a slot as not yet spawned, and MovBlt places the bullet at the
				// shooter on its first call for such a slot. Only X is reset, so Y keeps its old
				// value until that placement overwrites it.
				model01.v2Pos[i].X = 9999;
				model02.v2Pos[i].X = 9999;
				model03.v2Pos[i].X = 9999;
				model04.v2Pos[i].X = 9999;
				model05.v2Pos[i].X = 9999;
				model06.v2Pos[i].X = 9999;
				model07.v2Pos[i].X = 9999;
				model08.v2Pos[i].X = 9999;
				model09.v2Pos[i].X = 9999;
				model10.v2Pos[i].X = 9999;
				model11.v2Pos[i].X = 9999;
				model12.v2Pos[i].X = 9999;
				model13.v2Pos[i].X = 9999;
				model14.v2Pos[i].X = 9999;
				model15.v2Pos[i].X = 9999;
				model16.v2Pos[i].X = 9999;
				model17.v2Pos[i].X = 9999;
				model18.v2Pos[i].X = 9999;
				model19.v2Pos[i].X = 9999;
				model20.v2Pos[i].X = 9999;
				model21.v2Pos[i].X = 9999;
				model22.v2Pos[i].X = 9999;
				model23.v2Pos[i].X = 9999;
				model24.v2Pos[i].X = 9999;
				model25.v2Pos[i].X = 9999;
				model26.v2Pos[i].X = 9999;
				model27.v2Pos[i].X = 9999;
				model28.v2Pos[i].X = 9999;
				model29.v2Pos[i].X = 9999;
				model30.v2Pos[i].X = 9999;
				model31.v2Pos[i].X = 9999;
				model32.v2Pos[i].X = 9999;
				model33.v2Pos[i].X = 9999;
				model34.v2Pos[i].X = 9999;
				model35.v2Pos[i].X = 9999;
				model36.v2Pos[i].X = 9999;
				model37.v2Pos[i].X = 9999;
				model38.v2Pos[i].X = 9999;
				model39.v2Pos[i].X = 9999;
			}
			// New bool arrays are all false, so after Init every slot of every stream is live
			// again.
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
		/// Advances the clock by TElps × 10 unless the shooter has no HP or the pattern is over.
		/// With either flag set the clock stops, but already released slots keep moving, drawing
		/// and colliding, because the loop below still runs.
		/// </summary>
		public void Draw_Eny(Vector2 _p, bool _isHp0, bool _isOver)
		{
			if (_isHp0 == true || _isOver == true) { } else { this.fTimes += AldeRen.MovTimeHlp.TElps * 10; }
			for (int i = 0; i < BNum; i++)
			{
				// At fTimes 0.5, slots 0, 1 and 2 run (thresholds 0, 0.22, 0.44) and slot 3 (0.66)
				// returns. Returning is correct because thresholds grow with i. Slot 0 needs
				// fTimes above 0, so nothing appears until the clock first advances.
				if ((this.fTimes > i * itv))
				{
					#region [Blt19]
					//Move
					if (IsStorm01[i] == false) { MovBlt(i, _p, model01); RoTimeCheck(model01); }
					// For each slot, streams are processed in order 01 to 39. RoTimeCheck runs
					// once per released slot, so with k slots out a stream's index drops k times
					// per frame. Bullets spawned later therefore take directions further along the
					// turn.
					if (IsStorm02[i] == false) { MovBlt(i, _p, model02); RoTimeCheck(model02); }
					if (IsStorm03[i] == false) { MovBlt(i, _p, model03); RoTimeCheck(model03); }
					if (IsStorm04[i] == false) { MovBlt(i, _p, model04); RoTimeCheck(model04); }
					if (IsStorm05[i] == false) { MovBlt(i, _p, model05); RoTimeCheck(model05); }
					if (IsStorm06[i] == false) { MovBlt(i, _p, model06); RoTimeCheck(model06); }
					if (IsStorm07[i] == false) { MovBlt(i, _p, model07); RoTimeCheck(model07); }
					if (IsStorm08[i] == false) { MovBlt(i, _p, model08); RoTimeCheck(model08); }
					if (IsStorm09[i] == false) { MovBlt(i, _p, model09); RoTimeCheck(model09); }
					if (IsStorm10[i] == false) { MovBlt(i, _p, model10); RoTimeCheck(model10); }
					if (IsStorm11[i] == false) { MovBlt(i, _p, model11); RoTimeCheck(model11); }
					if (IsStorm12[i] == false) { MovBlt(i, _p, model12); RoTimeCheck(model12); }
					if (IsStorm13[i] == false) { MovBlt(i, _p, model13); RoTimeCheck(model13); }
					if (IsStorm14[i] == false) { MovBlt(i, _p, model14); RoTimeCheck(model14); }
					if (IsStorm15[i] == false) { MovBlt(i, _p, model15); RoTimeCheck(model15); }
					if (IsStorm16[i] == false) { MovBlt(i, _p, model16); RoTimeCheck(model16); }
					if (IsStorm17[i] == false) { MovBlt(i, _p, model17); RoTimeCheck(model17); }
					if (IsStorm18[i] == false) { MovBlt(i, _p, model18); RoTimeCheck(model18); }
					if (IsStorm19[i] == false) { MovBlt(i, _p, model19); RoTimeCheck(model19); }
					if (IsStorm20[i] == false) { MovBlt(i, _p, model20); RoTimeCheck(model20); }
					if (IsStorm21[i] == false) { MovBlt(i, _p, model21); RoTimeCheck(model21); }
					if (IsStorm22[i] == false) { MovBlt(i, _p, model22); RoTimeCheck(model22); }
					if (IsStorm23[i] == false) { MovBlt(i, _p, model23); RoTimeCheck(model23); }
					if (IsStorm24[i] == false) { MovBlt(i, _p, model24); RoTimeCheck(model24); }
					if (IsStorm25[i] == false) { MovBlt(i, _p, model25); RoTimeCheck(model25); }
					if (IsStorm26[i] == false) { MovBlt(i, _p, model26); RoTimeCheck(model26); }
					if (IsStorm27[i] == false) { MovBlt(i, _p, model27); RoTimeCheck(model27); }
					if (IsStorm28[i] == false) { MovBlt(i, _p, model28); RoTimeCheck(model28); }
					if (IsStorm29[i] == false) { MovBlt(i, _p, model29); RoTimeCheck(model29); }
					if (IsStorm30[i] == false) { MovBlt(i, _p, model30); RoTimeCheck(model30); }
					if (IsStorm31[i] == false) { MovBlt(i, _p, model31); RoTimeCheck(model31); }
					if (IsStorm32[i] == false) { MovBlt(i, _p, model32); RoTimeCheck(model32); }
					if (IsStorm33[i] == false) { MovBlt(i, _p, model33); RoTimeCheck(model33); }
					if (IsStorm34[i] == false) { MovBlt(i, _p, model34); RoTimeCheck(model34); }
					if (IsStorm35[i] == false) { MovBlt(i, _p, model35); RoTimeCheck(model35); }
					if (IsStorm36[i] == false) { MovBlt(i, _p, model36); RoTimeCheck(model36); }
					if (IsStorm37[i] == false) { MovBlt(i, _p, model37); RoTimeCheck(model37); }
					if (IsStorm38[i] == false) { MovBlt(i, _p, model38); RoTimeCheck(model38); }
					if (IsStorm39[i] == false) { MovBlt(i, _p, model39); RoTimeCheck(model39); }
					#endregion
				}
				else
				{ return; }
			}
		}
		/* ---------------------------------------------
		 * _p = Eny
		 * ---------------------------------------------*/
		public void Draw_Boss(Vector2 _p, bool _isHp0)
		{
			// Works like Draw_Eny, except the clock advances by Cfg.ItvPlus / Res.W × 10 and only
			// the HP flag stops it.
			if (_isHp0 == true) { } else { this.fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10; }
			for (int i = 0; i < BNum; i++)
			{
				// Uses the same release rule as Draw_Eny: slot i runs once fTimes exceeds i ×
				// 0.22, and the first slot not yet due returns.
				if ((this.fTimes > i * itv))
				{
					#region [Blt19]
					//Move
					if (IsStorm01[i] == false) { MovBlt(i, _p, model01); RoTimeCheck(model01); }
					if (IsStorm02[i] == false) { MovBlt(i, _p, model02); RoTimeCheck(model02); }
					if (IsStorm03[i] == false) { MovBlt(i, _p, model03); RoTimeCheck(model03); }
					if (IsStorm04[i] == false) { MovBlt(i, _p, model04); RoTimeCheck(model04); }
					if (IsStorm05[i] == false) { MovBlt(i, _p, model05); RoTimeCheck(model05); }
					if (IsStorm06[i] == false) { MovBlt(i, _p, model06); RoTimeCheck(model06); }
					if (IsStorm07[i] == false) { MovBlt(i, _p, model07); RoTimeCheck(model07); }
					if (IsStorm08[i] == false) { MovBlt(i, _p, model08); RoTimeCheck(model08); }
					if (IsStorm09[i] == false) { MovBlt(i, _p, model09); RoTimeCheck(model09); }
					if (IsStorm10[i] == false) { MovBlt(i, _p, model10); RoTimeCheck(model10); }
					if (IsStorm11[i] == false) { MovBlt(i, _p, model11); RoTimeCheck(model11); }
					if (IsStorm12[i] == false) { MovBlt(i, _p, model12); RoTimeCheck(model12); }
					if (IsStorm13[i] == false) { MovBlt(i, _p, model13); RoTimeCheck(model13); }
					if (IsStorm14[i] == false) { MovBlt(i, _p, model14); RoTimeCheck(model14); }
					if (IsStorm15[i] == false) { MovBlt(i, _p, model15); RoTimeCheck(model15); }
					if (IsStorm16[i] == false) { MovBlt(i, _p, model16); RoTimeCheck(model16); }
					if (IsStorm17[i] == false) { MovBlt(i, _p, model17); RoTimeCheck(model17); }
					if (IsStorm18[i] == false) { MovBlt(i, _p, model18); RoTimeCheck(model18); }
					if (IsStorm19[i] == false) { MovBlt(i, _p, model19); RoTimeCheck(model19); }
					if (IsStorm20[i] == false) { MovBlt(i, _p, model20); RoTimeCheck(model20); }
					if (IsStorm21[i] == false) { MovBlt(i, _p, model21); RoTimeCheck(model21); }
					if (IsStorm22[i] == false) { MovBlt(i, _p, model22); RoTimeCheck(model22); }
					if (IsStorm23[i] == false) { MovBlt(i, _p, model23); RoTimeCheck(model23); }
					if (IsStorm24[i] == false) { MovBlt(i, _p, model24); RoTimeCheck(model24); }
					if (IsStorm25[i] == false) { MovBlt(i, _p, model25); RoTimeCheck(model25); }
					if (IsStorm26[i] == false) { MovBlt(i, _p, model26); RoTimeCheck(model26); }
					if (IsStorm27[i] == false) { MovBlt(i, _p, model27); RoTimeCheck(model27); }
					if (IsStorm28[i] == false) { MovBlt(i, _p, model28); RoTimeCheck(model28); }
					if (IsStorm29[i] == false) { MovBlt(i, _p, model29); RoTimeCheck(model29); }
					if (IsStorm30[i] == false) { MovBlt(i, _p, model30); RoTimeCheck(model30); }
					if (IsStorm31[i] == false) { MovBlt(i, _p, model31); RoTimeCheck(model31); }
					if (IsStorm32[i] == false) { MovBlt(i, _p, model32); RoTimeCheck(model32); }
					if (IsStorm33[i] == false) { MovBlt(i, _p, model33); RoTimeCheck(model33); }
					if (IsStorm34[i] == false) { MovBlt(i, _p, model34); RoTimeCheck(model34); }
					if (IsStorm35[i] == false) { MovBlt(i, _p, model35); RoTimeCheck(model35); }
					if (IsStorm36[i] == false) { MovBlt(i, _p, model36); RoTimeCheck(model36); }
					if (IsStorm37[i] == false) { MovBlt(i, _p, model37); RoTimeCheck(model37); }
					if (IsStorm38[i] == false) { MovBlt(i, _p, model38); RoTimeCheck(model38); }
					if (IsStorm39[i] == false) { MovBlt(i, _p, model39); RoTimeCheck(model39); }
					#endregion
				}
				else
				{ return; }
			}
		}

		/// <summary>
		/// Handles one bullet of stream _m in slot i. It spawns the bullet at _p on first call,
		/// moves it along its stored direction, draws it, then runs _04x04_ForBraver at its
		/// position. The direction index is captured from _m.fRoTimes only at spawn, so later
		/// RoTimeCheck calls affect bullets spawned afterwards, not ones already in flight.
		/// </summary>
		void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
		{
			// Pos init
			if (_m.v2Pos[i].X == 9999) { _m.v2Pos[i] = _p;
			// Sprite rotation is derived from the same c3600 entry used for travel plus the fixed
			// c0360 term, negated. It is set only at spawn, so each bullet's drawn angle stays
			// constant.
			_m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]); //down
			// The cast truncates, so fRoTimes 1200.7 gives index 1200. RoTimeCheck keeps fRoTimes
			// from staying below 0, so the index is never negative.
			_m.intRo[i] = (int)_m.fRoTimes; }
			//Mov
			_m.v2Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * this.spd;
			// Each call moves the bullet by the table's x and y components at its fixed index,
			// scaled by Cfg.ItvPlus and spd. The step does not read the release clock, so bullets
			// keep moving while that clock is stopped.
			_m.v2Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * this.spd;
			//draw
			Game1.Ctt.c.draw菱形紫(_m.v2Pos[i], _m.fRo[i], Game1.sbBltA);
			//Col
			Game1.coll._04x04_ForBraver(_m.v2Pos[i]);
		}

		/// <summary>
		/// Lowers a stream's direction index by the frame's turn factor × roSpd and wraps it when
		/// it goes below zero. It is called once per released slot per frame, not once per frame.
		/// </summary>
		void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
		{
			// The factor is fetched fresh on every call from the current bomb state and bomb type;
			// it is not cached per frame.
			_m.fRoTimes -= AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
			// Any overshoot below zero is dropped rather than carried: −5 becomes 3599, not 3595.
			// Values from 0 up to 1 are kept and truncate to index 0 in MovBlt.
			if (_m.fRoTimes < 0) { _m.fRoTimes = 3599; }
		}
	}
}
