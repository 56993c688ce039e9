/*
 * Runs a wave around the laser group in w0, created from the constructor's four arguments through
 * Laser02_2, with cb0 sized to w0.EnyCount. Init calls BaseInit, resets Delay1, allocates IsNext,
 * and initialises w0 and cb0. Each Draw call, unless IsOver, runs BaseDraw, enables slot 0, starts
 * completion checks when w0.w52's TimeChk is true, draws the group while IsNext[0] holds, and
 * passes nine members to cb0.
 */
using Microsoft.Xna.Framework;
using AldeRen;

using Game1 = RalriNix.Game1;


namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1_Laser._2
{
	/// <summary>
	/// 可在attack一侧开出一个巴掌大的安全区域,为路径8绕了个环
	/// </summary>
	public class W01 : WaveBase
	{
		private RalriNix._07_Wave.G4_Laser.Laser02_2 w0;

		private RalriNix._00_Hlp.Score.Combo_In_Wave cb0;


		public W01(float _hp, Vector2 _spd, float _prm, int _score)
		{
			CName = "0.";

			Delay1 = new OTT(0f);


			w0 = new RalriNix._07_Wave.G4_Laser.Laser02_2(_hp, _spd, _prm, _score);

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

			// Allocating a new array on each Init clears every enable flag, because bool arrays
			// start false.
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
			// The same w52 member gates both this completion step and the _1_Chk1_Sub call.
			_2_LastChk(w0.w52.TimeChk);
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

			if (_1_Chk1_Sub(tmpI, w0.w52.TimeChk) == false) return;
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
			tmpI = 0;

			// Indices run 0 to 8 across nine members: 0 to 3 for w00 to w03, 4 and 5 for w40 and
			// w41, and 6 to 8 for w50 to w52. The last of these is the same w52 that gates
			// completion.
			w0.w00.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;

			w0.w40.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w41.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;

			w0.w50.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w51.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w52.ctrl.init.path.Combo(ref cb0, tmpI);
		}

	}
}//end namespace
