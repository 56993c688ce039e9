/*
 * Runs a wave of six enemies that enter from alternating sides of the screen, advanced by repeated
 * Draw calls after one Init. Init resets IsNext, the combo tracker cb0 and a 0.5 Delay1, then
 * gives each enemy a start point and an end point. Draw follows the same four steps as the other
 * _1Eny2 wave: it unlocks slots in order from the previous enemy's TimeChk, updates completion
 * once w05's TimeChk holds, draws the leading unlocked run, then reports all six enemies to cb0 by
 * index 0 to 5.
 */
using RalriNix._00_Hlp;
using RalriNix._06_Eny._3C.G4.向下2串甩;

using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny2 {
	public class W01 : WaveBase {
		/// <summary>
		/// Sizes both IsNext and cb0, so it must match the six enemies and the indices 0 to 5.
		/// </summary>
		private const int EnyCount = 6;

		private _00_Hlp.Score.Combo_In_Wave cb0;

		private EN w00 = new EN();
		private EN w01 = new EN();
		private EN w02 = new EN();
		private EN w03 = new EN();
		private EN w04 = new EN();
		private EN w05 = new EN();

		public W01(int _score) {
			CName = "0.";
			prm1 = 0.250f;
			prm2 = 0.500f;
			cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, EnyCount);
		}

		public void Init() {
			BaseInit();
			Delay1 = new AldeRen.OTT(0.500f);
			Delay1.Init();
			IsNext = new bool[EnyCount];
			cb0.Init();
			// Even-numbered enemies start 50 to the left of AldeRen.Res.WMin and odd-numbered ones
			// 50 to the right of WMax, with the start Y stepping down 300, 260 … 100. The whole
			// vector is scaled by V2.
			pBg = new Vector2(AldeRen.Res.WMin - 50f, 300f) * AldeRen.Res.V2;
			// Each end point adds a V2-scaled offset to the unscaled ScrCenter.X, with Y -50
			// scaled. Each enemy ends on the side opposite its start, at ±110, ±180 or ±250 from
			// the centre, so the paths cross.
			edPos = new Vector2(AldeRen.Res.ScrCenter.X,0f) + (new Vector2(200f - 90f, -50f) * AldeRen.Res.V2);
			// All six enemies use prm1 (0.250) times nextPrm.
			w00.Init(AldeRen.Hp.G4_033, pBg, edPos, prm1 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
			pBg = new Vector2(AldeRen.Res.WMax + 50f, 260f) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.ScrCenter.X, 0f) + (new Vector2(-110f, -50f) * AldeRen.Res.V2);
			w01.Init(AldeRen.Hp.G4_033, pBg, edPos, prm1 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
			pBg = new Vector2(AldeRen.Res.WMin - 50f, 220f) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.ScrCenter.X, 0f) + (new Vector2(180f, -50f) * AldeRen.Res.V2);
			w02.Init(AldeRen.Hp.G4_033, pBg, edPos, prm1 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
			pBg = new Vector2(AldeRen.Res.WMax + 50f, 180f) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.ScrCenter.X, 0f) + (new Vector2(-180f, -50f) * AldeRen.Res.V2);
			w03.Init(AldeRen.Hp.G4_033, pBg, edPos, prm1 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
			pBg = new Vector2(AldeRen.Res.WMin - 50f, 140f) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.ScrCenter.X, 0f) + (new Vector2(250f, -50f) * AldeRen.Res.V2);
			w04.Init(AldeRen.Hp.G4_033, pBg, edPos, prm1 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
			pBg = new Vector2(AldeRen.Res.WMax + 50f, 100f) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.ScrCenter.X, 0f) + (new Vector2(-250f, -50f) * AldeRen.Res.V2);
			w05.Init(AldeRen.Hp.G4_033, pBg, edPos, prm1 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
		}

		public void Draw() {
			if (IsOver) return;
			BaseDraw();
			_1_Chk1();
			_2_LastChk(w05.TimeChk);
			_3_Draw();
			_4_ScoreCombo();
		}

		private void _0_ChkIsMiss() {
			IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0, w05.IsHp0);
		}
		private void _1_Chk1() {
			if (IsBraverCollToStopWave()) return;
			tmpI = 0;
			if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;
			// Slot n uses the TimeChk of the enemy before it, from slot 1 with w00 through slot 5
			// with w04. A false result from _1_Chk1_Sub ends the pass.
			if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return; tmpI++;
			if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return; tmpI++;
			if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return; tmpI++;
			if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return; tmpI++;
			if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;

		}

		private void _2_LastChk(bool _timeChk) {
			//最後の確認
			if (!_timeChk) return;
			isCplt1 = Delay1.Update(Cfg.ItvPlus);
			AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver, w04.IsOver, w05.IsOver);
		}

		private void _3_Draw() {
			tmpI = 0;
			// Enemies are named "0.0" to "0.5", and drawing stops at the first locked slot.
			if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return; tmpI++;
			if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return; tmpI++;
			if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return; tmpI++;
			if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return; tmpI++;
			if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return; tmpI++;
			if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else return; tmpI++;
		}

		private void _4_ScoreCombo() {
			tmpI = 0;
			w00.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w05.ctrl.init.path.Combo(ref cb0, tmpI);
		}
	}
}
