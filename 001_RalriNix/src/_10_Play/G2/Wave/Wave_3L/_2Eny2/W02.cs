/*
 * Runs a wave of ten enemies, five of one side type and then five of the other, that enter one
 * after another. Each frame, Draw (skipped once IsOver) runs the base step, releases slots, checks
 * completion, draws the released enemies and feeds their combo results into cb0. Slot 0 opens at
 * once, and each later slot opens through _1_Chk1_Sub using the previous enemy's TimeChk. The last
 * enemy's TimeChk starts the end-of-wave delay. Init has to run before Draw because it allocates
 * IsNext.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_3L._2Eny2
{
	public class W02 : WaveBase
	{
		private const int EnyCount = 10;
		private const float fMin = 0.7f;
		private const float fMax = 1.3f;

		public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w00 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w01 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w02 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w03 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球L.EN w04 = new _06_Eny._3C.G2.随机椭圆发散圆球L.EN();

		public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w05 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w06 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w07 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w08 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();
		public _06_Eny._3C.G2.随机椭圆发散圆球R.EN w09 = new _06_Eny._3C.G2.随机椭圆发散圆球R.EN();

		/// <summary>
		/// Takes EnyCount, which matches the ten indices 0 to 9 passed to Combo below.
		/// </summary>
		_00_Hlp.Score.Combo_In_Wave cb0 = new _00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCount);

		public W02()
		{
			CName = "2.";
			prm1 = 0.18f;
			Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_H_12);
		}

		public void Init()
		{
			BaseInit();
			Delay1.Init();
			// A fresh array clears every release flag, so calling Init again restarts the entry
			// order from slot 0.
			IsNext = new bool[EnyCount];
			cb0.Init();
			// All ten enemies get the same HP and score; the second argument is prm1 scaled, here
			// 0.18 × 1.30 = 0.234.
			w00.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.30f, AldeRen.Score.S00500);
			w01.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.30f, AldeRen.Score.S00500);
			w02.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.30f, AldeRen.Score.S00500);
			w03.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.30f, AldeRen.Score.S00500);
			w04.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.30f, AldeRen.Score.S00500);
			w05.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.30f, AldeRen.Score.S00500);
			w06.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.30f, AldeRen.Score.S00500);
			w07.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.30f, AldeRen.Score.S00500);
			w08.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.30f, AldeRen.Score.S00500);
			w09.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.30f, AldeRen.Score.S00500);
		}

		public void Draw()
		{
			if (IsOver) return;
			BaseDraw();
			_1_Chk1();
			_2_LastChk(w09.TimeChk);
			_3_Draw();
			_4_ScoreCombo();
		}

		private void _0_ChkIsMiss()
		{
			_00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, 
				w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0, w05.IsHp0, w06.IsHp0, w07.IsHp0, w08.IsHp0, w09.IsHp0
				);
		}

		private void _1_Chk1()
		{
			// While this returns true, no new slot opens, but enemies already released still draw
			// and score.
			if (IsBraverCollToStopWave()) return;

			tmpI = 0;
			if (!IsNext[tmpI]) IsNext[tmpI] = true;

			tmpI++;
			// Slot tmpI opens from the TimeChk of the enemy before it, so slot 1 waits on w00 and
			// slot 9 on w08; a false result stops the chain for this frame.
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

			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w07.TimeChk)) return;

			tmpI++;
			if (!_1_Chk1_Sub(tmpI, w08.TimeChk)) return;
		}

		private void _2_LastChk(bool _timeChk)
		{
			if (!_timeChk) return;
			// Delay1 only advances once the last enemy's TimeChk is true, by Cfg.ItvPlus per
			// frame.
			isCplt1 = Delay1.Update(Cfg.ItvPlus);

			AldeRen.IsCplt.Chk(ref isCplt2
				, w00.IsOver & w01.IsOver, w02.IsOver, w03.IsOver, w04.IsOver, w05.IsOver, w06.IsOver, w07.IsOver, w08.IsOver, w09.IsOver
				);
		}

		private void _3_Draw()
		{
			tmpI = 0;
			// Drawing stops at the first slot not yet released; each label is CName plus the
			// index, for example "2.3" for w03.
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
			if (IsNext[tmpI]) w08.Draw(CName + tmpI.ToString()); else return;

			tmpI++;
			if (IsNext[tmpI]) w09.Draw(CName + tmpI.ToString()); else return;

			tmpI++;
		}

		private void _4_ScoreCombo()
		{
			tmpI = 0;
			// Every enemy reports to cb0 each frame, released or not, with its slot index from 0
			// to 9.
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
			tmpI++;
			w08.ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;
			w09.ctrl.init.path.Combo(ref cb0, tmpI);
		}

	}
}
