/*
 * Defines three enemy waves (W00 with nine enemies, W01 and W02 with six each) that share the
 * WaveBase per-frame pipeline. The constructor builds a combo tracker from the score, and Init
 * must run before Draw because it creates the IsNext reveal flags and the Delay1 timer, resets the
 * tracker and sets each enemy's start and end points. Each Draw reveals enemies in a chain, then
 * advances the completion check once the chosen enemy's TimeChk holds, draws the revealed prefix
 * and feeds every enemy's combo state to the tracker.
 */
using Microsoft.Xna.Framework;
using Ctrl = RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩;
using Ctrl2 = RalriNix._06_Eny._3C.G4.向下2串甩;
namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny2 {
	/// <summary>
	/// Nine enemies in three groups of three; the groups differ only in the start and end points
	/// given in Init.
	/// </summary>
	public class W00 : WaveBase {
		/// <summary>
		/// Sizes both IsNext and the combo tracker, so it has to equal the number of enemies that
		/// _3_Draw and _4_ScoreCombo index (0 to 8).
		/// </summary>
		const int EnyCount = 9;

		public Ctrl.EN w00 = new Ctrl.EN("00");
		public Ctrl.EN w01 = new Ctrl.EN("00");
		public Ctrl.EN w02 = new Ctrl.EN("00");

		public Ctrl.EN w10 = new Ctrl.EN("00");
		public Ctrl.EN w11 = new Ctrl.EN("00");
		public Ctrl.EN w12 = new Ctrl.EN("00");

		public Ctrl.EN w20 = new Ctrl.EN("00");
		public Ctrl.EN w21 = new Ctrl.EN("00");
		public Ctrl.EN w22 = new Ctrl.EN("00");

		/// <summary>
		/// Built once in the constructor, reset in Init and fed one slot per enemy, by ref, in
		/// _4_ScoreCombo.
		/// </summary>
		RalriNix._00_Hlp.Score.Combo_In_Wave cb0;
		/// <summary>
		/// CName is the prefix of each enemy's draw label; prm1 and prm2 are later scaled by
		/// nextPrm and passed to each enemy's Init.
		/// </summary>
		public W00(int _score) {
			CName = "0.";
			prm1 = 0.06f;
			prm2 = 0.5f;
			cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, EnyCount);
		}

		/// <summary>
		/// Calling Init again recreates IsNext and resets the timer and tracker, which hides every
		/// enemy except index 0 until the reveal chain re-runs.
		/// </summary>
		public void Init() {
			BaseInit();

			Delay1 = new AldeRen.OTT(2.50f);
			Delay1.Init();

			IsNext = new bool[EnyCount];

			cb0.Init();

			// Vector2 times Vector2 scales each component, so (344,-15) and (334,100) are both
			// mapped by Res.V2; in the first group each end lies 10 left of and 115 below its
			// start.
			pBg = new Vector2(344,-15) * AldeRen.Res.V2;
			edPos = new Vector2(334, 100) * AldeRen.Res.V2;
			w00.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(394, -15) * AldeRen.Res.V2;
			edPos = new Vector2(384, 100) * AldeRen.Res.V2;
			w01.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(444, -15) * AldeRen.Res.V2;
			edPos = new Vector2(434, 100) * AldeRen.Res.V2;
			// The third enemy of each group (w02, w12, w22) gets prm2 instead of prm1.
			w02.Init(AldeRen.Hp.G4_050, pBg, edPos, prm2 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			// The second group starts near x 274 to 289 and ends far to the right (x 475 to 570).
			pBg = new Vector2(274, -15) * AldeRen.Res.V2;
			edPos = new Vector2(475, 100) * AldeRen.Res.V2;
			w10.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(274, -15) * AldeRen.Res.V2;
			edPos = new Vector2(515, 100) * AldeRen.Res.V2;
			w11.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(289, -15) * AldeRen.Res.V2;
			edPos = new Vector2(570, 100) * AldeRen.Res.V2;
			w12.Init(AldeRen.Hp.G4_050, pBg, edPos, prm2 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			// The third group mirrors the second: it starts at x 649 to 679 and ends at x 239 to
			// 269.
			pBg = new Vector2(649, -15) * AldeRen.Res.V2;
			edPos = new Vector2(239, 100) * AldeRen.Res.V2;
			w20.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(664, -15) * AldeRen.Res.V2;
			edPos = new Vector2(254, 100) * AldeRen.Res.V2;
			w21.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(679, -15) * AldeRen.Res.V2;
			edPos = new Vector2(269, 100) * AldeRen.Res.V2;
			w22.Init(AldeRen.Hp.G4_050, pBg, edPos, prm2 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
		}

		/// <summary>
		/// Reveal runs before drawing, so an enemy revealed this frame is drawn in the same frame;
		/// the completion check here is gated on w02's TimeChk.
		/// </summary>
		public void Draw() {
			if (IsOver) { return; }
			BaseDraw();
			_1_Chk1();
			_2_LastChk(w02.TimeChk);
			_3_Draw();
			_4_ScoreCombo();
		}

		/// <summary>
		/// Passes every enemy's IsHp0 flag, in field order, to IsMissChk.Chk along with the
		/// ott2ChkIsMissWhenIsOver timer by ref.
		/// </summary>
		void _0_ChkIsMiss() {
			RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w10.IsHp0, w11.IsHp0, w12.IsHp0, w20.IsHp0, w21.IsHp0, w22.IsHp0);
		}

		/// <summary>
		/// Index 0 is revealed unconditionally, and each later index i is handed to _1_Chk1_Sub
		/// with enemy i-1's TimeChk. The chain stops at the first false result, so index 4 is only
		/// tried after indexes 1 to 3 have passed. w22's TimeChk is not consulted, because there is
		/// no index 9.
		/// </summary>
		void _1_Chk1() {
			if (IsBraverCollToStopWave()) { return; }
			tmpI = 0;
			if (!IsNext[tmpI]) { IsNext[tmpI] = true; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w10.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w11.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w12.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w20.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w21.TimeChk)) { return; }
		}

		/// <summary>
		/// Nothing advances until the given TimeChk is true. After that, Delay1 steps by
		/// Cfg.ItvPlus each frame into isCplt1, and isCplt2 is updated from all nine IsOver flags.
		/// </summary>
		void _2_LastChk(bool _timeChk) {
			if (!_timeChk) { return; }
			isCplt1 = Delay1.Update(Cfg.ItvPlus);
			AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w10.IsOver, w11.IsOver, w12.IsOver, w20.IsOver, w21.IsOver, w22.IsOver);
		}

		/// <summary>
		/// Draws in IsNext order and stops at the first unrevealed slot, so only a revealed prefix
		/// is drawn. Labels are CName plus the index, for example "0." + 4 gives "0.4" for w11.
		/// </summary>
		void _3_Draw() {
			tmpI = 0;
			if (IsNext[tmpI]) { w00.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w01.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w02.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w10.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w11.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w12.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w20.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w21.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w22.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++;
		}

		/// <summary>
		/// Runs every frame for all nine enemies, revealed or not, with tracker slots 0 to 8 in the
		/// same order as IsNext and the draw labels.
		/// </summary>
		void _4_ScoreCombo() {
			tmpI = 0;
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

	/// <summary>
	/// Six enemies enter alternately from left and right and end near the horizontal centre; the
	/// completion check is gated on w05.
	/// </summary>
	public class W01 : WaveBase {
		const int EnyCount = 6;

		Ctrl2.EN w00 = new Ctrl2.EN();
		Ctrl2.EN w01 = new Ctrl2.EN();
		Ctrl2.EN w02 = new Ctrl2.EN();

		Ctrl2.EN w03 = new Ctrl2.EN();
		Ctrl2.EN w04 = new Ctrl2.EN();
		Ctrl2.EN w05 = new Ctrl2.EN();

		RalriNix._00_Hlp.Score.Combo_In_Wave cb0;
		public W01(int _score) {
			CName = "0.";
			prm1 = 0.25f;
			prm2 = 0.5f;
			cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, EnyCount);
		}

		public void Init() {
			BaseInit();

			// A shorter completion delay than W00 (0.5 versus 2.5).
			Delay1 = new AldeRen.OTT(0.50f);
			Delay1.Init();

			IsNext = new bool[EnyCount];

			cb0.Init();

			// Starts alternate between x = Res.WMin - 50 and x = Res.WMax + 50, with y stepping
			// down by 40 from 300 to 100. In each end point only the offset is scaled:
			// (ScrCenter.X, 0) + (110, -50) * V2.
			pBg = new Vector2(AldeRen.Res.WMin - 50, 300) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.ScrCenter.X, 0) + new Vector2(110, -50) * AldeRen.Res.V2;
			// All six enemies in this wave are initialized with prm1.
			w00.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(AldeRen.Res.WMax + 50, 260) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.ScrCenter.X, 0) + new Vector2(-10, -50) * AldeRen.Res.V2;
			w01.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(AldeRen.Res.WMin - 50, 220) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.ScrCenter.X, 0) + new Vector2(180, -50) * AldeRen.Res.V2;
			w02.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(AldeRen.Res.WMax + 50, 180) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.ScrCenter.X, 0) + new Vector2(-80, -50) * AldeRen.Res.V2;
			w03.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(AldeRen.Res.WMin - 50, 140) * AldeRen.Res.V2;
			// Left-entering enemies end at offsets +110, +180 and +250 from centre, and
			// right-entering ones at -10, -80 and -150.
			edPos = new Vector2(AldeRen.Res.ScrCenter.X, 0) + new Vector2(250, -50) * AldeRen.Res.V2;
			w04.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(AldeRen.Res.WMax + 50, 100) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.ScrCenter.X, 0) + new Vector2(-150, -50) * AldeRen.Res.V2;
			w05.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
		}

		public void Draw() {
			if (IsOver) { return; }
			BaseDraw();
			_1_Chk1();
			_2_LastChk(w05.TimeChk);
			_3_Draw();
			_4_ScoreCombo();
		}

		void _0_ChkIsMiss() {
			RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0, w05.IsHp0);
		}

		/// <summary>
		/// Reveals index i from enemy i-1's TimeChk for i = 1 to 5, and stops at the first false
		/// result.
		/// </summary>
		void _1_Chk1() {
			if (IsBraverCollToStopWave()) { return; }
			tmpI = 0;
			if (!IsNext[tmpI]) { IsNext[tmpI] = true; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) { return; }
		}

		void _2_LastChk(bool _timeChk) {
			if (!_timeChk) { return; }
			isCplt1 = Delay1.Update(Cfg.ItvPlus);
			AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver, w04.IsOver, w05.IsOver);
		}

		/// <summary>
		/// Same prefix-only drawing as W00, with labels "0.0" to "0.5".
		/// </summary>
		void _3_Draw() {
			tmpI = 0;
			if (IsNext[tmpI]) { w00.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w01.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w02.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w03.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w04.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w05.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++;
		}

		/// <summary>
		/// Feeds tracker slots 0 to 5 every frame in field order.
		/// </summary>
		void _4_ScoreCombo() {
			tmpI = 0;
			w00.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w05.ctrl.init.path.Combo(ref cb0, tmpI);
		}
	}

	/// <summary>
	/// Six enemies start above the screen at y -50; three end on the left and three on the right.
	/// The completion check is gated on w05.
	/// </summary>
	public class W02 : WaveBase {
		const int EnyCount = 6;

		Ctrl2.EN w00 = new Ctrl2.EN();
		Ctrl2.EN w01 = new Ctrl2.EN();
		Ctrl2.EN w02 = new Ctrl2.EN();

		Ctrl2.EN w03 = new Ctrl2.EN();
		Ctrl2.EN w04 = new Ctrl2.EN();
		Ctrl2.EN w05 = new Ctrl2.EN();

		RalriNix._00_Hlp.Score.Combo_In_Wave cb0;
		public W02(int _score) {
			CName = "0.";
			prm1 = 0.025f;
			// prm2 comes from the inherited prm06F and is used only for w02.
			prm2 = prm06F;
			cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, EnyCount);
		}

		public void Init() {
			BaseInit();

			// The completion delay here is 1.0, between those of W00 and W01.
			Delay1 = new AldeRen.OTT(1.00f);
			Delay1.Init();

			IsNext = new bool[EnyCount];

			cb0.Init();

			// The first three start at x 450, 520 and 590 and end at x = Res.WMin - 50, with y
			// 300, 220 and 140.
			pBg = new Vector2(450, -50) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.WMin - 50, 300) * AldeRen.Res.V2;
			w00.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(520, -50) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.WMin - 50, 220) * AldeRen.Res.V2;
			w01.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(590, -50) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.WMin - 50, 140) * AldeRen.Res.V2;
			w02.Init(AldeRen.Hp.G4_050, pBg, edPos, prm2 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(250, -50) * AldeRen.Res.V2;
			// WMax + 50 - 100 evaluates to WMax - 50, so the last three end 50 inside WMax, at y
			// 260, 180 and 100.
			edPos = new Vector2(AldeRen.Res.WMax + 50 - 100, 260) * AldeRen.Res.V2;
			w03.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(180, -50) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.WMax + 50 - 100, 180) * AldeRen.Res.V2;
			w04.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);

			pBg = new Vector2(250, -50) * AldeRen.Res.V2;
			edPos = new Vector2(AldeRen.Res.WMax + 50 - 100, 100) * AldeRen.Res.V2;
			w05.Init(AldeRen.Hp.G4_050, pBg, edPos, prm1 * nextPrm, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, 2.8f, AldeRen.Score.S00500);
		}

		public void Draw() {
			if (IsOver) { return; }
			BaseDraw();
			_1_Chk1();
			_2_LastChk(w05.TimeChk);
			_3_Draw();
			_4_ScoreCombo();
		}

		void _0_ChkIsMiss() {
			RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0, w05.IsHp0);
		}

		/// <summary>
		/// The reveal chain matches W01's: index 0 always, then index i from enemy i-1's TimeChk.
		/// </summary>
		void _1_Chk1() {
			if (IsBraverCollToStopWave()) { return; }
			tmpI = 0;
			if (!IsNext[tmpI]) { IsNext[tmpI] = true; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) { return; }
			tmpI++; if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) { return; }
		}

		/// <summary>
		/// Once w05's TimeChk holds, the delay advances and isCplt2 is updated from all six IsOver
		/// flags.
		/// </summary>
		void _2_LastChk(bool _timeChk) {
			if (!_timeChk) { return; }
			isCplt1 = Delay1.Update(Cfg.ItvPlus);
			AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver, w04.IsOver, w05.IsOver);
		}

		void _3_Draw() {
			tmpI = 0;
			if (IsNext[tmpI]) { w00.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w01.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w02.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w03.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w04.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++; if (IsNext[tmpI]) { w05.Draw(CName + tmpI.ToString()); } else { return; }
			tmpI++;
		}

		/// <summary>
		/// Slot indexes 0 to 5 follow the same order as IsNext and the draw labels.
		/// </summary>
		void _4_ScoreCombo() {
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
