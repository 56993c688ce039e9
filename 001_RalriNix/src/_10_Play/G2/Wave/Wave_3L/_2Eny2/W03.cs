/*
 * Runs a wave of eight enemies, w00 to w07, that alternate between two side types and enter one by
 * one. Draw runs once per frame until IsOver. It runs the base step, opens slots in order, starts
 * the end delay once w07's TimeChk is true, draws the released enemies and reports combos to cb0.
 * Slot 0 opens at once, and each later slot waits on the previous enemy's TimeChk through
 * _1_Chk1_Sub. Init must run before Draw because it creates IsNext.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_3L._2Eny2
{
	public class W03 : WaveBase
	{
		private const int EnyCount = 8;
		private const float fMin = 0.7f;
		private const float fMax = 1.3f;

		public _06_Eny._3C.G2.随机椭圆发散圆球2L.EN w00 = new _06_Eny._3C.G2.随机椭圆发散圆球2L.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球2R.EN w01 = new _06_Eny._3C.G2.随机椭圆发散圆球2R.EN();

		public _06_Eny._3C.G2.随机椭圆发散圆球2L.EN w02 = new _06_Eny._3C.G2.随机椭圆发散圆球2L.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球2R.EN w03 = new _06_Eny._3C.G2.随机椭圆发散圆球2R.EN();

		public _06_Eny._3C.G2.随机椭圆发散圆球2L.EN w04 = new _06_Eny._3C.G2.随机椭圆发散圆球2L.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球2R.EN w05 = new _06_Eny._3C.G2.随机椭圆发散圆球2R.EN();

		public _06_Eny._3C.G2.随机椭圆发散圆球2L.EN w06 = new _06_Eny._3C.G2.随机椭圆发散圆球2L.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球2R.EN w07 = new _06_Eny._3C.G2.随机椭圆发散圆球2R.EN();

		_00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);

		public W03()
		{
			CName = "3.";
			prm1 = 0.21f;
			Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_H_13);
		}

		public void Init()
		{
			BaseInit();
			Delay1.Init();
			// A new array with EnyCount flags clears all releases, so a repeat Init restarts from
			// slot 0.
			IsNext = new bool[EnyCount];
			cb0.Init();
			// These enemies take no HP argument; the first value is prm1 scaled, 0.21 × 1.30 =
			// 0.273.
			w00.Init(prm1 * 1.30f, AldeRen.Score.S00500);
			w01.Init(prm1 * 1.30f, AldeRen.Score.S00500);
			w02.Init(prm1 * 1.30f, AldeRen.Score.S00500);
			w03.Init(prm1 * 1.30f, AldeRen.Score.S00500);
			w04.Init(prm1 * 1.30f, AldeRen.Score.S00500);
			w05.Init(prm1 * 1.30f, AldeRen.Score.S00500);
			w06.Init(prm1 * 1.30f, AldeRen.Score.S00500);
			w07.Init(prm1 * 1.30f, AldeRen.Score.S00500);
		}

		public void Draw()
		{
			if (IsOver) return;
			BaseDraw();
			_1_Chk1();
			_2_LastChk(w07.TimeChk);
			_3_Draw();
			_4_ScoreCombo();
		}

		private void _0_ChkIsMiss()
		{
			_00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0, w05.IsHp0, w06.IsHp0, w07.IsHp0);
		}

		private void _1_Chk1()
		{
			// A true result stops any further releases this frame, while released enemies keep
			// drawing.
			if (IsBraverCollToStopWave()) return;

			tmpI = 0;
			if (!IsNext[tmpI]) IsNext[tmpI] = true;

			tmpI++;
			// Slot 1 waits on w00, up to slot 7 on w06; the first false result ends the checks for
			// this frame.
			if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;

			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;

			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;

			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;

			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;

			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w05.TimeChk)) return;

			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w06.TimeChk)) return;
		}

		private void _2_LastChk(bool _timeChk)
		{
			if (!_timeChk) return;
			// Delay1 moves forward by Cfg.ItvPlus each frame only after w07's TimeChk turns true;
			// isCplt2 is then updated from all eight IsOver flags.
			isCplt1 = Delay1.Update(Cfg.ItvPlus);

			AldeRen.IsCplt.Chk(ref isCplt2
				, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver, w04.IsOver, w05.IsOver, w06.IsOver, w07.IsOver
				);
		}

		private void _3_Draw()
		{
			tmpI = 0;
			// Drawing stops at the first unreleased slot, so only a leading run of slots is drawn;
			// labels run from "3.0" to "3.7".
			if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;

			tmpI++;
			if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;

			tmpI++;
			if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;

			tmpI++;
			if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;

			tmpI++;
			if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return;

			tmpI++;
			if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else return;

			tmpI++;
			if (IsNext[tmpI]) w06.Draw(CName + tmpI.ToString()); else return;

			tmpI++;
			if (IsNext[tmpI]) w07.Draw(CName + tmpI.ToString()); else return;

			tmpI++;
		}

		private void _4_ScoreCombo()
		{
			tmpI = 0;
			w00.ctrl.init.path.Combo(ref cb0, tmpI);

			tmpI++;
			w01.ctrl.init.path.Combo(ref cb0, tmpI);
			
			tmpI++;
			w02.ctrl.init.path.Combo(ref cb0, tmpI);
			
			tmpI++;
			w03.ctrl.init.path.Combo(ref cb0, tmpI);
			
			tmpI++;
			w04.ctrl.init.path.Combo(ref cb0, tmpI);
			
			tmpI++;
			w05.ctrl.init.path.Combo(ref cb0, tmpI);
			
			tmpI++;
			w06.ctrl.init.path.Combo(ref cb0, tmpI);
			
			tmpI++;
			w07.ctrl.init.path.Combo(ref cb0, tmpI);
		}

	}
}
