/*
 * Runs a mixed wave of eleven enemies: six that travel straight down two columns, one 两颗分叉 enemy,
 * and four Dragon enemies of the 自机狙非跟踪 variants. Init, called before Draw, resets the base state
 * and the delay, allocates one IsNext flag per enemy, resets three combo counters and sets each
 * enemy's path and stats. Each Draw call releases the enemies in slot order w00, w01, w03 to w06,
 * w02, then w32 to w35, each one on the previous enemy's TimeChk. It then runs the closing check
 * off w35, draws the released enemies and feeds three separate combo groups.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G1.Wave.Wave_2H
{
    namespace _2Eny2
    {
		using AldeRen;
		using _00_Hlp.Score;
		using _06_Eny._3C.G1;
		using Dragon = _06_Eny._3C.G1.Dragon;
		using _06_Eny._3C.G1.P1到达停留P2_360两组错位45度与错位十字;
		using Two = _06_Eny._3C.G1.两颗分叉.EN;


		public class W00 : WaveBase
		{
			/// <summary>
			/// One release slot per enemy. The slot order differs from the field numbering: w03
			/// takes slot 2 and w02 takes slot 6.
			/// </summary>
			const int EnyCount = 11;

			const float fMin = 0.7f;
			const float fMax = 1.3f;

			/// <summary>
			/// The three combos match the three groups fed in _4_ScoreCombo: the six column
			/// enemies, the single Two enemy and the four dragons.
			/// </summary>
			Combo_In_Wave cb1 = new Combo_In_Wave(Score.S01000, (6));
			Combo_In_Wave cb2 = new Combo_In_Wave(Score.S00100, (1));
			Combo_In_Wave cb3 = new Combo_In_Wave(Score.S00100, (4));

			public EN w00 = new EN();
			public EN w01 = new EN();

			Two w02 = new Two();
			 
			public EN w03 = new EN();
			public EN w04 = new EN();
			public EN w05 = new EN();
			public EN w06 = new EN();

			Dragon.自机狙非跟踪1.EN w32 = new Dragon.自机狙非跟踪1.EN();
			Dragon.自机狙非跟踪2.EN w33 = new Dragon.自机狙非跟踪2.EN();
			Dragon.自机狙非跟踪3.EN w34 = new Dragon.自机狙非跟踪3.EN();
			Dragon.自机狙非跟踪4.EN w35 = new Dragon.自机狙非跟踪4.EN();

			public W00()
			{
				// prm1 sets the column enemies except w06, which uses prm2 like w02; prm5 goes to
				// the dragons.
				CName = "0."; prm1 = 1.52f; prm2 = 1.90f; prm3 = 1.32f; prm4 = 2.50f; prm5 = 1.72f;
				Delay1 = new OTT(AldeRen.WaveDelay.g1_H_20);
			}
			public void Init()
			{
				BaseInit();
				Delay1.Init();
				// EnyCount
				IsNext = new bool[EnyCount];
				cb1.Init();
				cb2.Init();
				cb3.Init();
				// Column enemies alternate between x 288 (w00, w03, w05) and x 512 (w01, w04, w06)
				// and go straight from y -15 to y 560. Their hp is scaled by Res.W, and their prm
				// value is multiplied by 1.3.
				pBg = new Vector2((221f + 67f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((221f + 67f), 560f) * AldeRen.Res.V2;
				w00.Init(Hp.G1_360错位十字 * Res.W, pBg, edPos, (Spd.E0070), prm1 * (1.3f), Score.S00500);
				pBg = new Vector2((221f + 291f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((221f + 291f), 560f) * AldeRen.Res.V2;
				w01.Init(Hp.G1_360错位十字 * Res.W, pBg, edPos, (Spd.E0070), prm1 * (1.3f), Score.S00500);
				pBg = new Vector2((221f + 67f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((221f + 67f), 560f) * AldeRen.Res.V2;
				w03.Init(Hp.G1_360错位十字 * Res.W, pBg, edPos, (Spd.E0070), prm1 * (1.3f), Score.S00500);
				pBg = new Vector2((221f + 291f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((221f + 291f), 560f) * AldeRen.Res.V2;
				w04.Init(Hp.G1_360错位十字 * Res.W, pBg, edPos, (Spd.E0070), prm1 * (1.3f), Score.S00500);
				pBg = new Vector2((221f + 67f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((221f + 67f), 560f) * AldeRen.Res.V2;
				w05.Init(Hp.G1_360错位十字 * Res.W, pBg, edPos, (Spd.E0070), prm1 * (1.3f), Score.S00500);
				pBg = new Vector2((221f + 291f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((221f + 291f), 560f) * AldeRen.Res.V2;
				w06.Init(Hp.G1_360错位十字 * Res.W, pBg, edPos, (Spd.E0070), prm2 * (1.3f), Score.S00500);
				// w02 moves diagonally from (300, -15) to (700, 130), with Hp.G1送Pow hp that is
				// not scaled by Res.W.
				pBg = new Vector2((221f + 79f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((221f + 479f), 130f) * AldeRen.Res.V2;
				w02.Init(Hp.G1送Pow, pBg, edPos
					, prm2 * (1.3f), Score.S00100);
				// The four dragons get identical arguments: hp scaled by Res.W, prm5, 0 and
				// Score.S01000; they differ only in their types.
				w32.Init(Hp.G1_dragon * Res.W, prm5
					, 0, Score.S01000
					);
				w33.Init(Hp.G1_dragon * Res.W, prm5
					, 0, Score.S01000
					);
				w34.Init(Hp.G1_dragon * Res.W, prm5
					, 0, Score.S01000
					);
				w35.Init(Hp.G1_dragon * Res.W, prm5
					, 0, Score.S01000
					);
			}
			public void Draw()
			{
				if (IsOver) return;
				BaseDraw();
				_1_Chk1();
				// Only w35, the last slot, triggers the closing phase.
				_2_LastChk(w35.TimeChk);
				_3_Draw();
				_4_ScoreCombo();
			}

			//[_1]_Chk1()
			void _1_Chk1()
			{
				if (IsBraverCollToStopWave()) return;
				tmpI = 0;
				// Slot 0 (w00) is released at once. Each later line gates the next slot on the
				// enemy before it, so w02 waits on w06 and w35 waits on w34, and the chain stops
				// at the first false.
				if (!IsNext[tmpI]) IsNext[tmpI] = true;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w05.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w06.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w32.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w33.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w34.TimeChk)) return;
			}
			void _2_LastChk(bool _timeChk)
			{
				if (!_timeChk) return;
				isCplt1 = Delay1.Update(Cfg.ItvPlus);
				// Completion looks at w04, w05, w06, w02 and all four dragons; the IsOver flags of
				// w00, w01 and w03 are not part of the check.
				AldeRen.IsCplt.Chk(ref isCplt2, w04.IsOver, w05.IsOver, w06.IsOver, 
					w02.IsOver,
					w32.IsOver, w33.IsOver, w34.IsOver, w35.IsOver);
			}
			void _3_Draw()
			{
				tmpI = 0;
				// Draw names follow slot numbers, not field names: w03 draws as "0.2" and w02 as
				// "0.6".
				if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w06.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w32.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w33.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w34.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w35.Draw(CName + tmpI.ToString()); else { return; }
			}
			void _4_ScoreCombo()
			{
				tmpI = 0;
				w00.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
				w01.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
				w03.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
				w04.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;

				w05.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
				w06.ctrl.init.path.Combo(ref cb1, tmpI); tmpI++;
				// tmpI restarts at 0 for each combo group, so every counter sees indices from
				// zero: 0 to 5 for cb1, 0 for cb2 and 0 to 3 for cb3.
				tmpI = 0;
				w02.ctrl.init.path.Combo(ref cb2, tmpI);
				tmpI = 0;
				w32.ctrl.init.path.Combo(ref cb3, tmpI);tmpI++;
				w33.ctrl.init.path.Combo(ref cb3, tmpI);tmpI++;
				w34.ctrl.init.path.Combo(ref cb3, tmpI);tmpI++;
				w35.ctrl.init.path.Combo(ref cb3, tmpI);
			}
		}
    }
}
