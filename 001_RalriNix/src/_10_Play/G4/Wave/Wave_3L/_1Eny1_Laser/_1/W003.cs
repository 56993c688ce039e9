/*
 * Runs a wave around the laser group in w0, created from the constructor's four arguments through
 * Laser03_16同时, together with cb0 sized to w0.EnyCount. Init calls BaseInit, resets Delay1,
 * allocates IsNext, and initialises w0 and cb0. Each Draw call, unless IsOver, runs BaseDraw, sets
 * IsNext[0] when IsBraverCollToStopWave returns false, checks completion once the last laser's
 * TimeChk is true, draws the group, and sends sixteen members to cb0.
 */
using Microsoft.Xna.Framework;
using AldeRen;

using Game1 = RalriNix.Game1;


namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1_Laser._1
{
	/// <summary>
	/// 测试全组一起发射出16个激光 -> 对追踪型激光仍无效
	/// </summary>
	public class W003 : WaveBase
	{
		private RalriNix._07_Wave.G4_Laser.Laser03_16同时 w0;

		private RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

		public W003(float _hp, Vector2 _spd, float _prm, int _score)
		{
			CName = "0.";
			Delay1 = new OTT(0.2f);

			w0 = new RalriNix._07_Wave.G4_Laser.Laser03_16同时(_hp, _spd, _prm, _score);

			// cb0 reads w0.EnyCount, so w0 must exist first. Moving this above the w0 assignment
			// would dereference null.
			cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(Score.S00200, w0.EnyCount);
		}//end func

		//
		public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
		public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
		public bool IsLastBegin { get { return w0.IsLastBegin; } }
		public bool IsLastEnd { get { return w0.IsLastEnd; } }


		//
		public void Init()
		{
			BaseInit();
			Delay1.Init();

			// Allocating a fresh array on each Init resets every flag to false.
			IsNext = new bool[w0.EnyCount];

			w0.Init();

			cb0.Init();
		}//end func

		//
		public void Draw()
		{
			if (IsOver) return;

			BaseDraw();

			_1_Chk1();
			// The argument is the TimeChk of w0.w0[EnyCount - 1]. If EnyCount is 16, that is
			// w0.w0[15], which is also the last member passed to cb0.
			_2_LastChk(w0.w0[w0.EnyCount - 1].TimeChk);
			_3_Draw();
			_4_ScoreCombo();
		}
		void _0_ChkIsMiss()
		{

		}
		private void _1_Chk1()
		{
			if (IsBraverCollToStopWave()) return;

			tmpI = 0;

			if (IsNext[tmpI] == false) IsNext[tmpI] = true;
			tmpI++;

			if (_1_Chk1_Sub(tmpI, w0.w0[w0.EnyCount - 1].TimeChk) == false) return;
		}
		private void _2_LastChk(bool _timeChk)
		{
			if (_timeChk == false) return;

			isCplt1 = Delay1.Update(Cfg.ItvPlus);
			IsCplt.Chk(ref isCplt2, w0.IsOver);
		}
		private void _3_Draw()
		{
			tmpI = 0;

			if (IsNext[tmpI]) w0.Draw(CName + tmpI.ToString()); else return;
		}
		private void _4_ScoreCombo()
		{
			// tmpI is reset here and stepped once per call, so it equals the w0.w0 index from 0
			// through 15. _3_Draw leaves tmpI at 0 rather than at the end of the range.
			tmpI = 0;//w0

			w0.w0[0].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w1

			w0.w0[1].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w2

			w0.w0[2].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w3

			w0.w0[3].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w4

			w0.w0[4].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w5

			w0.w0[5].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w6

			w0.w0[6].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w7

			w0.w0[7].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w8

			w0.w0[8].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w9

			w0.w0[9].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w10

			w0.w0[10].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w11

			w0.w0[11].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w12

			w0.w0[12].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w13

			w0.w0[13].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w14

			w0.w0[14].ctrl.init.path.Combo(ref cb0, tmpI);
			tmpI++;//w15

			w0.w0[15].ctrl.init.path.Combo(ref cb0, tmpI);
		}
	}
}//end namespace
