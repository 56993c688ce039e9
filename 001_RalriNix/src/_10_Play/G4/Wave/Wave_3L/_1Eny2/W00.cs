/*
 * Runs a wave of nine enemies in three triples, advanced by repeated Draw calls after one Init.
 * Init resets the shared state (the IsNext flags, the combo tracker cb0 and a 2.5 Delay1) and
 * gives each enemy a start point and an end point. Each Draw call unlocks slots in order, each
 * gated on the previous enemy's TimeChk, then updates the completion flags, then draws the leading
 * run of unlocked slots, then reports every enemy to cb0. Slot indices 0 to 8 follow the field
 * order w00, w01, w02, w10 … w22, and that order must stay aligned across all of these steps.
 */
using RalriNix._00_Hlp;
using RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩;

using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny2 {

	public class W00 : WaveBase {
		/// <summary>
		/// Sizes both IsNext and cb0, so it must equal the number of enemies, because slots 0 to 8
		/// are indexed directly.
		/// </summary>
		private const int EnyCount = 9;

		private _00_Hlp.Score.Combo_In_Wave cb0;

		public EN w00 = new EN("00");
		public EN w01 = new EN("00");
		public EN w02 = new EN("00");
		public EN w10 = new EN("00");
		public EN w11 = new EN("00");
		public EN w12 = new EN("00");
		public EN w20 = new EN("00");
		public EN w21 = new EN("00");
		public EN w22 = new EN("00");

		public W00(int _score) {
			CName = "0.";
			prm1 = 0.060f;
			prm2 = 0.500f;
			cb0 = new _00_Hlp.Score.Combo_In_Wave(_score, EnyCount);
		}

		public void Init() {
			BaseInit();
			Delay1 = new AldeRen.OTT(2.500f);
			Delay1.Init();
			IsNext = new bool[EnyCount];
			cb0.Init();
			// Points are built in base units and then scaled by AldeRen.Res.V2. The first triple
			// starts at X 344, 394 and 444 with Y -15, and each enemy ends 10 to the left of its
			// start at Y 100.
			pBg = new Vector2((200f + 144), -15f) * AldeRen.Res.V2;
			edPos = new Vector2((200f + 134), 100f) * AldeRen.Res.V2;
			// The last enemy of each triple (w02, w12, w22) gets prm2 (0.500) times nextPrm, and
			// the others get prm1 (0.060) times nextPrm.
			w00.Init(AldeRen.Hp.G4_031, pBg, edPos, prm1 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270,2.8f, AldeRen.Score.S00500);
			pBg = new Vector2((200f + 194), -15f) * AldeRen.Res.V2;
			edPos = new Vector2((200f + 184), 100f) * AldeRen.Res.V2;
			w01.Init(AldeRen.Hp.G4_031, pBg, edPos, prm1 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
			pBg = new Vector2((200f + 244), -15f) * AldeRen.Res.V2;
			edPos = new Vector2((200f + 234), 100f) * AldeRen.Res.V2;
			w02.Init(AldeRen.Hp.G4_031, pBg, edPos, prm2 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
			// The second triple starts at X 274 to 289 and ends at X 475 to 570, so it travels
			// right.
			pBg = new Vector2(274f, -15f) * AldeRen.Res.V2;
			edPos = new Vector2((475f), 100f) * AldeRen.Res.V2;
			w10.Init(AldeRen.Hp.G4_031, pBg, edPos, prm1 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
			pBg = new Vector2(274f, -15f) * AldeRen.Res.V2;
			edPos = new Vector2((515f), 100f) * AldeRen.Res.V2;
			w11.Init(AldeRen.Hp.G4_031, pBg, edPos, prm1 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
			pBg = new Vector2(289f, -15f) * AldeRen.Res.V2;
			edPos = new Vector2((570f), 100f) * AldeRen.Res.V2;
			w12.Init(AldeRen.Hp.G4_031, pBg, edPos, prm2 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
			// The third triple starts at X 649 to 679 and ends at X 239 to 269, so it travels
			// left.
			pBg = new Vector2(649f, -15f) * AldeRen.Res.V2;
			edPos = new Vector2((239f), 100f) * AldeRen.Res.V2;
			w20.Init(AldeRen.Hp.G4_031, pBg, edPos, prm1 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
			pBg = new Vector2(664f, -15f) * AldeRen.Res.V2;
			edPos = new Vector2((254f), 100f) * AldeRen.Res.V2;
			w21.Init(AldeRen.Hp.G4_031, pBg, edPos, prm1 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
			pBg = new Vector2(679f, -15f) * AldeRen.Res.V2;
			edPos = new Vector2((269f), 100f) * AldeRen.Res.V2;
			w22.Init(AldeRen.Hp.G4_031, pBg, edPos, prm2 * nextPrm, (AldeRen.EBrkType.s1), AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
		}


		public void Draw() {
			if (IsOver) return;
			BaseDraw();
			_1_Chk1();
			_2_LastChk(w02.TimeChk);
			_3_Draw();
			_4_ScoreCombo();
		}

		private void _0_ChkIsMiss() {
			IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w10.IsHp0, w11.IsHp0, w12.IsHp0, w20.IsHp0, w21.IsHp0, w22.IsHp0);
		}
		private void _1_Chk1() {
			// When IsBraverCollToStopWave is true, no slot is unlocked in this call, but enemies
			// that are already unlocked are still drawn by _3_Draw.
			if (IsBraverCollToStopWave()) return;
			// Slot 0 is always unlocked. Each tmpI++ is a separate statement after the if, so it
			// runs either way.
			tmpI = 0;
			if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;
			// Slot n is passed to _1_Chk1_Sub with the TimeChk of enemy n-1, e.g. slot 1 with w00,
			// up to slot 8 with w21. A false result ends the pass for this call.
			if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return; tmpI++;
			if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return; tmpI++;
			if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return; tmpI++;
			if (!_1_Chk1_Sub(tmpI, w10.TimeChk)) return; tmpI++;
			if (!_1_Chk1_Sub(tmpI, w11.TimeChk)) return; tmpI++;
			if (!_1_Chk1_Sub(tmpI, w12.TimeChk)) return; tmpI++;
			if (!_1_Chk1_Sub(tmpI, w20.TimeChk)) return; tmpI++;
			if (!_1_Chk1_Sub(tmpI, w21.TimeChk)) return;

		}

		private void _2_LastChk(bool _timeChk) {
			//最後の確認
			if (!_timeChk) return;
			// Delay1 advances by Cfg.ItvPlus only on calls where the passed TimeChk is true.
			isCplt1 = Delay1.Update(Cfg.ItvPlus);
			AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w10.IsOver, w11.IsOver, w12.IsOver, w20.IsOver, w21.IsOver, w22.IsOver);
		}

		private void _3_Draw() {
			tmpI = 0;
			// Drawing stops at the first locked slot. Each name is CName plus the slot number,
			// e.g. w10 in slot 3 is drawn as "0.3".
			if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return; tmpI++;
			if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return; tmpI++;
			if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return; tmpI++;
			if (IsNext[tmpI]) w10.Draw(CName + tmpI.ToString()); else return; tmpI++;
			if (IsNext[tmpI]) w11.Draw(CName + tmpI.ToString()); else return; tmpI++;
			if (IsNext[tmpI]) w12.Draw(CName + tmpI.ToString()); else return; tmpI++;
			if (IsNext[tmpI]) w20.Draw(CName + tmpI.ToString()); else return; tmpI++;
			if (IsNext[tmpI]) w21.Draw(CName + tmpI.ToString()); else return; tmpI++;
			if (IsNext[tmpI]) w22.Draw(CName + tmpI.ToString()); else return; tmpI++;
		}

		private void _4_ScoreCombo() {
			tmpI = 0;
			// Every enemy reports on each call, whether its slot is locked or not. cb0 is passed
			// by ref so that the callee can update the field itself.
			w00.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w10.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w11.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w12.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w20.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w21.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w22.ctrl.init.path.Combo(ref cb0, tmpI);
		}
	}
}
