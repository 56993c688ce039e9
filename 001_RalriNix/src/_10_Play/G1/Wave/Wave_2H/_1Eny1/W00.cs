/*
 * Runs a wave of fourteen enemies that are released one after another and all head to the same end
 * point. Init must run before Draw. Init resets the base state and the delay, allocates the IsNext
 * release flags and sets every enemy's start and end point. Each Draw call does nothing once the
 * wave is over. Otherwise it releases the next enemy once the previous one's TimeChk holds, and
 * starts the closing delay and completion check once the last enemy's TimeChk holds. It then draws
 * every released enemy in order and reports each enemy to the shared combo counter.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G1.Wave.Wave_2H
{
    namespace _1Eny1
    {
		using AldeRen;
		using _00_Hlp.Score;
		using _06_Eny._3C.G1;
		using _06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排;


		public class W00 : WaveBase
		{
			/// <summary>
			/// Sizes IsNext; _3_Draw reads slots 0 to 13, one per enemy in field order.
			/// </summary>
			const int EnyCount = 15;
			/// <summary>
			/// One combo counter shared by all fourteen enemies through _4_ScoreCombo, each
			/// reporting under its own index 0 to 13.
			/// </summary>
			Combo_In_Wave cb0 = new Combo_In_Wave(Score.S00100, (15));

			public EN w00 = new EN();
			public EN w01 = new EN();
			public EN w02 = new EN();
			public EN w03 = new EN();

			public EN w04 = new EN();
			public EN w05 = new EN();
			public EN w06 = new EN();
			public EN w07 = new EN();

			public EN w08 = new EN();
			public EN w09 = new EN();
			public EN w10 = new EN();
			public EN w11 = new EN();

			public EN w12 = new EN();
			public EN w13 = new EN();

			public W00()
			{
				// CName is the prefix of each enemy's draw name, and prm1 is multiplied by nextPrm
				// before it reaches every enemy's Init.
				CName = "0."; prm1 = 0.14f;
				Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_H_00);
			}
			public void Init()
			{
				BaseInit();
				Delay1.Init();
				// Reallocating clears every release flag, so calling Init again starts the wave
				// over with nothing released.
				IsNext = new bool[EnyCount];
				cb0.Init();
				Init_Sub1();
			}
			void Init_Sub1()
			{
				// Start x runs 554, 534 and so on down to 374 for w09, then back up through 394,
				// 414, 434 and 454 for w10 to w13, all at y -15. Every enemy ends at (240, 100),
				// and both points are multiplied by Res.V2.
				pBg = new Vector2((40f + 514f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((40f + 200f), 100f) * AldeRen.Res.V2;
				w00.Init(Hp.G1_0, pBg, edPos, prm1 * nextPrm, Score.S00100);

				pBg = new Vector2((40f + 494f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((40f + 200f), 100f) * AldeRen.Res.V2;
				w01.Init(Hp.G1_0, pBg, edPos, prm1 * nextPrm, Score.S00100);

				pBg = new Vector2((40f + 474f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((40f + 200f), 100f) * AldeRen.Res.V2;
				w02.Init(Hp.G1_0, pBg, edPos, prm1 * nextPrm, Score.S00100);

				pBg = new Vector2((40f + 454f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((40f + 200f), 100f) * AldeRen.Res.V2;
				w03.Init(Hp.G1_0, pBg, edPos, prm1 * nextPrm, Score.S00100);

				pBg = new Vector2((40f + 434f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((40f + 200f), 100f) * AldeRen.Res.V2;
				w04.Init(Hp.G1_0, pBg, edPos, prm1 * nextPrm, Score.S00100);

				pBg = new Vector2((40f + 414f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((40f + 200f), 100f) * AldeRen.Res.V2;
				w05.Init(Hp.G1_0, pBg, edPos, prm1 * nextPrm, Score.S00100);

				pBg = new Vector2((40f + 394f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((40f + 200f), 100f) * AldeRen.Res.V2;
				w06.Init(Hp.G1_0, pBg, edPos, prm1 * nextPrm, Score.S00100);

				pBg = new Vector2((40f + 374f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((40f + 200f), 100f) * AldeRen.Res.V2;
				w07.Init(Hp.G1_0, pBg, edPos, prm1 * nextPrm, Score.S00100);

				pBg = new Vector2((40f + 354f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((40f + 200f), 100f) * AldeRen.Res.V2;
				w08.Init(Hp.G1_0, pBg, edPos, prm1 * nextPrm, Score.S00100);

				pBg = new Vector2((40f + 334f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((40f + 200f), 100f) * AldeRen.Res.V2;
				w09.Init(Hp.G1_0, pBg, edPos, prm1 * nextPrm, Score.S00100);

				pBg = new Vector2((40f + 354f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((40f + 200f), 100f) * AldeRen.Res.V2;
				w10.Init(Hp.G1_0, pBg, edPos, prm1 * nextPrm, Score.S00100);

				pBg = new Vector2((40f + 374f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((40f + 200f), 100f) * AldeRen.Res.V2;
				w11.Init(Hp.G1_0, pBg, edPos, prm1 * nextPrm, Score.S00100);

				pBg = new Vector2((40f + 394f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((40f + 200f), 100f) * AldeRen.Res.V2;
				w12.Init(Hp.G1_0, pBg, edPos, prm1 * nextPrm, Score.S00100);

				pBg = new Vector2((40f + 414f), -15f) * AldeRen.Res.V2;
				edPos = new Vector2((40f + 200f), 100f) * AldeRen.Res.V2;
				w13.Init(Hp.G1_0, pBg, edPos, prm1 * nextPrm, Score.S00100);
			}
			public void Draw()
			{
				// A finished wave does no more releasing, drawing or combo scoring.
				if (IsOver) return;
				BaseDraw();
				_1_Chk1();
				// Only the last enemy's TimeChk opens the closing phase.
				_2_LastChk(w13.TimeChk);
				_3_Draw();
				_4_ScoreCombo();
			}

			void _0_ChkIsMiss()
			{
				// Passes the hp-zero flag of all fourteen enemies together with the
				// ott2ChkIsMissWhenIsOver field by reference, so IsMissChk.Chk can update that
				// field.
				_00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
					, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0
					, w04.IsHp0, w05.IsHp0, w06.IsHp0, w07.IsHp0
					, w08.IsHp0, w09.IsHp0, w10.IsHp0, w11.IsHp0
					, w12.IsHp0, w13.IsHp0
					);
			}
			//[_1]_Chk1()
			void _1_Chk1()
			{
				// While IsBraverCollToStopWave returns true, no enemy is released this frame.
				if (IsBraverCollToStopWave()) return;
				tmpI = 0;
				// The first enemy needs no trigger and is released on the first frame.
				if (!IsNext[tmpI]) IsNext[tmpI] = true;
				// Each line gates slot tmpI on the previous enemy's TimeChk; for example, slot 3
				// (w03) waits on w02. The chain stops at the first call that returns false, so
				// later slots are not checked until the earlier ones pass.
				tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w05.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w06.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w07.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w08.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w09.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w10.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w11.TimeChk)) return;
				tmpI++; if (!_1_Chk1_Sub(tmpI, w12.TimeChk)) return;
			}
			void _2_LastChk(bool _timeChk)
			{
				if (!_timeChk) return;
				// Once w13's TimeChk holds, the closing delay advances by Cfg.ItvPlus every frame
				// and its result is kept in isCplt1.
				isCplt1 = Delay1.Update(Cfg.ItvPlus);
				// Completion is judged only from the last four enemies, w10 to w13, whose IsOver
				// flags go into isCplt2.
				AldeRen.IsCplt.Chk(ref isCplt2, w10.IsOver, w11.IsOver, w12.IsOver, w13.IsOver
					);
			}
			void _3_Draw()
			{
				tmpI = 0;
				// Each released enemy draws under CName plus its slot, for example "0.3" for w03.
				// The first unreleased slot ends the method without drawing the slots after it.
				if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w06.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w07.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w08.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w09.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w10.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w11.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w12.Draw(CName + tmpI.ToString()); else { return; }
				tmpI++;
				if (IsNext[tmpI]) w13.Draw(CName + tmpI.ToString()); else { return; }
			}
			void _4_ScoreCombo()
			{
				tmpI = 0;
				// Every enemy reports to cb0 on every frame, released or not, under index 0 to 13
				// in slot order. tmpI is reset here because _1_Chk1 and _3_Draw also use it.
				w00.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
				w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
				w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
				w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
				w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
				w05.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
				w06.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
				w07.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
				w08.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
				w09.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
				w10.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
				w11.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
				w12.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
				w13.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			}
		}
    }
}
