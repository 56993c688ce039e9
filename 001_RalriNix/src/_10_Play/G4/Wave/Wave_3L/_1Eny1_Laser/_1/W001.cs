/*
 * Runs a wave around the laser group held in w0. The constructor passes its four arguments
 * unchanged to the Laser03_06同时 constructor and sizes cb0 from w0.EnyCount, and Init allocates the
 * IsNext array that Draw later reads. Each Draw call, unless IsOver, runs BaseDraw and sets
 * IsNext[0] unless IsBraverCollToStopWave returns true. It then starts the completion step once
 * the last laser's TimeChk is true, draws the group while IsNext[0] holds, and passes six members
 * to cb0.
 */
using Microsoft.Xna.Framework;
using AldeRen;

using Game1 = RalriNix.Game1;


namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1_Laser._1
{
	/// <summary>
	/// 测试全组一起发射出6个激光 -> 对追踪型激光仍无效
	/// </summary>
	public class W001 : WaveBase
	{
		private RalriNix._07_Wave.G4_Laser.Laser03_06同时 w0;

		private RalriNix._00_Hlp.Score.Combo_In_Wave cb0;

		public W001(float _hp, Vector2 _spd, float _prm, int _score)
		{
			CName = "0.";
			Delay1 = new OTT(0.2f);

			w0 = new RalriNix._07_Wave.G4_Laser.Laser03_06同时(_hp, _spd, _prm, _score);

			// Reading w0.EnyCount needs w0 to be assigned already, so this line has to stay after
			// the w0 assignment.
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

			// A new bool array starts all false, so calling Init again clears every enable flag.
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
			// The last laser is at index EnyCount - 1, so if EnyCount is 6 this reads w0.w0[5].
			// _1_Chk1 passes on the same member.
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
		}
	}
}//end namespace
