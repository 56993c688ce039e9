/*
 * Runs a wave with a single enemy that is given a start and an end position and opens on the first
 * frame not blocked by IsBraverCollToStopWave. Each frame until IsOver, Draw opens it, runs Delay1
 * once its TimeChk is true, draws it as "6.0" and reports it to cb0.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G2.Wave.Wave_3L._2Eny2
{
	public class W06 : WaveBase
	{
		private const int EnyCount = 1;

		private _06_Eny._3C.G1.两颗分叉.EN w00 = new _06_Eny._3C.G1.两颗分叉.EN();

		_00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00100, EnyCount);

		public W06()
		{
			CName = "6.";
			prm1 = 0.19f;
			Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_H_18);
		}

		public void Init()
		{
			BaseInit();
			Delay1.Init();
			IsNext = new bool[EnyCount];
			cb0.Init();
			// Both positions are scaled by AldeRen.Res.V2 so they follow the screen resolution; for
			// example (274, -15) starts just above the top edge.
			pBg = new Vector2(274f, -15f) * AldeRen.Res.V2;
			edPos = new Vector2(234f, 120f) * AldeRen.Res.V2;
			// prm1 (0.19) is multiplied by nextPrm from the base class rather than by a fixed
			// factor.
			w00.Init(AldeRen.Hp.G2送Pow, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

		}

		public void Draw()
		{
			if (IsOver) return;
			BaseDraw();
			_1_Chk1();
			_2_LastChk(w00.TimeChk);
			_3_Draw();
			_4_ScoreCombo();
		}

		private void _1_Chk1()
		{
			if (IsBraverCollToStopWave()) return;

			tmpI = 0;
			if (!IsNext[tmpI]) IsNext[tmpI] = true;
		}

		private void _2_LastChk(bool _timeChk)
		{
			if (!_timeChk) return;
			isCplt1 = Delay1.Update(Cfg.ItvPlus);

			AldeRen.IsCplt.Chk(ref isCplt2
				, w00.IsOver
				);
		}

		private void _3_Draw()
		{
			tmpI = 0;
			if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;

			tmpI++;
		}

		private void _4_ScoreCombo()
		{
			tmpI = 0;
			w00.ctrl.init.path.Combo(ref cb0, tmpI);
		}

	}
}
