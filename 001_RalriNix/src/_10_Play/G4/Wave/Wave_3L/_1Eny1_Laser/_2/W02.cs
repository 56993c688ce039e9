/*
 * Runs a wave around the laser group in w0, created by passing the constructor's four arguments to
 * Laser02_3, with cb0 sized to w0.EnyCount. Delay1's length comes from prm08F rather than a
 * literal. Init calls BaseInit, resets Delay1, allocates IsNext, and initialises w0 and cb0. Each
 * Draw call, unless IsOver, runs BaseDraw, enables slot 0, checks completion once w0.w25's TimeChk
 * is true, draws the group, and feeds sixteen members to cb0.
 */
using Microsoft.Xna.Framework;
using AldeRen;

using Game1 = RalriNix.Game1;


namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1_Laser._2
{
	/// <summary>
	/// 可在attack一侧开出一个巴掌大的安全区域,为路径8绕了个环
	/// </summary>
	public class W02 : WaveBase
	{
		private RalriNix._07_Wave.G4_Laser.Laser02_3 w0;

		private RalriNix._00_Hlp.Score.Combo_In_Wave cb0;


		public W02(float _hp, Vector2 _spd, float _prm, int _score)
		{
			CName = "0.";

			Delay1 = new OTT(prm08F);


			w0 = new RalriNix._07_Wave.G4_Laser.Laser02_3(_hp, _spd, _prm, _score);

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

			// IsNext takes its length from w0.EnyCount, and every entry starts false after each
			// Init.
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
			// w25 gates completion. It is also the final member passed to cb0, at index 15.
			_2_LastChk(w0.w25.TimeChk);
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

			if (_1_Chk1_Sub(tmpI, w0.w25.TimeChk) == false) return;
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
			// Sixteen calls give indices 0 to 15: w00 to w09 take 0 to 9, w20 to w24 take 10 to
			// 14, and w25 takes 15.
			tmpI = 0;

			w0.w00.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w05.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;

			w0.w06.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w07.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w08.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w09.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;

			w0.w20.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w21.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w22.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w23.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
			w0.w24.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;

			w0.w25.ctrl.init.path.Combo(ref cb0, tmpI);
		}

	}
}//end namespace
