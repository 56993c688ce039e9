/*
 * Runs a wave of four enemies of one type that enter in sequence. Each frame until IsOver, Draw
 * opens the next slot once the previous enemy's TimeChk allows it and starts the end delay when
 * w03's TimeChk is true. It then draws the opened enemies, labelled "4.0" to "4.3", and reports
 * each to cb0. Init must run first because it allocates IsNext.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_3L._2Eny2
{
	public class W04 : WaveBase
	{
		private const int EnyCount = 4;
		private const float fMin = 0.7f;
		private const float fMax = 1.3f;

		public _06_Eny._3C.G2.随机椭圆发散圆球3L.EN w00 = new _06_Eny._3C.G2.随机椭圆发散圆球3L.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球3L.EN w01 = new _06_Eny._3C.G2.随机椭圆发散圆球3L.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球3L.EN w02 = new _06_Eny._3C.G2.随机椭圆发散圆球3L.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球3L.EN w03 = new _06_Eny._3C.G2.随机椭圆发散圆球3L.EN();

		_00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);

		public W04()
		{
			CName = "4.";
			prm1 = 0.24f;
			Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_H_14);
		}

		public void Init()
		{
			BaseInit();
			Delay1.Init();
			IsNext = new bool[EnyCount];
			cb0.Init();
			// Each enemy gets prm1 scaled, 0.24 × 1.30 = 0.312, plus the same score.
			w00.Init(prm1 * 1.30f, AldeRen.Score.S00500);
			w01.Init(prm1 * 1.30f, AldeRen.Score.S00500);
			w02.Init(prm1 * 1.30f, AldeRen.Score.S00500);
			w03.Init(prm1 * 1.30f, AldeRen.Score.S00500);
		}

		public void Draw()
		{
			if (IsOver) return;
			BaseDraw();
			_1_Chk1();
			_2_LastChk(w03.TimeChk);
			_3_Draw();
			_4_ScoreCombo();
		}

		private void _0_ChkIsMiss()
		{
			_00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0);
		}

		private void _1_Chk1()
		{
			// While this is true no slot opens; enemies already opened still draw.
			if (IsBraverCollToStopWave()) return;

			tmpI = 0;
			if (!IsNext[tmpI]) IsNext[tmpI] = true;

			tmpI++;
			// Only slots 1 to 3 are checked here, each on the enemy before it; w03 has no
			// successor, so its TimeChk goes to _2_LastChk instead.
			if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;

			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;

			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
		}

		private void _2_LastChk(bool _timeChk)
		{
			if (!_timeChk) return;
			isCplt1 = Delay1.Update(Cfg.ItvPlus);

			AldeRen.IsCplt.Chk(ref isCplt2
				, w00.IsOver, w01.IsOver, w02.IsOver, w03.IsOver
				);
		}

		private void _3_Draw()
		{
			tmpI = 0;
			if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;

			tmpI++;
			if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;

			tmpI++;
			if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;

			tmpI++;
			if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString());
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

		}

	}
}
